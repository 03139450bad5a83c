using System;
using System.Drawing;
using System.Windows.Forms;

namespace RENVAREN.UI
{
	/// <summary>
	/// Reports an exception with the details UnhandledExceptionHandler gathered, which the user can
	/// copy for a support request. caught is true when the program caught the exception while
	/// carrying out a command, false when it reached the message loop unhandled.
	/// </summary>
	public class FrmExceptionInfo : Form
	{
		private TextBox txtInfo;

		public FrmExceptionInfo(bool caught, string info)
		{
			Text = "Error";
			StartPosition = FormStartPosition.CenterScreen;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(520, 360);

			Label heading = new Label { Name = "lblHeading", AutoSize = false, Location = new Point(12, 10), Size = new Size(496, 36),
				Text = caught ? "The operation could not be completed. The details below can be sent to support."
					: "An unexpected error occurred. The details below can be sent to support." };
			txtInfo = new TextBox { Name = "txtInfo", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
				Location = new Point(12, 50), Size = new Size(496, 260), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
				Text = info };
			Button copy = new Button { Text = "Copy", Location = new Point(352, 322), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			Button close = new Button { Text = "Close", Location = new Point(433, 322), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.OK };
			copy.Click += delegate { Clipboard.SetText(txtInfo.Text); };
			Controls.AddRange(new Control[] { heading, txtInfo, copy, close });
			AcceptButton = close;
			CancelButton = close;
		}
	}
}
