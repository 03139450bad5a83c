/*
 * Runs a modal dialog that edits a LabelStyle. The Style setter clones the style it is given and
 * loads its font, size, color, flags, position, background and zoom range into the controls. Each
 * change handler writes its control's value back into that clone and reassigns it to the
 * labelStyle preview, so the sample redraws after every edit. The caller reads Style after the
 * dialog closes and uses DialogResult to tell OK from Cancel. The suspendEvents flag keeps
 * zoom_Changed from writing back while the setter fills the zoom controls.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RENVAREN.Util;
using Telerik.WinControls;
using Telerik.WinControls.UI;

#endregion

namespace RENVAREN.Display
{
    public class FrmLabelStyle : RadForm
    {
        private RadDropDownList cmbFont;
        private RadLabel label1;
        private RadLabel label4;
        private GenericValueEditor foreColorEditor;
        private RadLabel label6;
        private RadSpinEditor udSize;
        private RadLabel label3;
        private RadRadioButton radTL;
        private RadRadioButton radTM;
        private RadRadioButton radTR;
        private RadRadioButton radMR;
        private RadRadioButton radMM;
        private RadRadioButton radML;
        private RadRadioButton radBR;
        private RadRadioButton radBM;
        private RadRadioButton radBL;
        private RadCheckBox chkBackColor;
        private GenericValueEditor backColorEditor;
        private RadLabel label5;
        /// <summary>
        /// Holds one list item per installed font family, with the FontFamily itself as the item
        /// value.
        /// </summary>
        private List<RadListDataItem> mFonts;
        /// <summary>
        /// Preview control; every handler reassigns Style to it so the sample reflects the current
        /// edits.
        /// </summary>
        private StyleDisplay labelStyle;
        private RadLabel lblMinZoom;
        private RadLabel lblMaxZoomUnit;
        private RadLabel lblMinZoomUnit;
        private RadTextBox txtMaxZoom;
        private RadTextBox txtMinZoom;
        private RadLabel lblMaxZoom;
        private RadLabel label2;
        private RadTrackBar trkAlpha;
        private RadGroupBox grpText;
        private RadGroupBox grpPosition;
        private RadLabel label7;
        private RadGroupBox grpBackColor;
        private RadGroupBox grpZoom;
        private RadRadioButton radZoom;
        private RadRadioButton radAlways;
        private RadButton btnCancel;
        private RadButton btnOK;
        private RadCheckBox chkItalic;
        private RadCheckBox chkBold;
        private RadCheckBox chkStrikeout;
        private RadCheckBox chkUnderline;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Working copy the handlers edit; the Style getter returns this same instance, not another
        /// clone.
        /// </summary>
        private LabelStyle mStyle;
        /// <summary>
        /// Only zoom_Changed checks this flag, so the other handlers still run while the setter
        /// assigns their controls.
        /// </summary>
        private bool suspendEvents;

        #region Constructor and Destructor

        public FrmLabelStyle()
        {
            suspendEvents = false;
            InitializeComponent();
            foreColorEditor.EditedType = typeof(Color);
            backColorEditor.EditedType = typeof(Color);
            Style = new LabelStyle();

            // Font families are read through a Graphics created for this form; storing each
            // FontFamily as the item value lets the setter select a font by assigning
            // SelectedValue.
            FontFamily[] fonts = FontFamily.GetFamilies(this.CreateGraphics());
            mFonts = new List<RadListDataItem>();
            foreach (FontFamily f in fonts)
                mFonts.Add(new RadListDataItem(f.Name, f));
            cmbFont.DisplayMember = "Display";
            cmbFont.ValueMember = "Value";
            cmbFont.Items.AddRange(mFonts);
        }

        #endregion

        #region Public Members

        public LabelStyle Style
        {
            get { return this.mStyle; }
            set
            {
                // Cloning keeps edits off the caller's object until the caller reads Style back.
                this.mStyle = value.Clone() as LabelStyle;
                this.cmbFont.SelectedValue = this.mStyle.TextStyle.Font.FontFamily;
                this.udSize.Value = (decimal)this.mStyle.TextStyle.Size;
                this.foreColorEditor.Value = this.mStyle.TextStyle.Color;
                FontStyle fontStyle = this.mStyle.TextStyle.Style;
                // Each flag is tested separately, so Bold|Underline checks exactly chkBold and
                // chkUnderline.
                this.chkBold.Checked = (fontStyle & FontStyle.Bold) != 0;
                this.chkItalic.Checked = (fontStyle & FontStyle.Italic) != 0;
                this.chkUnderline.Checked = (fontStyle & FontStyle.Underline) != 0;
                this.chkStrikeout.Checked = (fontStyle & FontStyle.Strikeout) != 0;

                // The nested switches map the horizontal/vertical pair onto the 3x3 grid of radio
                // buttons; a value outside the listed cases leaves the grid unchanged.
                switch (this.mStyle.HorizontalPosition)
                {
                    case LabelHorizontalPos.Left:
                        switch (this.mStyle.VerticalPosition)
                        {
                            case LabelVerticalPos.Top: this.radTL.IsChecked = true; break;
                            case LabelVerticalPos.Center: this.radML.IsChecked = true; break;
                            case LabelVerticalPos.Bottom: this.radBL.IsChecked = true; break;
                        }
                        break;

                    case LabelHorizontalPos.Center:
                        switch (this.mStyle.VerticalPosition)
                        {
                            case LabelVerticalPos.Top: this.radTM.IsChecked = true; break;
                            case LabelVerticalPos.Center: this.radMM.IsChecked = true; break;
                            case LabelVerticalPos.Bottom: this.radBM.IsChecked = true; break;
                        }
                        break;

                    case LabelHorizontalPos.Right:
                        switch (this.mStyle.VerticalPosition)
                        {
                            case LabelVerticalPos.Top: this.radTR.IsChecked = true; break;
                            case LabelVerticalPos.Center: this.radMR.IsChecked = true; break;
                            case LabelVerticalPos.Bottom: this.radBR.IsChecked = true; break;
                        }
                        break;
                }

                Color backColor = this.mStyle.BackColor;
                // Zero alpha means no background. The color is split into opaque RGB for the
                // editor and alpha for the track bar (0–255). For example, ARGB(128,255,0,0)
                // checks the box, shows red and sets the bar to 128.
                chkBackColor.Checked = backColor.A > 0;
                grpBackColor.Enabled = chkBackColor.Checked;
                this.backColorEditor.Value = Color.FromArgb(backColor.R, backColor.G, backColor.B);
                trkAlpha.Value = backColor.A;

                suspendEvents = true;
                // A range of 0.01 or less up to 30 or more counts as "always"; the 0.0–30.0 that
                // zoom_Changed writes for Always passes this test when the dialog is reopened.
                if (this.mStyle.MinimumZoom <= 0.01 && this.mStyle.MaximumZoom >= 30.0)
                    radAlways.IsChecked = true;
                else
                    radZoom.IsChecked = true;
                // These assignments raise TextChanged while suspendEvents is still set, so the
                // text is not parsed back into mStyle.
                this.txtMinZoom.Text = this.mStyle.MinimumZoom.ToString();
                this.txtMaxZoom.Text = this.mStyle.MaximumZoom.ToString();
                grpZoom.Enabled = radZoom.IsChecked;
                suspendEvents = false;
            }
        }

        #endregion

        #region Event Handlers

        private void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores only the family name, so the style keeps the name rather than the FontFamily
            // object.
            this.mStyle.TextStyle.FontName = (this.cmbFont.SelectedItem.Value as FontFamily).Name;
            this.labelStyle.Style = this.mStyle;
        }

        private void udSize_ValueChanged(object sender, EventArgs e)
        {
            // The cast drops the fraction, so 10.7 becomes size 10.
            this.mStyle.TextStyle.Size = (int)this.udSize.Value;
            this.labelStyle.Style = this.mStyle;
        }

        private void foreColorEditor_ValueChanged(object sender, EventArgs e)
        {
            this.mStyle.TextStyle.Color = (Color)this.foreColorEditor.Value;
            this.labelStyle.Style = this.mStyle;
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the whole flag set from all four boxes, so whichever box fired, the result
            // matches every box.
            FontStyle tFontStyle = FontStyle.Regular;
            if (chkBold.Checked)
                tFontStyle |= FontStyle.Bold;
            if (chkItalic.Checked)
                tFontStyle |= FontStyle.Italic;
            if (chkUnderline.Checked)
                tFontStyle |= FontStyle.Underline;
            if (chkStrikeout.Checked)
                tFontStyle |= FontStyle.Strikeout;
            this.mStyle.TextStyle.Style = tFontStyle;
            this.labelStyle.Style = this.mStyle;
        }

        private void radPos_CheckedChanged(object sender, EventArgs e)
        {
            // The row letter sets the vertical position and the column letter the horizontal one;
            // if nothing in a row or column test is checked, Bottom or Right is chosen.
            if (radTL.IsChecked || radTM.IsChecked || radTR.IsChecked)
                this.mStyle.VerticalPosition = LabelVerticalPos.Top;
            else if (radML.IsChecked || radMM.IsChecked || radMR.IsChecked)
                this.mStyle.VerticalPosition = LabelVerticalPos.Center;
            else
                this.mStyle.VerticalPosition = LabelVerticalPos.Bottom;
            if (radTL.IsChecked || radML.IsChecked || radBL.IsChecked)
                this.mStyle.HorizontalPosition = LabelHorizontalPos.Left;
            else if (radTM.IsChecked || radMM.IsChecked || radBM.IsChecked)
                this.mStyle.HorizontalPosition = LabelHorizontalPos.Center;
            else
                this.mStyle.HorizontalPosition = LabelHorizontalPos.Right;
            this.labelStyle.Style = this.mStyle;
        }

        private void backColor_Changed(object sender, EventArgs e)
        {
            // Unchecking stores transparent black (alpha 0), which the setter reads back as "no
            // background". Checking joins the bar's alpha with the editor's RGB, so red at 128
            // gives ARGB(128,255,0,0).
            grpBackColor.Enabled = chkBackColor.IsChecked;
            if (chkBackColor.Checked)
                this.mStyle.BackColor = Color.FromArgb(this.trkAlpha.Value, (Color)this.backColorEditor.Value);
            else
                this.mStyle.BackColor = Color.FromArgb(0, Color.Black);
            this.labelStyle.Style = this.mStyle;
        }

        private void trkAlpha_Scroll(object sender, EventArgs e)
        {
            // Scroll reuses the same handler as ValueChanged; backColor_Changed ignores its
            // arguments, so null is accepted.
            this.backColor_Changed(null, null);
        }

        private void zoom_Changed(object sender, EventArgs e)
        {
            // Skips updates while the Style setter is loading the zoom controls.
            if (suspendEvents)
                return;
            grpZoom.Enabled = radZoom.IsChecked;
            if (radZoom.IsChecked)
            {
                try
                {
                    // Minimum is assigned before maximum, so if only the second parse throws, the
                    // new minimum stays and the old maximum remains.
                    mStyle.MinimumZoom = Extract.FloatValue(txtMinZoom.Text);
                    mStyle.MaximumZoom = Extract.FloatValue(txtMaxZoom.Text);
                }
                catch
                {

                }
            }
            else
            {
                // Always is stored as 0.0–30.0, which the setter recognises as the "always" range.
                mStyle.MinimumZoom = 0.0;
                mStyle.MaximumZoom = 30.0;
            }
            this.labelStyle.Style = this.mStyle;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.OK, so the caller sees OK after closing.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // mStyle keeps any edits made before Cancel; the caller must check DialogResult before
            // using Style.
            this.Close();
        }

        #endregion

        #region Code from Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only on explicit disposal, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.StringConverter stringConverter1 = new System.ComponentModel.StringConverter();
            System.ComponentModel.StringConverter stringConverter2 = new System.ComponentModel.StringConverter();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLabelStyle));
            this.cmbFont = new Telerik.WinControls.UI.RadDropDownList();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.label6 = new Telerik.WinControls.UI.RadLabel();
            this.udSize = new Telerik.WinControls.UI.RadSpinEditor();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.radTL = new Telerik.WinControls.UI.RadRadioButton();
            this.radTM = new Telerik.WinControls.UI.RadRadioButton();
            this.radTR = new Telerik.WinControls.UI.RadRadioButton();
            this.radMR = new Telerik.WinControls.UI.RadRadioButton();
            this.radMM = new Telerik.WinControls.UI.RadRadioButton();
            this.radML = new Telerik.WinControls.UI.RadRadioButton();
            this.radBR = new Telerik.WinControls.UI.RadRadioButton();
            this.radBM = new Telerik.WinControls.UI.RadRadioButton();
            this.radBL = new Telerik.WinControls.UI.RadRadioButton();
            this.chkBackColor = new Telerik.WinControls.UI.RadCheckBox();
            this.label5 = new Telerik.WinControls.UI.RadLabel();
            this.lblMinZoom = new Telerik.WinControls.UI.RadLabel();
            this.lblMaxZoomUnit = new Telerik.WinControls.UI.RadLabel();
            this.lblMinZoomUnit = new Telerik.WinControls.UI.RadLabel();
            this.txtMaxZoom = new Telerik.WinControls.UI.RadTextBox();
            this.txtMinZoom = new Telerik.WinControls.UI.RadTextBox();
            this.lblMaxZoom = new Telerik.WinControls.UI.RadLabel();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.trkAlpha = new Telerik.WinControls.UI.RadTrackBar();
            this.grpText = new Telerik.WinControls.UI.RadGroupBox();
            this.chkStrikeout = new Telerik.WinControls.UI.RadCheckBox();
            this.chkUnderline = new Telerik.WinControls.UI.RadCheckBox();
            this.chkItalic = new Telerik.WinControls.UI.RadCheckBox();
            this.chkBold = new Telerik.WinControls.UI.RadCheckBox();
            this.foreColorEditor = new RENVAREN.Display.GenericValueEditor();
            this.grpPosition = new Telerik.WinControls.UI.RadGroupBox();
            this.label7 = new Telerik.WinControls.UI.RadLabel();
            this.grpBackColor = new Telerik.WinControls.UI.RadGroupBox();
            this.backColorEditor = new RENVAREN.Display.GenericValueEditor();
            this.grpZoom = new Telerik.WinControls.UI.RadGroupBox();
            this.radAlways = new Telerik.WinControls.UI.RadRadioButton();
            this.radZoom = new Telerik.WinControls.UI.RadRadioButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.labelStyle = new RENVAREN.Display.StyleDisplay();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radBR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radBM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radBL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBackColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxZoomUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinZoomUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpText)).BeginInit();
            this.grpText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStrikeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnderline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItalic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPosition)).BeginInit();
            this.grpPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBackColor)).BeginInit();
            this.grpBackColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpZoom)).BeginInit();
            this.grpZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radAlways)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // cmbFont
            this.cmbFont.BackColor = System.Drawing.Color.Transparent;
            this.cmbFont.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbFont.Location = new System.Drawing.Point(76, 22);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.RootElement.ControlBounds = new System.Drawing.Rectangle(76, 22, 125, 20);
            this.cmbFont.RootElement.StretchVertically = true;
            this.cmbFont.Size = new System.Drawing.Size(136, 20);
            this.cmbFont.TabIndex = 1;
            this.cmbFont.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbFont_SelectedIndexChanged);
            // label1
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.RootElement.ControlBounds = new System.Drawing.Rectangle(6, 24, 100, 18);
            this.label1.Size = new System.Drawing.Size(64, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Font Name:";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // label4
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(6, 87);
            this.label4.Name = "label4";
            this.label4.RootElement.ControlBounds = new System.Drawing.Rectangle(6, 87, 100, 18);
            this.label4.Size = new System.Drawing.Size(36, 18);
            this.label4.TabIndex = 5;
            this.label4.Text = "Color:";
            this.label4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // label6
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(138, 57);
            this.label6.Name = "label6";
            this.label6.RootElement.ControlBounds = new System.Drawing.Rectangle(138, 57, 100, 18);
            this.label6.Size = new System.Drawing.Size(21, 18);
            this.label6.TabIndex = 4;
            this.label6.Text = "Pts";
            // udSize
            this.udSize.BackColor = System.Drawing.Color.Transparent;
            this.udSize.Location = new System.Drawing.Point(76, 55);
            this.udSize.Name = "udSize";
            this.udSize.RootElement.ControlBounds = new System.Drawing.Rectangle(76, 55, 100, 20);
            this.udSize.RootElement.StretchVertically = true;
            this.udSize.Size = new System.Drawing.Size(56, 20);
            this.udSize.TabIndex = 3;
            this.udSize.TabStop = false;
            this.udSize.ValueChanged += new System.EventHandler(this.udSize_ValueChanged);
            // label3
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(6, 55);
            this.label3.Name = "label3";
            this.label3.RootElement.ControlBounds = new System.Drawing.Rectangle(6, 55, 100, 18);
            this.label3.Size = new System.Drawing.Size(28, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "Size:";
            this.label3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // radTL
            this.radTL.BackColor = System.Drawing.Color.Transparent;
            this.radTL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTL.Location = new System.Drawing.Point(33, 25);
            this.radTL.Name = "radTL";
            this.radTL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radTL.RootElement.ControlBounds = new System.Drawing.Rectangle(33, 25, 110, 18);
            this.radTL.RootElement.StretchHorizontally = true;
            this.radTL.RootElement.StretchVertically = true;
            this.radTL.Size = new System.Drawing.Size(62, 16);
            this.radTL.TabIndex = 0;
            this.radTL.TabStop = true;
            this.radTL.Text = "Top Left";
            this.radTL.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.radTL.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radPos_CheckedChanged);
            // radTM
            this.radTM.BackColor = System.Drawing.Color.Transparent;
            this.radTM.Location = new System.Drawing.Point(102, 25);
            this.radTM.Name = "radTM";
            this.radTM.RootElement.ControlBounds = new System.Drawing.Rectangle(102, 25, 110, 18);
            this.radTM.RootElement.StretchHorizontally = true;
            this.radTM.RootElement.StretchVertically = true;
            this.radTM.Size = new System.Drawing.Size(15, 15);
            this.radTM.TabIndex = 1;
            this.radTM.TabStop = true;
            this.radTM.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radPos_CheckedChanged);
            // radTR
            this.radTR.BackColor = System.Drawing.Color.Transparent;
            this.radTR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTR.Location = new System.Drawing.Point(123, 25);
            this.radTR.Name = "radTR";
            this.radTR.RootElement.ControlBounds = new System.Drawing.Rectangle(123, 25, 110, 18);
            this.radTR.RootElement.StretchHorizontally = true;
            this.radTR.RootElement.StretchVertically = true;
            this.radTR.Size = new System.Drawing.Size(69, 16);
            this.radTR.TabIndex = 2;
            this.radTR.TabStop = true;
            this.radTR.Text = "Top Right";
            this.radTR.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radPos_CheckedChanged);
            // radMR
            this.radMR.BackColor = System.Drawing.Color.Transparent;
            this.radMR.Location = new System.Drawing.Point(123, 48);
            this.radMR.Name = "radMR";
            this.radMR.RootElement.ControlBounds = new System.Drawing.Rectangle(123, 48, 110, 18);
            this.radMR.RootElement.StretchHorizontally = true;
            this.radMR.RootElement.StretchVertically = true;
            this.radMR.Size = new System.Drawing.Size(15, 15);
            this.radMR.TabIndex = 5;
            this.radMR.TabStop = true;
            this.radMR.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radPos_CheckedChanged);
            // radMM
            this.radMM.BackColor = System.Drawing.Color.Transparent;
            this.radMM.Location = new System.Drawing.Point(102, 48);
            this.radMM.Name = "radMM";
            this.radMM.RootElement.ControlBounds = new System.Drawing.Rectangle(102, 48, 110, 18);
            this.radMM.RootElement.StretchHorizontally = true;
            this.radMM.RootElement.StretchVertically = true;
            this.radMM.Size = new System.Drawing.Size(15, 15);
            this.radMM.TabIndex = 4;
            this.radMM.TabStop = true;
            this.radMM.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radPos_CheckedChanged);
            // radML
            this.radML.BackColor = System.Drawing.Color.Transparent;
            this.radML.Location = new System.Drawing.Point(80, 48);
            this.radML.Name = "radML";
            this.radML.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radML.RootElement.ControlBounds = new System.Drawing.Rectangle(80, 48, 110, 18);
            this.radML.RootElement.StretchHorizontally = true;
            this.radML.RootElement.StretchVertically = true;
            this.radML.Size = new System.Drawing.Size(15, 15);
            this.radML.TabIndex = 3;
            this.radML.TabStop = true;
            this.radML.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.radML.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radPos_CheckedChanged);
            // radBR
            this.radBR.BackColor = System.Drawing.Color.Transparent;
            this.radBR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radBR.Location = new System.Drawing.Point(123, 68);
            this.radBR.Name = "radBR";
            this.radBR.RootElement.ControlBounds = new System.Drawing.Rectangle(123, 68, 110, 18);
            this.radBR.RootElement.StretchHorizontally = true;
            this.radBR.RootElement.StretchVertically = true;
            this.radBR.Size = new System.Drawing.Size(86, 16);
            this.radBR.TabIndex = 8;
            this.radBR.TabStop = true;
            this.radBR.Text = "Bottom Right";
            this.radBR.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radPos_CheckedChanged);
            // radBM
            this.radBM.BackColor = System.Drawing.Color.Transparent;
            this.radBM.Location = new System.Drawing.Point(102, 68);
            this.radBM.Name = "radBM";
            this.radBM.RootElement.ControlBounds = new System.Drawing.Rectangle(102, 68, 110, 18);
            this.radBM.RootElement.StretchHorizontally = true;
            this.radBM.RootElement.StretchVertically = true;
            this.radBM.Size = new System.Drawing.Size(15, 15);
            this.radBM.TabIndex = 7;
            this.radBM.TabStop = true;
            this.radBM.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radPos_CheckedChanged);
            // radBL
            this.radBL.BackColor = System.Drawing.Color.Transparent;
            this.radBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radBL.Location = new System.Drawing.Point(17, 68);
            this.radBL.Name = "radBL";
            this.radBL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radBL.RootElement.ControlBounds = new System.Drawing.Rectangle(17, 68, 110, 18);
            this.radBL.RootElement.StretchHorizontally = true;
            this.radBL.RootElement.StretchVertically = true;
            this.radBL.Size = new System.Drawing.Size(78, 16);
            this.radBL.TabIndex = 6;
            this.radBL.TabStop = true;
            this.radBL.Text = "Bottom Left";
            this.radBL.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.radBL.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radPos_CheckedChanged);
            // chkBackColor
            this.chkBackColor.BackColor = System.Drawing.Color.Transparent;
            this.chkBackColor.Location = new System.Drawing.Point(273, 175);
            this.chkBackColor.Name = "chkBackColor";
            this.chkBackColor.RootElement.ControlBounds = new System.Drawing.Rectangle(273, 175, 100, 18);
            this.chkBackColor.RootElement.StretchHorizontally = true;
            this.chkBackColor.RootElement.StretchVertically = true;
            this.chkBackColor.Size = new System.Drawing.Size(132, 18);
            this.chkBackColor.TabIndex = 2;
            this.chkBackColor.Text = "Use Background Color";
            this.chkBackColor.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.backColor_Changed);
            // label5
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(347, 38);
            this.label5.Name = "label5";
            this.label5.RootElement.ControlBounds = new System.Drawing.Rectangle(347, 38, 100, 18);
            this.label5.Size = new System.Drawing.Size(73, 18);
            this.label5.TabIndex = 32;
            this.label5.Text = "Sample Style:";
            // lblMinZoom
            this.lblMinZoom.BackColor = System.Drawing.Color.Transparent;
            this.lblMinZoom.Location = new System.Drawing.Point(10, 27);
            this.lblMinZoom.Name = "lblMinZoom";
            this.lblMinZoom.RootElement.ControlBounds = new System.Drawing.Rectangle(10, 27, 100, 18);
            this.lblMinZoom.Size = new System.Drawing.Size(89, 18);
            this.lblMinZoom.TabIndex = 0;
            this.lblMinZoom.Text = "Minimum Zoom:";
            this.lblMinZoom.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // lblMaxZoomUnit
            this.lblMaxZoomUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxZoomUnit.Location = new System.Drawing.Point(388, 25);
            this.lblMaxZoomUnit.Name = "lblMaxZoomUnit";
            this.lblMaxZoomUnit.RootElement.ControlBounds = new System.Drawing.Rectangle(388, 25, 100, 18);
            this.lblMaxZoomUnit.Size = new System.Drawing.Size(2, 2);
            this.lblMaxZoomUnit.TabIndex = 5;
            this.lblMaxZoomUnit.TextAlignment = System.Drawing.ContentAlignment.BottomRight;
            // lblMinZoomUnit
            this.lblMinZoomUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblMinZoomUnit.Location = new System.Drawing.Point(180, 25);
            this.lblMinZoomUnit.Name = "lblMinZoomUnit";
            this.lblMinZoomUnit.RootElement.ControlBounds = new System.Drawing.Rectangle(180, 25, 100, 18);
            this.lblMinZoomUnit.Size = new System.Drawing.Size(2, 2);
            this.lblMinZoomUnit.TabIndex = 2;
            this.lblMinZoomUnit.TextAlignment = System.Drawing.ContentAlignment.BottomRight;
            // txtMaxZoom
            this.txtMaxZoom.BackColor = System.Drawing.Color.Transparent;
            this.txtMaxZoom.Location = new System.Drawing.Point(312, 25);
            this.txtMaxZoom.Name = "txtMaxZoom";
            this.txtMaxZoom.RootElement.ControlBounds = new System.Drawing.Rectangle(312, 25, 100, 20);
            this.txtMaxZoom.RootElement.StretchVertically = true;
            this.txtMaxZoom.Size = new System.Drawing.Size(72, 20);
            this.txtMaxZoom.TabIndex = 4;
            this.txtMaxZoom.TabStop = false;
            this.txtMaxZoom.Tag = "MaximumZoom";
            this.txtMaxZoom.TextChanged += new System.EventHandler(this.zoom_Changed);
            // txtMinZoom
            this.txtMinZoom.BackColor = System.Drawing.Color.Transparent;
            this.txtMinZoom.Location = new System.Drawing.Point(104, 25);
            this.txtMinZoom.Name = "txtMinZoom";
            this.txtMinZoom.RootElement.ControlBounds = new System.Drawing.Rectangle(104, 25, 100, 20);
            this.txtMinZoom.RootElement.StretchVertically = true;
            this.txtMinZoom.Size = new System.Drawing.Size(72, 20);
            this.txtMinZoom.TabIndex = 1;
            this.txtMinZoom.TabStop = false;
            this.txtMinZoom.Tag = "MinumumZoom";
            this.txtMinZoom.TextChanged += new System.EventHandler(this.zoom_Changed);
            // lblMaxZoom
            this.lblMaxZoom.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxZoom.Location = new System.Drawing.Point(218, 27);
            this.lblMaxZoom.Name = "lblMaxZoom";
            this.lblMaxZoom.RootElement.ControlBounds = new System.Drawing.Rectangle(218, 27, 100, 18);
            this.lblMaxZoom.Size = new System.Drawing.Size(91, 18);
            this.lblMaxZoom.TabIndex = 3;
            this.lblMaxZoom.Text = "Maximum Zoom:";
            this.lblMaxZoom.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // label2
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(8, 66);
            this.label2.Name = "label2";
            this.label2.RootElement.ControlBounds = new System.Drawing.Rectangle(8, 66, 100, 18);
            this.label2.Size = new System.Drawing.Size(75, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Transparency:";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // trkAlpha
            this.trkAlpha.BackColor = System.Drawing.Color.Transparent;
            this.trkAlpha.LargeChange = 32;
            this.trkAlpha.Location = new System.Drawing.Point(88, 70);
            this.trkAlpha.Maximum = 255;
            this.trkAlpha.Name = "trkAlpha";
            this.trkAlpha.RootElement.ControlBounds = new System.Drawing.Rectangle(88, 70, 150, 30);
            this.trkAlpha.Size = new System.Drawing.Size(96, 16);
            this.trkAlpha.TabIndex = 3;
            this.trkAlpha.Tag = "Alpha";
            this.trkAlpha.TickFrequency = 255;
            this.trkAlpha.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
            this.trkAlpha.Value = 255;
            this.trkAlpha.ValueChanged += new System.EventHandler(this.backColor_Changed);
            this.trkAlpha.Scroll += new System.Windows.Forms.ScrollEventHandler(this.trkAlpha_Scroll);
            // grpText
            this.grpText.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpText.BackColor = System.Drawing.Color.Transparent;
            this.grpText.Controls.Add(this.chkStrikeout);
            this.grpText.Controls.Add(this.chkUnderline);
            this.grpText.Controls.Add(this.chkItalic);
            this.grpText.Controls.Add(this.chkBold);
            this.grpText.Controls.Add(this.cmbFont);
            this.grpText.Controls.Add(this.label1);
            this.grpText.Controls.Add(this.label3);
            this.grpText.Controls.Add(this.udSize);
            this.grpText.Controls.Add(this.label6);
            this.grpText.Controls.Add(this.foreColorEditor);
            this.grpText.Controls.Add(this.label4);
            this.grpText.HeaderText = "Text";
            this.grpText.Location = new System.Drawing.Point(16, 12);
            this.grpText.Name = "grpText";
            this.grpText.RootElement.ControlBounds = new System.Drawing.Rectangle(16, 12, 200, 100);
            this.grpText.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpText.Size = new System.Drawing.Size(279, 148);
            this.grpText.TabIndex = 0;
            this.grpText.TabStop = false;
            this.grpText.Text = "Text";
            // chkStrikeout
            this.chkStrikeout.BackColor = System.Drawing.Color.Transparent;
            this.chkStrikeout.Location = new System.Drawing.Point(202, 119);
            this.chkStrikeout.Name = "chkStrikeout";
            this.chkStrikeout.RootElement.ControlBounds = new System.Drawing.Rectangle(202, 119, 100, 18);
            this.chkStrikeout.RootElement.StretchHorizontally = true;
            this.chkStrikeout.RootElement.StretchVertically = true;
            this.chkStrikeout.Size = new System.Drawing.Size(65, 18);
            this.chkStrikeout.TabIndex = 40;
            this.chkStrikeout.Text = "Strikeout";
            this.chkStrikeout.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkBox_CheckedChanged);
            // chkUnderline
            this.chkUnderline.BackColor = System.Drawing.Color.Transparent;
            this.chkUnderline.Location = new System.Drawing.Point(122, 119);
            this.chkUnderline.Name = "chkUnderline";
            this.chkUnderline.RootElement.ControlBounds = new System.Drawing.Rectangle(122, 119, 100, 18);
            this.chkUnderline.RootElement.StretchHorizontally = true;
            this.chkUnderline.RootElement.StretchVertically = true;
            this.chkUnderline.Size = new System.Drawing.Size(69, 18);
            this.chkUnderline.TabIndex = 39;
            this.chkUnderline.Text = "Underline";
            this.chkUnderline.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkBox_CheckedChanged);
            // chkItalic
            this.chkItalic.BackColor = System.Drawing.Color.Transparent;
            this.chkItalic.Location = new System.Drawing.Point(65, 119);
            this.chkItalic.Name = "chkItalic";
            this.chkItalic.RootElement.ControlBounds = new System.Drawing.Rectangle(65, 119, 100, 18);
            this.chkItalic.RootElement.StretchHorizontally = true;
            this.chkItalic.RootElement.StretchVertically = true;
            this.chkItalic.Size = new System.Drawing.Size(44, 18);
            this.chkItalic.TabIndex = 38;
            this.chkItalic.Text = "Italic";
            this.chkItalic.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkBox_CheckedChanged);
            // chkBold
            this.chkBold.BackColor = System.Drawing.Color.Transparent;
            this.chkBold.Location = new System.Drawing.Point(9, 119);
            this.chkBold.Name = "chkBold";
            this.chkBold.RootElement.ControlBounds = new System.Drawing.Rectangle(9, 119, 100, 18);
            this.chkBold.RootElement.StretchHorizontally = true;
            this.chkBold.RootElement.StretchVertically = true;
            this.chkBold.Size = new System.Drawing.Size(43, 18);
            this.chkBold.TabIndex = 37;
            this.chkBold.Text = "Bold";
            this.chkBold.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkBox_CheckedChanged);
            // foreColorEditor
            this.foreColorEditor.Converter = stringConverter1;
            this.foreColorEditor.Location = new System.Drawing.Point(76, 85);
            this.foreColorEditor.Name = "foreColorEditor";
            this.foreColorEditor.Size = new System.Drawing.Size(136, 22);
            this.foreColorEditor.TabIndex = 6;
            this.foreColorEditor.ValueChanged += new System.EventHandler(this.foreColorEditor_ValueChanged);
            // grpPosition
            this.grpPosition.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpPosition.BackColor = System.Drawing.Color.Transparent;
            this.grpPosition.Controls.Add(this.radMM);
            this.grpPosition.Controls.Add(this.radTL);
            this.grpPosition.Controls.Add(this.radTM);
            this.grpPosition.Controls.Add(this.radTR);
            this.grpPosition.Controls.Add(this.radML);
            this.grpPosition.Controls.Add(this.radMR);
            this.grpPosition.Controls.Add(this.radBL);
            this.grpPosition.Controls.Add(this.radBM);
            this.grpPosition.Controls.Add(this.radBR);
            this.grpPosition.HeaderText = "Label Position";
            this.grpPosition.Location = new System.Drawing.Point(19, 175);
            this.grpPosition.Name = "grpPosition";
            this.grpPosition.RootElement.ControlBounds = new System.Drawing.Rectangle(19, 175, 200, 100);
            this.grpPosition.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpPosition.Size = new System.Drawing.Size(226, 100);
            this.grpPosition.TabIndex = 1;
            this.grpPosition.TabStop = false;
            this.grpPosition.Text = "Label Position";
            // label7
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(14, 35);
            this.label7.Name = "label7";
            this.label7.RootElement.ControlBounds = new System.Drawing.Rectangle(14, 35, 100, 18);
            this.label7.Size = new System.Drawing.Size(36, 18);
            this.label7.TabIndex = 0;
            this.label7.Text = "Color:";
            this.label7.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // grpBackColor
            this.grpBackColor.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpBackColor.BackColor = System.Drawing.Color.Transparent;
            this.grpBackColor.Controls.Add(this.label7);
            this.grpBackColor.Controls.Add(this.label2);
            this.grpBackColor.Controls.Add(this.backColorEditor);
            this.grpBackColor.Controls.Add(this.trkAlpha);
            this.grpBackColor.HeaderText = "";
            this.grpBackColor.Location = new System.Drawing.Point(265, 183);
            this.grpBackColor.Name = "grpBackColor";
            this.grpBackColor.RootElement.ControlBounds = new System.Drawing.Rectangle(265, 183, 200, 100);
            this.grpBackColor.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpBackColor.Size = new System.Drawing.Size(200, 92);
            this.grpBackColor.TabIndex = 3;
            this.grpBackColor.TabStop = false;
            // backColorEditor
            this.backColorEditor.Converter = stringConverter2;
            this.backColorEditor.Location = new System.Drawing.Point(65, 33);
            this.backColorEditor.Name = "backColorEditor";
            this.backColorEditor.Size = new System.Drawing.Size(116, 22);
            this.backColorEditor.TabIndex = 1;
            this.backColorEditor.ValueChanged += new System.EventHandler(this.backColor_Changed);
            // grpZoom
            this.grpZoom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpZoom.BackColor = System.Drawing.Color.Transparent;
            this.grpZoom.Controls.Add(this.lblMinZoom);
            this.grpZoom.Controls.Add(this.lblMaxZoom);
            this.grpZoom.Controls.Add(this.txtMinZoom);
            this.grpZoom.Controls.Add(this.lblMaxZoomUnit);
            this.grpZoom.Controls.Add(this.txtMaxZoom);
            this.grpZoom.Controls.Add(this.lblMinZoomUnit);
            this.grpZoom.HeaderText = "";
            this.grpZoom.Location = new System.Drawing.Point(16, 291);
            this.grpZoom.Name = "grpZoom";
            this.grpZoom.RootElement.ControlBounds = new System.Drawing.Rectangle(16, 291, 200, 100);
            this.grpZoom.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpZoom.Size = new System.Drawing.Size(449, 57);
            this.grpZoom.TabIndex = 6;
            this.grpZoom.TabStop = false;
            // radAlways
            this.radAlways.BackColor = System.Drawing.Color.Transparent;
            this.radAlways.Location = new System.Drawing.Point(25, 281);
            this.radAlways.Name = "radAlways";
            this.radAlways.RootElement.ControlBounds = new System.Drawing.Rectangle(25, 281, 110, 18);
            this.radAlways.RootElement.StretchHorizontally = true;
            this.radAlways.RootElement.StretchVertically = true;
            this.radAlways.Size = new System.Drawing.Size(133, 18);
            this.radAlways.TabIndex = 4;
            this.radAlways.TabStop = true;
            this.radAlways.Text = "Always Display Label   ";
            this.radAlways.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.zoom_Changed);
            // radZoom
            this.radZoom.BackColor = System.Drawing.Color.Transparent;
            this.radZoom.Location = new System.Drawing.Point(158, 281);
            this.radZoom.Name = "radZoom";
            this.radZoom.RootElement.ControlBounds = new System.Drawing.Rectangle(158, 281, 110, 18);
            this.radZoom.RootElement.StretchHorizontally = true;
            this.radZoom.RootElement.StretchVertically = true;
            this.radZoom.Size = new System.Drawing.Size(164, 18);
            this.radZoom.TabIndex = 5;
            this.radZoom.TabStop = true;
            this.radZoom.Text = "Display Depending on Zoom";
            this.radZoom.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.zoom_Changed);
            // btnCancel
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(386, 367);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RootElement.ControlBounds = new System.Drawing.Rectangle(386, 367, 110, 24);
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // btnOK
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(298, 367);
            this.btnOK.Name = "btnOK";
            this.btnOK.RootElement.ControlBounds = new System.Drawing.Rectangle(298, 367, 110, 24);
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // labelStyle
            this.labelStyle.Border = true;
            this.labelStyle.Location = new System.Drawing.Point(313, 62);
            this.labelStyle.Name = "labelStyle";
            this.labelStyle.SampleText = "Sample";
            this.labelStyle.Size = new System.Drawing.Size(129, 50);
            this.labelStyle.Style = null;
            this.labelStyle.TabIndex = 31;
            // FrmLabelStyle
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 405);
            this.Controls.Add(this.radAlways);
            this.Controls.Add(this.radZoom);
            this.Controls.Add(this.chkBackColor);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpZoom);
            this.Controls.Add(this.grpBackColor);
            this.Controls.Add(this.grpPosition);
            this.Controls.Add(this.grpText);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelStyle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLabelStyle";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Label Style";
            ((System.ComponentModel.ISupportInitialize)(this.cmbFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radBR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radBM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radBL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBackColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxZoomUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinZoomUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpText)).EndInit();
            this.grpText.ResumeLayout(false);
            this.grpText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStrikeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnderline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItalic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPosition)).EndInit();
            this.grpPosition.ResumeLayout(false);
            this.grpPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBackColor)).EndInit();
            this.grpBackColor.ResumeLayout(false);
            this.grpBackColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpZoom)).EndInit();
            this.grpZoom.ResumeLayout(false);
            this.grpZoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radAlways)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
