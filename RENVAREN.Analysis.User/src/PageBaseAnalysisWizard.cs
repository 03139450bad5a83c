using System;
using System.Windows.Forms;
using RENVAREN.BaseUI;
using RENVAREN.User;

namespace RENVAREN.Analysis.User
{
	/// <summary>
	/// A page of the analysis wizard. The wizard hands it the analysis, the system and the dialog
	/// manager; OnPageLoad fills the controls from the analysis each time the page is shown and
	/// OnPageClose checks them and writes them back (false keeps the page open).
	/// </summary>
	public class PageBaseAnalysisWizard : UserControl
	{
		protected Analysis mAnalysis;
		protected UserSystem mUserSystem;
		protected DialogManager mManager;
		private FrmAnalysisWizard mWizard;

		internal void Setup(FrmAnalysisWizard wizard, Analysis analysis, UserSystem system, DialogManager manager)
		{
			mWizard = wizard;
			mAnalysis = analysis;
			mUserSystem = system;
			mManager = manager;
		}

		protected FrmAnalysisWizard WizardForm { get { return mWizard; } }

		public virtual string PageName { get { return ""; } }

		public virtual void OnPageLoad() { }

		public virtual bool OnPageClose() { return true; }

		/// <summary>Tells what is wrong with a control's value and puts the focus on it.</summary>
		protected void ShowValidationError(Control control, string message)
		{
			MessageBox.Show(this, message, PageName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			control.Focus();
		}
	}
}
