/*
 * Models a substation transformer whose primary is the element's parent node. While it belongs to
 * a system, it turns its secondary and tertiary connections into system lines that it owns.
 * Changing either winding node runs Detach, stores the node, then runs Attach, so those lines
 * always match the current nodes, and PhElement copies phasing onto them. Most members are fields
 * whose setters raise OnPropertyChanged, and complex impedances also get R and X accessors.
 * BaseImpedance and the tapped-impedance properties derive values from Size and the taps, and
 * Clone copies every field, remapping nodes and the damage curve into the target system.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using RENVAREN.Detailed;

namespace RENVAREN
{
	/// <summary>
	/// A two- or three-winding substation transformer. Its parent node is the primary; while it is
	/// in a system it owns one winding line (LineType.PowerTrans) to its secondary node and one to
	/// its tertiary node, which GetBranch returns. Impedances are per unit on Size.
	/// </summary>
	public class PowerTransformer : Element
	{
		/// <summary>
		/// Winding nodes. Null means the winding has no connection, and a null tertiary makes
		/// DoubleSecondary false.
		/// </summary>
		private Node mSecondary, mTertiary;
		/// <summary>
		/// Lines built by Attach. They are null while detached, for an unset winding, or when the
		/// node is not registered in the owner system; Detach and Attach keep them in step with the
		/// nodes.
		/// </summary>
		private Line mSecBranch, mTerBranch;
		private float mSize = 1000, mCooledSize = 1000;
		private WindingType mWinding;
		/// <summary>
		/// Each winding pair defaults to 0.01 + j0.06 pu. With all three equal, YTappedImpedances
		/// gives every star branch (z + z - z) / 2 = 0.005 + j0.03.
		/// </summary>
		private Complex mPS = new Complex(0.01, 0.06), mPT = new Complex(0.01, 0.06), mST = new Complex(0.01, 0.06);
		private Complex mPN, mSN, mTN, mLosses, mLdc;
		private bool mPGrounded = true, mSGrounded = true, mTGrounded = true;
		private bool mHVTap, mAutomatic, mIsLdc, mTertiaryRegulation;
		/// <summary>
		/// The tap ratio defaults to 1, with a range of 0.9 to 1.1 in steps of 0.00625, which gives
		/// (1.1 - 0.9) / 0.00625 = 32 steps. The setters store any value unchecked.
		/// </summary>
		private float mTap = 1, mTapTertiary = 1, mMaxTap = 1.1f, mMinTap = 0.9f, mTapStep = 0.00625f;
		private float mSetting = 1, mDeadband = 0.01f, mX0X1 = 1;
		private ProtectionRef mDamage;

		protected internal PowerTransformer()
		{
		}

		public override int SubType { get { return (int)ElementType.PowerTransformer; } }

		public Node SecondaryNode
		{
			get { return mSecondary; }
			// Detach first removes the lines built for the old node, and Attach then builds them
			// for the new one. Without Detach, the old lines would stay in system.Lines, still
			// pointing at the previous node.
			set { Detach(); mSecondary = value; Attach(); OnPropertyChanged(); }
		}

		public Node TertiaryNode
		{
			get { return mTertiary; }
			// Same Detach, assign, Attach order as SecondaryNode. Assigning null drops the
			// tertiary line and makes the transformer two-winding.
			set { Detach(); mTertiary = value; Attach(); OnPropertyChanged(); }
		}

		/// <summary>Three windings: a tertiary node is set.</summary>
		public bool DoubleSecondary
		{
			get { return mTertiary != null; }
		}

		/// <summary>The winding line between the parent and node (secondary or tertiary).</summary>
		public Line GetBranch(Node node)
		{
			if (node == null)
				return null;
			if (node == mSecondary)
				return mSecBranch;
			if (node == mTertiary)
				return mTerBranch;
			// Any other node, including the primary parent, has no winding line here.
			return null;
		}

		internal bool IsBranch(Line line)
		{
			// Compares by reference, and a null argument never matches, even when a branch field
			// is null.
			return line != null && (line == mSecBranch || line == mTerBranch);
		}

		internal override void Attach()
		{
			PowerSystem system = OwnerSystem;
			// With no owner system or no primary parent there is nothing to connect, so the branch
			// fields are left as they are.
			if (system == null || ParentNode == null)
				return;
			// AddBranch returns null for an unset winding, so a two-winding transformer ends with
			// mTerBranch null.
			mSecBranch = AddBranch(system, mSecondary);
			mTerBranch = AddBranch(system, mTertiary);
		}

		private Line AddBranch(PowerSystem system, Node node)
		{
			// The node must be the very object the system stores under its ID, so a node from
			// another system gets no line.
			if (node == null || system.Nodes[node.ID] != node)
				return null;
			Line line = system.NewLine();
			// The line runs from the primary (Node1) to the winding node (Node2). It is tagged
			// PowerTrans with this transformer as Owner, so IsBranch and GetBranch can find it.
			line.Node1 = ParentNode;
			line.Node2 = node;
			line.PhLine = PhElement;
			line.Type = LineType.PowerTrans;
			line.Owner = this;
			// Registering the line in system.Lines is what lets Detach later find and remove it by
			// ID.
			system.Lines.Add(line);
			return line;
		}

		internal override void Detach()
		{
			PowerSystem system = OwnerSystem;
			// A line is removed only if the system still holds exactly that object under its ID. A
			// slot that was already removed or reused is left alone.
			foreach (Line line in new Line[] { mSecBranch, mTerBranch })
				if (system != null && line != null && system.Lines[line.ID] == line)
					system.Lines.Remove(line.ID);
			// Cleared even when there is no system, so no stale line references survive a detach.
			mSecBranch = mTerBranch = null;
		}

		[ComVisible(false)]
		public override Phasing PhElement
		{
			get { return base.PhElement; }
			set
			{
				// Lines built later take the phasing in AddBranch, so only the existing branches
				// need updating here.
				base.PhElement = value;
				foreach (Line line in new Line[] { mSecBranch, mTerBranch })
					if (line != null)
						line.PhLine = value;
			}
		}

		/// <summary>kVA.</summary>
		public float Size { get { return mSize; } set { mSize = value; OnPropertyChanged(); } }
		public float CooledSize { get { return mCooledSize; } set { mCooledSize = value; OnPropertyChanged(); } }
		public WindingType Winding { get { return mWinding; } set { mWinding = value; OnPropertyChanged(); } }

		[ComVisible(false)]
		public Complex PrimarySecondaryImp { get { return mPS; } set { mPS = value; OnPropertyChanged(); } }
		/// <summary>
		/// The R and X setters go through the Complex property, so the change notification fires
		/// and the other part is kept.
		/// </summary>
		public double PrimarySecondaryImpR { get { return mPS.Re; } set { PrimarySecondaryImp = new Complex(value, mPS.Im); } }
		public double PrimarySecondaryImpX { get { return mPS.Im; } set { PrimarySecondaryImp = new Complex(mPS.Re, value); } }
		[ComVisible(false)]
		public Complex PrimaryTertiaryImp { get { return mPT; } set { mPT = value; OnPropertyChanged(); } }
		public double PrimaryTertiaryImpR { get { return mPT.Re; } set { PrimaryTertiaryImp = new Complex(value, mPT.Im); } }
		public double PrimaryTertiaryImpX { get { return mPT.Im; } set { PrimaryTertiaryImp = new Complex(mPT.Re, value); } }
		[ComVisible(false)]
		public Complex SecondaryTertiaryImp { get { return mST; } set { mST = value; OnPropertyChanged(); } }
		public double SecondaryTertiaryImpR { get { return mST.Re; } set { SecondaryTertiaryImp = new Complex(value, mST.Im); } }
		public double SecondaryTertiaryImpX { get { return mST.Im; } set { SecondaryTertiaryImp = new Complex(mST.Re, value); } }
		[ComVisible(false)]
		public Complex PrimaryNeutralImp { get { return mPN; } set { mPN = value; OnPropertyChanged(); } }
		public double PrimaryNeutralImpR { get { return mPN.Re; } set { PrimaryNeutralImp = new Complex(value, mPN.Im); } }
		public double PrimaryNeutralImpX { get { return mPN.Im; } set { PrimaryNeutralImp = new Complex(mPN.Re, value); } }
		[ComVisible(false)]
		public Complex SecondaryNeutralImp { get { return mSN; } set { mSN = value; OnPropertyChanged(); } }
		public double SecondaryNeutralImpR { get { return mSN.Re; } set { SecondaryNeutralImp = new Complex(value, mSN.Im); } }
		public double SecondaryNeutralImpX { get { return mSN.Im; } set { SecondaryNeutralImp = new Complex(mSN.Re, value); } }
		[ComVisible(false)]
		public Complex TertiaryNeutralImp { get { return mTN; } set { mTN = value; OnPropertyChanged(); } }
		public double TertiaryNeutralImpR { get { return mTN.Re; } set { TertiaryNeutralImp = new Complex(value, mTN.Im); } }
		public double TertiaryNeutralImpX { get { return mTN.Im; } set { TertiaryNeutralImp = new Complex(mTN.Re, value); } }
		/// <summary>No-load losses, kW + jkVAr.</summary>
		[ComVisible(false)]
		public Complex Losses { get { return mLosses; } set { mLosses = value; OnPropertyChanged(); } }
		public double LossesP { get { return mLosses.Re; } set { Losses = new Complex(value, mLosses.Im); } }
		public double LossesQ { get { return mLosses.Im; } set { Losses = new Complex(mLosses.Re, value); } }
		[ComVisible(false)]
		public Complex LineDropCompensation { get { return mLdc; } set { mLdc = value; OnPropertyChanged(); } }
		public double LineDropCompensationR { get { return mLdc.Re; } set { LineDropCompensation = new Complex(value, mLdc.Im); } }
		public double LineDropCompensationX { get { return mLdc.Im; } set { LineDropCompensation = new Complex(mLdc.Re, value); } }

		public bool IsPrimaryNeutralGrounded { get { return mPGrounded; } set { mPGrounded = value; OnPropertyChanged(); } }
		public bool IsSecondaryNeutralGrounded { get { return mSGrounded; } set { mSGrounded = value; OnPropertyChanged(); } }
		public bool IsTertiaryNeutralGrounded { get { return mTGrounded; } set { mTGrounded = value; OnPropertyChanged(); } }
		public bool IsHVTap { get { return mHVTap; } set { mHVTap = value; OnPropertyChanged(); } }
		public bool IsAutomatic { get { return mAutomatic; } set { mAutomatic = value; OnPropertyChanged(); } }
		public bool IsLineDropCompensation { get { return mIsLdc; } set { mIsLdc = value; OnPropertyChanged(); } }
		public bool IsTertiaryVoltRegulation { get { return mTertiaryRegulation; } set { mTertiaryRegulation = value; OnPropertyChanged(); } }
		public float TapPosition { get { return mTap; } set { mTap = value; OnPropertyChanged(); } }
		public float TapPositionTertiary { get { return mTapTertiary; } set { mTapTertiary = value; OnPropertyChanged(); } }
		public float MaximumTap { get { return mMaxTap; } set { mMaxTap = value; OnPropertyChanged(); } }
		public float MinimumTap { get { return mMinTap; } set { mMinTap = value; OnPropertyChanged(); } }
		public float TapStepSize { get { return mTapStep; } set { mTapStep = value; OnPropertyChanged(); } }
		public float RegulatorSetting { get { return mSetting; } set { mSetting = value; OnPropertyChanged(); } }
		public float RegulatorDeadband { get { return mDeadband; } set { mDeadband = value; OnPropertyChanged(); } }
		public float X0X1Ratio { get { return mX0X1; } set { mX0X1 = value; OnPropertyChanged(); } }

		public ProtectionRef DamageCurve { get { return mDamage; } set { mDamage = value; OnPropertyChanged(); } }

		/// <summary>Ohms of one per unit at the given (line) voltage in volts.</summary>
		public double BaseImpedance(int voltage)
		{
			// Volts squared over volt-amperes. For 12470 V on 1000 kVA: 12470² / 1,000,000 ≈ 155.5
			// ohms. A non-positive Size returns 0 instead of dividing by zero, and the cast to
			// double keeps voltage squared from overflowing int.
			return mSize <= 0 ? 0 : (double)voltage * voltage / (mSize * 1000.0);
		}

		/// <summary>Primary-secondary impedance referred through the tap (ratio squared).</summary>
		[ComVisible(false)]
		public Complex PrimSecTappedImpedance
		{
			// With a tap of 1.05, the default 0.01 + j0.06 is multiplied by 1.1025, giving
			// 0.011025 + j0.06615.
			get { return mPS * (mTap * mTap); }
		}

		/// <summary>
		/// Star equivalent of the three winding impedances: primary, secondary (through its tap),
		/// tertiary (through its tap).
		/// </summary>
		[ComVisible(false)]
		public Complex[] YTappedImpedances
		{
			get
			{
				// Star from delta pairs: for Zps = j0.10, Zpt = j0.12 and Zst = j0.06, this gives
				// zp = j0.08, zs = j0.02 and zt = j0.04, so zp + zs gives back Zps.
				Complex zp = (mPS + mPT - mST) / 2;
				Complex zs = (mPS + mST - mPT) / 2;
				Complex zt = (mPT + mST - mPS) / 2;
				// The primary branch is not scaled. The secondary branch is scaled by the main tap
				// squared and the tertiary by the tertiary tap squared.
				return new Complex[] { zp, zs * (mTap * mTap), zt * (mTapTertiary * mTapTertiary) };
			}
		}

		/// <summary>The damage curve's first curve element (an empty one without a curve).</summary>
		public TCElement GetTCElementForDamageCurve()
		{
			return ProtectionRef.FirstElement(mDamage);
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			// Null when the base clone fails or is not a PowerTransformer.
			PowerTransformer p = base.Clone(destSystem) as PowerTransformer;
			if (p == null)
				return null;
			// Nodes are looked up by ID in the target system and written to the fields rather than
			// through the setters, so no branch lines are built or removed here.
			p.mSecondary = mSecondary == null ? null : destSystem.Nodes[mSecondary.ID];
			p.mTertiary = mTertiary == null ? null : destSystem.Nodes[mTertiary.ID];
			// If a winding that exists here has no match in the target system, the clone is
			// abandoned with null rather than returned without that winding.
			if ((mSecondary != null && p.mSecondary == null) || (mTertiary != null && p.mTertiary == null))
				return null;
			p.mDamage = Rebind(destSystem, ReferenceType.ProtectionRef, mDamage);
			// The remaining values are copied field by field. A field added to the class must also
			// be copied here, or clones keep its constructor default.
			p.mSize = mSize; p.mCooledSize = mCooledSize; p.mWinding = mWinding;
			p.mPS = mPS; p.mPT = mPT; p.mST = mST; p.mPN = mPN; p.mSN = mSN; p.mTN = mTN;
			p.mLosses = mLosses; p.mLdc = mLdc;
			p.mPGrounded = mPGrounded; p.mSGrounded = mSGrounded; p.mTGrounded = mTGrounded;
			p.mHVTap = mHVTap; p.mAutomatic = mAutomatic; p.mIsLdc = mIsLdc; p.mTertiaryRegulation = mTertiaryRegulation;
			p.mTap = mTap; p.mTapTertiary = mTapTertiary; p.mMaxTap = mMaxTap; p.mMinTap = mMinTap; p.mTapStep = mTapStep;
			p.mSetting = mSetting; p.mDeadband = mDeadband; p.mX0X1 = mX0X1;
			return p;
		}
	}
}
