namespace RENVAREN.UI.Properties
{
	/// <summary>
	/// The assembly's own resources (Properties/Resources.resx): the program icon and the base
	/// conductor data that new reference sets start from.
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new global::System.Resources.ResourceManager("RENVAREN.UI.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Icon UC
		{
			get { return (global::System.Drawing.Icon)ResourceManager.GetObject("UC"); }
		}

		internal static string BaseConductorData
		{
			get { return ResourceManager.GetString("BaseConductorData"); }
		}
	}
}
