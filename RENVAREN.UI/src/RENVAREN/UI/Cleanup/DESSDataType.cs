namespace RENVAREN.UI
{
	/// <summary>
	/// Reference type codes under the name the line clean-up (FrmSetLines) asks for them.
	/// </summary>
	public static class DESSDataType
	{
		public const int Conductor = ReferenceType.Conductor;
	}
}
