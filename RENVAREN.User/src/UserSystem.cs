/*
 * Adds map-display state to a DetailedSystem: background maps, view center and zoom, phase
 * letters, a coordinate unit, and ordered rule collections that pick a style, label or visibility
 * for each node or line. Loading from a file or a byte array turns off change events, puts each
 * node's map point and each line's map line into its layer's MapLayer, and reloads background
 * maps; the file path also drops invalid rules. The add, remove and property-change hooks set the
 * dirty flag and, for add and remove, keep the map layers in step with the network. Dispose
 * releases the font, the rule lists, the map objects and the file lock, and detaches all event
 * handlers.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using RENVAREN.Util;
using RENVAREN.Detailed;
using RENVAREN.Display;
using RENVAREN.Analysis;

namespace RENVAREN.User
{
	//---User System---------------------------------------

	public class UserSystem : DetailedSystem, IDisposable
	{
		/// <summary>
		/// The finalizer passes false, so managed cleanup is skipped and only the disposed flag and
		/// base.Dispose() run.
		/// </summary>
		~UserSystem()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing) {
			// The disposed flag makes repeat calls do nothing, so base.Dispose() runs at most once
			// per instance.
			if (!this.disposed)
			{
				if (disposing)
				{
					// Free other state (managed objects).
					try {
						if (mDefaultNodeFont != null)
							mDefaultNodeFont.Dispose();

						if (mNodeRules != null)
							mNodeRules.Clear();

						if (mLineRules != null)
							mLineRules.Clear();

						if (mLabelRules != null)
							mLabelRules.Clear();

						if (mPointVisSpecs != null)
							mPointVisSpecs.Clear();

						// SystemMap may return the explicitly assigned map or the map of the first
						// layer, and every layer in it is emptied, background layers included.
						Map map = SystemMap;
						if (map != null)
						{
							foreach (MapLayer layer in map.Layers)
								layer.MapObjects().Clear();
						}

						// Releases the read lock taken by LockFile.
						if (mFilestream != null)
							mFilestream.Dispose();

						// Nulling the events drops every subscriber, so this object no longer
						// holds references to their handlers.
						BackLayerAdded = null;
						BackLayerRemoved = null;
						BackLayerChanged = null;
						ActiveLayerChanged = null;
						CoordinateUnitChanged = null;
						DetailedLoadChanged = null;
					}
					catch {
						throw;
					}
				}
				// The flag is set before base.Dispose(), so a re-entrant call during base cleanup
				// returns at once.
				this.disposed = true;
				base.Dispose();
			}
		}

		#region Properties
		public BackgroundLayerCollection BackgroundMaps { get { return mBackMaps; } }

		public double ZoomWidth
		{
			get { return mZoomWidth; }
			set { mZoomWidth = value; }
		}

		public double CenterX
		{
			get { return mCenter.X; }
			set { mCenter.X = value; }
		}
		public double CenterY
		{
			get { return mCenter.Y; }
			set { mCenter.Y = value; }
		}

		public string FileName { get { return mFileName; } set { mFileName = value; } }

		public bool IsDirty { get { return mIsDirty; } set { mIsDirty = value; } }

		public DateTime LoadDate { get { return mLoadDate; } set { mLoadDate = value; } }

		/// <summary>
		/// The event fires only when the value actually changes, with the new layer (possibly null)
		/// as sender. It ignores SuppressChangeEvents.
		/// </summary>
		public DessLayer ActiveLayer
		{
			get { return mActiveLayer; }
			set
			{
				if (mActiveLayer != value)
				{
					mActiveLayer = value;

					if (ActiveLayerChanged != null)
						ActiveLayerChanged.Invoke(mActiveLayer, new EventArgs());
				}
			}
		}

		#endregion

		#region Phase Properties
		/// <summary>
		/// Each phase setter copies the new letter into Descriptor.Parameters under a matching key
		/// and sets the dirty flag, but only when the value differs.
		/// </summary>
		public string PhaseA
		{
			get { return mA; }
			set
			{
				if (value != mA)
				{
					mA = value;

					Descriptor.Parameters["PhaseA"] = mA;
					IsDirty = true;
				}
			}
		}
		public string PhaseB
		{
			get { return mB; }
			set
			{
				if (value != mB)
				{
					mB = value;

					Descriptor.Parameters["PhaseB"] = mB;
					IsDirty = true;
				}
			}
		}
		public string PhaseC
		{
			get { return mC; }
			set
			{
				if (value != mC)
				{
					mC = value;

					Descriptor.Parameters["PhaseC"] = mC;
					IsDirty = true;
				}
			}
		}
		
		#endregion

		#region Coordinate Properties
		/// <summary>
		/// Raises CoordinateUnitChanged with this as sender, ignoring SuppressChangeEvents, and
		/// only then sets the dirty flag.
		/// </summary>
		public RENVAREN.Display.CoordinateUnit CoordinateUnit
		{
			get { return mCoordUnit; }
			set
			{
				if (value != mCoordUnit)
				{
					mCoordUnit = value;

					if (CoordinateUnitChanged != null)
						CoordinateUnitChanged.Invoke(this, new EventArgs());

					IsDirty = true;
				}
			}
		}
		#endregion

		#region Dynamic Line Properties
		/// <summary>
		/// Null assignments are ignored, so after construction the font is never null.
		/// </summary>
		public FontFamily DefaultNodeFont
		{
			get { return mDefaultNodeFont; }
			set
			{
				if (value != null)
					mDefaultNodeFont = value;
			}
		}

		public NodeStyleRuleCollection NodeStyleRules { get { return mNodeRules; } set { mNodeRules = value; } }

		public LineStyleRuleCollection LineStyleRules { get { return mLineRules; } set { mLineRules = value; } }

		public LabelStyleRuleCollection LabelStyleRules { get { return mLabelRules; } set { mLabelRules = value; } }

		public PointVisibilitySpecCollection PointVisibilitySpecs { get { return mPointVisSpecs; } set { mPointVisSpecs = value; } }

		public FeederRules FeederNameRules
		{
			get { return mFeederRules; }
			set { mFeederRules = value; }
		}
		#endregion

		#region Phase Methods

		/// <summary>
		/// Joins the phase letters in A, B, C order. With the defaults, a phasing holding A and C
		/// gives "ac", and a phasing holding no phase gives "".
		/// </summary>
		public string PhaseName(Phasing ph)
		{
			string name = "";

			if (ph.Contains(PhaseType.A))
				name += mA;

			if (ph.Contains(PhaseType.B))
				name += mB;

			if (ph.Contains(PhaseType.C))
				name += mC;
			
			return name;
		}
		#endregion

		#region Node Methods

		/// <summary>
		/// The rules are checked in collection order and the first match wins, so order is
		/// priority. Null means no rule matched. LineStyle and NodeVisibility below follow the same
		/// pattern.
		/// </summary>
		public PointStyle NodeStyle(DessNode node)
		{
			foreach (NodeStyleRule rule in NodeStyleRules)
				if (rule.Match.Match(node))
					return rule.Style;

			return null;
		}

		public LineStyle LineStyle(DessLine line)
		{
			foreach (LineStyleRule rule in LineStyleRules)
				if (rule.Match.Match(line))
					return rule.Style;

			return null;
		}

		/// <summary>
		/// Only the first matching rule is used. If its evaluated text is empty, null is returned
		/// and later rules are not tried.
		/// </summary>
		public MapLabel Label(DessObject obj)
		{
			foreach (LabelStyleRule rule in LabelStyleRules)
				if (rule.Match.Match(obj))
				{
					string text = rule.Evaluate(this, obj);
					return text.Length > 0 ? new MapLabel(text, rule.Style) : null;
				}

			return null;
		}

		public PointVisibility NodeVisibility(DessNode node)
		{
			foreach (PointVisibilitySpec vis in PointVisibilitySpecs)
				if (vis.Match.Match(node))
					return vis.PointVisibility;

			return null;
		}
		#endregion

		#region Object Collections
		/// <summary>
		/// A fresh collection is built on every read from the map objects selected in each
		/// DessLayer, mapped back through Tag. A Tag that is not a DessObject adds a null entry.
		/// </summary>
		public DessObjectCollection SelectedObjects
		{ 
			get
			{
				DessObjectCollection coll = new DessObjectCollection();
				foreach (DessLayer layer in References.Values(ReferenceType.Layer))
				{
					foreach(MapObject obj in layer.MapLayer.SelectedObjects)
						coll.Add(obj.Tag as DessObject);
				}
				return coll;
			}
		}
		#endregion

		/// <summary>
		/// One entry per Source element, each being that source's parent node cast to DessNode.
		/// </summary>
		public List<DessNode> GetSourceNodes()
		{
			List<DessNode> coll = new List<DessNode>();
			foreach (Source src in Elements.Values(ElementType.Source))
				coll.Add(src.ParentNode as DessNode);

			return coll;
		}

		/// <summary>
		/// A depth-first walk downstream from start. For each line, a missing down node records
		/// start itself as an end point, a down node holding any of the break element types is
		/// recorded and the walk stops there, and any other node is walked in turn. A line whose
		/// down node is start is skipped, so only downstream lines are followed. The caller must
		/// pass a non-null list, and a node can be added more than once.
		/// </summary>
		public void GetDownstreamZoneBreaks(DessNode start, ref List<DessNode> nodes, int[] breakNodeElementTypes)
		{
			DessNode next;
			foreach (DessLine line in start.Lines)
			{
				next = line.DownNode() as DessNode;
				if (next == start)
					continue;

				if (next == null)
				{
					nodes.Add(start);
					continue;
				}

				if (next.ContainsElmt(breakNodeElementTypes) != null)
				{
					nodes.Add(next);
					continue;
				}

				GetDownstreamZoneBreaks(next, ref nodes, breakNodeElementTypes);
			}

		}

		#region Selection

		/// <summary>
		/// Merges both collections into one, with coll first, then applies the single-collection
		/// overload.
		/// </summary>
		public void Select(DessObjectCollection coll, DessObjectCollection coll2, bool add)
		{
			DessObjectCollection c = new DessObjectCollection();
			c.AddRange(coll);
			c.AddRange(coll2);

			Select(c, add);
		}

		/// <summary>
		/// Only nodes with a MapPoint and lines with a MapLine are selected; any other object is
		/// silently ignored.
		/// </summary>
		public void Select(DessObjectCollection coll, bool add)
		{
			MapObjectCollection mapSelection = new MapObjectCollection(coll.Count + 5);
			Map map = SystemMap;

			foreach (DessObject obj in coll)
			{
				if (obj is DessNode && (obj as DessNode).MapPoint != null)
					mapSelection.Add((obj as DessNode).MapPoint);
				else if (obj is DessLine && (obj as DessLine).MapLine != null)
					mapSelection.Add((obj as DessLine).MapLine);
			}

			// With no map, each DessLayer's selection is cleared unless adding, and the Selected
			// flag is set directly on each map object. With a map, selection goes through the map.
			if (map == null)
			{
				foreach (DessLayer layer in References.Values(ReferenceType.Layer))
				{
					if (!add)
						layer.MapLayer.ClearSelection();
				}

				foreach (MapObject obj in mapSelection)
					obj.Selected = true;
			}
			else
			{
				if (!add)
					map.ClearSelection();

				map.Select(mapSelection);
			}

		}
		#endregion

		/// <summary>
		/// newMap's layers are cleared even when there is no old map to copy from.
		/// </summary>
		public void CopyMapContents(Map newMap, bool electricalOnly)
		{
			Map oldMap = SystemMap;

			// electricalOnly skips as many leading layers as there are background maps, which
			// assumes background layers sit at the front. For example, with 2 background maps and
			// 5 layers, indices 2 to 4 are copied.
			int startIndex = electricalOnly ? BackgroundMaps.Count : 0;
			newMap.Layers.Clear();

			if (oldMap == null) return;

			MapLayer newlayer;
			for (int j = startIndex; j < oldMap.Layers.Count; j++)
			{
				// The layer is cloned empty and each object is cloned on its own, keeping the Tag
				// so clones still point to the same network objects.
				newlayer = oldMap.Layers[j].Clone(false);

				MapObject clone;
				foreach (MapObject obj in oldMap.Layers[j].MapObjects())
				{
					clone = (obj as ICloneable).Clone() as MapObject;
					clone.Tag = obj.Tag;
					newlayer.Add(clone);
				}

				newMap.Layers.Add(newlayer);
			}

			// The new map gets the old map's center and zoom.
			newMap.SetView(oldMap.Center, oldMap.Zoom);
		}
		
		#region Instance Factory Methods
		public override Node NewNode()
		{
			return new DessNode(); 
		}

		public override Line NewLine() { return new DessLine(); }

		public override Element NewElement(int elmtType)
		{
			int foo = elmtType;
			return base.NewElement(elmtType);
		}

		/// <summary>
		/// Layer, conductor and transformer references are created as the user-level subclasses;
		/// every other type falls through to the base factory.
		/// </summary>
		public override Reference NewReference(int refType)
		{
			switch (refType)
			{
				case ReferenceType.Layer:			return new DessLayer();
				case ReferenceType.Conductor:		return new UserConductor();
				case ReferenceType.Transformer:		return new UserTransformerRef();
			}
			return base.NewReference(refType);
		}
		#endregion

		#region Load / Unload / Copy Methods
		/// <summary>
		/// The extension is lowercased before comparing, so ".DSS" also takes the overlay path.
		/// That path sets the dirty flag and does not call PopulateLayers here.
		/// </summary>
		public override ErrorCollection Load(string file)
		{
			string ext = Path.GetExtension(file).ToLower();
			ErrorCollection errors = new ErrorCollection();

			// Supress events until finished loading.
			SuppressChangeEvents = true;

			// -- Load the file ---------------------------------
			
			if (ext == ".dss")
			{
				// Load a Dess55.1.3 overlay file.
				Dess55Loader loader = new Dess55Loader();
				errors = loader.LoadSystem(this, file);
				IsDirty = true;
			}
			else
			{
				// Load a native DESS file.
				try { errors = base.Load(file);	}
				catch (Exception e)
				{
					// Any exception from the native load becomes a fatal error with code 1311, and
					// EndProgress closes the progress opened for the load.
					string text = string.Format("Cannot open file {0}. Error: {1}", file, e.Message);
					errors.Add(new Error(1311, text, ErrorType.FatalError, new object[] {file}));
					EndProgress();
				}
				// Map layers are filled only when the base load was not fatal.
				if (errors.MaxSeverity != ErrorType.FatalError)
					PopulateLayers();
			}

			// Don't keep going if file is invalid.
			if (errors.MaxSeverity == ErrorType.FatalError)
				return errors;

			// ---In memory changes -------------------------

			// Check rules for bad formatting
			ValidateRules();

			// Re-load background maps
			foreach (BackgroundLayer backMap in mBackMaps)
			{
				// Only background maps marked Loaded with a non-empty path are reloaded, each with
				// its own progress start and end.
				if (backMap.Status == BackgroundLayerStatus.Loaded
					&& backMap.Path.Length > 0)
				{
					backMap.Load(StartProgress());
					EndProgress();
				}
			}

			// Turn events back on: finished loading.
			SuppressChangeEvents = false;

			return errors;
		}

		/// <summary>
		/// Walks backwards so RemoveAt does not shift entries not yet checked. Label rules are not
		/// checked here.
		/// </summary>
		public void ValidateRules()
		{
			for (int i = NodeStyleRules.Count-1; i >= 0; i--)
			{
				if (!NodeStyleRules[i].IsValid())
					NodeStyleRules.RemoveAt(i);
			}

			for (int i = LineStyleRules.Count-1; i >= 0; i--)
			{
				if (!LineStyleRules[i].IsValid())
					LineStyleRules.RemoveAt(i);
			}

			for (int i = PointVisibilitySpecs.Count-1; i >= 0; i--)
			{
				if (!PointVisibilitySpecs[i].IsValid())
					PointVisibilitySpecs.RemoveAt(i);
			}
		}

		/// <summary>
		/// Same sequence as the file load, but there is no overlay branch and ValidateRules is not
		/// called.
		/// </summary>
		public override ErrorCollection Load(Byte[] data, string streamName)
		{
			ErrorCollection errors = new ErrorCollection();

			// Supress events until finished loading.
			SuppressChangeEvents = true;

			// -- Load the file ---------------------------------
			try
			{
				errors = base.Load(data, streamName);
			}
			catch (Exception e)
			{
				string text = string.Format("Cannot open memory stream. Error: {0}", e.Message);
				errors.Add(new Error(1311, text, ErrorType.FatalError, new object[] { "Memory stream load" }));
				EndProgress();
			}
			if (errors.MaxSeverity != ErrorType.FatalError)
				PopulateLayers();

			// Don't keep going if file is invalid.
			if (errors.MaxSeverity == ErrorType.FatalError)
				return errors;

			// ---In memory changes -------------------------

			// Re-load background maps
			foreach (BackgroundLayer backMap in mBackMaps)
			{
				if (backMap.Status == BackgroundLayerStatus.Loaded
					&& backMap.Path.Length > 0)
				{
					backMap.Load(StartProgress());
					EndProgress();
				}
			}

			// Turn events back on: finished loading.
			SuppressChangeEvents = false;

			return errors;
		}

		/// <summary>
		/// The base copy runs first, then the display state. Background maps and rules are added to
		/// the destination as clones rather than shared. Anything already in the destination's
		/// lists is kept.
		/// </summary>
		public override void CopyTo(PowerSystem destSystem)
		{
			base.CopyTo(destSystem);
			if (destSystem is UserSystem)
			{
				UserSystem userDest = (UserSystem)destSystem;

				userDest.mZoomWidth = mZoomWidth;
				userDest.mCenter = mCenter;
				userDest.mA = mA;
				userDest.mB = mB;
				userDest.mC = mC;
				userDest.mCoordUnit = mCoordUnit;

				foreach (BackgroundLayer backMap in mBackMaps)
					userDest.BackgroundMaps.Add(backMap.Clone());

				userDest.PopulateLayers();

				foreach (NodeStyleRule rule in mNodeRules)
					userDest.NodeStyleRules.Add(rule.Clone() as NodeStyleRule);

				foreach (LineStyleRule rule in mLineRules)
					userDest.LineStyleRules.Add(rule.Clone() as LineStyleRule);

				foreach (LabelStyleRule rule in mLabelRules)
					userDest.LabelStyleRules.Add(rule.Clone() as LabelStyleRule);

				foreach (PointVisibilitySpec vis in PointVisibilitySpecs)
					userDest.PointVisibilitySpecs.Add(vis.Clone() as PointVisibilitySpec);
			}

			if (destSystem is LoadFlowSystem)
			{
				LoadFlowSystem lfDest = (LoadFlowSystem)destSystem;
				// A LoadFlowSystem destination receives a snapshot of the current selection, built
				// by the SelectedObjects getter.
				lfDest.SelectedObjects = SelectedObjects;
			}
		}
		#endregion

		#region Map Methods
		/// <summary>
		/// An explicitly assigned map takes precedence; otherwise the map of the first DessLayer is
		/// used, then that of the first background layer.
		/// </summary>
		Map systemMap = null;
		public Map SystemMap
		{
			get
			{
				if (systemMap != null)
					return systemMap;

				foreach (DessLayer layer in References.Values(ReferenceType.Layer))
					return layer.MapLayer.Map;

				foreach (BackgroundLayer layer in mBackMaps)
					return layer.MapLayer.Map;

				return null;
			}
			set
			{
				systemMap = value;
			}
		}

		/// <summary>
		/// Nodes go to the layer named by LayerRef and lines to the layer chosen by DetermineLayer.
		/// Objects without map geometry are skipped.
		/// </summary>
		private void PopulateLayers()
		{
			// Add each node to its layer
			foreach (DessNode node in Nodes.Values)
				if (node.MapPoint != null)
					(node.LayerRef as DessLayer).MapLayer.Add(node.MapPoint);

			// Add each line to its layer
			foreach (DessLine line in Lines.Values)
				if (line.MapLine != null)
					(line.DetermineLayer() as DessLayer).MapLayer.Add(line.MapLine);
		}
		#endregion

		#region File Locking
		// Lock the file so that no other application
		// can open it for writing. Used to prevent multiple
		// users from opening/editing the same map file.
		public void LockFile(String file)
		{
			// FileShare.Read lets other processes open the file for reading but not for writing
			// while this stream stays open.
			mFilestream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read);
		}

		// Release the file handle
		public void UnLockFile()
		{
			if (mFilestream != null)
			{
				mFilestream.Close();
				mFilestream.Dispose();
			}
		}
		#endregion

		#region Object Change Notifications
		/// <summary>
		/// Nodes are always added to their layer, while lines are added only when their Type is
		/// Normal. Base notification runs after the map update.
		/// </summary>
		protected override void OnObjectAdded(DessObject obj)
		{
			mIsDirty = true;

			if (obj is DessNode)
				((obj as DessNode).LayerRef as DessLayer).MapLayer.Add((obj as DessNode).MapPoint);
			if (obj is DessLine && (obj as DessLine).Type == LineType.Normal)
				((obj as DessLine).DetermineLayer() as DessLayer).MapLayer.Add((obj as DessLine).MapLine);

			base.OnObjectAdded(obj);
		}

		/// <summary>
		/// Removal mirrors adding, but a line is removed through the layer its MapLine belongs to.
		/// Any exception, including one from base.OnObjectRemoved, is caught and not rethrown.
		/// </summary>
		protected override void OnObjectRemoved(DessObject obj)
		{
			try
			{
				mIsDirty = true;

				if (obj is DessNode)
					((obj as DessNode).LayerRef as DessLayer).MapLayer.Remove((obj as DessNode).MapPoint);
				if (obj is DessLine && (obj as DessLine).Type == LineType.Normal)
					(obj as DessLine).MapLine.Layer.Remove((obj as DessLine).MapLine);

				base.OnObjectRemoved(obj);
			}
			catch (Exception e)
			{
				string msg = e.Message;
			}
		}

		/// <summary>
		/// Any property change sets the dirty flag before the base notification runs.
		/// </summary>
		protected override void OnObjectPropertyChanged(DessObject obj, int flags)
		{
			mIsDirty = true;
			base.OnObjectPropertyChanged(obj, flags);
		}

		/// <summary>
		/// The three back-layer notifications respect SuppressChangeEvents and pass the layer
		/// itself as sender.
		/// </summary>
		internal void OnBackLayerAdded(BackgroundLayer layer)
		{
			if (!SuppressChangeEvents && BackLayerAdded != null)
				BackLayerAdded.Invoke(layer, new EventArgs());
		}

		internal void OnBackLayerRemoved(BackgroundLayer layer)
		{
			if (!SuppressChangeEvents && BackLayerRemoved != null)
				BackLayerRemoved.Invoke(layer, new EventArgs());
		}

		internal void OnBackLayerChanged(BackgroundLayer layer)
		{
			if (!SuppressChangeEvents && BackLayerChanged != null)
				BackLayerChanged.Invoke(layer, new EventArgs());
		}

		/// <summary>
		/// Unlike the ActiveLayer setter, this fires without any change check and with this as
		/// sender.
		/// </summary>
		public void TriggerActiveLayerChanged()
		{
			if (ActiveLayerChanged != null)
				ActiveLayerChanged.Invoke(this, new EventArgs());
		}

		#endregion

		#region   Properties  
		private BackgroundLayerCollection  mBackMaps; 
		private double    mZoomWidth; 
		private DPoint    mCenter; 
		private DessLayer mActiveLayer;
		private String    mA;
		private String    mB;
		private String    mC;
		private CoordinateUnit mCoordUnit;
		private FontFamily mDefaultNodeFont;
		private NodeStyleRuleCollection  mNodeRules;
		private LineStyleRuleCollection  mLineRules;
		private LabelStyleRuleCollection mLabelRules;
		private PointVisibilitySpecCollection mPointVisSpecs;
		private FeederRules mFeederRules; 
		private string mFileName;
		private FileStream mFilestream;
		private bool mIsDirty;
		private DateTime mLoadDate;
		#endregion

		#region   Events  
		//Events
		public event EventHandler BackLayerAdded;
		public event EventHandler BackLayerRemoved;
		public event EventHandler BackLayerChanged;

		public event EventHandler ActiveLayerChanged;
		public event EventHandler CoordinateUnitChanged;
		public event EventHandler DetailedLoadChanged;
		#endregion

		#region   Constructor  
		//Constructor
		public UserSystem() : base(PowerSystem.SourceType.RemoteSacode, PowerSystem.AggregationType.Feeder)
		{
			// Uses the RemoteSacode source type; the other constructor uses RemoteRequest.
			construct();
		}
		public UserSystem(bool suppress_events) : base(PowerSystem.SourceType.RemoteRequest, PowerSystem.AggregationType.Feeder)
		{
			construct();
			// SuppressChangeEvents is set only after construct has run.
			SuppressChangeEvents = suppress_events;
		}

		/// <summary>
		/// The phase and coordinate-unit values are set through their setters, which write
		/// Descriptor.Parameters and set the dirty flag. That is why mIsDirty is reset to false at
		/// the end.
		/// </summary>
		private void construct()
		{
			mBackMaps = new BackgroundLayerCollection(this);
			mZoomWidth = 0.0;  
			mCenter = new DPoint(0.0, 0.0);
			mActiveLayer = null;
			PhaseA = "a";
			PhaseB = "b";
			PhaseC = "c";
			CoordinateUnit = RENVAREN.Display.CoordinateUnit.Lat_Lon;

			// The FontFamily constructor throws if no font with this name is installed.
			mDefaultNodeFont = new FontFamily("DESSSym");
			mNodeRules = new NodeStyleRuleCollection();
			mLineRules = new LineStyleRuleCollection();
			mLabelRules = new LabelStyleRuleCollection();

			mPointVisSpecs = new PointVisibilitySpecCollection();

			mFeederRules = new FeederRules();
			mFileName = "";
			mIsDirty = false;
		}
		#endregion

		private bool disposed = false;
	}
}
