using System;
using System.Collections;

namespace RENVAREN
{
	/// <summary>A bus of the network: lines end on it and elements hang on it.</summary>
	public class Node : DessObject
	{
		private DessObjectCollection mElements = new DessObjectCollection();
		private DessObjectCollection mLines = new DessObjectCollection();
		private Layer mLayer;
		private Phasing mPhConnected;

		protected internal Node()
		{
		}

		public override DessObjectType ObjectType { get { return DessObjectType.Node; } }

		public override int SubType { get { return 0; } }

		/// <summary>Elements on this node; kept by Elements.Add/Remove.</summary>
		public DessObjectCollection Elements { get { return mElements; } }

		/// <summary>Lines ending on this node; kept by Lines.Add/Remove.</summary>
		public DessObjectCollection Lines { get { return mLines; } }

		public Layer LayerRef
		{
			get { return mLayer; }
			set { mLayer = value; OnPropertyChanged(); }
		}

		/// <summary>Energized phases, set by SetRadialConnectivity.</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public Phasing PhConnected
		{
			get { return mPhConnected; }
			set { mPhConnected = value; }
		}

		/// <summary>Phases held open by a switch on this node.</summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public Phasing PhOpen
		{
			get
			{
				Switch sw = ContainsElmt(ElementType.Switch) as Switch;
				return sw == null ? Phasing.None : sw.PhOpen & sw.PhElement;
			}
		}

		/// <summary>Nominal (line) voltage of the node's layer, 0 without a layer.</summary>
		public int NomVoltage
		{
			get { return mLayer == null ? 0 : mLayer.Voltage; }
		}

		/// <summary>Phases of all lines and elements attached here.</summary>
		public Phasing AttachedPhasing()
		{
			Phasing ph = Phasing.None;
			foreach (Line line in mLines)
				ph |= line.PhLine;
			foreach (Element e in mElements)
				ph |= e.PhElement;
			return ph;
		}

		/// <summary>
		/// Phases fed from more than one side (a source here counts as a feed), excluding open
		/// switch phases: the phases on which this node closes a loop.
		/// </summary>
		public Phasing LoopPhasing()
		{
			Phasing once = ContainsElmt(ElementType.Source) != null ? (Phasing)PhaseType.ABC : Phasing.None;
			Phasing twice = Phasing.None;
			foreach (Line line in mLines)
			{
				Phasing up = line.UpPhases(this);
				twice |= once & up;
				once |= up;
			}
			return twice & !PhOpen;
		}

		public Element ContainsElmt(int subType)
		{
			foreach (Element e in mElements)
				if (e.SubType == subType)
					return e;
			return null;
		}

		public Element ContainsElmt(ElementType subType)
		{
			return ContainsElmt((int)subType);
		}

		/// <summary>The first element of any of the given sub-types.</summary>
		public Element ContainsElmt(int[] subTypes)
		{
			foreach (Element e in mElements)
				if (Array.IndexOf(subTypes, e.SubType) >= 0)
					return e;
			return null;
		}

		/// <summary>
		/// A node holds one element of each sub-type (with replace an existing one does not count),
		/// but loads: they share a node with each other, not with a switch or generator.
		/// </summary>
		public bool CanAddElement(int subType, bool replace)
		{
			if (subType == (int)ElementType.Load)
				return ContainsElmt(new int[] { (int)ElementType.Switch, (int)ElementType.MotorGenerator }) == null;
			return replace || ContainsElmt(subType) == null;
		}

		public bool CanAddElement(ElementType subType, bool replace)
		{
			return CanAddElement((int)subType, replace);
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			Node node = destSystem.NewNode();
			node.ID = ID;
			node.Flag = Flag;
			if (mLayer != null)
			{
				node.mLayer = destSystem.References[ReferenceType.Layer, mLayer.ID] as Layer;
				if (node.mLayer == null)
					return null;
			}
			node.mPhConnected = mPhConnected;
			return node;
		}

		public override string ToString()
		{
			return string.Format("Node {0} ", ID);
		}
	}
}
