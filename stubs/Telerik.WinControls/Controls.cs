// Stand-in for Telerik UI for WinForms: forms, labels, buttons, text boxes and toggles on their WinForms twins.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RadioButtonState = System.Windows.Forms.VisualStyles.RadioButtonState;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        public ImageScaling IconScaling { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        private RootRadElement root;
        public RadLabel() { AutoSize = true; }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        /// <summary>
        /// This stub forwards to the WinForms TextAlign, so only the placement of the text within
        /// the label changes.
        /// </summary>
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        private RootRadElement root;
        /// <summary>Children[0] is the text box element, whose TextBoxItem carries the tool tip.</summary>
        public RootRadElement RootElement
        {
            get
            {
                if (root == null) { root = new RootRadElement(this); root.Children.Add(new RadTextBoxElement(this)); }
                return root;
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A two- or three-state button; Checked, IsChecked and ToggleState are one state.</summary>
    public class RadToggleButton : CheckBox, ISupportInitialize
    {
        private RootRadElement root;
        public RadToggleButton() { Appearance = Appearance.Button; }
        /// <summary>GetChildAt(0) is the root, whose first child is the toggle element.</summary>
        public RootRadElement RootElement
        {
            get
            {
                if (root == null) { root = new RootRadElement(this); root.Children.Add(new RadToggleButtonElement(this)); }
                return root;
            }
        }
        public RadElement GetChildAt(int index) { return new RadElement[] { RootElement }[index]; }
        public bool IsChecked { get { return Checked; } set { Checked = value; } }
        public ToggleState ToggleState { get { return (ToggleState)CheckState; } set { CheckState = (CheckState)value; } }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        /// <summary>
        /// TextWrap is only stored in this stub, and long text does not wrap as it does in Telerik.
        /// </summary>
        public bool TextWrap { get; set; }
        public event StateChangedEventHandler ToggleStateChanged;
        private ToggleState raised;
        // Mono raises only CheckedChanged when Checked is set, .NET both: raise once per change.
        protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); RaiseToggleStateChanged(); }
        protected override void OnCheckStateChanged(EventArgs e) { base.OnCheckStateChanged(e); RaiseToggleStateChanged(); }
        private void RaiseToggleStateChanged()
        {
            if (raised == ToggleState) return;
            raised = ToggleState;
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(raised));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadCheckBox : RadToggleButton
    {
        public RadCheckBox() { Appearance = Appearance.Normal; }
        public ContentAlignment CheckAlignment { get { return CheckAlign; } set { CheckAlign = value; } }
    }

    /// <summary>A radio button: checking it unchecks the other radio buttons of the same parent.</summary>
    public class RadRadioButton : RadToggleButton
    {
        public RadRadioButton() { Appearance = Appearance.Normal; AutoCheck = false; }
        protected override void OnClick(EventArgs e)
        {
            if (!Checked) Checked = true;
            base.OnClick(e);
        }
        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is RadRadioButton rb) rb.Checked = false;
            base.OnCheckedChanged(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            RadioButtonState state = Checked
                ? (Enabled ? RadioButtonState.CheckedNormal : RadioButtonState.CheckedDisabled)
                : (Enabled ? RadioButtonState.UncheckedNormal : RadioButtonState.UncheckedDisabled);
            Rectangle text = new Rectangle(17, 0, Math.Max(0, Width - 17), Height);
            RadioButtonRenderer.DrawRadioButton(e.Graphics, new Point(1, (Height - 13) / 2), text, Text, Font,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left, Focused, state);
        }
    }
}
