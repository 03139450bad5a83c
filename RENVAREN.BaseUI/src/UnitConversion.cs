using System;

namespace RENVAREN.BaseUI
{
	/// <summary>
	/// Kind of quantity a value box shows. 0 means no known unit kind. The names are stored in the
	/// options file.
	/// </summary>
	public enum ConversionType
	{
		ukNone = 0,
		None = ukNone,
		Voltage,
		Complex,
		Distance,
		Impedance,
		Power,
		RealNumber,
		Length,
		PerLength,
		XSection,
		TapChanger,
		Temperature,
		Loss,
		ELECTRIC
	}

	/// <summary>
	/// Unit a value is shown in. The names are stored in the options file; the NAME_shown_stored
	/// ones show the stored unit itself.
	/// </summary>
	public enum ConversionUnit
	{
		ukNone = 0,
		None = ukNone,
		kV,
		Ohm,
		m,
		pu,
		MVA,
		Ratio,
		V_Second,
		Celsius,
		Length_m_m,
		PerLength_km_km,
		Tap_pu_pu,
		Temp_C_C,
		XSec_sqmm_sqmm
	}

	/// <summary>
	/// Converts a stored value to the unit it is shown in and back. Values are stored in volts,
	/// ohms, metres, per unit, kVA and degrees Celsius.
	/// </summary>
	public class UnitConversion
	{
		private ConversionType mType = ConversionType.ukNone;
		private ConversionUnit mUnit = ConversionUnit.ukNone;

		public ConversionType Type
		{
			get { return mType; }
			set { mType = value; }
		}

		public ConversionUnit Unit
		{
			get { return mUnit; }
			set { mUnit = value; }
		}

		/// <summary>Shown units per stored unit.</summary>
		private double Factor
		{
			get
			{
				switch (mUnit)
				{
					case ConversionUnit.kV: return 0.001;   // V -> kV
					case ConversionUnit.MVA: return 0.001;  // kVA -> MVA
					default: return 1;
				}
			}
		}

		/// <summary>toDisplay: stored to shown unit; else shown to stored.</summary>
		public double ConvertValue(double value, bool toDisplay)
		{
			return toDisplay ? value * Factor : value / Factor;
		}

		public string UnitDescription
		{
			get
			{
				switch (mUnit)
				{
					case ConversionUnit.kV: return "kV";
					case ConversionUnit.Ohm: return "Ohm";
					case ConversionUnit.m:
					case ConversionUnit.Length_m_m: return "m";
					case ConversionUnit.pu:
					case ConversionUnit.Tap_pu_pu: return "pu";
					case ConversionUnit.MVA: return "MVA";
					case ConversionUnit.Ratio: return "ratio";
					case ConversionUnit.V_Second: return "V";
					case ConversionUnit.Celsius:
					case ConversionUnit.Temp_C_C: return "°C";
					case ConversionUnit.PerLength_km_km: return "/km";
					case ConversionUnit.XSec_sqmm_sqmm: return "mm²";
					default: return "";
				}
			}
		}

		/// <summary>Sets Type from a property name (e.g. "NomVoltage" is a voltage); ukNone if none fits.</summary>
		public void StringToType(string propName)
		{
			string n = (propName ?? "").ToLowerInvariant();
			if (n.Contains("voltage")) mType = ConversionType.Voltage;
			else if (n.Contains("temperature")) mType = ConversionType.Temperature;
			else if (n.Contains("crosssection")) mType = ConversionType.XSection;
			else if (n.Contains("length")) mType = ConversionType.Length;
			else if (n.Contains("tap")) mType = ConversionType.TapChanger;
			else mType = ConversionType.ukNone;
		}
	}
}
