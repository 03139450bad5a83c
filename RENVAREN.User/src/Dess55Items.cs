namespace RENVAREN.User
{
	// Column positions of the version-5.5 Access tables that Dess55Loader reads as row[(int)XItem.Member].
	// Each table starts with its ID (row[0]); the other columns follow in the order the loader reads them,
	// around the columns it reads by number (row[3] of DayType and MonthType, row[14] of Layers).

	internal enum LayerItem { ID, Type, Voltage, NodeMap, LineMap }
	internal enum TransformerRefItem { ID, Description, PackagingType, Winding, Size, TotalR, TotalX, HighTertiaryR, HighTertiaryX, LowTertiaryR, LowTertiaryX, GroundedHVNeutral, HVNeutralR, HVNeutralX, GroundedLVNeutral, LVNeutralR, LVNeutralX, HighVoltageTaps, LowVoltage, HighVoltage, NoLoadLoss, HighTap, LowTap, TapStep }
	internal enum ConductorItem { ID, Description, ConductorType, Material, Area, NominalVoltage, PositiveR, PositiveX, ZeroR, ZeroX, ChargingC, HotRating, HotEmergencyRating, ColdRating, ColdEmergencyRating }
	internal enum DayTypeItem { ID, Description }  // column 3 is the share of the week (row[3])
	internal enum MonthTypeItem { ID, Description, ATemperature = 4, BTemperature }  // column 3 is the share of the year (row[3])
	internal enum LoadComponentItem { ID, Description, PLF, QLF, Pf, MotorFactor, Extinction, Constituents }
	internal enum CategoryItem { ID, Description, PLF, QLF, PowerFactor, Reenergization, DayFactor, NightFactor, MatchingSets, ComponentScaling, CurveSets, CurveScaling, CurveData }
	internal enum NodeItem { ID, Layer, Name, Description }
	internal enum LineItem { ID, Bus1, Bus2, ElementPhase, Length, Conductor }
	internal enum SwitchItem { ID, ParentNode, IsOpen }
	internal enum SourceItem { ID, ParentNode, Voltage, Angle, PositiveImpedance, NegativeImpedance, ZeroImpedance }
	internal enum StepDownItem { ID, ParentNode, ElementPhase, SecondaryNode, Size, CooledSize, Deadband, Setting, TapSetting, IsAutomatic, CatalogNumber }
	internal enum MotorGenItem { ID, ParentNode, Sync, Motor, MinQ, MaxQ, Ground, RatedkVA, Power, Xd, RealPower, Setting, GroundR, GroundX, SubTransData, NegativeData, ZeroData }
	internal enum DistTransItem { ID, ParentNode, ElementPhase, CatalogNumber }
	internal enum RegulatorItem { ID, ParentNode, ElementPhase, Rating, PositiveR, PositiveX, ZeroR, ZeroX, StepSize, UpperLimit, LowerLimit, TapPosition, IsAutomatic, Setting, Deadband, HasLDC, LDCR, LDCX }
	internal enum ReactorItem { ID, ParentNode, ElementPhase, Rating, R, X }
	internal enum CapItem { ID, ParentNode, ElementPhase, GroupA, GroupB, GroupC, ControlType, Limit1, Limit2 }
	internal enum LoadItem { ID, ParentNode, ElementPhase, Category, LoadA, LoadB, LoadC, Season, Unit, Scaling }

	/// <summary>Message codes of the version-5.5 import, stored as Error IDs.</summary>
	public enum MessageID
	{
		IO_OpenSystemFailure = 1320,
		IO_OpenReferenceFailure,
		IO_BadRefDataItem,
		IO_DataImportFailure,
		IO_OrphanData
	}
}
