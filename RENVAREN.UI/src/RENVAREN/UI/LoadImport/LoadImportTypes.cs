namespace RENVAREN.UI.LoadImport
{
	/// <summary>The kind of database a load data file is read from.</summary>
	public enum DBType
	{
		Access,
		CSV,
		Dbase4,
		Excel
	}

	/// <summary>What the measure columns of a load data table hold.</summary>
	public enum MeasureType
	{
		kW_kVAr,
		kW_kVA,
		kW_pf,
		kVA_pf,
		kW,
		kVA,
		hourly_kWh,
		min15_kWh,
		min5_kWh
	}
}
