/*
 * Edit dialog for regulator data. The constructor aligns the regulation and line-drop groups with
 * their checkboxes, and each checkbox toggle keeps its group enabled to match. After base loading,
 * the dialog locks every input when the manager's system is continuous and read-only.
 */
using RENVAREN.Display;

namespace RENVAREN.BaseUI
{
    internal partial class FrmRegulator : FrmBaseEdit
    {

        public FrmRegulator()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The handlers run directly once here so the groups start in step with the designer's
            // checkbox states, before any toggle happens.
            chkIsAutomatic_CheckedChanged(chkIsAutomatic, new System.EventArgs());
            chkIsLineDropCompensation_CheckedChanged(chkIsLineDropCompensation, new System.EventArgs());
        }

        // Load the parameter information into textbox
        protected override void OnLoadData()
        {
            base.OnLoadData();

            // if Regulator is in continuous mode, no changes allowed to parameters
            if (mManager != null && ((PowerSystem)mManager.System).SystemType == SystemType.Continuous && mManager.ReadOnly)
            {
                // The checkboxes are disabled with their groups so the user cannot toggle a group
                // back on while locked.
                cmbPhasing.Enabled = false;
                txtRating.Enabled = false;
                groupBox3.Enabled = false;
                chkIsAutomatic.Enabled = false;
                grpAVR.Enabled = false;
                groupBox1.Enabled = false;
                chkIsLineDropCompensation.Enabled = false;
                grpLDC.Enabled = false;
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

		protected override void CallHelp()
		{
			// Hands this dialog's help page name to the manager's help event.
			mManager.RaiseHelpClicked(this, @"RegulatorElementDialog.htm");
		}


		private void chkIsAutomatic_CheckedChanged(object sender, System.EventArgs e)
		{
			grpAVR.Enabled = chkIsAutomatic.Checked;
		}

		private void chkIsLineDropCompensation_CheckedChanged(object sender, System.EventArgs e)
		{
			grpLDC.Enabled = chkIsLineDropCompensation.Checked;
		}




	}
}
