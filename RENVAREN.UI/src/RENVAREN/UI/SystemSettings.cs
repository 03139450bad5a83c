using System;
using RENVAREN.Display;

namespace RENVAREN.User
{
	/// <summary>
	/// The system-wide settings the System Properties dialog edits: the names of the three phases and
	/// the unit of the map coordinates. SystemPropertiesCommand applies a set of them, undoably.
	/// </summary>
	public class SystemSettings
	{
		public string A;
		public string B;
		public string C;
		public CoordinateUnit MapUnit;

		public SystemSettings(UserSystem system)
		{
			A = system.PhaseA;
			B = system.PhaseB;
			C = system.PhaseC;
			MapUnit = system.CoordinateUnit;
		}

		public override bool Equals(object obj)
		{
			SystemSettings other = obj as SystemSettings;
			return other != null && A == other.A && B == other.B && C == other.C && MapUnit == other.MapUnit;
		}

		public override int GetHashCode()
		{
			return (A + "|" + B + "|" + C).GetHashCode() ^ MapUnit.GetHashCode();
		}
	}
}
