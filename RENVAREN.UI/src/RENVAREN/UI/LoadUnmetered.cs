namespace RENVAREN.UI
{
	/// <summary>
	/// Whether imported loads are metered (the choice of the load import's Unmetered column).
	/// </summary>
	public enum LoadUnmetered
	{
		Metered,
		Unmetered
	}
}
