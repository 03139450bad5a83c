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

		private void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
	}
}
