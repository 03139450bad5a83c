namespace RENVAREN.User
{
	/// <summary>
	/// Conductor type of the user system: a conductor with its material.
	/// </summary>
	public class UserConductor : Conductor
	{
		private ConductorMaterial mMaterial;

		protected internal UserConductor()
		{
			mMaterial = ConductorMaterial.Unknown;
		}

		public ConductorMaterial Material
		{
			get { return mMaterial; }
			set
			{
				if (mMaterial != value)
				{
					mMaterial = value;
					OnPropertyChanged();
				}
			}
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			Conductor c = base.Clone(destSystem) as Conductor;
			if (c is UserConductor)
				((UserConductor)c).mMaterial = mMaterial;
			return c;
		}
	}
}
