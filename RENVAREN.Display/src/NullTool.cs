namespace RENVAREN.Display
{
	/// <summary>
	/// This is a tool that does nothing, don't ask!
	/// </summary>
	internal class NullTool : Tool
	{
		/// <summary>
		/// Overrides nothing, so every event gets the base Tool behaviour.
		/// </summary>
		public NullTool(Map map) : base(map)
		{
		}
	}
}
