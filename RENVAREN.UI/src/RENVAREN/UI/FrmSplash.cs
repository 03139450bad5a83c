using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace RENVAREN.UI
{
	/// <summary>
	/// The start-up and About window: the program's name and version. TimedShow shows it for a
	/// while and closes it; shown as a dialog it closes on a click or a key.
	/// </summary>
	public class FrmSplash : Form
	{
		public FrmSplash()
		{
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			BackColor = Color.White;
			ClientSize = new Size(360, 160);
			KeyPreview = true;

			Label title = new Label { Text = "VellaNia", Font = new Font(Font.FontFamily, 20, FontStyle.Bold), AutoSize = true, Location = new Point(20, 30) };
			Label version = new Label { Name = "lblVersion", Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version,
				AutoSize = true, Location = new Point(24, 85) };
			Controls.Add(title);
			Controls.Add(version);

			Click += delegate { Close(); };
			title.Click += delegate { Close(); };
			version.Click += delegate { Close(); };
			KeyDown += delegate { Close(); };
		}

		/// <summary>Shows the window for the given time, then closes it; returns once it is closed.</summary>
		public void TimedShow(int milliseconds)
		{
			using (Timer timer = new Timer { Interval = milliseconds })
			{
				timer.Tick += delegate { timer.Stop(); Close(); };
				timer.Start();
				ShowDialog();
			}
		}
	}
}
