/*
 * Runs a dialog for editing a copy of a TextStyle. Setting Style clones the value and loads its
 * font family, size, color and style flags into the controls. Each control's change handler writes
 * its value back into that copy and passes it to the sample display. OK and Cancel both only close
 * the form, so the caller must check the dialog result before taking Style.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.Util;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace RENVAREN.Display
{
	public class FrmTextStyle : RadForm
	{
		private List<ListItem> mFonts;
		private TextStyle mStyle;
		private RadDropDownList cmbFont;
		private RadLabel label1;
		private RadLabel label3;
		private RadSpinEditor udSize;
		private RadLabel label6;
		private GenericValueEditor colorEditor;
		private RadLabel label4;
		private RadButton btnCancel;
		private RadButton btnOK;
		private RadLabel label5;
		private StyleDisplay textStyle;
		private RadCheckBox chkBold;
		private RadCheckBox chkItalic;
		private RadCheckBox chkUnderline;
		private RadCheckBox chkStrikeout;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmTextStyle()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			colorEditor.EditedType = typeof(Color);
			this.Style = new TextStyle();
			// The list holds the font families available on this form's graphics surface, each
			// wrapped as a display name with the FontFamily as its value.
			FontFamily[] families = FontFamily.GetFamilies(this.CreateGraphics());
			mFonts = new List<ListItem>();
			foreach(FontFamily family in families)
				mFonts.Add(new ListItem(family.Name, family));
			cmbFont.DataSource = mFonts;
			cmbFont.DisplayMember = "Display";
			cmbFont.ValueMember = "Value";
		}

		public TextStyle Style
		{
			set
			{
				// Cloning keeps the caller's object untouched, so cancelling leaves it unchanged.
				mStyle = value.Clone() as TextStyle;
				cmbFont.SelectedValue = mStyle.Font.FontFamily;
				udSize.Value = mStyle.Size;
				colorEditor.Value = mStyle.Color;
				// The flags are copied before the checkboxes are set, because setting each box can
				// fire checkBox_CheckedChanged. That handler rebuilds mStyle.Style from the partly
				// updated boxes.
				FontStyle style = mStyle.Style;
				chkBold.Checked = ((style & FontStyle.Bold) != 0);
				chkItalic.Checked = ((style & FontStyle.Italic) != 0);
				chkUnderline.Checked = ((style & FontStyle.Underline) != 0);
				chkStrikeout.Checked = ((style & FontStyle.Strikeout) != 0);
			}

			// Returns the dialog's own working copy, not a fresh clone.
			get { return mStyle; }
		}

		#region Event handlers

		private void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(cmbFont.SelectedItem.Value is FontFamily)
			{
				mStyle.FontName = (cmbFont.SelectedItem.Value as FontFamily).Name;
				textStyle.Style = mStyle;
			}
		}

		private void udSize_ValueChanged(object sender, EventArgs e)
		{
			// Casting truncates the spinner's decimal value, so 10.7 becomes 10.
			mStyle.Size = (int)udSize.Value;
			textStyle.Style = mStyle;
		}

		private void colorEditor_ValueChanged(object sender, EventArgs e)
		{
			mStyle.Color = (Color)colorEditor.Value;
			textStyle.Style = mStyle;
		}

		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			// All four checkboxes share this handler, so the flags are rebuilt from every box
			// rather than from the sender alone.
			FontStyle style = FontStyle.Regular;
			if(chkBold.Checked) style |= FontStyle.Bold;
			if(chkItalic.Checked) style |= FontStyle.Italic;
			if(chkUnderline.Checked) style |= FontStyle.Underline;
			if(chkStrikeout.Checked) style |= FontStyle.Strikeout;
			mStyle.Style = style;
			textStyle.Style = mStyle;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.StringConverter stringConverter1 = new System.ComponentModel.StringConverter();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTextStyle));
			this.cmbFont = new Telerik.WinControls.UI.RadDropDownList();
			this.label1 = new Telerik.WinControls.UI.RadLabel();
			this.label3 = new Telerik.WinControls.UI.RadLabel();
			this.udSize = new Telerik.WinControls.UI.RadSpinEditor();
			this.label6 = new Telerik.WinControls.UI.RadLabel();
			this.colorEditor = new RENVAREN.Display.GenericValueEditor();
			this.label4 = new Telerik.WinControls.UI.RadLabel();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.btnOK = new Telerik.WinControls.UI.RadButton();
			this.label5 = new Telerik.WinControls.UI.RadLabel();
			this.textStyle = new RENVAREN.Display.StyleDisplay();
			this.chkBold = new Telerik.WinControls.UI.RadCheckBox();
			this.chkItalic = new Telerik.WinControls.UI.RadCheckBox();
			this.chkUnderline = new Telerik.WinControls.UI.RadCheckBox();
			this.chkStrikeout = new Telerik.WinControls.UI.RadCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.cmbFont)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkItalic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUnderline)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkStrikeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbFont
			// 
			this.cmbFont.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cmbFont.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDown;
			this.cmbFont.Location = new System.Drawing.Point(86, 16);
			this.cmbFont.Name = "cmbFont";
			this.cmbFont.Size = new System.Drawing.Size(136, 20);
			this.cmbFont.TabIndex = 8;
			this.cmbFont.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbFont_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 18);
			this.label1.TabIndex = 7;
			this.label1.Text = "Font Name:";
			this.label1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(28, 18);
			this.label3.TabIndex = 9;
			this.label3.Text = "Size:";
			this.label3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// udSize
			// 
			this.udSize.Location = new System.Drawing.Point(86, 49);
			this.udSize.Name = "udSize";
			this.udSize.ShowUpDownButtons = true;
			this.udSize.Size = new System.Drawing.Size(56, 20);
			this.udSize.TabIndex = 10;
			this.udSize.TabStop = false;
			this.udSize.ValueChanged += new System.EventHandler(this.udSize_ValueChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(148, 51);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(21, 18);
			this.label6.TabIndex = 11;
			this.label6.Text = "Pts";
			// 
			// colorEditor
			// 
			this.colorEditor.Converter = stringConverter1;
			this.colorEditor.Location = new System.Drawing.Point(86, 79);
			this.colorEditor.Name = "colorEditor";
			this.colorEditor.Size = new System.Drawing.Size(136, 22);
			this.colorEditor.TabIndex = 13;
			this.colorEditor.ValueChanged += new System.EventHandler(this.colorEditor_ValueChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 81);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(36, 18);
			this.label4.TabIndex = 12;
			this.label4.Text = "Color:";
			this.label4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(309, 151);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(221, 151);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 14;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(283, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(73, 18);
			this.label5.TabIndex = 34;
			this.label5.Text = "Sample Style:";
			// 
			// textStyle
			// 
			this.textStyle.Border = true;
			this.textStyle.Location = new System.Drawing.Point(256, 36);
			this.textStyle.Name = "textStyle";
			this.textStyle.SampleText = "Sample";
			this.textStyle.Size = new System.Drawing.Size(129, 50);
			this.textStyle.Style = null;
			this.textStyle.TabIndex = 33;
			// 
			// chkBold
			// 
			this.chkBold.Location = new System.Drawing.Point(19, 114);
			this.chkBold.Name = "chkBold";
			this.chkBold.Size = new System.Drawing.Size(43, 18);
			this.chkBold.TabIndex = 35;
			this.chkBold.Text = "Bold";
			this.chkBold.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkBox_CheckedChanged);
			// 
			// chkItalic
			// 
			this.chkItalic.Location = new System.Drawing.Point(111, 114);
			this.chkItalic.Name = "chkItalic";
			this.chkItalic.Size = new System.Drawing.Size(44, 18);
			this.chkItalic.TabIndex = 36;
			this.chkItalic.Text = "Italic";
			this.chkItalic.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkBox_CheckedChanged);
			// 
			// chkUnderline
			// 
			this.chkUnderline.Location = new System.Drawing.Point(204, 114);
			this.chkUnderline.Name = "chkUnderline";
			this.chkUnderline.Size = new System.Drawing.Size(69, 18);
			this.chkUnderline.TabIndex = 37;
			this.chkUnderline.Text = "Underline";
			this.chkUnderline.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkBox_CheckedChanged);
			// 
			// chkStrikeout
			// 
			this.chkStrikeout.Location = new System.Drawing.Point(320, 114);
			this.chkStrikeout.Name = "chkStrikeout";
			this.chkStrikeout.Size = new System.Drawing.Size(65, 18);
			this.chkStrikeout.TabIndex = 38;
			this.chkStrikeout.Text = "Strikeout";
			this.chkStrikeout.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkBox_CheckedChanged);
			// 
			// FrmTextStyle
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(401, 187);
			this.Controls.Add(this.chkStrikeout);
			this.Controls.Add(this.chkUnderline);
			this.Controls.Add(this.chkItalic);
			this.Controls.Add(this.chkBold);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.textStyle);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.cmbFont);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.udSize);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.colorEditor);
			this.Controls.Add(this.label4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmTextStyle";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Text Style";
			((System.ComponentModel.ISupportInitialize)(this.cmbFont)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkItalic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUnderline)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkStrikeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
