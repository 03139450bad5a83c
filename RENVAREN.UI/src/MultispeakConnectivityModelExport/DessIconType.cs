using RENVAREN;

namespace MultispeakConnectivityModelExport
{
	/// <summary>
	/// Element sub-type codes, as the export compares them with Element.SubType. ICON_SOURCE is the code the
	/// system's sources are listed under.
	/// </summary>
	public static class DessIconType
	{
		public const int SOURCE = (int)ElementType.Source;
		public const int ICON_SOURCE = SOURCE;
		public const int SWITCH = (int)ElementType.Switch;
		public const int POWERTRANSFORMER = (int)ElementType.PowerTransformer;
		public const int DISTTRANSFORMER = (int)ElementType.DistributionTransformer;
		public const int CAPACITOR = (int)ElementType.Capacitor;
		public const int MOTORGEN = (int)ElementType.MotorGenerator;
		public const int REGULATOR = (int)ElementType.Regulator;
		public const int PROTECTION = (int)ElementType.Protection;
	}
}
