using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RENVAREN.Detailed;
using RENVAREN.Util;

namespace RENVAREN.BaseUI
{
  /// <summary>
  /// Summary description for FrmCurveInfo.
  /// </summary>
  internal class FrmCurveInfo : FrmBaseEdit
	{
		private Telerik.WinControls.UI.RadDropDownList cmbSeason;
		private Telerik.WinControls.UI.RadLabel label2;
		private Telerik.WinControls.UI.RadLabel label3;
		private Telerik.WinControls.UI.RadDropDownList comboBox1;
		private Telerik.WinControls.UI.RadTextBox txtScaling;
		private Telerik.WinControls.UI.RadLabel label4;
		private Telerik.WinControls.UI.RadGroupBox grpRealCurve;
		private Telerik.WinControls.UI.RadGroupBox grpReactiveCurve;
		private GraphControl gcReal;
		private GraphControl gcReactive;
		private Telerik.WinControls.UI.RadTextBox txtRealVal;
		private Telerik.WinControls.UI.RadLabel label5;
		private Telerik.WinControls.UI.RadLabel label6;
		private Telerik.WinControls.UI.RadTextBox txtReactiveVal;
		private Telerik.WinControls.UI.RadLabel label7;
		private Telerik.WinControls.UI.RadLabel label8;
		private Telerik.WinControls.UI.RadSpinEditor numReal;
		private Telerik.WinControls.UI.RadSpinEditor numReactive;
		private Telerik.WinControls.UI.RadCheckBox chkReactive;
		private Telerik.WinControls.UI.RadGroupBox grpPeriod;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public FrmCurveInfo()	{
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )	{
      if( disposing ) { if (components != null)		{  components.Dispose(); } }
      base.Dispose( disposing );
    }

		protected override void CallHelp()		{
			mManager.RaiseHelpClicked(this, "Load_Curve_Data_Dialog.htm");
		}

    #region Windows Form Designer generated code
    /// <summary>
		/// This function is required for Designer support - do not modify the following code.
    /// </summary>
    private void InitializeComponent()
    {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCurveInfo));
			this.cmbSeason = new Telerik.WinControls.UI.RadDropDownList();
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.label3 = new Telerik.WinControls.UI.RadLabel();
			this.comboBox1 = new Telerik.WinControls.UI.RadDropDownList();
			this.txtScaling = new Telerik.WinControls.UI.RadTextBox();
			this.label4 = new Telerik.WinControls.UI.RadLabel();
			this.grpRealCurve = new Telerik.WinControls.UI.RadGroupBox();
			this.gcReal = new RENVAREN.BaseUI.GraphControl();
			this.grpReactiveCurve = new Telerik.WinControls.UI.RadGroupBox();
			this.gcReactive = new RENVAREN.BaseUI.GraphControl();
			this.chkReactive = new Telerik.WinControls.UI.RadCheckBox();
			this.txtRealVal = new Telerik.WinControls.UI.RadTextBox();
			this.label5 = new Telerik.WinControls.UI.RadLabel();
			this.label6 = new Telerik.WinControls.UI.RadLabel();
			this.txtReactiveVal = new Telerik.WinControls.UI.RadTextBox();
			this.label7 = new Telerik.WinControls.UI.RadLabel();
			this.label8 = new Telerik.WinControls.UI.RadLabel();
			this.numReal = new Telerik.WinControls.UI.RadSpinEditor();
			this.numReactive = new Telerik.WinControls.UI.RadSpinEditor();
			this.grpPeriod = new Telerik.WinControls.UI.RadGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtScaling)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpRealCurve)).BeginInit();
			this.grpRealCurve.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpReactiveCurve)).BeginInit();
			this.grpReactiveCurve.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkReactive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRealVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReactiveVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numReal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numReactive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpPeriod)).BeginInit();
			this.grpPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbSeason
			// 
			this.cmbSeason.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cmbSeason.Location = new System.Drawing.Point(64, 23);
			this.cmbSeason.Name = "cmbSeason";
			this.cmbSeason.Size = new System.Drawing.Size(100, 21);
			this.cmbSeason.TabIndex = 1;
			this.cmbSeason.Tag = "Season";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 18);
			this.label2.TabIndex = 0;
			this.label2.Text = "Season:";
			this.label2.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 62);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 18);
			this.label3.TabIndex = 2;
			this.label3.Text = "Week:";
			this.label3.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(64, 60);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(98, 21);
			this.comboBox1.TabIndex = 3;
			this.comboBox1.Tag = "Week";
			// 
			// txtScaling
			// 
			this.txtScaling.Location = new System.Drawing.Point(112, 127);
			this.txtScaling.Name = "txtScaling";
			this.txtScaling.Size = new System.Drawing.Size(64, 20);
			this.txtScaling.TabIndex = 3;
			this.txtScaling.TabStop = false;
			this.txtScaling.Tag = "Scaling";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(86, 18);
			this.label4.TabIndex = 2;
			this.label4.Text = "Relative Scaling:";
			this.label4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpRealCurve
			// 
			this.grpRealCurve.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.grpRealCurve.Controls.Add(this.gcReal);
			this.grpRealCurve.HeaderText = "Real Curve";
			this.grpRealCurve.Location = new System.Drawing.Point(12, 157);
			this.grpRealCurve.Name = "grpRealCurve";
			// 
			// 
			// 
			this.grpRealCurve.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.grpRealCurve.Size = new System.Drawing.Size(261, 157);
			this.grpRealCurve.TabIndex = 4;
			this.grpRealCurve.TabStop = false;
			this.grpRealCurve.Text = "Real Curve";
			// 
			// gcReal
			// 
			this.gcReal.ActiveCurve = null;
			this.gcReal.BackgroundColor1 = System.Drawing.Color.White;
			this.gcReal.BackgroundColor2 = System.Drawing.Color.Azure;
			this.gcReal.BackgroundIsGradient = false;
			this.gcReal.Location = new System.Drawing.Point(8, 18);
			this.gcReal.Maximum = 1F;
			this.gcReal.Minimum = 0F;
			this.gcReal.Name = "gcReal";
			this.gcReal.SelectedBar = 0;
			this.gcReal.ShowAxis = true;
			this.gcReal.Size = new System.Drawing.Size(240, 130);
			this.gcReal.TabIndex = 0;
			this.gcReal.BarSelected += new System.EventHandler(this.gcReal_BarSelected);
			this.gcReal.BarValueChanged += new System.EventHandler(this.gcReal_BarValueChanged);
			// 
			// grpReactiveCurve
			// 
			this.grpReactiveCurve.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.grpReactiveCurve.Controls.Add(this.gcReactive);
			this.grpReactiveCurve.HeaderText = "Reactive Curve";
			this.grpReactiveCurve.Location = new System.Drawing.Point(284, 157);
			this.grpReactiveCurve.Name = "grpReactiveCurve";
			// 
			// 
			// 
			this.grpReactiveCurve.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.grpReactiveCurve.Size = new System.Drawing.Size(260, 157);
			this.grpReactiveCurve.TabIndex = 10;
			this.grpReactiveCurve.TabStop = false;
			this.grpReactiveCurve.Text = "Reactive Curve";
			// 
			// gcReactive
			// 
			this.gcReactive.ActiveCurve = null;
			this.gcReactive.BackgroundColor1 = System.Drawing.Color.White;
			this.gcReactive.BackgroundColor2 = System.Drawing.Color.Azure;
			this.gcReactive.BackgroundIsGradient = false;
			this.gcReactive.Location = new System.Drawing.Point(8, 18);
			this.gcReactive.Maximum = 1F;
			this.gcReactive.Minimum = -1F;
			this.gcReactive.Name = "gcReactive";
			this.gcReactive.SelectedBar = 0;
			this.gcReactive.ShowAxis = true;
			this.gcReactive.Size = new System.Drawing.Size(240, 130);
			this.gcReactive.TabIndex = 0;
			this.gcReactive.BarSelected += new System.EventHandler(this.gcReactive_BarSelected);
			this.gcReactive.BarValueChanged += new System.EventHandler(this.gcReactive_BarValueChanged);
			// 
			// chkReactive
			// 
			this.chkReactive.Location = new System.Drawing.Point(288, 125);
			this.chkReactive.Name = "chkReactive";
			this.chkReactive.Size = new System.Drawing.Size(115, 18);
			this.chkReactive.TabIndex = 9;
			this.chkReactive.Text = "Has Reactive Curve";
			this.chkReactive.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.chkReactive.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkReactive_CheckedChanged);
			// 
			// txtRealVal
			// 
			this.txtRealVal.Location = new System.Drawing.Point(192, 324);
			this.txtRealVal.Name = "txtRealVal";
			this.txtRealVal.Size = new System.Drawing.Size(72, 20);
			this.txtRealVal.TabIndex = 8;
			this.txtRealVal.TabStop = false;
			this.txtRealVal.KeyUp += (s, ev) => this.txtRealVal_KeyPress(s, null);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(112, 322);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(77, 18);
			this.label5.TabIndex = 7;
			this.label5.Text = "Current Value:";
			this.label5.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(384, 322);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(77, 18);
			this.label6.TabIndex = 13;
			this.label6.Text = "Current Value:";
			this.label6.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtReactiveVal
			// 
			this.txtReactiveVal.Location = new System.Drawing.Point(464, 324);
			this.txtReactiveVal.Name = "txtReactiveVal";
			this.txtReactiveVal.Size = new System.Drawing.Size(72, 20);
			this.txtReactiveVal.TabIndex = 14;
			this.txtReactiveVal.TabStop = false;
			this.txtReactiveVal.KeyUp += (s, ev) => this.txtReactiveVal_KeyPress(s, null);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 322);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(25, 18);
			this.label7.TabIndex = 5;
			this.label7.Text = "Bar:";
			this.label7.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(280, 322);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(25, 18);
			this.label8.TabIndex = 11;
			this.label8.Text = "Bar:";
			this.label8.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numReal
			// 
			this.numReal.Location = new System.Drawing.Point(48, 324);
			this.numReal.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numReal.Name = "numReal";
			this.numReal.Size = new System.Drawing.Size(40, 20);
			this.numReal.TabIndex = 6;
			this.numReal.TabStop = false;
			this.numReal.ValueChanged += new System.EventHandler(this.numReal_ValueChanged);
			// 
			// numReactive
			// 
			this.numReactive.Location = new System.Drawing.Point(320, 324);
            this.numReactive.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numReactive.Name = "numReactive";
			this.numReactive.Size = new System.Drawing.Size(40, 20);
			this.numReactive.TabIndex = 12;
			this.numReactive.TabStop = false;
			this.numReactive.ValueChanged += new System.EventHandler(this.numReactive_ValueChanged);
			// 
			// grpPeriod
			// 
			this.grpPeriod.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.grpPeriod.Controls.Add(this.label2);
			this.grpPeriod.Controls.Add(this.label3);
			this.grpPeriod.Controls.Add(this.comboBox1);
			this.grpPeriod.Controls.Add(this.cmbSeason);
			this.grpPeriod.HeaderText = "Period";
			this.grpPeriod.Location = new System.Drawing.Point(16, 18);
			this.grpPeriod.Name = "grpPeriod";
			// 
			// 
			// 
			this.grpPeriod.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.grpPeriod.Size = new System.Drawing.Size(181, 97);
			this.grpPeriod.TabIndex = 1;
			this.grpPeriod.TabStop = false;
			this.grpPeriod.Text = "Period";
			// 
			// FrmCurveInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(554, 407);
			this.Controls.Add(this.grpPeriod);
			this.Controls.Add(this.numReactive);
			this.Controls.Add(this.numReal);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.txtReactiveVal);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtRealVal);
			this.Controls.Add(this.grpRealCurve);
			this.Controls.Add(this.grpReactiveCurve);
			this.Controls.Add(this.chkReactive);
			this.Controls.Add(this.txtScaling);
			this.Controls.Add(this.label4);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmCurveInfo";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "Load Curve Data";
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.txtScaling, 0);
			this.Controls.SetChildIndex(this.chkReactive, 0);
			this.Controls.SetChildIndex(this.grpReactiveCurve, 0);
			this.Controls.SetChildIndex(this.grpRealCurve, 0);
			this.Controls.SetChildIndex(this.txtRealVal, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.txtReactiveVal, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.numReal, 0);
			this.Controls.SetChildIndex(this.numReactive, 0);
			this.Controls.SetChildIndex(this.grpPeriod, 0);
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtScaling)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpRealCurve)).EndInit();
			this.grpRealCurve.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpReactiveCurve)).EndInit();
			this.grpReactiveCurve.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkReactive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRealVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReactiveVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numReal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numReactive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpPeriod)).EndInit();
			this.grpPeriod.ResumeLayout(false);
			this.grpPeriod.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected override void OnLoadData()		{
			base.OnLoadData ();

			var c = (mObject as CurveInfoSet).Clone () as CurveInfoSet;

			chkReactive.Checked = c.HasReactiveCurve;
			chkReactive_CheckedChanged(null, null);

			//Change to bar graphs
			Curve2D cr = new Curve2D(c.RealCurve.Clone() as DailyCurve);
			cr.CurveType = CurveType.Bar;
			cr.CurveColor1 = Color.DarkBlue;
			cr.CurveColor2 = Color.Blue;
			cr.IsGradientFill = true;

			gcReal.Curves.Add(cr);
			gcReal.ActiveCurve = cr;
			gcReal_BarSelected(null, null);
		}

		protected override void OnSaveData() 	{
			if (gcReal.ActiveCurve.Curve.Maximum > 0)			gcReal.ActiveCurve.Curve.Scale(1.0F/gcReal.ActiveCurve.Curve.Maximum);

      SetNewValue("RealCurve", gcReal.ActiveCurve.Curve);
      SetNewValue("HasReactiveCurve", chkReactive.Checked);
	    if (chkReactive.Checked) SetNewValue("ReactiveCurve", gcReactive.ActiveCurve.Curve);

			base.OnSaveData();
		}

		private void gcReal_BarSelected(object sender, EventArgs e)		{
			//Active Curve
			if (gcReal.SelectedBar < 0 || gcReal.ActiveCurve == null) return;

			float v = gcReal.ActiveCurve.Curve[gcReal.SelectedBar];
			txtRealVal.Text = Convert.ToString(Math.Round(v, 4));
			numReal.Value = gcReal.SelectedBar;
		}

		private void gcReal_BarValueChanged(object sender, EventArgs e)		{
			Curve2D cc = (sender as Curve2D);
			float v = cc.Curve[gcReal.SelectedBar];
			txtRealVal.Text = Convert.ToString(Math.Round(v, 4));
		}

		private void gcReactive_BarSelected(object sender, EventArgs e)		{
			//Active Curve
			if (gcReactive.SelectedBar < 0 || gcReactive.ActiveCurve == null) return;

			float v = gcReactive.ActiveCurve.Curve[gcReactive.SelectedBar];
			txtReactiveVal.Text = Convert.ToString(Math.Round(v, 4));
			numReactive.Value = gcReactive.SelectedBar;
		}

		private void gcReactive_BarValueChanged(object sender, EventArgs e) {
			Curve2D cc = (sender as Curve2D);
			float v = cc.Curve[gcReactive.SelectedBar];
			txtReactiveVal.Text = Convert.ToString(Math.Round(v, 4));
		}

		private void txtRealVal_KeyPress(object sender, KeyPressEventArgs e) {
			float v;
			try {
				//Parse the string into a float
				v = float.Parse(txtRealVal.Text);
				//Error Trap Hard Limits
			} catch {
				v = gcReal.ActiveCurve.Curve[gcReal.SelectedBar];
			}

			if (v > gcReal.Maximum) v = gcReal.Maximum;
			if (v < gcReal.Minimum) v = gcReal.Minimum;

			gcReal.ActiveCurve.Curve[gcReal.SelectedBar] = v;
			gcReal.Invalidate();
		}

		private void txtReactiveVal_KeyPress(object sender, KeyPressEventArgs e) {
			float v;
			try {
				//Parse the string into a float
				v = float.Parse(txtReactiveVal.Text);
				//Error Trap Hard Limits
			} catch {
				v = gcReactive.ActiveCurve.Curve[gcReactive.SelectedBar];
			}
			if (v > gcReactive.Maximum) v = gcReactive.Maximum;
			if (v < gcReactive.Minimum) v = gcReactive.Minimum;

			gcReactive.ActiveCurve.Curve[gcReactive.SelectedBar] = v;
			gcReactive.Invalidate();
		}

		private void numReactive_ValueChanged(object sender, EventArgs e) {
			gcReactive.SelectedBar = (int)numReactive.Value;
		}

		private void numReal_ValueChanged(object sender, EventArgs e) {
			gcReal.SelectedBar = (int)numReal.Value;
		}

		private void chkReactive_CheckedChanged(object sender, EventArgs e) {
			var c = (mObject as CurveInfoSet).Clone () as CurveInfoSet;
			// Has Reactive Curve
			grpReactiveCurve.Enabled = chkReactive.Checked;
			numReactive.Enabled = chkReactive.Checked;
			txtReactiveVal.Enabled = chkReactive.Checked;

			if(chkReactive.Checked) {
				c.HasReactiveCurve = true;
				Curve2D cr = new Curve2D(c.ReactiveCurve);
				cr.CurveType = CurveType.Bar;
				cr.CurveColor1 = Color.DarkBlue;
				cr.CurveColor2 = Color.Blue;
				cr.IsGradientFill = true;
				gcReactive.Curves.Add(cr);
				gcReactive.ActiveCurve = cr;
				gcReactive_BarSelected(null, null);
			}
			else {
				gcReactive.Curves.Clear();
			}
			gcReactive.Refresh();
		}

  }
}
