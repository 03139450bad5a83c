using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.BaseUI;
using RENVAREN.User;

namespace RENVAREN.Analysis.User
{
	/// <summary>
	/// Walks the user through an analysis' pages, one at a time, each placed on this form. Next
	/// closes the page (which may refuse) and goes to the next enabled page; on the last page it
	/// reads "Run Analysis" and ends the wizard with OK.
	/// </summary>
	public class FrmAnalysisWizard : Form
	{
		private List<PageBaseAnalysisWizard> mPages = new List<PageBaseAnalysisWizard>();
		private Dictionary<Type, bool> mEnabled = new Dictionary<Type, bool>();
		private int mCurrent = -1;
		private Label lblTitle;
		private Button btnBack;
		private Button btnNext;
		private Button btnCancel;

		public FrmAnalysisWizard()
		{
			lblTitle = new Label();
			lblTitle.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);
			lblTitle.SetBounds(8, 8, 444, 24);
			btnBack = new Button();
			btnBack.Text = "< Back";
			btnBack.SetBounds(188, 340, 80, 24);
			btnBack.Click += delegate { Step(-1); };
			btnNext = new Button();
			btnNext.SetBounds(276, 340, 96, 24);
			btnNext.Click += delegate { Next(); };
			btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(380, 340, 72, 24);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { lblTitle, btnBack, btnNext, btnCancel });
			AcceptButton = btnNext;
			CancelButton = btnCancel;
			ClientSize = new Size(460, 372);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>Shows the analysis' pages; true when the user pressed Run on the last page.</summary>
		public bool ShowWizard(IWin32Window owner, UserSystem system, DialogManager manager, UserAnalysis analysis)
		{
			Text = analysis.Name;
			foreach (Type t in analysis.PageTypes)
			{
				PageBaseAnalysisWizard page = (PageBaseAnalysisWizard)Activator.CreateInstance(t);
				page.Setup(this, analysis.BaseAnalysis, system, manager);
				mPages.Add(page);
			}
			ShowPage(0);
			return ShowDialog(owner) == DialogResult.OK;
		}

		/// <summary>Includes or skips the wizard's page of that type.</summary>
		public void EnablePage(Type pageType, bool enabled)
		{
			mEnabled[pageType] = enabled;
		}

		private bool IsEnabled(int index)
		{
			bool enabled;
			return !mEnabled.TryGetValue(mPages[index].GetType(), out enabled) || enabled;
		}

		private int Neighbour(int step)
		{
			for (int i = mCurrent + step; i >= 0 && i < mPages.Count; i += step)
				if (IsEnabled(i))
					return i;
			return -1;
		}

		private void ShowPage(int index)
		{
			if (mCurrent >= 0)
				Controls.Remove(mPages[mCurrent]);
			mCurrent = index;
			PageBaseAnalysisWizard page = mPages[index];
			// The page fills the room between the title and the buttons.
			page.SetBounds(8, 40, ClientSize.Width - 16, btnBack.Top - 48);
			Controls.Add(page);
			lblTitle.Text = page.PageName;
			page.OnPageLoad();
			btnBack.Enabled = Neighbour(-1) >= 0;
			btnNext.Text = Neighbour(1) >= 0 ? "Next >" : "Run Analysis";
		}

		private void Step(int step)
		{
			int i = Neighbour(step);
			if (i >= 0)
				ShowPage(i);
		}

		private void Next()
		{
			if (!mPages[mCurrent].OnPageClose())
				return;
			if (Neighbour(1) >= 0)
				Step(1);
			else
				DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				foreach (PageBaseAnalysisWizard page in mPages)
					page.Dispose();
			base.Dispose(disposing);
		}
	}
}
