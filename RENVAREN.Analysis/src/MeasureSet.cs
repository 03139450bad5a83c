using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using RENVAREN.Util;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// One phase of a SCADA measurement: one or two input values, read in the unit of its set.
	/// </summary>
	public class Measure
	{
		private MeasureSet mSet;
		private float mValue1, mValue2;
		private MeasureStatus mStatus = MeasureStatus.NotSet;
		/// <summary>Load scaling found by the SCADA load flow, real part for P and imaginary for Q</summary>
		internal Complex Scaling = new Complex(1.0, 1.0);

		internal Measure(MeasureSet set) { mSet = set; }

		public float InputValue1 { get { return mValue1; } }
		public float InputValue2 { get { return mValue2; } }
		public MeasureStatus Status { get { return mStatus; } internal set { mStatus = value; } }

		/// <summary>Sets a one-value measurement (Amps, kVA or kW)</summary>
		public void SetMeasuredPower(float value) { SetMeasuredPower(value, 0); }

		/// <summary>Sets a two-value measurement (kW and kVAr, or kW and power factor)</summary>
		public void SetMeasuredPower(float value1, float value2)
		{
			mValue1 = value1;
			mValue2 = value2;
			bool badPF = mSet.Unit == MeasureUnit.kW_PF && (value2 == 0 || Math.Abs(value2) > 1);
			mStatus = value1 < 0 || float.IsNaN(value1) || float.IsNaN(value2) || badPF ? MeasureStatus.BadInputValue : MeasureStatus.OK;
		}

		/// <summary>The input values with their units</summary>
		public string FormatInput()
		{
			switch (mSet.Unit)
			{
				case MeasureUnit.kW_kVAr: return string.Format("{0} kW {1} kVAr", mValue1, mValue2);
				case MeasureUnit.kW_PF: return string.Format("{0} kW pf {1}", mValue1, mValue2);
				case MeasureUnit.Amps: return string.Format("{0} A", mValue1);
				case MeasureUnit.kVA: return string.Format("{0} kVA", mValue1);
				case MeasureUnit.kW: return string.Format("{0} kW", mValue1);
				default: return "";
			}
		}

		/// <summary>
		/// The measured power (kVA) matching a computed flow: a unit that fixes only the size or
		/// only the real part keeps the computed power factor.
		/// </summary>
		internal Complex Target(Complex computed, double phaseVolts)
		{
			double abs = Complex.Abs(computed);
			switch (mSet.Unit)
			{
				case MeasureUnit.kW_kVAr: return new Complex(mValue1, mValue2);
				case MeasureUnit.kW_PF: return new Complex(mValue1, mValue1 * Math.Sqrt(1 - mValue2 * mValue2) / mValue2);
				case MeasureUnit.kW: return computed.Re == 0 ? new Complex(mValue1, 0) : computed * (mValue1 / computed.Re);
				case MeasureUnit.kVA: return abs == 0 ? new Complex(mValue1, 0) : computed * (mValue1 / abs);
				case MeasureUnit.Amps: return abs == 0 ? new Complex(mValue1 * phaseVolts / 1000, 0) : computed * (mValue1 * phaseVolts / 1000 / abs);
				default: return computed;
			}
		}
	}

	/// <summary>
	/// A three-phase SCADA measurement of the power flowing down through a node.
	/// </summary>
	public class MeasureSet
	{
		private Measure[] mPhases;

		public MeasureSet()
		{
			mPhases = new Measure[] { new Measure(this), new Measure(this), new Measure(this) };
		}

		public int NodeID;
		public MeasureUnit Unit = MeasureUnit.kW_kVAr;

		/// <summary>The measurement of phase 0-2</summary>
		public Measure this[int phase] { get { return mPhases[phase]; } }
	}

	/// <summary>
	/// Measurement sets of a SCADA load flow.
	/// </summary>
	public class MeasureSetCollection : CollectionBase
	{
		public void Add(MeasureSet set) { List.Add(set); }

		public MeasureSet this[int index] { get { return (MeasureSet)List[index]; } }

		/// <summary>
		/// Reads the Measurement elements of a file:
		/// &lt;Measurement Node="name or node number" Unit="kW_kVAr" A="100;20" B="100;20" C="100;20"/&gt;.
		/// A node is found by name in nodeIDs (name to ID) first, else taken as a number; the unit
		/// is a MeasureUnit name; each phase holds one value or two separated by ';'. An element
		/// that can't be read gives a set whose first phase is not OK.
		/// </summary>
		public static MeasureSetCollection LoadMeasurements(XmlElement root, Hashtable nodeIDs)
		{
			MeasureSetCollection sets = new MeasureSetCollection();
			foreach (XmlElement elem in XmlFunc.GetChildElements(root, "Measurement"))
			{
				MeasureSet set = new MeasureSet();
				string node = elem.GetAttribute("Node");
				if (nodeIDs[node] != null)
					set.NodeID = (int)nodeIDs[node];
				else
					int.TryParse(node, NumberStyles.Integer, CultureInfo.InvariantCulture, out set.NodeID);
				try
				{
					set.Unit = (MeasureUnit)Enum.Parse(typeof(MeasureUnit), elem.GetAttribute("Unit"), true);
					string[] phases = { "A", "B", "C" };
					for (int i = 0; i < 3; i++)
					{
						string[] values = elem.GetAttribute(phases[i]).Split(';');
						set[i].SetMeasuredPower(float.Parse(values[0], CultureInfo.InvariantCulture),
							values.Length > 1 ? float.Parse(values[1], CultureInfo.InvariantCulture) : 0);
					}
				}
				catch (FormatException) { set[0].Status = MeasureStatus.BadInputValue; }
				catch (ArgumentException) { set[0].Status = MeasureStatus.BadInputValue; }
				sets.Add(set);
			}
			return sets;
		}
	}
}
