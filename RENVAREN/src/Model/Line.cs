using System;
using System.Collections;

namespace RENVAREN
{
	/// <summary>
	/// A branch between two nodes. PhDown holds the phases that flow Node1 to Node2 (set by
	/// SetRadialConnectivity); the other connected phases flow Node2 to Node1.
	/// </summary>
	public class Line : DessObject
	{
		private Node mNode1, mNode2;
		private Phasing mPhLine = PhaseType.ABC;
		private Phasing mPhConnected, mPhDown;
		private LineType mType = LineType.Normal;
		private float mLength;
		private Conductor mConductor;
		/// <summary>The element that owns this line (a transformer winding), or null.</summary>
		internal Element Owner;

		protected internal Line()
		{
		}

		public override DessObjectType ObjectType { get { return DessObjectType.Line; } }

		public override int SubType { get { return 0; } }

		public Node Node1
		{
			get { return mNode1; }
			set { mNode1 = MoveEnd(mNode1, value, mNode2); OnPropertyChanged(); }
		}

		public Node Node2
		{
			get { return mNode2; }
			set { mNode2 = MoveEnd(mNode2, value, mNode1); OnPropertyChanged(); }
		}

		/// <summary>Keeps the nodes' line lists in step when a line of a system changes an end.</summary>
		private Node MoveEnd(Node oldNode, Node newNode, Node otherEnd)
		{
			if (OwnerSystem != null && oldNode != newNode)
			{
				if (oldNode != null && oldNode != otherEnd)
					oldNode.Lines.Remove(this);
				if (newNode != null && !newNode.Lines.Contains(this))
					newNode.Lines.Add(this);
			}
			return newNode;
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		public Phasing PhLine
		{
			get { return mPhLine; }
			set { mPhLine = value; OnPropertyChanged(); }
		}

		public PhaseType PhLineValue
		{
			get { return (PhaseType)mPhLine; }
			set { PhLine = value; }
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		public Phasing PhConnected
		{
			get { return mPhConnected; }
			set { mPhConnected = value; }
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		public Phasing PhDown
		{
			get { return mPhDown; }
			set { mPhDown = value; }
		}

		public LineType Type
		{
			get { return mType; }
			set { mType = value; OnPropertyChanged(); }
		}

		[ValidRange(0, 1000000)]
		public float Length
		{
			get { return mLength; }
			set
			{
				if (value < 0 || value > 1000000)
					throw new PropertyRangeException(value, "0 - 1000000");
				mLength = value;
				OnPropertyChanged();
			}
		}

		public Conductor ConductorRef
		{
			get { return mConductor; }
			set { mConductor = value; OnPropertyChanged(); }
		}

		/// <summary>The higher nominal voltage of the two ends.</summary>
		public float NomVoltage
		{
			get
			{
				int v1 = mNode1 == null ? 0 : mNode1.NomVoltage, v2 = mNode2 == null ? 0 : mNode2.NomVoltage;
				return Math.Max(v1, v2);
			}
		}

		/// <summary>The conductor's rating, 0 without one.</summary>
		public float Rating
		{
			get { return mConductor == null ? 0 : mConductor.Rating; }
		}

		/// <summary>The layer the line is drawn on: its ends' layer, or the higher-voltage one.</summary>
		public Layer DetermineLayer()
		{
			Layer l1 = mNode1 == null ? null : mNode1.LayerRef, l2 = mNode2 == null ? null : mNode2.LayerRef;
			if (l1 == null || l2 == null)
				return l1 ?? l2;
			return l2.Voltage > l1.Voltage ? l2 : l1;
		}

		public Node OtherNode(Node node)
		{
			return node == mNode1 ? mNode2 : mNode1;
		}

		/// <summary>Moves the end at oldNode to newNode.</summary>
		public void SwitchEndNode(Node oldNode, Node newNode)
		{
			if (mNode1 == oldNode)
				Node1 = newNode;
			else if (mNode2 == oldNode)
				Node2 = newNode;
		}

		/// <summary>The element of the sub-type this line stands for (a winding, regulator, reactor).</summary>
		public Element AssocElmt(int subType)
		{
			if (Owner != null && Owner.SubType == subType)
				return Owner;
			Element found = null;
			foreach (Node node in new Node[] { mNode1, mNode2 })
			{
				if (node == null)
					continue;
				foreach (Element e in node.Elements)
					if (e.SubType == subType)
					{
						PowerTransformer pt = e as PowerTransformer;
						if (pt == null || pt.IsBranch(this))
							return e;
						if (found == null)
							found = e;
					}
			}
			return found;
		}

		public Element AssocElmt(ElementType subType)
		{
			return AssocElmt((int)subType);
		}

		/// <summary>Upstream end for the connected phases (Node1 when none is connected).</summary>
		public Node UpNode()
		{
			return ((mPhDown & mPhConnected) != Phasing.None || mPhConnected == Phasing.None) ? mNode1 : mNode2;
		}

		public Node DownNode()
		{
			return OtherNode(UpNode());
		}

		/// <summary>Upstream end for phase index 0..2.</summary>
		public Node UpNode(int phase)
		{
			return mPhDown[phase] ? mNode1 : mNode2;
		}

		public Node DownNode(int phase)
		{
			return mPhDown[phase] ? mNode2 : mNode1;
		}

		/// <summary>Connected phases that this line feeds into node.</summary>
		public Phasing UpPhases(Node node)
		{
			if (node == mNode2 && node != mNode1)
				return mPhConnected & mPhDown;
			if (node == mNode1)
				return mPhConnected & !mPhDown;
			return Phasing.None;
		}

		/// <summary>Connected phases that flow from node into this line.</summary>
		public Phasing DownPhases(Node node)
		{
			if (node == mNode1)
				return mPhConnected & mPhDown;
			if (node == mNode2)
				return mPhConnected & !mPhDown;
			return Phasing.None;
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			Line line = destSystem.NewLine();
			line.ID = ID;
			line.Flag = Flag;
			line.mNode1 = mNode1 == null ? null : destSystem.Nodes[mNode1.ID];
			line.mNode2 = mNode2 == null ? null : destSystem.Nodes[mNode2.ID];
			if (line.mNode1 == null || line.mNode2 == null)
				return null;
			if (mConductor != null)
			{
				line.mConductor = destSystem.References[ReferenceType.Conductor, mConductor.ID] as Conductor;
				if (line.mConductor == null)
					return null;
			}
			line.mPhLine = mPhLine;
			line.mPhConnected = mPhConnected;
			line.mPhDown = mPhDown;
			line.mType = mType;
			line.mLength = mLength;
			return line;
		}

		public override string ToString()
		{
			return string.Format("Line {0} ({1}-{2}) ", ID, mNode1 == null ? 0 : mNode1.ID, mNode2 == null ? 0 : mNode2.ID);
		}
	}
}
