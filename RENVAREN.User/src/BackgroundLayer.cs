using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

using RENVAREN.Display;
using RENVAREN.Util;

namespace RENVAREN.User
{
	/// <summary>
	/// A map file (DXF, TAB, SHP) drawn under the network. Setting Path reads the file into the
	/// layer's MapLayer; Status tells whether that worked.
	/// </summary>
	public class BackgroundLayer : ICloneable
	{
		private MapLayer mMapLayer;
		private string mPath = "";
		private BackgroundLayerStatus mStatus = BackgroundLayerStatus.Empty;
		internal BackgroundLayerCollection mOwner;

		public BackgroundLayer()
		{
			mMapLayer = new MapLayer();
			mMapLayer.Tag = this;
			mMapLayer.Selectable = false;
		}

		public string Path
		{
			get { return mPath; }
			set
			{
				if (value == null) value = "";
				if (value == mPath)
					return;
				mPath = value;
				mMapLayer.Name = System.IO.Path.GetFileNameWithoutExtension(mPath);
				Load(null);
				Changed();
			}
		}

		public BackgroundLayerStatus Status { get { return mStatus; } }

		[ComVisible(false)]
		public MapLayer MapLayer { get { return mMapLayer; } }

		public LayerVisibility Visibility
		{
			get { return mMapLayer.Visibility; }
			set { if (mMapLayer.Visibility != value) { mMapLayer.Visibility = value; Changed(); } }
		}

		[ValidRange(0.0, float.MaxValue)]
		public float MinimumZoom
		{
			get { return mMapLayer.MinimumZoom; }
			set { if (mMapLayer.MinimumZoom != value) { mMapLayer.MinimumZoom = value; Changed(); } }
		}

		[ValidRange(0.0, float.MaxValue)]
		public float MaximumZoom
		{
			get { return mMapLayer.MaximumZoom; }
			set { if (mMapLayer.MaximumZoom != value) { mMapLayer.MaximumZoom = value; Changed(); } }
		}

		[ValidRange(0.0, 255.0)]
		public int Alpha
		{
			get { return mMapLayer.Alpha; }
			set { if (mMapLayer.Alpha != value) { mMapLayer.Alpha = value; Changed(); } }
		}

		public bool Selectable
		{
			get { return mMapLayer.Selectable; }
			set { if (mMapLayer.Selectable != value) { mMapLayer.Selectable = value; Changed(); } }
		}

		/// <summary>
		/// Reads the map file again into an emptied layer. A missing or unreadable file leaves the
		/// layer empty and Invalid; no path leaves it Empty. Raises no change event: the Layers pane
		/// reloads its maps on every refresh.
		/// </summary>
		public void Load(ProgressTracker progress)
		{
			mMapLayer.MapObjects().Clear();
			if (mPath.Length == 0)
				mStatus = BackgroundLayerStatus.Empty;
			else
			{
				try
				{
					MapReader.Read(mPath, mMapLayer, progress);
					mStatus = BackgroundLayerStatus.Loaded;
				}
				catch (Exception)
				{
					mMapLayer.MapObjects().Clear();
					mStatus = BackgroundLayerStatus.Invalid;
				}
			}
		}

		public BackgroundLayer Clone()
		{
			BackgroundLayer b = new BackgroundLayer();
			b.mPath = mPath;
			b.mStatus = mStatus;
			b.mMapLayer = mMapLayer.Clone(true);
			b.mMapLayer.Tag = b;
			return b;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		private void Changed()
		{
			if (mOwner != null)
				mOwner.System.OnBackLayerChanged(this);
		}

		public override string ToString()
		{
			return mPath;
		}
	}

	/// <summary>The system's background maps, bottom first; adding and removing raise the system's events.</summary>
	public class BackgroundLayerCollection : Collection<BackgroundLayer>
	{
		private UserSystem mSystem;

		public BackgroundLayerCollection(UserSystem system)
		{
			mSystem = system;
		}

		internal UserSystem System { get { return mSystem; } }

		protected override void InsertItem(int index, BackgroundLayer item)
		{
			base.InsertItem(index, item);
			item.mOwner = this;
			mSystem.IsDirty = true;
			mSystem.OnBackLayerAdded(item);
		}

		protected override void RemoveItem(int index)
		{
			BackgroundLayer item = this[index];
			base.RemoveItem(index);
			item.mOwner = null;
			mSystem.IsDirty = true;
			mSystem.OnBackLayerRemoved(item);
		}
	}
}
