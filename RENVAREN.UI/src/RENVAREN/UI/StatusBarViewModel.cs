using System;
using System.ComponentModel;

namespace RENVAREN.UI
{
	/// <summary>
	/// The status bar texts of a map window (pointer coordinates, view width or zoom level), for hosts
	/// that bind a status bar of their own to them.
	/// </summary>
	public class StatusBarViewModel : INotifyPropertyChanged
	{
		private string mCoordinates = "";
		private string mWidthOrZoom = "";

		public event PropertyChangedEventHandler PropertyChanged;

		public string Coordinates
		{
			get { return mCoordinates; }
			set { mCoordinates = value; OnPropertyChanged("Coordinates"); }
		}

		public string WidthOrZoom
		{
			get { return mWidthOrZoom; }
			set { mWidthOrZoom = value; OnPropertyChanged("WidthOrZoom"); }
		}

		// The progress bar and task text of the WPF host's status bar
		private bool mShowProgress;
		private string mInfo = "";
		private float mProgress;

		public bool ShowProgress
		{
			get { return mShowProgress; }
			set { mShowProgress = value; OnPropertyChanged("ShowProgress"); }
		}

		public string Info
		{
			get { return mInfo; }
			set { mInfo = value; OnPropertyChanged("Info"); }
		}

		public float Progress
		{
			get { return mProgress; }
			set { mProgress = value; OnPropertyChanged("Progress"); }
		}

		private void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
	}
}
