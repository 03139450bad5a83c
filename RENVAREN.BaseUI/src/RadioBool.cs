using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RENVAREN.BaseUI
{
	/// <summary>A yes/no choice shown as two radio buttons, one above the other.</summary>
	public class RadioBool : UserControl
	{
		private RadRadioButton radTrue;
		private RadRadioButton radFalse;

		public event EventHandler ValueChanged;

		public RadioBool()
		{
			radTrue = new RadRadioButton();
			radFalse = new RadRadioButton();
			radTrue.Location = new System.Drawing.Point(0, 0);
			radFalse.Location = new System.Drawing.Point(0, 22);
			radTrue.Size = radFalse.Size = new System.Drawing.Size(150, 18);
			radTrue.Text = "True";
			radFalse.Text = "False";
			// The value starts as false.
			radFalse.IsChecked = true;
			// Only radTrue is watched. Its handler sets radFalse to the opposite, so exactly one
			// of the two stays checked.
			radTrue.ToggleStateChanged += Radio_ToggleStateChanged;
			Controls.Add(radTrue);
			Controls.Add(radFalse);
		}

		public bool Value
		{
			get { return radTrue.IsChecked; }
			set
			{
				// An unchanged value returns early, so no toggle happens.
				if (value == radTrue.IsChecked)
					return;
				radTrue.IsChecked = value;
				radFalse.IsChecked = !value;
			}
		}

		public string TextTrue
		{
			get { return radTrue.Text; }
			set { radTrue.Text = value; }
		}

		public string TextFalse
		{
			get { return radFalse.Text; }
			set { radFalse.Text = value; }
		}

		private void Radio_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			radFalse.IsChecked = !radTrue.IsChecked;
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}
	}
}
