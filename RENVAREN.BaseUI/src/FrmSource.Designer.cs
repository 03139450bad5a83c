namespace RENVAREN.BaseUI
{
	internal partial class FrmSource
	{
		private Telerik.WinControls.UI.RadLabel lblNodeVal;
		private Telerik.WinControls.UI.RadLabel lblIDVal;
		private Telerik.WinControls.UI.RadLabel lblNode1;
		private Telerik.WinControls.UI.RadLabel lblID;
		private Telerik.WinControls.UI.RadGroupBox groupBox1;
		private Telerik.WinControls.UI.RadTextBox txtMinZeroImpX;
		private Telerik.WinControls.UI.RadTextBox txtMinZeroImpR;
		private Telerik.WinControls.UI.RadTextBox txtMinNegImpX;
		private Telerik.WinControls.UI.RadTextBox txtMinNegImpR;
		private Telerik.WinControls.UI.RadTextBox txtMinPosImpX;
		private Telerik.WinControls.UI.RadTextBox txtMinPosImpR;
		private Telerik.WinControls.UI.RadTextBox txtMaxZeroImpX;
		private Telerik.WinControls.UI.RadTextBox txtMaxZeroImpR;
		private Telerik.WinControls.UI.RadTextBox txtMaxNegImpX;
		private Telerik.WinControls.UI.RadTextBox txtMaxNegImpR;
		private Telerik.WinControls.UI.RadTextBox txtMaxPosImpX;
		private Telerik.WinControls.UI.RadTextBox txtMaxPosImpR;
		private Telerik.WinControls.UI.RadLabel label12;
		private Telerik.WinControls.UI.RadLabel label13;
		private Telerik.WinControls.UI.RadLabel label11;
		private Telerik.WinControls.UI.RadLabel label10;
		private Telerik.WinControls.UI.RadLabel label9;
		private Telerik.WinControls.UI.RadLabel label8;
		private Telerik.WinControls.UI.RadLabel lblZeroSeq;
		private Telerik.WinControls.UI.RadLabel label6;
		private Telerik.WinControls.UI.RadLabel label5;
		private Telerik.WinControls.UI.RadCheckBox chkGrounded;
		private Telerik.WinControls.UI.RadCheckBox chkBalanced;
		private Telerik.WinControls.UI.RadPanel pnlBalanced;
		private Telerik.WinControls.UI.RadTextBox txtAngle;
		private Telerik.WinControls.UI.RadTextBox txtVoltage;
		private Telerik.WinControls.UI.RadLabel label4;
		private Telerik.WinControls.UI.RadLabel lblBalVoltUnit;
		private Telerik.WinControls.UI.RadLabel label2;
		private Telerik.WinControls.UI.RadLabel label1;
		private Telerik.WinControls.UI.RadPanel pnlUnbalanced;
		private Telerik.WinControls.UI.RadLabel lblUnbalAngle;
		private Telerik.WinControls.UI.RadLabel lblUnbalVoltage;
		private Telerik.WinControls.UI.RadLabel lblUnbalAngleUnit;
		private Telerik.WinControls.UI.RadLabel lblUnbalVoltUnit;
		private Telerik.WinControls.UI.RadLabel lblVoltC;
		private Telerik.WinControls.UI.RadLabel lblVoltB;
		private Telerik.WinControls.UI.RadLabel lblVoltA;
		private Telerik.WinControls.UI.RadTextBox txtUnbalAngC;
		private Telerik.WinControls.UI.RadTextBox txtUnbalVoltC;
		private Telerik.WinControls.UI.RadTextBox txtUnbalAngB;
		private Telerik.WinControls.UI.RadTextBox txtUnbalVoltB;
		private Telerik.WinControls.UI.RadTextBox txtUnbalAngA;
		private Telerik.WinControls.UI.RadTextBox txtUnbalVoltA;
		private Telerik.WinControls.UI.RadLabel label3;
		private Telerik.WinControls.UI.RadTextBox txtName;
		private Telerik.WinControls.UI.RadLabel lblNameError;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSource));
			this.lblNodeVal = new Telerik.WinControls.UI.RadLabel();
			this.lblIDVal = new Telerik.WinControls.UI.RadLabel();
			this.lblNode1 = new Telerik.WinControls.UI.RadLabel();
			this.lblID = new Telerik.WinControls.UI.RadLabel();
			this.groupBox1 = new Telerik.WinControls.UI.RadGroupBox();
			this.chkGrounded = new Telerik.WinControls.UI.RadCheckBox();
			this.txtMinZeroImpX = new Telerik.WinControls.UI.RadTextBox();
			this.txtMinZeroImpR = new Telerik.WinControls.UI.RadTextBox();
			this.txtMinNegImpX = new Telerik.WinControls.UI.RadTextBox();
			this.txtMinNegImpR = new Telerik.WinControls.UI.RadTextBox();
			this.txtMinPosImpX = new Telerik.WinControls.UI.RadTextBox();
			this.txtMinPosImpR = new Telerik.WinControls.UI.RadTextBox();
			this.txtMaxZeroImpX = new Telerik.WinControls.UI.RadTextBox();
			this.txtMaxZeroImpR = new Telerik.WinControls.UI.RadTextBox();
			this.txtMaxNegImpX = new Telerik.WinControls.UI.RadTextBox();
			this.txtMaxNegImpR = new Telerik.WinControls.UI.RadTextBox();
			this.txtMaxPosImpX = new Telerik.WinControls.UI.RadTextBox();
			this.txtMaxPosImpR = new Telerik.WinControls.UI.RadTextBox();
			this.label12 = new Telerik.WinControls.UI.RadLabel();
			this.label13 = new Telerik.WinControls.UI.RadLabel();
			this.label11 = new Telerik.WinControls.UI.RadLabel();
			this.label10 = new Telerik.WinControls.UI.RadLabel();
			this.label9 = new Telerik.WinControls.UI.RadLabel();
			this.label8 = new Telerik.WinControls.UI.RadLabel();
			this.lblZeroSeq = new Telerik.WinControls.UI.RadLabel();
			this.label6 = new Telerik.WinControls.UI.RadLabel();
			this.label5 = new Telerik.WinControls.UI.RadLabel();
			this.chkBalanced = new Telerik.WinControls.UI.RadCheckBox();
			this.pnlBalanced = new Telerik.WinControls.UI.RadPanel();
			this.txtAngle = new Telerik.WinControls.UI.RadTextBox();
			this.txtVoltage = new Telerik.WinControls.UI.RadTextBox();
			this.label4 = new Telerik.WinControls.UI.RadLabel();
			this.lblBalVoltUnit = new Telerik.WinControls.UI.RadLabel();
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.label1 = new Telerik.WinControls.UI.RadLabel();
			this.pnlUnbalanced = new Telerik.WinControls.UI.RadPanel();
			this.txtUnbalAngC = new Telerik.WinControls.UI.RadTextBox();
			this.txtUnbalVoltC = new Telerik.WinControls.UI.RadTextBox();
			this.txtUnbalAngB = new Telerik.WinControls.UI.RadTextBox();
			this.txtUnbalVoltB = new Telerik.WinControls.UI.RadTextBox();
			this.txtUnbalAngA = new Telerik.WinControls.UI.RadTextBox();
			this.txtUnbalVoltA = new Telerik.WinControls.UI.RadTextBox();
			this.lblUnbalAngle = new Telerik.WinControls.UI.RadLabel();
			this.lblUnbalVoltage = new Telerik.WinControls.UI.RadLabel();
			this.lblUnbalAngleUnit = new Telerik.WinControls.UI.RadLabel();
			this.lblUnbalVoltUnit = new Telerik.WinControls.UI.RadLabel();
			this.lblVoltC = new Telerik.WinControls.UI.RadLabel();
			this.lblVoltB = new Telerik.WinControls.UI.RadLabel();
			this.lblVoltA = new Telerik.WinControls.UI.RadLabel();
			this.label3 = new Telerik.WinControls.UI.RadLabel();
			this.txtName = new Telerik.WinControls.UI.RadTextBox();
			this.lblNameError = new Telerik.WinControls.UI.RadLabel();
			((System.ComponentModel.ISupportInitialize)(this.lblNodeVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblIDVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNode1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkGrounded)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinZeroImpX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinZeroImpR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinNegImpX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinNegImpR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinPosImpX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinPosImpR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxZeroImpX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxZeroImpR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxNegImpX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxNegImpR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxPosImpX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxPosImpR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblZeroSeq)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBalanced)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlBalanced)).BeginInit();
			this.pnlBalanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtAngle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVoltage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBalVoltUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlUnbalanced)).BeginInit();
			this.pnlUnbalanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtUnbalAngC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnbalVoltC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnbalAngB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnbalVoltB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnbalAngA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnbalVoltA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnbalAngle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnbalVoltage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnbalAngleUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnbalVoltUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVoltC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVoltB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVoltA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNameError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// lblNodeVal
			// 
			this.lblNodeVal.Location = new System.Drawing.Point(88, 43);
			this.lblNodeVal.Name = "lblNodeVal";
			this.lblNodeVal.Size = new System.Drawing.Size(11, 18);
			this.lblNodeVal.TabIndex = 3;
			this.lblNodeVal.Tag = "ParentNode";
			this.lblNodeVal.Text = "x";
			// 
			// lblIDVal
			// 
			this.lblIDVal.Location = new System.Drawing.Point(88, 22);
			this.lblIDVal.Name = "lblIDVal";
			this.lblIDVal.Size = new System.Drawing.Size(11, 18);
			this.lblIDVal.TabIndex = 1;
			this.lblIDVal.Tag = "ID";
			this.lblIDVal.Text = "x";
			// 
			// lblNode1
			// 
			this.lblNode1.Location = new System.Drawing.Point(12, 43);
			this.lblNode1.Name = "lblNode1";
			this.lblNode1.Size = new System.Drawing.Size(70, 18);
			this.lblNode1.TabIndex = 2;
			this.lblNode1.Text = "Node " + RENVAREN.Util.BuildConstants.IDLabel + ":";
			this.lblNode1.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblID
			// 
			this.lblID.Location = new System.Drawing.Point(43, 22);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(39, 18);
			this.lblID.TabIndex = 0;
			this.lblID.Text = "" + RENVAREN.Util.BuildConstants.IDLabel + ":";
			this.lblID.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.groupBox1.Controls.Add(this.chkGrounded);
			this.groupBox1.Controls.Add(this.txtMinZeroImpX);
			this.groupBox1.Controls.Add(this.txtMinZeroImpR);
			this.groupBox1.Controls.Add(this.txtMinNegImpX);
			this.groupBox1.Controls.Add(this.txtMinNegImpR);
			this.groupBox1.Controls.Add(this.txtMinPosImpX);
			this.groupBox1.Controls.Add(this.txtMinPosImpR);
			this.groupBox1.Controls.Add(this.txtMaxZeroImpX);
			this.groupBox1.Controls.Add(this.txtMaxZeroImpR);
			this.groupBox1.Controls.Add(this.txtMaxNegImpX);
			this.groupBox1.Controls.Add(this.txtMaxNegImpR);
			this.groupBox1.Controls.Add(this.txtMaxPosImpX);
			this.groupBox1.Controls.Add(this.txtMaxPosImpR);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.lblZeroSeq);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.HeaderText = "Impedances (p.u. on 100MVA)";
			this.groupBox1.Location = new System.Drawing.Point(15, 263);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.groupBox1.Size = new System.Drawing.Size(388, 203);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Impedances (p.u. on 100MVA)";
			// 
			// chkGrounded
			// 
			this.chkGrounded.Location = new System.Drawing.Point(12, 140);
			this.chkGrounded.Name = "chkGrounded";
			this.chkGrounded.Size = new System.Drawing.Size(119, 18);
			this.chkGrounded.TabIndex = 21;
			this.chkGrounded.Text = "Source Is Grounded";
			this.chkGrounded.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.chkGrounded.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkGrounded_CheckedChanged);
			// 
			// txtMinZeroImpX
			// 
			this.txtMinZeroImpX.Location = new System.Drawing.Point(321, 165);
			this.txtMinZeroImpX.Name = "txtMinZeroImpX";
			this.txtMinZeroImpX.Size = new System.Drawing.Size(56, 20);
			this.txtMinZeroImpX.TabIndex = 20;
			this.txtMinZeroImpX.TabStop = false;
			this.txtMinZeroImpX.Tag = "";
			// 
			// txtMinZeroImpR
			// 
			this.txtMinZeroImpR.Location = new System.Drawing.Point(257, 165);
			this.txtMinZeroImpR.Name = "txtMinZeroImpR";
			this.txtMinZeroImpR.Size = new System.Drawing.Size(56, 20);
			this.txtMinZeroImpR.TabIndex = 19;
			this.txtMinZeroImpR.TabStop = false;
			this.txtMinZeroImpR.Tag = "";
			// 
			// txtMinNegImpX
			// 
			this.txtMinNegImpX.Location = new System.Drawing.Point(321, 108);
			this.txtMinNegImpX.Name = "txtMinNegImpX";
			this.txtMinNegImpX.Size = new System.Drawing.Size(56, 20);
			this.txtMinNegImpX.TabIndex = 15;
			this.txtMinNegImpX.TabStop = false;
			this.txtMinNegImpX.Tag = "MinNegativeImpX";
			// 
			// txtMinNegImpR
			// 
			this.txtMinNegImpR.Location = new System.Drawing.Point(257, 108);
			this.txtMinNegImpR.Name = "txtMinNegImpR";
			this.txtMinNegImpR.Size = new System.Drawing.Size(56, 20);
			this.txtMinNegImpR.TabIndex = 14;
			this.txtMinNegImpR.TabStop = false;
			this.txtMinNegImpR.Tag = "MinNegativeImpR";
			// 
			// txtMinPosImpX
			// 
			this.txtMinPosImpX.Location = new System.Drawing.Point(321, 81);
			this.txtMinPosImpX.Name = "txtMinPosImpX";
			this.txtMinPosImpX.Size = new System.Drawing.Size(56, 20);
			this.txtMinPosImpX.TabIndex = 10;
			this.txtMinPosImpX.TabStop = false;
			this.txtMinPosImpX.Tag = "MinPositiveImpX";
			// 
			// txtMinPosImpR
			// 
			this.txtMinPosImpR.Location = new System.Drawing.Point(257, 81);
			this.txtMinPosImpR.Name = "txtMinPosImpR";
			this.txtMinPosImpR.Size = new System.Drawing.Size(56, 20);
			this.txtMinPosImpR.TabIndex = 9;
			this.txtMinPosImpR.TabStop = false;
			this.txtMinPosImpR.Tag = "MinPositiveImpR";
			// 
			// txtMaxZeroImpX
			// 
			this.txtMaxZeroImpX.Location = new System.Drawing.Point(185, 165);
			this.txtMaxZeroImpX.Name = "txtMaxZeroImpX";
			this.txtMaxZeroImpX.Size = new System.Drawing.Size(56, 20);
			this.txtMaxZeroImpX.TabIndex = 18;
			this.txtMaxZeroImpX.TabStop = false;
			this.txtMaxZeroImpX.Tag = "";
			// 
			// txtMaxZeroImpR
			// 
			this.txtMaxZeroImpR.Location = new System.Drawing.Point(121, 165);
			this.txtMaxZeroImpR.Name = "txtMaxZeroImpR";
			this.txtMaxZeroImpR.Size = new System.Drawing.Size(56, 20);
			this.txtMaxZeroImpR.TabIndex = 17;
			this.txtMaxZeroImpR.TabStop = false;
			this.txtMaxZeroImpR.Tag = "";
			// 
			// txtMaxNegImpX
			// 
			this.txtMaxNegImpX.Location = new System.Drawing.Point(185, 108);
			this.txtMaxNegImpX.Name = "txtMaxNegImpX";
			this.txtMaxNegImpX.Size = new System.Drawing.Size(56, 20);
			this.txtMaxNegImpX.TabIndex = 13;
			this.txtMaxNegImpX.TabStop = false;
			this.txtMaxNegImpX.Tag = "MaxNegativeImpX";
			// 
			// txtMaxNegImpR
			// 
			this.txtMaxNegImpR.Location = new System.Drawing.Point(121, 108);
			this.txtMaxNegImpR.Name = "txtMaxNegImpR";
			this.txtMaxNegImpR.Size = new System.Drawing.Size(56, 20);
			this.txtMaxNegImpR.TabIndex = 12;
			this.txtMaxNegImpR.TabStop = false;
			this.txtMaxNegImpR.Tag = "MaxNegativeImpR";
			// 
			// txtMaxPosImpX
			// 
			this.txtMaxPosImpX.Location = new System.Drawing.Point(185, 81);
			this.txtMaxPosImpX.Name = "txtMaxPosImpX";
			this.txtMaxPosImpX.Size = new System.Drawing.Size(56, 20);
			this.txtMaxPosImpX.TabIndex = 8;
			this.txtMaxPosImpX.TabStop = false;
			this.txtMaxPosImpX.Tag = "MaxPositiveImpX";
			// 
			// txtMaxPosImpR
			// 
			this.txtMaxPosImpR.Location = new System.Drawing.Point(121, 81);
			this.txtMaxPosImpR.Name = "txtMaxPosImpR";
			this.txtMaxPosImpR.Size = new System.Drawing.Size(56, 20);
			this.txtMaxPosImpR.TabIndex = 7;
			this.txtMaxPosImpR.TabStop = false;
			this.txtMaxPosImpR.Tag = "MaxPositiveImpR";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(321, 62);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(15, 18);
			this.label12.TabIndex = 5;
			this.label12.Text = "X:";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(257, 62);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(15, 18);
			this.label13.TabIndex = 4;
			this.label13.Text = "R:";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(185, 62);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(15, 18);
			this.label11.TabIndex = 3;
			this.label11.Text = "X:";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(121, 62);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(15, 18);
			this.label10.TabIndex = 2;
			this.label10.Text = "R:";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(257, 23);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(120, 33);
			this.label9.TabIndex = 1;
			this.label9.Text = "Minimum Impedance:\r\n(Max Fault Level)";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(121, 23);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(122, 33);
			this.label8.TabIndex = 0;
			this.label8.Text = "Maximum Impedance:\r\n(Min Fault Level)";
			// 
			// lblZeroSeq
			// 
			this.lblZeroSeq.Location = new System.Drawing.Point(19, 165);
			this.lblZeroSeq.Name = "lblZeroSeq";
			this.lblZeroSeq.Size = new System.Drawing.Size(83, 18);
			this.lblZeroSeq.TabIndex = 16;
			this.lblZeroSeq.Text = "Zero Sequence:";
			this.lblZeroSeq.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(9, 108);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(105, 18);
			this.label6.TabIndex = 11;
			this.label6.Text = "Negative Sequence:";
			this.label6.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(11, 81);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(99, 18);
			this.label5.TabIndex = 6;
			this.label5.Text = "Positive Sequence:";
			this.label5.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkBalanced
			// 
			this.chkBalanced.Location = new System.Drawing.Point(24, 118);
			this.chkBalanced.Name = "chkBalanced";
			this.chkBalanced.Size = new System.Drawing.Size(150, 18);
			this.chkBalanced.TabIndex = 4;
			this.chkBalanced.Text = "Balanced 3-Phase Voltage";
			this.chkBalanced.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.chkBalanced.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkBalanced_CheckedChanged);
			// 
			// pnlBalanced
			// 
			this.pnlBalanced.Controls.Add(this.txtAngle);
			this.pnlBalanced.Controls.Add(this.txtVoltage);
			this.pnlBalanced.Controls.Add(this.label4);
			this.pnlBalanced.Controls.Add(this.lblBalVoltUnit);
			this.pnlBalanced.Controls.Add(this.label2);
			this.pnlBalanced.Controls.Add(this.label1);
			this.pnlBalanced.Location = new System.Drawing.Point(24, 144);
			this.pnlBalanced.Name = "pnlBalanced";
			this.pnlBalanced.Size = new System.Drawing.Size(231, 68);
			this.pnlBalanced.TabIndex = 12;
			// 
			// txtAngle
			// 
			this.txtAngle.Location = new System.Drawing.Point(63, 36);
			this.txtAngle.Name = "txtAngle";
			this.txtAngle.Size = new System.Drawing.Size(90, 20);
			this.txtAngle.TabIndex = 4;
			this.txtAngle.TabStop = false;
			this.txtAngle.Tag = "Angle";
			// 
			// txtVoltage
			// 
			this.txtVoltage.Location = new System.Drawing.Point(63, 6);
			this.txtVoltage.Name = "txtVoltage";
			this.txtVoltage.Size = new System.Drawing.Size(90, 20);
			this.txtVoltage.TabIndex = 2;
			this.txtVoltage.TabStop = false;
			this.txtVoltage.Tag = "Voltage";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(158, 38);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(47, 18);
			this.label4.TabIndex = 5;
			this.label4.Text = "Degrees";
			// 
			// lblBalVoltUnit
			// 
			this.lblBalVoltUnit.Location = new System.Drawing.Point(158, 8);
			this.lblBalVoltUnit.Name = "lblBalVoltUnit";
			this.lblBalVoltUnit.Size = new System.Drawing.Size(33, 18);
			this.lblBalVoltUnit.TabIndex = 3;
			this.lblBalVoltUnit.Text = "V (l-l)";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(5, 38);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 18);
			this.label2.TabIndex = 1;
			this.label2.Text = "Angle:";
			this.label2.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(5, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(47, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "Voltage:";
			this.label1.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// pnlUnbalanced
			// 
			this.pnlUnbalanced.Controls.Add(this.txtUnbalAngC);
			this.pnlUnbalanced.Controls.Add(this.txtUnbalVoltC);
			this.pnlUnbalanced.Controls.Add(this.txtUnbalAngB);
			this.pnlUnbalanced.Controls.Add(this.txtUnbalVoltB);
			this.pnlUnbalanced.Controls.Add(this.txtUnbalAngA);
			this.pnlUnbalanced.Controls.Add(this.txtUnbalVoltA);
			this.pnlUnbalanced.Controls.Add(this.lblUnbalAngle);
			this.pnlUnbalanced.Controls.Add(this.lblUnbalVoltage);
			this.pnlUnbalanced.Controls.Add(this.lblUnbalAngleUnit);
			this.pnlUnbalanced.Controls.Add(this.lblUnbalVoltUnit);
			this.pnlUnbalanced.Controls.Add(this.lblVoltC);
			this.pnlUnbalanced.Controls.Add(this.lblVoltB);
			this.pnlUnbalanced.Controls.Add(this.lblVoltA);
			this.pnlUnbalanced.Location = new System.Drawing.Point(24, 144);
			this.pnlUnbalanced.Name = "pnlUnbalanced";
			this.pnlUnbalanced.Size = new System.Drawing.Size(381, 98);
			this.pnlUnbalanced.TabIndex = 5;
			this.pnlUnbalanced.Visible = false;
			// 
			// txtUnbalAngC
			// 
			this.txtUnbalAngC.Location = new System.Drawing.Point(237, 57);
			this.txtUnbalAngC.Name = "txtUnbalAngC";
			this.txtUnbalAngC.Size = new System.Drawing.Size(83, 20);
			this.txtUnbalAngC.TabIndex = 11;
			this.txtUnbalAngC.TabStop = false;
			this.txtUnbalAngC.Tag = "";
			// 
			// txtUnbalVoltC
			// 
			this.txtUnbalVoltC.Location = new System.Drawing.Point(237, 27);
			this.txtUnbalVoltC.Name = "txtUnbalVoltC";
			this.txtUnbalVoltC.Size = new System.Drawing.Size(83, 20);
			this.txtUnbalVoltC.TabIndex = 7;
			this.txtUnbalVoltC.TabStop = false;
			this.txtUnbalVoltC.Tag = "";
			// 
			// txtUnbalAngB
			// 
			this.txtUnbalAngB.Location = new System.Drawing.Point(147, 57);
			this.txtUnbalAngB.Name = "txtUnbalAngB";
			this.txtUnbalAngB.Size = new System.Drawing.Size(83, 20);
			this.txtUnbalAngB.TabIndex = 10;
			this.txtUnbalAngB.TabStop = false;
			this.txtUnbalAngB.Tag = "";
			// 
			// txtUnbalVoltB
			// 
			this.txtUnbalVoltB.Location = new System.Drawing.Point(147, 27);
			this.txtUnbalVoltB.Name = "txtUnbalVoltB";
			this.txtUnbalVoltB.Size = new System.Drawing.Size(83, 20);
			this.txtUnbalVoltB.TabIndex = 6;
			this.txtUnbalVoltB.TabStop = false;
			this.txtUnbalVoltB.Tag = "";
			// 
			// txtUnbalAngA
			// 
			this.txtUnbalAngA.Location = new System.Drawing.Point(57, 57);
			this.txtUnbalAngA.Name = "txtUnbalAngA";
			this.txtUnbalAngA.Size = new System.Drawing.Size(83, 20);
			this.txtUnbalAngA.TabIndex = 9;
			this.txtUnbalAngA.TabStop = false;
			this.txtUnbalAngA.Tag = "";
			// 
			// txtUnbalVoltA
			// 
			this.txtUnbalVoltA.Location = new System.Drawing.Point(57, 27);
			this.txtUnbalVoltA.Name = "txtUnbalVoltA";
			this.txtUnbalVoltA.Size = new System.Drawing.Size(83, 20);
			this.txtUnbalVoltA.TabIndex = 5;
			this.txtUnbalVoltA.TabStop = false;
			this.txtUnbalVoltA.Tag = "";
			// 
			// lblUnbalAngle
			// 
			this.lblUnbalAngle.Location = new System.Drawing.Point(16, 61);
			this.lblUnbalAngle.Name = "lblUnbalAngle";
			this.lblUnbalAngle.Size = new System.Drawing.Size(38, 18);
			this.lblUnbalAngle.TabIndex = 1;
			this.lblUnbalAngle.Text = "Angle:";
			this.lblUnbalAngle.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUnbalVoltage
			// 
			this.lblUnbalVoltage.Location = new System.Drawing.Point(7, 31);
			this.lblUnbalVoltage.Name = "lblUnbalVoltage";
			this.lblUnbalVoltage.Size = new System.Drawing.Size(47, 18);
			this.lblUnbalVoltage.TabIndex = 0;
			this.lblUnbalVoltage.Text = "Voltage:";
			this.lblUnbalVoltage.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUnbalAngleUnit
			// 
			this.lblUnbalAngleUnit.Location = new System.Drawing.Point(326, 61);
			this.lblUnbalAngleUnit.Name = "lblUnbalAngleUnit";
			this.lblUnbalAngleUnit.Size = new System.Drawing.Size(47, 18);
			this.lblUnbalAngleUnit.TabIndex = 12;
			this.lblUnbalAngleUnit.Text = "Degrees";
			// 
			// lblUnbalVoltUnit
			// 
			this.lblUnbalVoltUnit.Location = new System.Drawing.Point(326, 31);
			this.lblUnbalVoltUnit.Name = "lblUnbalVoltUnit";
			this.lblUnbalVoltUnit.Size = new System.Drawing.Size(37, 18);
			this.lblUnbalVoltUnit.TabIndex = 8;
			this.lblUnbalVoltUnit.Text = "V (l-n)";
			// 
			// lblVoltC
			// 
			this.lblVoltC.Location = new System.Drawing.Point(269, 5);
			this.lblVoltC.Name = "lblVoltC";
			this.lblVoltC.Size = new System.Drawing.Size(13, 18);
			this.lblVoltC.TabIndex = 4;
			this.lblVoltC.Text = "C";
			this.lblVoltC.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblVoltB
			// 
			this.lblVoltB.Location = new System.Drawing.Point(180, 5);
			this.lblVoltB.Name = "lblVoltB";
			this.lblVoltB.Size = new System.Drawing.Size(13, 18);
			this.lblVoltB.TabIndex = 3;
			this.lblVoltB.Text = "B";
			this.lblVoltB.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblVoltA
			// 
			this.lblVoltA.Location = new System.Drawing.Point(95, 5);
			this.lblVoltA.Name = "lblVoltA";
			this.lblVoltA.Size = new System.Drawing.Size(13, 18);
			this.lblVoltA.TabIndex = 2;
			this.lblVoltA.Text = "A";
			this.lblVoltA.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(23, 70);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(39, 18);
			this.label3.TabIndex = 13;
			this.label3.Text = "Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(68, 70);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(150, 20);
			this.txtName.TabIndex = 14;
			this.txtName.TabStop = false;
			this.txtName.Tag = "Name";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblNameError
			// 
			this.lblNameError.ForeColor = System.Drawing.Color.Red;
			this.lblNameError.Location = new System.Drawing.Point(225, 74);
			this.lblNameError.Name = "lblNameError";
			this.lblNameError.Size = new System.Drawing.Size(36, 18);
			this.lblNameError.TabIndex = 15;
			this.lblNameError.Text = "label7";
			// 
			// FrmSource
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(416, 512);
			this.Controls.Add(this.lblNameError);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.pnlUnbalanced);
			this.Controls.Add(this.pnlBalanced);
			this.Controls.Add(this.chkBalanced);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblNodeVal);
			this.Controls.Add(this.lblIDVal);
			this.Controls.Add(this.lblNode1);
			this.Controls.Add(this.lblID);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmSource";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "Source Data";
			this.Controls.SetChildIndex(this.lblID, 0);
			this.Controls.SetChildIndex(this.lblNode1, 0);
			this.Controls.SetChildIndex(this.lblIDVal, 0);
			this.Controls.SetChildIndex(this.lblNodeVal, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.chkBalanced, 0);
			this.Controls.SetChildIndex(this.pnlBalanced, 0);
			this.Controls.SetChildIndex(this.pnlUnbalanced, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.lblNameError, 0);
			((System.ComponentModel.ISupportInitialize)(this.lblNodeVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblIDVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNode1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkGrounded)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinZeroImpX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinZeroImpR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinNegImpX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinNegImpR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinPosImpX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinPosImpR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxZeroImpX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxZeroImpR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxNegImpX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxNegImpR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxPosImpX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxPosImpR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblZeroSeq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBalanced)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlBalanced)).EndInit();
			this.pnlBalanced.ResumeLayout(false);
			this.pnlBalanced.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtAngle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVoltage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBalVoltUnit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlUnbalanced)).EndInit();
			this.pnlUnbalanced.ResumeLayout(false);
			this.pnlUnbalanced.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtUnbalAngC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnbalVoltC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnbalAngB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnbalVoltB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnbalAngA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnbalVoltA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnbalAngle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnbalVoltage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnbalAngleUnit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnbalVoltUnit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVoltC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVoltB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVoltA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNameError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
