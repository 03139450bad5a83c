/*
 * Shows and edits the map legend settings: background opacity, map margin, corner position, and
 * the title and item text styles. OptionsPageLoad reads each value from a new XmlIni, falling back
 * to built-in defaults, and puts it into the controls. OptionsPageClose reads the controls back,
 * writes each value under the same "Legend." key and calls Save. The two Modify buttons open
 * FrmTextStyle on the previewed style and change the preview only when the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;
namespace RENVAREN.UI
{
    [OptionPage("Legend")]
    public class OptionPageLegend : BaseOptionsPage
    {
        private Telerik.WinControls.UI.RadLabel label1;
        private Telerik.WinControls.UI.RadTrackBar trkOpacity;
        private Telerik.WinControls.UI.RadLabel label2;
        private Telerik.WinControls.UI.RadSpinEditor udMargin;
        private Telerik.WinControls.UI.RadLabel label3;
        private Telerik.WinControls.UI.RadLabel label4;
        private Telerik.WinControls.UI.RadButton btnTitle;
        private Telerik.WinControls.UI.RadButton btnItem;
        private StyleDisplay styTitle;
        private StyleDisplay styItem;
        private Telerik.WinControls.UI.RadRadioButton radTL;
        private Telerik.WinControls.UI.RadRadioButton radBL;
        private Telerik.WinControls.UI.RadRadioButton radTR;
        private Telerik.WinControls.UI.RadRadioButton radBR;
        private Telerik.WinControls.UI.RadGroupBox groupBox1;
        private Telerik.WinControls.UI.RadLabel label5;
        private Telerik.WinControls.UI.RadLabel label6;
        private System.ComponentModel.IContainer components = null;

        public OptionPageLegend()
        {
            InitializeComponent();
        }

        public override void OptionsPageLoad()
        {
            XmlIni ini = new XmlIni();
            // The defaults 255 and 5 are used when a key is absent. The trackbar's range is 0 to
            // 255, with the Clear and Solid labels at its two ends.
            trkOpacity.Value = Extract.IntegerValue(ini.GetSetting("Legend.BackgroundOpacity", "255"));
            udMargin.Value = Extract.IntegerValue(ini.GetSetting("Legend.Margin", "5"));
            // Enum.Parse is case-sensitive here and throws ArgumentException for any stored text
            // that names no LegendPosition member.
            switch ((LegendPosition)Enum.Parse(typeof(LegendPosition), ini.GetSetting("Legend.Position", "BottomLeft")))
            {
                case LegendPosition.BottomLeft:
                    ((Telerik.WinControls.UI.RadToggleButton)radBL).IsChecked = true;
                    break;
                case LegendPosition.BottomRight:
                    ((Telerik.WinControls.UI.RadToggleButton)radBR).IsChecked = true;
                    break;
                case LegendPosition.TopLeft:
                    ((Telerik.WinControls.UI.RadToggleButton)radTL).IsChecked = true;
                    break;
                case LegendPosition.TopRight:
                    ((Telerik.WinControls.UI.RadToggleButton)radTR).IsChecked = true;
                    break;
            }
            // The stored string is parsed into a TextStyle and cast to Style for the preview
            // control. OptionsPageClose writes it back with ToString.
            styTitle.Style = (Style)TextStyle.Parse(ini.GetSetting("Legend.TitleStyle", "Text|size:11|font:Arial|color:FF000000|style:u"));
            styItem.Style = (Style)TextStyle.Parse(ini.GetSetting("Legend.ItemStyle", "Text|size:8|font:Arial|color:FF000000|style:"));
        }

        public override void OptionsPageClose()
        {
            XmlIni ini = new XmlIni();
            ini.SaveSetting("Legend.BackgroundOpacity", trkOpacity.Value.ToString());
            ini.SaveSetting("Legend.Margin", udMargin.Value.ToString());
            // BottomLeft is the fallback when no other radio is checked. Each later check
            // overrides the one before it, so TopRight takes precedence.
            LegendPosition lp = LegendPosition.BottomLeft;
            if (((Telerik.WinControls.UI.RadToggleButton)radBR).IsChecked)
                lp = LegendPosition.BottomRight;
            if (((Telerik.WinControls.UI.RadToggleButton)radTL).IsChecked)
                lp = LegendPosition.TopLeft;
            if (((Telerik.WinControls.UI.RadToggleButton)radTR).IsChecked)
                lp = LegendPosition.TopRight;
            ini.SaveSetting("Legend.Position", lp.ToString());
            // TextStyle.Parse reads these strings on the next load, so Style.ToString must keep
            // producing that format.
            ini.SaveSetting("Legend.TitleStyle", styTitle.Style.ToString());
            ini.SaveSetting("Legend.ItemStyle", styItem.Style.ToString());
            ini.Save();
        }

        private void btnTitle_Click(object sender, EventArgs e)
        {
            FrmTextStyle dialog = new FrmTextStyle();
            // The "as" cast gives null if the preview holds a style that is not a TextStyle.
            // Cancel leaves the current preview untouched.
            dialog.Style = styTitle.Style as TextStyle;
            if (dialog.ShowDialog(this) == DialogResult.OK)
                styTitle.Style = (Style)dialog.Style;
        }

        private void btnItem_Click(object sender, EventArgs e)
        {
            FrmTextStyle dialog = new FrmTextStyle();
            dialog.Style = styItem.Style as TextStyle;
            if (dialog.ShowDialog(this) == DialogResult.OK)
                styItem.Style = (Style)dialog.Style;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four position radios are children of groupBox1, which makes them one exclusive
        /// group. The trackbar Maximum of 255 matches the opacity default used at load.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Telerik.WinControls.UI.RadLabel();
            trkOpacity = new Telerik.WinControls.UI.RadTrackBar();
            label2 = new Telerik.WinControls.UI.RadLabel();
            udMargin = new Telerik.WinControls.UI.RadSpinEditor();
            label3 = new Telerik.WinControls.UI.RadLabel();
            label4 = new Telerik.WinControls.UI.RadLabel();
            btnTitle = new Telerik.WinControls.UI.RadButton();
            btnItem = new Telerik.WinControls.UI.RadButton();
            styTitle = new StyleDisplay();
            styItem = new StyleDisplay();
            radTL = new Telerik.WinControls.UI.RadRadioButton();
            radBL = new Telerik.WinControls.UI.RadRadioButton();
            radTR = new Telerik.WinControls.UI.RadRadioButton();
            radBR = new Telerik.WinControls.UI.RadRadioButton();
            groupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            label5 = new Telerik.WinControls.UI.RadLabel();
            label6 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trkOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(udMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radTL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radBL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radTR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radBR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox1)).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label6)).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(42, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(110, 18);
            label1.TabIndex = 0;
            label1.Text = "Background Opacity:";
            // 
            // trkOpacity
            // 
            trkOpacity.LargeChange = 32;
            trkOpacity.Location = new System.Drawing.Point(177, 25);
            trkOpacity.Maximum = 255;
            trkOpacity.Name = "trkOpacity";
            trkOpacity.Size = new System.Drawing.Size(96, 16);
            trkOpacity.TabIndex = 12;
            trkOpacity.Tag = "Alpha";
            trkOpacity.ThumbWidth = 10;
            trkOpacity.TickFrequency = 255;
            trkOpacity.TickStyle = Telerik.WinControls.Enumerations.TickStyles.NoTicks;
            trkOpacity.Value = 255;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(42, 85);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(70, 18);
            label2.TabIndex = 13;
            label2.Text = "Map Margin:";
            // 
            // udMargin
            // 
            udMargin.Location = new System.Drawing.Point(134, 83);
            udMargin.Name = "udMargin";
            udMargin.Size = new System.Drawing.Size(62, 20);
            udMargin.TabIndex = 14;
            udMargin.TabStop = false;
            udMargin.Value = 5M;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(42, 246);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(81, 18);
            label3.TabIndex = 15;
            label3.Text = "Title Text Style:";
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(42, 298);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(82, 18);
            label4.TabIndex = 16;
            label4.Text = "Item Text Style:";
            // 
            // btnTitle
            // 
            btnTitle.Location = new System.Drawing.Point(236, 241);
            btnTitle.Name = "btnTitle";
            btnTitle.Size = new System.Drawing.Size(60, 23);
            btnTitle.TabIndex = 17;
            btnTitle.Text = "Modify...";
            btnTitle.Click += new System.EventHandler(this.btnTitle_Click);
            // 
            // btnItem
            // 
            btnItem.Location = new System.Drawing.Point(236, 293);
            btnItem.Name = "btnItem";
            btnItem.Size = new System.Drawing.Size(60, 23);
            btnItem.TabIndex = 18;
            btnItem.Text = "Modify...";
            btnItem.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // styTitle
            // 
            styTitle.Border = false;
            styTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            styTitle.Location = new System.Drawing.Point(134, 235);
            styTitle.Name = "styTitle";
            styTitle.SampleText = "Sample";
            styTitle.Size = new System.Drawing.Size(81, 34);
            styTitle.Style = null;
            styTitle.TabIndex = 19;
            // 
            // styItem
            // 
            styItem.Border = false;
            styItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            styItem.Location = new System.Drawing.Point(134, 287);
            styItem.Name = "styItem";
            styItem.SampleText = "Sample";
            styItem.Size = new System.Drawing.Size(81, 34);
            styItem.Style = null;
            styItem.TabIndex = 20;
            // 
            // radTL
            // 
            radTL.Location = new System.Drawing.Point(13, 19);
            radTL.Name = "radTL";
            radTL.Size = new System.Drawing.Size(61, 18);
            radTL.TabIndex = 21;
            radTL.TabStop = true;
            radTL.Text = "Top Left";
            // 
            // radBL
            // 
            radBL.Location = new System.Drawing.Point(13, 61);
            radBL.Name = "radBL";
            radBL.Size = new System.Drawing.Size(79, 18);
            radBL.TabIndex = 22;
            radBL.TabStop = true;
            radBL.Text = "Bottom Left";
            // 
            // radTR
            // 
            radTR.Location = new System.Drawing.Point(162, 19);
            radTR.Name = "radTR";
            radTR.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            radTR.Size = new System.Drawing.Size(69, 18);
            radTR.TabIndex = 23;
            radTR.TabStop = true;
            radTR.Text = "Top Right";
            // 
            // radBR
            // 
            radBR.Location = new System.Drawing.Point(148, 61);
            radBR.Name = "radBR";
            radBR.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            radBR.Size = new System.Drawing.Size(87, 18);
            radBR.TabIndex = 24;
            radBR.TabStop = true;
            radBR.Text = "Bottom Right";
            // 
            // groupBox1
            // 
            groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            groupBox1.Controls.Add(radBR);
            groupBox1.Controls.Add(radTL);
            groupBox1.Controls.Add(radTR);
            groupBox1.Controls.Add(radBL);
            groupBox1.HeaderText = "Legend Location";
            groupBox1.Location = new System.Drawing.Point(43, 125);
            groupBox1.Name = "groupBox1";
            // 
            // groupBox1.RootElement
            // 
            groupBox1.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            groupBox1.Size = new System.Drawing.Size(251, 88);
            groupBox1.TabIndex = 25;
            groupBox1.TabStop = false;
            groupBox1.Text = "Legend Location";
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(170, 42);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(32, 18);
            label5.TabIndex = 26;
            label5.Text = "Clear";
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(253, 42);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(31, 18);
            label6.TabIndex = 27;
            label6.Text = "Solid";
            // 
            // OptionPageLegend
            // 
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(groupBox1);
            Controls.Add(styItem);
            Controls.Add(styTitle);
            Controls.Add(btnItem);
            Controls.Add(btnTitle);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(udMargin);
            Controls.Add(label2);
            Controls.Add(trkOpacity);
            Controls.Add(label1);
            Name = "OptionPageLegend";
            ((System.ComponentModel.ISupportInitialize)(label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trkOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(udMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radBL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radTR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radBR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox1)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label6)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
