/*
 * Builds a dialog with one radio button per choice at run time, sizing the form to the number of
 * choices and the widest label. The checked button's index is recorded in Choice while the form
 * closes. OK only calls Close, and the Closing handler copies the selection, so Choice keeps 0
 * until the form has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RENVAREN.Util
{
    /// <summary>
    /// Subclass of Form to let the user make a choice
    /// </summary>
    public class FrmRadioButtons : RadForm
    {
        private System.ComponentModel.Container components = null;
        public int Choice = 0;
        private RadRadioButton[] mRadio;
        private int mNumChoices;
        private RadButton btnOK;
        private RadLabel instructionLabel;

        /// <summary>
        /// Construct a Form with the specified tile and choices
        /// </summary>
        public FrmRadioButtons(string title, params string[] choices)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            
            // Not able to set up in the designer...
            Text = title;

            // Make some calculation of length of text
            mNumChoices = choices.Length;
            // At least one choice is required, since the first button is checked at the end.
            mRadio = new RadRadioButton[mNumChoices];

            // Now set up all of the Radio buttons
            Height = 135 + 24 * mNumChoices;
            Graphics g = CreateGraphics();
            int width;
            int maxWidth = 0;
            // Height grows 24 pixels per choice (3 choices give 135 + 72 = 207), and each button
            // sits 24 pixels below the last, starting at y = 48.
            for (int i = 0; i < mNumChoices; i++)
            {
                // Text is measured with the form's font, and each button is that width plus 30.
                width = (int)g.MeasureString(choices[i], Font).Width + 30;
                if (width > maxWidth) maxWidth = width;
                mRadio[i] = new RadRadioButton();
                mRadio[i].Size = new System.Drawing.Size(width, 18);
                mRadio[i].Location = new Point(16, 48 + 24 * i);
                mRadio[i].Text = choices[i];
                mRadio[i].Tag = i;
                Controls.Add(mRadio[i]);
            }

            // The form widens only when the widest button exceeds 184 pixels: 220 gives a width of
            // 260.
            if (maxWidth > 184) Width = maxWidth + 40;

            // Choose the first by default
            mRadio[0].IsChecked = true;

        } // constructor

        public string Instructions 
        {
            get { return instructionLabel.Text; }
            set { instructionLabel.Text = value; }
        }

        /// <summary>
        ///  Clean up any resources being used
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.instructionLabel = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.instructionLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(147, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // instructionLabel
            // 
            this.instructionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.instructionLabel.Location = new System.Drawing.Point(16, 9);
            this.instructionLabel.Name = "instructionLabel";
            this.instructionLabel.Size = new System.Drawing.Size(142, 18);
            this.instructionLabel.TabIndex = 3;
            this.instructionLabel.Text = "Select one of the following:";
            this.instructionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmRadioButtons
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(242, 168);
            this.ControlBox = false;
            this.Controls.Add(this.instructionLabel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRadioButtons";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose an Item";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmChooseTheme_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.instructionLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Get the choice out of the radio buttons.
        /// </summary>
        private void FrmChooseTheme_Closing(object sender, CancelEventArgs e)
        {
            // Each checked button overwrites Choice in turn, so the last checked index wins; with
            // none checked, Choice keeps its earlier value.
            for (int i = 0; i < mNumChoices; i++) if (mRadio[i].IsChecked) Choice = i;
        }

        /// <summary>
        /// clear the form for disposal
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
