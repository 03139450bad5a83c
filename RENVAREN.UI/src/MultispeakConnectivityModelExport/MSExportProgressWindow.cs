using System.Drawing;
using System.Windows.Forms;

namespace MultispeakConnectivityModelExport
{
	/// <summary>
	/// Shows how far the MultiSpeak export has got: a line of text and a bar that steps one tick at a time.
	/// </summary>
	public class MSExportProgressWindow : Form
	{
		private readonly Label lblDescription;
		private readonly ProgressBar progressBar;

		public MSExportProgressWindow()
		{
			lblDescription = new Label { Text = "Building Model...", Location = new Point(12, 12), Size = new Size(360, 20) };
			progressBar = new ProgressBar { Location = new Point(12, 40), Size = new Size(360, 23), Minimum = 0, Step = 1 };
			Text = "MultiSpeak Export";
			ClientSize = new Size(384, 76);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Controls.Add(lblDescription);
			Controls.Add(progressBar);
		}

		/// <summary>Sets the number of steps and starts the bar again from empty.</summary>
		public void SetProgressBarMaximum(int maximum)
		{
			progressBar.Maximum = maximum;
			progressBar.Value = 0;
		}

		public void SetProgressDescription(string description)
		{
			lblDescription.Text = description;
		}

		/// <summary>One step on; a full bar stays full.</summary>
		public void IncrementProgress()
		{
			if (progressBar.Value < progressBar.Maximum) progressBar.PerformStep();
		}
	}
}
