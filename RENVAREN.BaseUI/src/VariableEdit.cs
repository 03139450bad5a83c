/*
 * Edits a copy of a Variable, letting the user pick either a continuous range or a list of
 * specific allowed values. Setting the Variable property stores a clone and checks the matching
 * radio button. Toggling the radio buttons enables or disables the list controls, writes
 * DiscreteValues and refills the list. Add keeps only positive parsed entries, and Delete removes
 * the selected value. Toggles, adds and deletes raise DataChanged, so the owner can read the
 * Variable property back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RENVAREN;
using RENVAREN.Detailed;
using RENVAREN.Util;

namespace RENVAREN.BaseUI
{
	public class VariableEdit : System.Windows.Forms.UserControl
	{
		private Telerik.WinControls.UI.RadGroupBox grpTimeDial;
		private Telerik.WinControls.UI.RadTextBox txtNewValue;
		private Telerik.WinControls.UI.RadButton		btnDelete;
		private Telerik.WinControls.UI.RadButton		btnAdd;
		private Telerik.WinControls.UI.RadListControl lstValues;
		private Telerik.WinControls.UI.RadRadioButton radRange;
		private Telerik.WinControls.UI.RadRadioButton radSpecific;

		private Variable						mVariable;
		
		public event EventHandler DataChanged;

		private System.ComponentModel.Container components = null;

		public VariableEdit()
		{

			InitializeComponent();

            this.grpTimeDial.Text = BaseRes.TimeDialRange;
            this.radRange.Text = BaseRes.ContinuousRange;
            this.radSpecific.Text = BaseRes.SpecifiedValues;
        }

		public Variable Variable
		{
			get { return this.mVariable; }

			set 
			{ 
				// A null value is ignored, so the previously edited copy stays in place.
				if (value == null) return;

				this.mVariable = value.Clone() as Variable;
				this.radRange.IsChecked = !this.mVariable.DiscreteValues;
                this.radSpecific.IsChecked = this.mVariable.DiscreteValues;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariableEdit));
			this.grpTimeDial = new Telerik.WinControls.UI.RadGroupBox();
			this.txtNewValue = new Telerik.WinControls.UI.RadTextBox();
			this.btnDelete = new Telerik.WinControls.UI.RadButton();
			this.btnAdd = new Telerik.WinControls.UI.RadButton();
			this.lstValues = new Telerik.WinControls.UI.RadListControl();
			this.radRange = new Telerik.WinControls.UI.RadRadioButton();
			this.radSpecific = new Telerik.WinControls.UI.RadRadioButton();
			((System.ComponentModel.ISupportInitialize)(this.grpTimeDial)).BeginInit();
			this.grpTimeDial.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNewValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radSpecific)).BeginInit();
			this.SuspendLayout();
			// 
			// grpTimeDial
			// 
			this.grpTimeDial.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.grpTimeDial.Controls.Add(this.txtNewValue);
			this.grpTimeDial.Controls.Add(this.btnDelete);
			this.grpTimeDial.Controls.Add(this.btnAdd);
			this.grpTimeDial.Controls.Add(this.lstValues);
			this.grpTimeDial.Controls.Add(this.radRange);
			this.grpTimeDial.Controls.Add(this.radSpecific);
			this.grpTimeDial.HeaderText = "Time Dial Range";
			this.grpTimeDial.Location = new System.Drawing.Point(0, 0);
			this.grpTimeDial.Name = "grpTimeDial";
			this.grpTimeDial.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.grpTimeDial.Size = new System.Drawing.Size(152, 208);
			this.grpTimeDial.TabIndex = 0;
			this.grpTimeDial.TabStop = false;
			this.grpTimeDial.Text = "Time Dial Range";
			// 
			// txtNewValue
			// 
			this.txtNewValue.Location = new System.Drawing.Point(24, 168);
			this.txtNewValue.Name = "txtNewValue";
			this.txtNewValue.Size = new System.Drawing.Size(48, 20);
			this.txtNewValue.TabIndex = 7;
			this.txtNewValue.TabStop = false;
			this.txtNewValue.TextChanged += new System.EventHandler(this.txtNewValue_TextChanged);
			// 
			// btnDelete
			// 
			this.btnDelete.Enabled = false;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDelete.Location = new System.Drawing.Point(112, 168);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(26, 26);
			this.btnDelete.TabIndex = 9;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
			this.btnAdd.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnAdd.Location = new System.Drawing.Point(80, 168);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(26, 26);
			this.btnAdd.TabIndex = 8;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// lstValues
			// 
			this.lstValues.Location = new System.Drawing.Point(16, 88);
			this.lstValues.Name = "lstValues";
			this.lstValues.Size = new System.Drawing.Size(120, 69);
			this.lstValues.TabIndex = 6;
			this.lstValues.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.lstValues_SelectedIndexChanged);
			// 
			// radRange
			// 
			this.radRange.Location = new System.Drawing.Point(8, 24);
			this.radRange.Name = "radRange";
            this.radRange.Size = new System.Drawing.Size(112, 18);
			this.radRange.TabIndex = 0;
			this.radRange.Text = "Continuous Range";
            this.radRange.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioButton_CheckedChanged);
			// 
			// radSpecific
			// 
			this.radSpecific.Location = new System.Drawing.Point(8, 52);
			this.radSpecific.Name = "radSpecific";
            this.radSpecific.Size = new System.Drawing.Size(101, 18);
			this.radSpecific.TabIndex = 5;
			this.radSpecific.Text = "Specified Values";
            this.radSpecific.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioButton_CheckedChanged);
			// 
			// VariableEdit
			// 
			this.Controls.Add(this.grpTimeDial);
			this.Name = "VariableEdit";
			this.Size = new System.Drawing.Size(152, 208);
			((System.ComponentModel.ISupportInitialize)(this.grpTimeDial)).EndInit();
			this.grpTimeDial.ResumeLayout(false);
			this.grpTimeDial.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNewValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radSpecific)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			lstValues.Enabled = this.radSpecific.IsChecked;
			txtNewValue.Enabled = this.radSpecific.IsChecked;
			// Add needs typed text and Delete needs a selection, both only while specific values
			// are chosen.
			btnAdd.Enabled = this.radSpecific.IsChecked && txtNewValue.Text.Length > 0;
			btnDelete.Enabled = this.radSpecific.IsChecked && lstValues.SelectedItem != null;

			if (this.radRange.IsChecked)
			{
				this.mVariable.DiscreteValues = false;
			}

			if (this.radSpecific.IsChecked)
			{
				this.mVariable.DiscreteValues = true;
				// Switching to specific values clears the entry box and rebuilds the list from the
				// variable.
				this.txtNewValue.Text = "";
				SetList();
			}

			if (DataChanged != null) DataChanged(this, new EventArgs());
		}
		private void txtNewValue_TextChanged(object sender, EventArgs e)
		{
			btnAdd.Enabled = txtNewValue.Text.Length > 0;
		}
		private void lstValues_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnDelete.Enabled = this.lstValues.SelectedItem != null;
		}
		private void btnAdd_Click(object sender, EventArgs e)
		{
			var val = Extract.FloatValue(txtNewValue.Text);
			// Only values above zero are added; the box is still cleared and DataChanged still
			// raised.
			if (val > 0.0)
			{
				this.mVariable.AllowedValues.Add(val);
				SetList();
			}
			txtNewValue.Text = "";
  
			if (DataChanged != null) DataChanged(this, new EventArgs());
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.lstValues.SelectedItem != null)
				this.mVariable.AllowedValues.Remove(this.lstValues.SelectedItem.Value);
			SetList();
  
			if (DataChanged != null) DataChanged(this, new EventArgs());
		}
		private void SetList()
		{
            // The selection is kept so it can be restored after the rebuild, e.g. with 2.5
            // selected and values 3 and 2.5, the list becomes 2.5 then 3 with 2.5 still selected.
            object currentValue = this.lstValues.SelectedValue;
			this.lstValues.Items.Clear();
			// Sorting the variable's own list keeps AllowedValues in ascending order.
			this.mVariable.AllowedValues.Sort();
			foreach (var a in this.mVariable.AllowedValues)
			{
				this.lstValues.Items.Add(new Telerik.WinControls.UI.RadListDataItem(a.ToString(), a));
				if (a.Equals(currentValue)) this.lstValues.SelectedValue = a;
			}
		}
	}
}
