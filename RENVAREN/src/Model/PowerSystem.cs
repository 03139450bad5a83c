/*
 * Holds a network in four keyed collections of nodes, lines, elements and references, and creates
 * their objects through overridable factories. Each collection's Add checks that the object is not
 * yet in a system and that its links point at this system's own objects, gives it an ID through
 * TakeID, sets its mSystem and raises ObjectAdded. Remove undoes these steps in reverse. All three
 * change events pass through the Raise methods, which SuppressChangeEvents silences. CopyTo
 * rebuilds the whole model in another system in dependency order (references, nodes, lines, then
 * elements) and finishes by orienting the copy radially.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using RENVAREN.Util;

namespace RENVAREN
{
	/// <summary>
	/// A network: four keyed collections (nodes, lines, elements, references), the virtual
	/// factories that create their objects, change events and the connectivity engine
	/// (PowerSystem.Connectivity.cs).
	/// </summary>
	public partial class PowerSystem : IDisposable
	{
		public enum SourceType { RemoteSacode, RemoteRequest }
		public enum AggregationType { Feeder }

		/// <summary>Element sub-types 1..13 (Protection is 13).</summary>
		private const int DefaultElementTypes = 13;
		/// <summary>Reference types 1..8, each made by NewReference (ReferenceType.Time has no class and is never held).</summary>
		private const int DefaultReferenceTypes = 8;

		/// <summary>
		/// The node, line, element and reference collections are created once in the constructor
		/// and never replaced, so a reference to one stays valid for the system's lifetime.
		/// </summary>
		private NodeCollection mNodes;
		private LineCollection mLines;
		private ElementCollection mElements;
		private ReferenceCollection mReferences;
		private SystemDescriptor mDescriptor;
		private SystemType mSystemType;
		/// <summary>
		/// Read by RaiseAdded, RaiseRemoved and RaisePropertyChanged; CopyTo sets it for the
		/// duration of a copy and restores it afterwards.
		/// </summary>
		private bool mSuppress;
		/// <summary>
		/// The tracker from the last StartProgress, forwarded to Progress; EndProgress sets it back
		/// to null.
		/// </summary>
		private ProgressTracker mProgress;

		public event DessObjectEventHandler ObjectAdded;
		public event DessObjectEventHandler ObjectRemoved;
		public event DessObjectPropertyEventHandler ObjectPropertyChanged;
		public event ProgressEventHandler Progress;

		public PowerSystem() : this(DefaultElementTypes, DefaultReferenceTypes)
		{
		}

		/// <summary>
		/// numElmts and numRefs are the highest sub-type and reference type the collections accept;
		/// anything above them is rejected by Add and reads as empty in Values and Count.
		/// </summary>
		public PowerSystem(int numElmts, int numRefs)
		{
			mNodes = new NodeCollection(this);
			mLines = new LineCollection(this);
			mElements = new ElementCollection(this, numElmts);
			mReferences = new ReferenceCollection(this, numRefs);
			mSystemType = SystemType.Detailed;
		}

		#region Collections and properties

		public NodeCollection Nodes { get { return mNodes; } }
		public LineCollection Lines { get { return mLines; } }
		public ElementCollection Elements { get { return mElements; } }
		public ReferenceCollection References { get { return mReferences; } }

		public SystemType SystemType
		{
			get { return mSystemType; }
			set { mSystemType = value; }
		}

		/// <summary>Property metadata of this system's own runtime types.</summary>
		public SystemDescriptor Descriptor
		{
			// Built on first read and cached, so every later read returns the same descriptor.
			get
			{
				if (mDescriptor == null)
					mDescriptor = new SystemDescriptor(this);
				return mDescriptor;
			}
		}

		/// <summary>While true no change notification (overrides or events) runs.</summary>
		public bool SuppressChangeEvents
		{
			get { return mSuppress; }
			set { mSuppress = value; }
		}

		#endregion

		#region Factories

		/// <summary>
		/// Virtual so a derived system gets its own subclasses; clones are built through the
		/// destination's factories, as Line.Clone does with destSystem.NewLine, so copies take the
		/// destination's types.
		/// </summary>
		public virtual Node NewNode()
		{
			return new Node();
		}

		public virtual Line NewLine()
		{
			return new Line();
		}

		public Element NewElement(ElementType elmtType)
		{
			return NewElement((int)elmtType);
		}

		/// <summary>
		/// Returns null for any sub-type not listed, such as Protection (13), even when the element
		/// collection has room for it.
		/// </summary>
		public virtual Element NewElement(int elmtType)
		{
			switch (elmtType)
			{
				case (int)ElementType.Source: return new Source();
				case (int)ElementType.Switch: return new Switch();
				case (int)ElementType.PowerTransformer: return new PowerTransformer();
				case (int)ElementType.DistributionTransformer: return new DistributionTransformer();
				case (int)ElementType.Load: return new Load();
				case (int)ElementType.Capacitor: return new Capacitor();
				case (int)ElementType.MotorGenerator: return new MotorGenerator();
				case (int)ElementType.Regulator: return new Regulator();
				case (int)ElementType.Reactor: return new Reactor();
				case (int)ElementType.Meter: return new Meter();
			}
			return null;
		}

		/// <summary>
		/// A null here makes CopyTo skip the whole reference type, so overriding this decides which
		/// reference types a copy carries.
		/// </summary>
		public virtual Reference NewReference(int refType)
		{
			switch (refType)
			{
				case ReferenceType.Layer: return new Layer();
				case ReferenceType.Transformer: return new TransformerRef();
				case ReferenceType.Conductor: return new Conductor();
			}
			return null;
		}

		#endregion

		#region Change notification

		internal void RaiseAdded(DessObject obj)
		{
			if (!mSuppress)
				OnObjectAdded(obj);
		}

		internal void RaiseRemoved(DessObject obj)
		{
			if (!mSuppress)
				OnObjectRemoved(obj);
		}

		internal void RaisePropertyChanged(DessObject obj, int flags)
		{
			if (!mSuppress)
				OnObjectPropertyChanged(obj, flags);
		}

		/// <summary>
		/// Runs only when RaisePropertyChanged finds suppression off; flags are not passed on to
		/// the event arguments.
		/// </summary>
		protected virtual void OnObjectAdded(DessObject obj)
		{
			if (ObjectAdded != null)
				ObjectAdded(this, new DessObjectEventArgs(obj));
		}

		protected virtual void OnObjectRemoved(DessObject obj)
		{
			if (ObjectRemoved != null)
				ObjectRemoved(this, new DessObjectEventArgs(obj));
		}

		protected virtual void OnObjectPropertyChanged(DessObject obj, int flags)
		{
			if (ObjectPropertyChanged != null)
				ObjectPropertyChanged(this, new DessObjectPropArgs(obj));
		}

		#endregion

		#region Progress

		/// <summary>Starts a progress tracker whose reports are raised as Progress.</summary>
		public ProgressTracker StartProgress()
		{
			// Replaces any tracker already running; only the newest one is forwarded to Progress.
			mProgress = new ProgressTracker();
			mProgress.Progressed += new ProgressEventHandler(OnProgressed);
			return mProgress;
		}

		public void EndProgress()
		{
			if (mProgress != null)
			{
				mProgress.Done();
				// Detaching with a new delegate works because delegate equality compares the
				// target and method, and OnProgressed on this system matches the handler added in
				// StartProgress.
				mProgress.Progressed -= new ProgressEventHandler(OnProgressed);
				mProgress = null;
			}
		}

		private void OnProgressed(object sender, ProgressEventArgs args)
		{
			if (Progress != null)
				Progress(this, args);
		}

		#endregion

		#region Copy, check, dump

		/// <summary>
		/// Deep-copies references, nodes, lines and elements into destSystem through its factories;
		/// links are rebound by ID. Objects whose links are missing, and transformer winding lines
		/// (rebuilt when their transformer is added), are not copied. The copy comes out with its
		/// radial connectivity set (analyses read DownPhases on it before they radialize).
		/// </summary>
		public virtual void CopyTo(PowerSystem destSystem)
		{
			// Saves the caller's setting instead of forcing false afterwards, so a destination
			// that was already silenced stays silenced; the finally block restores it even when an
			// Add throws, for example when TakeID finds a copied ID already used in the
			// destination.
			bool suppress = destSystem.SuppressChangeEvents;
			destSystem.SuppressChangeEvents = true;
			try
			{
				// Dependents first (protection curves, seasons, weeks, components); a type the
				// destination's factory does not make is left out.
				foreach (int t in ReferenceOrder(Math.Min(mReferences.NumTypes, destSystem.References.NumTypes)))
					if (destSystem.NewReference(t) != null)
						foreach (Reference r in mReferences.Values(t))
							if (!r.IsSystemRef)
								AddCopy(destSystem, r);
				// Nodes go before lines and elements, because Line.Clone looks both ends up in
				// destSystem.Nodes and LineCollection.Add rejects ends that are not the system's
				// own nodes.
				foreach (Node n in mNodes.Values)
					AddCopy(destSystem, n);
				foreach (Line l in mLines.Values)
					if (l.Owner == null)
						AddCopy(destSystem, l);
				// Elements come last because ElementCollection.Add needs the parent node in the
				// destination; sub-types above either system's NumTypes are not copied.
				for (int t = 1; t <= Math.Min(mElements.NumTypes, destSystem.Elements.NumTypes); t++)
					foreach (Element e in mElements.Values(t))
						AddCopy(destSystem, e);
				// Runs after the elements are in, because the sources it starts from and the
				// switches that hold phases open are elements.
				destSystem.SetRadialConnectivity();
			}
			finally
			{
				destSystem.SuppressChangeEvents = suppress;
			}
		}

		/// <summary>Reference types 1..numTypes, those that others link to first.</summary>
		internal static int[] ReferenceOrder(int numTypes)
		{
			// The four listed types come first in that order, skipping any above numTypes; every
			// other type from 1 to numTypes follows in ascending order, each once.
			List<int> order = new List<int>();
			foreach (int t in new int[] { ReferenceType.ProtectionRef, ReferenceType.Season, ReferenceType.Week, ReferenceType.Component })
				if (t <= numTypes)
					order.Add(t);
			for (int t = 1; t <= numTypes; t++)
				if (!order.Contains(t))
					order.Add(t);
			return order.ToArray();
		}

		private static void AddCopy(PowerSystem dest, DessObject obj)
		{
			// A null clone means a link could not be rebound in the destination, and the object is
			// dropped without an error.
			DessObject copy = obj.Clone(dest);
			if (copy == null)
				return;
			if (copy is Reference) dest.References.Add((Reference)copy);
			else if (copy is Node) dest.Nodes.Add((Node)copy);
			else if (copy is Line) dest.Lines.Add((Line)copy);
			else if (copy is Element) dest.Elements.Add((Element)copy);
		}

		/// <summary>Checks the model for missing data; returns the problems found.</summary>
		public virtual ErrorCollection Check()
		{
			// Each problem carries its own code from 1401 to 1407; a node with no lines is only a
			// warning, and every other problem is an error.
			ErrorCollection errors = new ErrorCollection();
			foreach (Node node in mNodes.Values)
			{
				if (node.LayerRef == null)
					errors.Add(new Error(1401, string.Format("Node {0} has no layer", node.ID), ErrorType.Error, node));
				if (node.Lines.Count == 0)
					errors.Add(new Error(1402, string.Format("Node {0} has no lines", node.ID), ErrorType.Warning, node));
			}
			foreach (Line line in mLines.Values)
			{
				if (line.Node1 == line.Node2)
					errors.Add(new Error(1403, string.Format("Line {0} starts and ends at the same node", line.ID), ErrorType.Error, line));
				if (line.PhLine == PhaseType.None)
					errors.Add(new Error(1404, string.Format("Line {0} has no phases", line.ID), ErrorType.Error, line));
				// Only Normal lines need a conductor; lines of other types pass without one.
				if (line.Type == LineType.Normal && line.ConductorRef == null)
					errors.Add(new Error(1405, string.Format("Line {0} has no conductor", line.ID), ErrorType.Error, line));
			}
			foreach (DistributionTransformer dt in mElements.Values(ElementType.DistributionTransformer))
				if (dt.TransRef == null)
					errors.Add(new Error(1406, string.Format("Transformer {0} has no transformer type", dt.ID), ErrorType.Error, dt, dt.ParentNode));
			// Checked once for the whole system, so this error carries no object.
			if (mElements.Count(ElementType.Source) == 0)
				errors.Add(new Error(1407, "The system has no source", ErrorType.Error));
			return errors;
		}

		/// <summary>Writes every node, line and element to a log.</summary>
		public void Dump(TextWriter writer)
		{
			// Writes nodes, then lines, then elements by ascending sub-type, each through its
			// ToString.
			foreach (Node node in mNodes.Values)
				writer.WriteLine(node.ToString());
			foreach (Line line in mLines.Values)
				writer.WriteLine(line.ToString());
			for (int t = 1; t <= mElements.NumTypes; t++)
				foreach (Element e in mElements.Values(t))
					writer.WriteLine(e.ToString());
		}

		public virtual void Dispose()
		{
			// Drops every subscriber so handlers are no longer held by this system; the
			// collections and their objects are left as they are.
			ObjectAdded = null;
			ObjectRemoved = null;
			ObjectPropertyChanged = null;
			Progress = null;
		}

		#endregion
	}

	/// <summary>Nodes of a system keyed by ID.</summary>
	public class NodeCollection
	{
		private PowerSystem mSystem;
		private Dictionary<int, Node> mItems = new Dictionary<int, Node>();
		/// <summary>
		/// Starts at 1 because an ID of 0 asks TakeID for a fresh one, so a generated ID is never
		/// 0.
		/// </summary>
		private int mNextID = 1;

		internal NodeCollection(PowerSystem system) { mSystem = system; }

		public Node this[int id]
		{
			// An unknown ID gives null instead of throwing, which Line.Clone and Node.Clone rely
			// on to detect a missing link.
			get { Node n; mItems.TryGetValue(id, out n); return n; }
		}

		/// <summary>A snapshot, so callers may change the system while they walk it.</summary>
		public ICollection Values { get { return new ArrayList(mItems.Values); } }

		public int Count { get { return mItems.Count; } }

		public void Add(Node node)
		{
			// A non-null mSystem marks membership, so a node can be in one system at a time.
			if (node == null || node.mSystem != null)
				throw new ArgumentException("Node is null or already in a system");
			node.ID = PowerSystem.TakeID(mItems, node.ID, ref mNextID);
			mItems.Add(node.ID, node);
			// Set only after the dictionary add, so a duplicate ID leaves the node free to be
			// added elsewhere.
			node.mSystem = mSystem;
			mSystem.RaiseAdded(node);
		}

		/// <summary>Removes the node with its lines and elements.</summary>
		public void Remove(int id)
		{
			Node node = this[id];
			if (node == null)
				return;
			// Walks a copy because LineCollection.Remove takes the line out of node.Lines during
			// the loop; the identity check removes only a line that is really this system's line
			// with that ID.
			foreach (Line line in new ArrayList(node.Lines))
				if (mSystem.Lines[line.ID] == line)
					mSystem.Lines.Remove(line.ID);
			foreach (Element e in new ArrayList(node.Elements))
				mSystem.Elements.Remove(e.SubType, e.ID);
			mItems.Remove(id);
			// Raised before mSystem is cleared, so handlers still see the node as part of this
			// system.
			mSystem.RaiseRemoved(node);
			node.mSystem = null;
		}
	}

	/// <summary>Lines of a system keyed by ID.</summary>
	public class LineCollection
	{
		private PowerSystem mSystem;
		private Dictionary<int, Line> mItems = new Dictionary<int, Line>();
		private int mNextID = 1;

		internal LineCollection(PowerSystem system) { mSystem = system; }

		public Line this[int id]
		{
			get { Line l; mItems.TryGetValue(id, out l); return l; }
		}

		public ICollection Values { get { return new ArrayList(mItems.Values); } }

		public int Count { get { return mItems.Count; } }

		/// <summary>Adds the line and puts it in the line lists of both its nodes.</summary>
		public void Add(Line line)
		{
			if (line == null || line.mSystem != null)
				throw new ArgumentException("Line is null or already in a system");
			// Compares objects, not just IDs: a node of another system with the same ID as one
			// here fails the check.
			if (line.Node1 == null || line.Node2 == null
				|| mSystem.Nodes[line.Node1.ID] != line.Node1 || mSystem.Nodes[line.Node2.ID] != line.Node2)
				throw new ArgumentException(string.Format("Line {0} does not connect two nodes of the system", line.ID));
			line.ID = PowerSystem.TakeID(mItems, line.ID, ref mNextID);
			mItems.Add(line.ID, line);
			line.mSystem = mSystem;
			line.Node1.Lines.Add(line);
			// A line from a node to itself is listed only once on that node.
			if (line.Node2 != line.Node1)
				line.Node2.Lines.Add(line);
			mSystem.RaiseAdded(line);
		}

		public void Remove(int id)
		{
			Line line = this[id];
			if (line == null)
				return;
			mItems.Remove(id);
			line.Node1.Lines.Remove(line);
			line.Node2.Lines.Remove(line);
			mSystem.RaiseRemoved(line);
			line.mSystem = null;
		}
	}

	/// <summary>Elements of a system keyed by (sub-type, ID); sub-types run 1..NumTypes.</summary>
	public class ElementCollection
	{
		private PowerSystem mSystem;
		private Dictionary<int, Element>[] mItems;
		private int[] mNextID;

		internal ElementCollection(PowerSystem system, int numTypes)
		{
			mSystem = system;
			// Indexed directly by sub-type; slot 0 is created but Add and the lookups reject 0, so
			// it stays empty. With 13 types there are 14 slots.
			mItems = new Dictionary<int, Element>[numTypes + 1];
			mNextID = new int[numTypes + 1];
			for (int i = 0; i <= numTypes; i++)
			{
				mItems[i] = new Dictionary<int, Element>();
				mNextID[i] = 1;
			}
		}

		public int NumTypes { get { return mItems.Length - 1; } }

		public Element this[int subType, int id]
		{
			get
			{
				Element e = null;
				// Out-of-range sub-types return null instead of throwing IndexOutOfRangeException.
				if (subType > 0 && subType <= NumTypes)
					mItems[subType].TryGetValue(id, out e);
				return e;
			}
		}

		public Element this[ElementType subType, int id] { get { return this[(int)subType, id]; } }

		public ICollection Values(int subType)
		{
			// Returns a fresh empty list, so callers can loop over any sub-type without a range
			// check.
			if (subType <= 0 || subType > NumTypes)
				return new ArrayList();
			return new ArrayList(mItems[subType].Values);
		}

		public ICollection Values(ElementType subType) { return Values((int)subType); }

		public int Count(int subType)
		{
			return (subType <= 0 || subType > NumTypes) ? 0 : mItems[subType].Count;
		}

		public int Count(ElementType subType) { return Count((int)subType); }

		/// <summary>
		/// Adds the element to its parent node. Throws ArgumentException when the parent is not in
		/// the system or cannot take an element of this sub-type.
		/// </summary>
		public void Add(Element elmt)
		{
			if (elmt == null || elmt.mSystem != null)
				throw new ArgumentException("Element is null or already in a system");
			int t = elmt.SubType;
			Node parent = elmt.ParentNode;
			if (t <= 0 || t > NumTypes)
				throw new ArgumentException(string.Format("Element type {0} is not held by this system", t));
			if (parent == null || mSystem.Nodes[parent.ID] != parent)
				throw new ArgumentException(string.Format("Element {0} has no parent node in the system", elmt.ID));
			// replace is false here, so a second element of one sub-type on a node fails, and a
			// Load fails on a node that holds a Switch or MotorGenerator.
			if (!parent.CanAddElement(t, false))
				throw new ArgumentException(string.Format("Node {0} cannot take an element of type {1}", parent.ID, t));
			// IDs are counted per sub-type, so a switch and a load may both have ID 1.
			elmt.ID = PowerSystem.TakeID(mItems[t], elmt.ID, ref mNextID[t]);
			mItems[t].Add(elmt.ID, elmt);
			elmt.mSystem = mSystem;
			// The parent's element list is updated before Attach runs, and the event is raised
			// last, once the element is fully in place.
			parent.Elements.Add(elmt);
			elmt.Attach();
			mSystem.RaiseAdded(elmt);
		}

		public void Remove(int subType, int id)
		{
			Element elmt = this[subType, id];
			if (elmt == null)
				return;
			// Detach runs while the element is still registered and on its parent, the reverse of
			// Add's order.
			elmt.Detach();
			mItems[subType].Remove(id);
			if (elmt.ParentNode != null)
				elmt.ParentNode.Elements.Remove(elmt);
			mSystem.RaiseRemoved(elmt);
			elmt.mSystem = null;
		}

		public void Remove(ElementType subType, int id) { Remove((int)subType, id); }
	}

	/// <summary>References of a system keyed by (reference type, ID).</summary>
	public class ReferenceCollection
	{
		private PowerSystem mSystem;
		private Dictionary<int, Reference>[] mItems;
		private int[] mNextID;

		internal ReferenceCollection(PowerSystem system, int numTypes)
		{
			mSystem = system;
			mItems = new Dictionary<int, Reference>[numTypes + 1];
			mNextID = new int[numTypes + 1];
			for (int i = 0; i <= numTypes; i++)
			{
				mItems[i] = new Dictionary<int, Reference>();
				mNextID[i] = 1;
			}
		}

		public int NumTypes { get { return mItems.Length - 1; } }

		public Reference this[int refType, int id]
		{
			get
			{
				Reference r = null;
				if (refType > 0 && refType <= NumTypes)
					mItems[refType].TryGetValue(id, out r);
				return r;
			}
		}

		/// <summary>The first reference of the type with this description, or null.</summary>
		public Reference this[int refType, string description]
		{
			get
			{
				// Scans in Values order, so with duplicate descriptions the first found wins and
				// the ID 0 entry is checked last.
				foreach (Reference r in Values(refType))
					if (r.Description == description)
						return r;
				return null;
			}
		}

		public ICollection Values(int refType)
		{
			if (refType <= 0 || refType > NumTypes)
				return new ArrayList();
			ArrayList list = new ArrayList(mItems[refType].Values);
			// A system's own "None" entry (ID 0) comes last, where the edit dialogs look for it.
			Reference none;
			if (mItems[refType].TryGetValue(0, out none))
			{
				list.Remove(none);
				list.Add(none);
			}
			return list;
		}

		public ICollection Values(ElementType refType) { return Values((int)refType); }

		public int Count(int refType)
		{
			return (refType <= 0 || refType > NumTypes) ? 0 : mItems[refType].Count;
		}

		public void Add(Reference reference)
		{
			if (reference == null || reference.mSystem != null)
				throw new ArgumentException("Reference is null or already in a system");
			int t = reference.SubType;
			if (t <= 0 || t > NumTypes)
				throw new ArgumentException(string.Format("Reference type {0} is not held by this system", t));
			// A system reference keeps its ID as given and skips TakeID, so its duplicates are
			// caught by Dictionary.Add throwing ArgumentException, and mNextID is not moved past
			// it.
			if (!reference.IsSystemRef)
				reference.ID = PowerSystem.TakeID(mItems[t], reference.ID, ref mNextID[t]);
			mItems[t].Add(reference.ID, reference);
			reference.mSystem = mSystem;
			mSystem.RaiseAdded(reference);
		}

		public void Remove(int refType, int id)
		{
			Reference r = this[refType, id];
			if (r == null)
				return;
			mItems[refType].Remove(id);
			mSystem.RaiseRemoved(r);
			r.mSystem = null;
		}

		public void Remove(ElementType refType, int id) { Remove((int)refType, id); }
	}

	public partial class PowerSystem
	{
		/// <summary>
		/// Returns the ID an object is added under: a fresh one for 0, else the given one, which
		/// must not be taken yet.
		/// </summary>
		internal static int TakeID<T>(Dictionary<int, T> items, int id, ref int nextID)
		{
			// With items {1,2,4} and nextID 1, an ID of 0 skips 1 and 2 and returns 3, then nextID
			// becomes 4; the next fresh request skips 4 and returns 5.
			if (id == 0)
			{
				while (items.ContainsKey(nextID))
					nextID++;
				id = nextID;
			}
			else if (items.ContainsKey(id))
				throw new ArgumentException(string.Format("ID {0} is already used", id));
			// Keeps the counter above every explicit ID, so adding ID 10 sets nextID to 11. An ID
			// below the counter, including a negative one, is accepted if free and leaves the
			// counter as it is.
			if (id >= nextID)
				nextID = id + 1;
			return id;
		}
	}
}
