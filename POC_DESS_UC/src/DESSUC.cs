/*
 * Hosts a RENVAREN.UI.Manager's main form inside a WinForms user control and exposes the manager's
 * editable and map-open flags and its taskbar description call. The constructor keeps the manager
 * only when it has a map; Editable copes with no manager, while SystemMapOpen and
 * ShowDescriptionInTaskbar need one to have been kept.
 */
using RENVAREN.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace POC_DESS_UC
{
    public class DESSUC : UserControl
    {
        public RENVAREN.UI.Manager DESSManager { get; set; }

        private System.ComponentModel.IContainer components = null;

        public DESSUC()
        {
            InitializeComponent();

            Manager dessManager = new RENVAREN.UI.Manager(false, true);
            // The manager is kept only if it produced a main form (its map comes with it; MainForm
            // itself throws when there is none); otherwise DESSManager stays null and Editable reads false.
            if (dessManager.Map != null)
            {
                DESSManager = dessManager;
                Controls.Add(DESSManager.MainForm);
                // Re-raises the manager's event with this control as sender, so subscribers see
                // the control rather than the manager; nothing is raised when no handler is
                // attached.
                DESSManager.SystemOpened += (s, e) => SystemOpened?.Invoke(this, e);
            }
        }

        public event EventHandler SystemOpened;
        public bool Editable
        {
            get { return DESSManager == null ? false : DESSManager.Editable; }
            set
            {
                // Without a manager the assigned value is dropped, so Editable still reads false
                // afterwards.
                if (DESSManager != null)
                    DESSManager.Editable = value;
            }
        }
        public bool SystemMapOpen
        {
            get { return DESSManager.SystemMapOpen; }
            set
            {
                DESSManager.SystemMapOpen = value;
            }
        }

        public void ShowDescriptionInTaskbar(string cmdName)
        {
            DESSManager.MainForm.ShowDescriptionInTaskbar(cmdName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoSize lets the control grow beyond 702x550 to fit the hosted main form added later.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Name = "DESSUC";
            this.Size = new System.Drawing.Size(702, 550);
            this.ResumeLayout(false);
        }
    }
}
