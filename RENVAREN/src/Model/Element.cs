/*
 * Models the devices attached to network nodes. An abstract base keeps each device's parent node
 * and its phasing, and each subclass adds its own ratings and settings. Inside an owning system,
 * changing ParentNode calls Detach, moves the element between the nodes' Elements lists, then
 * calls Attach. Clone copies an element into another PowerSystem: the base creates an element of
 * the same SubType, binds its parent by node ID, and each override then copies its own fields. Two
 * breadth-first searches over node lines find a transformer's lower-voltage secondary network and
 * a meter's nearest distribution transformer.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace RENVAREN
{
	/// <summary>A device attached to one node (its ParentNode).</summary>
	public abstract class Element : DessObject
	{
		/// <summary>Sub-type codes, as compared with SubType.</summary>
		public static class ESubType
		{
			/// <summary>
			/// Some names share a code: Transformer and DistributionTransformer are both 4, and
			/// Load and DetailedLoad are both 5.
			/// </summary>
			public const int Source = 1, Switch = 2, PowerTransformer = 3, Transformer = 4, DistributionTransformer = 4,
				Load = 5, DetailedLoad = 5, Capacitor = 6, MotorGenerator = 7, Regulator = 8, Reactor = 9, Meter = 10,
				Protection = 13;
		}

		/// <summary>Short sub-type names, cast to int.</summary>
		public enum Type { Xfmr = 3, DstrXfmr = 4, Reg = 8 }

		/// <summary>
		/// Static, so it is shared by every element; indexes 0 to 2 stand for phases A to C in
		/// PhaseLabel.
		/// </summary>
		private static string[] sPhaseLabels = { "A", "B", "C" };

		/// <summary>
		/// Null while unattached; only ParentNode and Clone assign it.
		/// </summary>
		private Node mParent;
		/// <summary>
		/// New elements start on all three phases.
		/// </summary>
		private Phasing mPhElement = PhaseType.ABC;

		protected internal Element()
		{
		}

		/// <summary>The names phases A, B and C are shown with.</summary>
		public static void SetPhaseLabels(string a, string b, string c)
		{
			// Replacing the array relabels Description and ToString output for every element at
			// once; a null label adds nothing, because string concatenation treats null as empty.
			sPhaseLabels = new string[] { a, b, c };
		}

		/// <summary>Phase letters with the current labels, e.g. "ABC".</summary>
		internal static string PhaseLabel(Phasing ph)
		{
			// Phases are tested in index order, so labels always come out in A, B, C order; with
			// the default labels, a phasing with phases 0 and 2 set gives "AC", and one with no
			// phases gives "".
			string s = "";
			for (int i = 0; i < 3; i++)
				if (ph[i])
					s += sPhaseLabels[i];
			return s;
		}

		public override DessObjectType ObjectType { get { return DessObjectType.Element; } }

		public Node ParentNode
		{
			get { return mParent; }
			set
			{
				// Reassigning the current parent returns early, with no Detach, no Attach and no
				// notification.
				if (value == mParent)
					return;
				// In a system the parent nodes' element lists follow, and owned lines are rebuilt.
				if (OwnerSystem != null)
				{
					// Detach runs while mParent still holds the old node and Attach runs after
					// mParent is set, so overrides see the old parent first and the new one
					// second; the null checks cover moving in from no node or out to no node.
					Detach();
					if (mParent != null)
						mParent.Elements.Remove(this);
					if (value != null)
						value.Elements.Add(this);
					mParent = value;
					Attach();
				}
				else
					mParent = value;
				// Raised in both branches, whether or not the element belongs to a system.
				OnPropertyChanged();
			}
		}

		[ComVisible(false)]
		public virtual Phasing PhElement
		{
			get { return mPhElement; }
			// Virtual, so subclasses may override it; Capacitance and Description read phasing
			// through this property. A change here calls neither Detach nor Attach.
			set { mPhElement = value; OnPropertyChanged(); }
		}

		public PhaseType PhElementValue
		{
			// Exposes the phasing as a PhaseType enum value; the setter assigns a PhaseType to the
			// Phasing property.
			get { return (PhaseType)PhElement; }
			set { PhElement = value; }
		}

		public virtual string Description
		{
			// By default the description is the phase letters; Switch overrides it with its open
			// or closed status.
			get { return PhaseLabel(PhElement); }
		}

		/// <summary>Called when the element joins a system or changes parent inside one.</summary>
		internal virtual void Attach()
		{
		}

		/// <summary>Called before the element leaves a system or its parent node.</summary>
		internal virtual void Detach()
		{
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			// Passing this element's SubType makes destSystem build the matching subclass, which
			// each override then casts back from the base result.
			Element e = destSystem.NewElement(SubType);
			// An element with no parent cannot be cloned, and neither can one whose SubType
			// destSystem does not create.
			if (e == null || mParent == null)
				return null;
			// The parent is matched by ID, not by reference, so a node missing from destSystem
			// abandons the clone. It is written to the field, so the ParentNode setter does not
			// run: the clone is not added to the node's Elements here, and Detach and Attach are
			// not called.
			e.mParent = destSystem.Nodes[mParent.ID];
			if (e.mParent == null)
				return null;
			// Only ID, Flag and phasing are copied here; each subclass copies the rest.
			e.ID = ID;
			e.Flag = Flag;
			e.mPhElement = mPhElement;
			return e;
		}

		public override string ToString()
		{
			// An unattached element shows node 0; for example, a Load with ID 12 on node 4 with
			// phases A and B reads "Load 12 at node 4 AB".
			return string.Format("{0} {1} at node {2} {3}", GetType().Name, ID, mParent == null ? 0 : mParent.ID, PhaseLabel(PhElement));
		}

		/// <summary>The reference of the same type and ID in destSystem (null for null).</summary>
		internal static T Rebind<T>(PowerSystem destSystem, int refType, T reference) where T : Reference
		{
			// The lookup is by reference type and ID in destSystem; the as-cast also yields null
			// when the entry found is of a different type.
			return reference == null ? null : destSystem.References[refType, reference.ID] as T;
		}
	}

	/// <summary>A load; its Loading and PvQv are set by DetailedSystem.SetLoading.</summary>
	public class Load : Element
	{
		/// <summary>
		/// Every phase is zero until SetLoading or the per-phase setters fill it in.
		/// </summary>
		private ComplexSet mLoading = ComplexSet.Zero;
		private ComplexSet mPvQv = ComplexSet.Zero;
		private bool mPhaseToPhase, mUnmetered;

		protected internal Load()
		{
		}

		public override int SubType { get { return (int)ElementType.Load; } }

		/// <summary>kVA per phase (P + jQ).</summary>
		[ComVisible(false)]
		public ComplexSet Loading
		{
			get { return mLoading; }
			// Unlike most setters here, Loading and PvQv raise no property-change notification,
			// and neither do the per-phase accessors below.
			set { mLoading = value; }
		}

		/// <summary>Voltage exponents per phase: Re for P, Im for Q.</summary>
		[ComVisible(false)]
		public ComplexSet PvQv
		{
			get { return mPvQv; }
			set { mPvQv = value; }
		}

		// Per phase, as the load dialog edits them: kW and kVAr, and the exponents of P and Q.
		public double LoadingPA { get { return mLoading.A.Re; } set { mLoading.A = new Complex(value, mLoading.A.Im); } }
		/// <summary>
		/// Each per-phase setter rebuilds one phase's complex value and keeps the other part; for
		/// example, LoadingPA = 50 with phase A at 40 + j10 gives 50 + j10.
		/// </summary>
		public double LoadingPB { get { return mLoading.B.Re; } set { mLoading.B = new Complex(value, mLoading.B.Im); } }
		public double LoadingPC { get { return mLoading.C.Re; } set { mLoading.C = new Complex(value, mLoading.C.Im); } }
		public double LoadingQA { get { return mLoading.A.Im; } set { mLoading.A = new Complex(mLoading.A.Re, value); } }
		public double LoadingQB { get { return mLoading.B.Im; } set { mLoading.B = new Complex(mLoading.B.Re, value); } }
		public double LoadingQC { get { return mLoading.C.Im; } set { mLoading.C = new Complex(mLoading.C.Re, value); } }
		/// <summary>
		/// The exponents work the same way inside PvQv: the real part of each phase is the P
		/// exponent and the imaginary part is the Q exponent.
		/// </summary>
		public double PVA { get { return mPvQv.A.Re; } set { mPvQv.A = new Complex(value, mPvQv.A.Im); } }
		public double PVB { get { return mPvQv.B.Re; } set { mPvQv.B = new Complex(value, mPvQv.B.Im); } }
		public double PVC { get { return mPvQv.C.Re; } set { mPvQv.C = new Complex(value, mPvQv.C.Im); } }
		public double QVA { get { return mPvQv.A.Im; } set { mPvQv.A = new Complex(mPvQv.A.Re, value); } }
		public double QVB { get { return mPvQv.B.Im; } set { mPvQv.B = new Complex(mPvQv.B.Re, value); } }
		public double QVC { get { return mPvQv.C.Im; } set { mPvQv.C = new Complex(mPvQv.C.Re, value); } }

		public bool IsPhaseToPhase
		{
			get { return mPhaseToPhase; }
			set { mPhaseToPhase = value; OnPropertyChanged(); }
		}

		public bool IsUnmetered
		{
			get { return mUnmetered; }
			set { mUnmetered = value; OnPropertyChanged(); }
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			Load l = base.Clone(destSystem) as Load;
			if (l == null)
				return null;
			// Written to the fields directly, so the clone raises no notifications.
			l.mLoading = mLoading;
			l.mPvQv = mPvQv;
			l.mPhaseToPhase = mPhaseToPhase;
			l.mUnmetered = mUnmetered;
			return l;
		}
	}

	/// <summary>A shunt capacitor bank, sized in kVAr per phase.</summary>
	public class Capacitor : Element
	{
		/// <summary>
		/// Indexes 0 to 2 hold phases A to C in kVAr; sizes are kept even for phases the element is
		/// not on.
		/// </summary>
		private FloatSet mSize = new FloatSet(0, 0, 0);
		private CapacitorControlType mControl = CapacitorControlType.Closed;
		private float mOnLimit, mOffLimit;

		protected internal Capacitor()
		{
		}

		public override int SubType { get { return (int)ElementType.Capacitor; } }

		[ComVisible(false)]
		public FloatSet Size
		{
			get { return mSize; }
			set { mSize = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// These write through mSize's indexer, then notify.
		/// </summary>
		public float SizeA { get { return mSize[0]; } set { mSize[0] = value; OnPropertyChanged(); } }
		public float SizeB { get { return mSize[1]; } set { mSize[1] = value; OnPropertyChanged(); } }
		public float SizeC { get { return mSize[2]; } set { mSize[2] = value; OnPropertyChanged(); } }

		/// <summary>kVAr per phase on the element's phases.</summary>
		[ComVisible(false)]
		public FloatSet Capacitance
		{
			get
			{
				Phasing ph = PhElement;
				// Phases the element is not on read as 0; for example, a size of 100, 100, 100 on
				// a phasing with only phases 0 and 1 gives 100, 100, 0.
				return new FloatSet(ph[0] ? mSize[0] : 0, ph[1] ? mSize[1] : 0, ph[2] ? mSize[2] : 0);
			}
		}

		public CapacitorControlType ControlType
		{
			get { return mControl; }
			set { mControl = value; OnPropertyChanged(); }
		}

		public float OnLimit
		{
			get { return mOnLimit; }
			set { mOnLimit = value; OnPropertyChanged(); }
		}

		public float OffLimit
		{
			get { return mOffLimit; }
			set { mOffLimit = value; OnPropertyChanged(); }
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			Capacitor c = base.Clone(destSystem) as Capacitor;
			if (c == null)
				return null;
			c.mSize = mSize;
			c.mControl = mControl;
			c.mOnLimit = mOnLimit;
			c.mOffLimit = mOffLimit;
			return c;
		}
	}

	/// <summary>A series reactor; the analyses expand it into a line of type Reactor.</summary>
	public class Reactor : Element
	{
		private Complex mPositive, mZero;
		/// <summary>
		/// Defaults to 1000 kVA, which feeds BaseImpedance.
		/// </summary>
		private float mRating = 1000;

		protected internal Reactor()
		{
		}

		public override int SubType { get { return (int)ElementType.Reactor; } }

		[ComVisible(false)]
		public Complex PositiveImp { get { return mPositive; } set { mPositive = value; OnPropertyChanged(); } }
		/// <summary>
		/// The R and X setters go through PositiveImp or ZeroImp, so each change is notified.
		/// </summary>
		public double PositiveImpR { get { return mPositive.Re; } set { PositiveImp = new Complex(value, mPositive.Im); } }
		public double PositiveImpX { get { return mPositive.Im; } set { PositiveImp = new Complex(mPositive.Re, value); } }

		[ComVisible(false)]
		public Complex ZeroImp { get { return mZero; } set { mZero = value; OnPropertyChanged(); } }
		public double ZeroImpR { get { return mZero.Re; } set { ZeroImp = new Complex(value, mZero.Im); } }
		public double ZeroImpX { get { return mZero.Im; } set { ZeroImp = new Complex(mZero.Re, value); } }

		/// <summary>kVA.</summary>
		public float Rating { get { return mRating; } set { mRating = value; OnPropertyChanged(); } }

		/// <summary>Ohms of one per unit: V² / VA at the parent node's voltage.</summary>
		public double BaseImpedance
		{
			// Depends on the parent node's voltage, so the value changes when the reactor moves to
			// another node.
			get { return BaseOhms(ParentNode, mRating); }
		}

		internal static double BaseOhms(Node node, float kva)
		{
			double v = node == null ? 0 : node.NomVoltage;
			// For example, a 12470 node with 1000 kVA gives 12470² / 1,000,000 = 155.5 ohms; a
			// missing node gives 0, and a rating of zero or less returns 0 rather than dividing.
			return kva <= 0 ? 0 : v * v / (kva * 1000.0);
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			Reactor r = base.Clone(destSystem) as Reactor;
			if (r == null)
				return null;
			r.mPositive = mPositive;
			r.mZero = mZero;
			r.mRating = mRating;
			return r;
		}
	}

	/// <summary>A switch; PhOpen holds its open phases.</summary>
	public class Switch : Element
	{
		/// <summary>
		/// A phase set here is open; Description treats any set phase as open.
		/// </summary>
		private Phasing mPhOpen;
		private string mArea = "", mOwner = "";

		protected internal Switch()
		{
		}

		public override int SubType { get { return (int)ElementType.Switch; } }

		[ComVisible(false)]
		public Phasing PhOpen
		{
			get { return mPhOpen; }
			set { mPhOpen = value; OnPropertyChanged(); }
		}

		public PhaseType PhOpenValue
		{
			get { return (PhaseType)mPhOpen; }
			set { PhOpen = value; }
		}

		/// <summary>The status as text: "Open" when a phase is open (the export stops there), else "Closed".</summary>
		public override string Description
		{
			// A partly open switch also reads "Open"; for example, with only phase B open the
			// result is "Open".
			get { return (PhaseType)mPhOpen == PhaseType.None ? "Closed" : "Open"; }
		}

		public string Area { get { return mArea; } set { mArea = value; OnPropertyChanged(); } }
		public string Owner { get { return mOwner; } set { mOwner = value; OnPropertyChanged(); } }

		public override DessObject Clone(PowerSystem destSystem)
		{
			Switch s = base.Clone(destSystem) as Switch;
			if (s == null)
				return null;
			s.mPhOpen = mPhOpen;
			s.mArea = mArea;
			s.mOwner = mOwner;
			return s;
		}
	}

	/// <summary>A step voltage regulator; taps are per unit ratios.</summary>
	public class Regulator : Element
	{
		private Complex mPositive, mZero, mLdc;
		private bool mAutomatic = true, mIsLdc;
		/// <summary>
		/// Taps default to 0.9 to 1.1 per unit in steps of 0.00625, which is 16 steps on each side
		/// of the starting tap of 1.
		/// </summary>
		private float mMaxTap = 1.1f, mMinTap = 0.9f, mTapStep = 0.00625f, mTap = 1;
		/// <summary>
		/// The defaults are a setting of 1 per unit, a deadband of 0.01 and a rating of 1000 kVA.
		/// </summary>
		private float mSetting = 1, mDeadband = 0.01f, mRating = 1000;

		protected internal Regulator()
		{
		}

		public override int SubType { get { return (int)ElementType.Regulator; } }

		[ComVisible(false)]
		public Complex PositiveImp { get { return mPositive; } set { mPositive = value; OnPropertyChanged(); } }
		public double PositiveImpR { get { return mPositive.Re; } set { PositiveImp = new Complex(value, mPositive.Im); } }
		public double PositiveImpX { get { return mPositive.Im; } set { PositiveImp = new Complex(mPositive.Re, value); } }

		[ComVisible(false)]
		public Complex ZeroImp { get { return mZero; } set { mZero = value; OnPropertyChanged(); } }
		public double ZeroImpR { get { return mZero.Re; } set { ZeroImp = new Complex(value, mZero.Im); } }
		public double ZeroImpX { get { return mZero.Im; } set { ZeroImp = new Complex(mZero.Re, value); } }

		/// <summary>Line-drop compensation in per unit.</summary>
		[ComVisible(false)]
		public Complex LineDropCompensation { get { return mLdc; } set { mLdc = value; OnPropertyChanged(); } }
		public double LineDropCompensationR { get { return mLdc.Re; } set { LineDropCompensation = new Complex(value, mLdc.Im); } }
		public double LineDropCompensationX { get { return mLdc.Im; } set { LineDropCompensation = new Complex(mLdc.Re, value); } }

		public bool IsAutomatic { get { return mAutomatic; } set { mAutomatic = value; OnPropertyChanged(); } }
		public bool IsLineDropCompensation { get { return mIsLdc; } set { mIsLdc = value; OnPropertyChanged(); } }
		public float MaxTap { get { return mMaxTap; } set { mMaxTap = value; OnPropertyChanged(); } }
		public float MinTap { get { return mMinTap; } set { mMinTap = value; OnPropertyChanged(); } }
		public float TapStep { get { return mTapStep; } set { mTapStep = value; OnPropertyChanged(); } }
		public float TapPosition { get { return mTap; } set { mTap = value; OnPropertyChanged(); } }
		public float RegulatorSetting { get { return mSetting; } set { mSetting = value; OnPropertyChanged(); } }
		public float RegulatorDeadband { get { return mDeadband; } set { mDeadband = value; OnPropertyChanged(); } }
		/// <summary>kVA.</summary>
		public float Rating { get { return mRating; } set { mRating = value; OnPropertyChanged(); } }

		public double BaseImpedance
		{
			// Uses the same V² / VA formula as Reactor, with this regulator's rating.
			get { return Reactor.BaseOhms(ParentNode, mRating); }
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			Regulator r = base.Clone(destSystem) as Regulator;
			if (r == null)
				return null;
			r.mPositive = mPositive; r.mZero = mZero; r.mLdc = mLdc;
			r.mAutomatic = mAutomatic; r.mIsLdc = mIsLdc;
			r.mMaxTap = mMaxTap; r.mMinTap = mMinTap; r.mTapStep = mTapStep; r.mTap = mTap;
			r.mSetting = mSetting; r.mDeadband = mDeadband; r.mRating = mRating;
			return r;
		}
	}

	/// <summary>A distribution transformer (bank) described by its TransformerRef.</summary>
	public class DistributionTransformer : Element
	{
		/// <summary>
		/// May be null; TappedImpedance and TotalKVA then return zero.
		/// </summary>
		private TransformerRef mTransRef;
		private WindingType mWinding;
		private float mTap = 1;
		private string mAddress = "", mArea = "", mOwner = "";

		protected internal DistributionTransformer()
		{
		}

		public override int SubType { get { return (int)ElementType.DistributionTransformer; } }

		public TransformerRef TransRef
		{
			get { return mTransRef; }
			set { mTransRef = value; OnPropertyChanged(); }
		}

		public WindingType Winding { get { return mWinding; } set { mWinding = value; OnPropertyChanged(); } }

		/// <summary>Per unit ratio of the tap.</summary>
		public float TapPosition { get { return mTap; } set { mTap = value; OnPropertyChanged(); } }

		public string Address { get { return mAddress; } set { mAddress = value; OnPropertyChanged(); } }
		public string Area { get { return mArea; } set { mArea = value; OnPropertyChanged(); } }
		public string Owner { get { return mOwner; } set { mOwner = value; OnPropertyChanged(); } }

		/// <summary>The type's per unit impedance referred through the tap (ratio squared).</summary>
		[ComVisible(false)]
		public Complex TappedImpedance
		{
			// The impedance is scaled by the square of the tap; for example, TotalImp 0.01 + j0.02
			// at tap 1.05 is multiplied by 1.1025 to give 0.011025 + j0.02205.
			get { return mTransRef == null ? Complex.Zero : mTransRef.TotalImp * (mTap * mTap); }
		}

		/// <summary>Rated kVA of the bank: the unit size on each phase.</summary>
		public float TotalKVA
		{
			// The unit Size is multiplied by PhElement.NumPhases(); for example, a 25 kVA unit
			// with a result of 2 gives 50.
			get { return mTransRef == null ? 0 : mTransRef.Size * PhElement.NumPhases(); }
		}

		/// <summary>
		/// The secondary network on this transformer: nodes and lines reached from its node over
		/// nodes of a lower voltage than the node's own.
		/// </summary>
		public DessObjectCollection DownstreamSecondaryTrace()
		{
			DessObjectCollection items = new DessObjectCollection();
			if (ParentNode == null)
				return items;
			// Only neighbours strictly below this voltage are followed, so the parent node itself
			// never appears in the result and lines toward equal or higher voltage are excluded.
			int primary = ParentNode.NomVoltage;
			// Both lines and nodes are stored in the same table as keys.
			Hashtable seen = new Hashtable();
			Queue queue = new Queue();
			seen[ParentNode] = true;
			queue.Enqueue(ParentNode);
			while (queue.Count > 0)
			{
				Node u = (Node)queue.Dequeue();
				foreach (Line line in u.Lines)
				{
					Node v = line.OtherNode(u);
					// The voltage test comes first, and a line already reached from its other end
					// is skipped, so each qualifying line is added exactly once.
					if (v.NomVoltage >= primary || seen.ContainsKey(line))
						continue;
					seen[line] = true;
					items.Add(line);
					// A node is added and queued only the first time it is reached, so a
					// low-voltage loop adds all of its lines but each node only once.
					if (!seen.ContainsKey(v))
					{
						seen[v] = true;
						items.Add(v);
						queue.Enqueue(v);
					}
				}
			}
			return items;
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			DistributionTransformer d = base.Clone(destSystem) as DistributionTransformer;
			if (d == null)
				return null;
			// The type is looked up by ID in destSystem; if the source has a type but the
			// destination does not, the whole clone is abandoned.
			d.mTransRef = Rebind(destSystem, ReferenceType.Transformer, mTransRef);
			if (mTransRef != null && d.mTransRef == null)
				return null;
			d.mWinding = mWinding;
			d.mTap = mTap;
			d.mAddress = mAddress; d.mArea = mArea; d.mOwner = mOwner;
			return d;
		}
	}

	/// <summary>A customer meter.</summary>
	public class Meter : Element
	{
		private float mAmps, mVoltage;
		private string mAddress = "", mCustomer = "", mNumber = "", mAccount = "";

		protected internal Meter()
		{
		}

		public override int SubType { get { return (int)ElementType.Meter; } }

		public float Amps { get { return mAmps; } set { mAmps = value; OnPropertyChanged(); } }
		public float Voltage { get { return mVoltage; } set { mVoltage = value; OnPropertyChanged(); } }
		public string Address { get { return mAddress; } set { mAddress = value; OnPropertyChanged(); } }
		public string Customer { get { return mCustomer; } set { mCustomer = value; OnPropertyChanged(); } }
		public string MeterNumber { get { return mNumber; } set { mNumber = value; OnPropertyChanged(); } }
		public string AccountNumber { get { return mAccount; } set { mAccount = value; OnPropertyChanged(); } }

		/// <summary>
		/// The distribution transformer that feeds this meter: the nearest one found over the
		/// meter's secondary network (nodes of the meter node's voltage or lower), or null.
		/// </summary>
		public DistributionTransformer Transformer
		{
			get
			{
				if (ParentNode == null)
					return null;
				// The meter node's voltage is the ceiling for the search.
				int voltage = ParentNode.NomVoltage;
				Hashtable seen = new Hashtable();
				Queue queue = new Queue();
				seen[ParentNode] = true;
				queue.Enqueue(ParentNode);
				while (queue.Count > 0)
				{
					Node u = (Node)queue.Dequeue();
					// Nodes are checked as they are dequeued, starting with the meter's own node,
					// so the transformer fewest lines away is returned.
					DistributionTransformer dt = u.ContainsElmt(ElementType.DistributionTransformer) as DistributionTransformer;
					if (dt != null)
						return dt;
					foreach (Line line in u.Lines)
					{
						Node v = line.OtherNode(u);
						// A neighbour is also followed when it is above the meter's voltage, as
						// long as it holds a distribution transformer, so a transformer on a
						// higher-voltage node is still found. Other higher-voltage nodes end the
						// search in that direction.
						if (!seen.ContainsKey(v) && (v.NomVoltage <= voltage || v.ContainsElmt(ElementType.DistributionTransformer) != null))
						{
							seen[v] = true;
							queue.Enqueue(v);
						}
					}
				}
				return null;
			}
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			Meter m = base.Clone(destSystem) as Meter;
			if (m == null)
				return null;
			m.mAmps = mAmps; m.mVoltage = mVoltage;
			m.mAddress = mAddress; m.mCustomer = mCustomer; m.mNumber = mNumber;
			return m;
		}
	}
}
