/*
 * Defines a dialog for editing background layer properties: a file path picked through a browse
 * button, a visibility choice, minimum and maximum zoom fields, a transparency slider and a
 * selectable flag. Each editable control carries a property name in its Tag. The constructor
 * adjusts the zoom fields to suit the given map, and the visibility handler switches the zoom
 * fields on or off.
 */
using System;
using System.Windows.Forms;
using RENVAREN.Analysis;

namespace RENVAREN.User {
	public class FrmBackgroundLayer : RENVAREN.BaseUI.FrmBaseEdit {
		private Telerik.WinControls.UI.RadTextBox txtPath;
		private Telerik.WinControls.UI.RadLabel label5;
		private Telerik.WinControls.UI.RadGroupBox grpAppearance;
		private Telerik.WinControls.UI.RadLabel lblMinZoom;
		private Telerik.WinControls.UI.RadLabel lblMaxZoomUnit;
		private Telerik.WinControls.UI.RadLabel lblMinZoomUnit;
		private Telerik.WinControls.UI.RadTextBox txtMaxZoom;
		private Telerik.WinControls.UI.RadTextBox txtMinZoom;
		private Telerik.WinControls.UI.RadLabel lblMaxZoom;
		private Telerik.WinControls.UI.RadLabel label2;
		/// <summary>
		/// Slider range is 20 to 255 and it starts at 20, so it can never reach zero.
		/// </summary>
		private Telerik.WinControls.UI.RadTrackBar trkAlpha;
		private Telerik.WinControls.UI.RadLabel label11;
		private Telerik.WinControls.UI.RadDropDownList cmbVisibility;
		private Telerik.WinControls.UI.RadCheckBox chkSelectable;
		private Telerik.WinControls.UI.RadButton btnPath;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

	  public FrmBackgroundLayer(object map) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// For a lat-long map, zoom is entered as a level with no unit. The text boxes span
			// 304–376 and the "m" labels sit at 380, so shifting each box right by 30 pixels (to
			// 334–406) fills the space the hidden unit label leaves.
			if ((map as RENVAREN.Display.Map).IsLatLongVersion) {
				lblMinZoom.Text = "Minimum Zoom Level:";
				txtMinZoom.Left += 30;
				lblMinZoomUnit.Hide();
				lblMaxZoom.Text = "Maximum Zoom Level:";
				txtMaxZoom.Left += 30;
				lblMaxZoomUnit.Hide();
			}
		}
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

		protected override void CallHelp() {
			this.mManager.RaiseHelpClicked(this, "Background_Layer_Properties_Di.htm");
		}

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBackgroundLayer));
			this.txtPath = new Telerik.WinControls.UI.RadTextBox();
			this.label5 = new Telerik.WinControls.UI.RadLabel();
			this.grpAppearance = new Telerik.WinControls.UI.RadGroupBox();
			this.cmbVisibility = new Telerik.WinControls.UI.RadDropDownList();
			this.lblMinZoom = new Telerik.WinControls.UI.RadLabel();
			this.lblMaxZoomUnit = new Telerik.WinControls.UI.RadLabel();
			this.lblMinZoomUnit = new Telerik.WinControls.UI.RadLabel();
			this.txtMaxZoom = new Telerik.WinControls.UI.RadTextBox();
			this.txtMinZoom = new Telerik.WinControls.UI.RadTextBox();
			this.lblMaxZoom = new Telerik.WinControls.UI.RadLabel();
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.trkAlpha = new Telerik.WinControls.UI.RadTrackBar();
			this.label11 = new Telerik.WinControls.UI.RadLabel();
			this.chkSelectable = new Telerik.WinControls.UI.RadCheckBox();
			this.btnPath = new Telerik.WinControls.UI.RadButton();
			((System.ComponentModel.ISupportInitialize)(this.txtPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpAppearance)).BeginInit();
			this.grpAppearance.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbVisibility)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMinZoom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMaxZoomUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMinZoomUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxZoom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinZoom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMaxZoom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trkAlpha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSelectable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// txtPath
			// 
			this.txtPath.Location = new System.Drawing.Point(60, 16);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(339, 20);
			this.txtPath.TabIndex = 1;
			this.txtPath.TabStop = false;
			this.txtPath.Tag = "Path";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(17, 18);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(31, 18);
			this.label5.TabIndex = 0;
			this.label5.Text = "Path:";
			this.label5.TextAlignment = System.Drawing.ContentAlignment.BottomRight;
			// 
			// grpAppearance
			// 
			this.grpAppearance.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.grpAppearance.Controls.Add(this.cmbVisibility);
			this.grpAppearance.Controls.Add(this.lblMinZoom);
			this.grpAppearance.Controls.Add(this.lblMaxZoomUnit);
			this.grpAppearance.Controls.Add(this.lblMinZoomUnit);
			this.grpAppearance.Controls.Add(this.txtMaxZoom);
			this.grpAppearance.Controls.Add(this.txtMinZoom);
			this.grpAppearance.Controls.Add(this.lblMaxZoom);
			this.grpAppearance.Controls.Add(this.label2);
			this.grpAppearance.Controls.Add(this.trkAlpha);
			this.grpAppearance.Controls.Add(this.label11);
			this.grpAppearance.Controls.Add(this.chkSelectable);
			this.grpAppearance.HeaderText = "Appearance";
			this.grpAppearance.Location = new System.Drawing.Point(12, 55);
			this.grpAppearance.Name = "grpAppearance";
			this.grpAppearance.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.grpAppearance.Size = new System.Drawing.Size(419, 120);
			this.grpAppearance.TabIndex = 3;
			this.grpAppearance.TabStop = false;
			this.grpAppearance.Text = "Appearance";
			// 
			// cmbVisibility
			// 
			this.cmbVisibility.Location = new System.Drawing.Point(69, 27);
			this.cmbVisibility.Name = "cmbVisibility";
			this.cmbVisibility.Size = new System.Drawing.Size(120, 20);
			this.cmbVisibility.TabIndex = 1;
			this.cmbVisibility.Tag = "Visibility";
			this.cmbVisibility.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbVisibility_SelectedIndexChanged);
			// 
			// lblMinZoom
			// 
			this.lblMinZoom.Location = new System.Drawing.Point(201, 25);
			this.lblMinZoom.Name = "lblMinZoom";
			this.lblMinZoom.Size = new System.Drawing.Size(89, 18);
			this.lblMinZoom.TabIndex = 3;
			this.lblMinZoom.Text = "Minimum Zoom:";
			this.lblMinZoom.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMaxZoomUnit
			// 
			this.lblMaxZoomUnit.Location = new System.Drawing.Point(380, 53);
			this.lblMaxZoomUnit.Name = "lblMaxZoomUnit";
			this.lblMaxZoomUnit.Size = new System.Drawing.Size(16, 18);
			this.lblMaxZoomUnit.TabIndex = 8;
			this.lblMaxZoomUnit.Text = "m";
			this.lblMaxZoomUnit.TextAlignment = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblMinZoomUnit
			// 
			this.lblMinZoomUnit.Location = new System.Drawing.Point(380, 25);
			this.lblMinZoomUnit.Name = "lblMinZoomUnit";
			this.lblMinZoomUnit.Size = new System.Drawing.Size(16, 18);
			this.lblMinZoomUnit.TabIndex = 5;
			this.lblMinZoomUnit.Text = "m";
			this.lblMinZoomUnit.TextAlignment = System.Drawing.ContentAlignment.BottomRight;
			// 
			// txtMaxZoom
			// 
			this.txtMaxZoom.Location = new System.Drawing.Point(304, 53);
			this.txtMaxZoom.Name = "txtMaxZoom";
			this.txtMaxZoom.Size = new System.Drawing.Size(72, 20);
			this.txtMaxZoom.TabIndex = 7;
			this.txtMaxZoom.TabStop = false;
			this.txtMaxZoom.Tag = "MaximumZoom";
			// 
			// txtMinZoom
			// 
			this.txtMinZoom.Location = new System.Drawing.Point(304, 25);
			this.txtMinZoom.Name = "txtMinZoom";
			this.txtMinZoom.Size = new System.Drawing.Size(72, 20);
			this.txtMinZoom.TabIndex = 4;
			this.txtMinZoom.TabStop = false;
			this.txtMinZoom.Tag = "MinimumZoom";
			// 
			// lblMaxZoom
			// 
			this.lblMaxZoom.Location = new System.Drawing.Point(199, 53);
			this.lblMaxZoom.Name = "lblMaxZoom";
			this.lblMaxZoom.Size = new System.Drawing.Size(91, 18);
			this.lblMaxZoom.TabIndex = 6;
			this.lblMaxZoom.Text = "Maximum Zoom:";
			this.lblMaxZoom.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(215, 90);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 18);
			this.label2.TabIndex = 9;
			this.label2.Text = "Transparency:";
			this.label2.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// trkAlpha
			// 
			this.trkAlpha.LargeChange = 32;
			this.trkAlpha.Location = new System.Drawing.Point(298, 90);
			this.trkAlpha.Maximum = 255;
			this.trkAlpha.Minimum = 20;
			this.trkAlpha.Name = "trkAlpha";
			this.trkAlpha.Size = new System.Drawing.Size(96, 21);
			this.trkAlpha.TabIndex = 10;
			this.trkAlpha.Tag = "Alpha";
			this.trkAlpha.TickFrequency = 255;
			this.trkAlpha.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
			this.trkAlpha.Value = 20;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(9, 29);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(50, 18);
			this.label11.TabIndex = 0;
			this.label11.Text = "Visibility:";
			this.label11.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkSelectable
			// 
			this.chkSelectable.Location = new System.Drawing.Point(14, 76);
			this.chkSelectable.Name = "chkSelectable";
			this.chkSelectable.Size = new System.Drawing.Size(71, 18);
			this.chkSelectable.TabIndex = 2;
			this.chkSelectable.Tag = "Selectable";
			this.chkSelectable.Text = "Selectable";
			this.chkSelectable.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnPath
			// 
			this.btnPath.Location = new System.Drawing.Point(405, 15);
			this.btnPath.Name = "btnPath";
			this.btnPath.Size = new System.Drawing.Size(24, 24);
			this.btnPath.TabIndex = 2;
			this.btnPath.Text = "...";
			this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// FrmBackgroundLayer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(442, 230);
			this.Controls.Add(this.btnPath);
			this.Controls.Add(this.grpAppearance);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtPath);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmBackgroundLayer";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "Background Layer Properties";
			this.Controls.SetChildIndex(this.txtPath, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.grpAppearance, 0);
			this.Controls.SetChildIndex(this.btnPath, 0);
			((System.ComponentModel.ISupportInitialize)(this.txtPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpAppearance)).EndInit();
			this.grpAppearance.ResumeLayout(false);
			this.grpAppearance.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbVisibility)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMinZoom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMaxZoomUnit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMinZoomUnit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxZoom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinZoom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMaxZoom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trkAlpha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSelectable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

    }
    #endregion

		/// <summary>
		/// Each selected item must carry a LayerVisibility value for this cast to work. All six
		/// zoom controls are enabled only for Zoom visibility and disabled for any other choice.
		/// </summary>
		private void cmbVisibility_SelectedIndexChanged(Object sender, EventArgs e) {
			RENVAREN.Display.LayerVisibility visibility = (RENVAREN.Display.LayerVisibility)this.cmbVisibility.SelectedItem.Value;
			this.lblMinZoom.Enabled = visibility == RENVAREN.Display.LayerVisibility.Zoom;
			this.lblMaxZoom.Enabled = visibility == RENVAREN.Display.LayerVisibility.Zoom;
			this.txtMinZoom.Enabled = visibility == RENVAREN.Display.LayerVisibility.Zoom;
			this.txtMaxZoom.Enabled = visibility == RENVAREN.Display.LayerVisibility.Zoom;
			this.lblMinZoomUnit.Enabled = visibility == RENVAREN.Display.LayerVisibility.Zoom;
			this.lblMaxZoomUnit.Enabled = visibility == RENVAREN.Display.LayerVisibility.Zoom;
		}

		/// <summary>
		/// The first filter entry combines all three map extensions. The path changes only when the
		/// dialog returns OK, so cancelling keeps the existing text.
		/// </summary>
		private void btnPath_Click(Object sender, EventArgs e) {
			OpenFileDialog openFile = new OpenFileDialog();
			openFile.Filter = "Map Files (*.dxf, *.tab, *.shp)|*.dxf;*.tab;*.shp|MapInfo TAB Files (*.tab)|*.tab|ESRI Shape Files (*.shp)|*.shp|AutoCAD DXF (*.dxf)|*.dxf|All Files (*.*)|*.*";
			openFile.Title = "Open Map File";		
			if (openFile.ShowDialog(this) == DialogResult.OK)
      		this.txtPath.Text = openFile.FileName;
		}
	}
}
