namespace RENVAREN.Analysis
{
	/// <summary>
	/// Asset kinds of the phase change (BasePhaseInfo.ChangePhasing), as element sub-type codes.
	/// Fuses are Switch elements in the model (that case also moves their open phases); the other
	/// switching devices are Protection elements. Line assets and open points are not elements, so
	/// their codes match none.
	/// </summary>
	internal static class AssetType
	{
		public const int Fuse = (int)ElementType.Switch;
		public const int Switch = (int)ElementType.Protection;
		public const int LocalTransformer = (int)ElementType.DistributionTransformer;
		public const int Regulator = (int)ElementType.Regulator;
		public const int Capacitor = (int)ElementType.Capacitor;
		public const int Load = (int)ElementType.Load;
		public const int TransmissionLine = -1;
		public const int OpenPoint = -2;
	}
}
