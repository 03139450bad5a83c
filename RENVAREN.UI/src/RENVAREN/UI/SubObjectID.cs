namespace RENVAREN.UI
{
	/// <summary>
	/// Element codes that the tools test and the model's ElementType does not name. The model has no
	/// current-transformer element, so its code is one that no element type uses.
	/// </summary>
	public static class SubObjectID
	{
		public const int CURRENT_TRANSFORMER = 12;
	}
}
