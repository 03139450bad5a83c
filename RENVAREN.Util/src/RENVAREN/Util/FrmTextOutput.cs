/*
 * Shows read-only, vertically scrolling text, supplied through MainText, in a resizable window
 * that the user closes with Done.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RENVAREN.Util
{
    public class FrmTextOutput : RadForm
    {
        private RadTextBox infoText;
        private RadButton doneButton;

        private System.ComponentModel.Container components = null;

        public FrmTextOutput()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        public string MainText
        {
            get { return infoText.Text; }
            set
            {
                infoText.Text = value;
                // Moving the selection start to the text length puts the caret after the last
                // character: 120 characters of text put it at 120.
                infoText.SelectionStart = infoText.Text.Length;
            }
        }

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


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTextOutput));
            this.infoText = new Telerik.WinControls.UI.RadTextBox();
            this.doneButton = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.infoText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doneButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // infoText
            // 
            this.infoText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.infoText.AutoSize = false;
            this.infoText.Location = new System.Drawing.Point(8, 9);
            this.infoText.Multiline = true;
            this.infoText.Name = "infoText";
            this.infoText.ReadOnly = true;
            this.infoText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.infoText.Size = new System.Drawing.Size(296, 301);
            this.infoText.TabIndex = 0;
            this.infoText.TabStop = false;
            // 
            // doneButton
            // 
            this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.doneButton.Location = new System.Drawing.Point(225, 320);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(80, 28);
            this.doneButton.TabIndex = 1;
            this.doneButton.Text = "Done";
            this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
            // 
            // FrmTextOutput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(312, 358);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.infoText);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(250, 288);
            this.Name = "FrmTextOutput";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            ((System.ComponentModel.ISupportInitialize)(this.infoText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doneButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Close the window when the user clicks OK
        /// </summary>
        private void doneButton_Click(object sender, EventArgs e)
        {
            // Done also carries DialogResult OK, so ShowDialog callers receive OK, and the
            // explicit Close also closes a form shown modelessly.
            Close();
        }

    }
}
