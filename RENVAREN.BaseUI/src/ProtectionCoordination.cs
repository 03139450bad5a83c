using System.Drawing;
using RENVAREN.Detailed;

namespace RENVAREN.BaseUI
{
	/// <summary>A protective device shown on the coordination graph. White: no colour chosen yet.</summary>
	public class ProtectionCoordinationDevice
	{
		public ProtectionCoordinationDevice(string description, Protection protection)
		{
			Description = description;
			Protection = protection;
			Color = Color.White;
		}

		public string Description { get; set; }
		public Protection Protection { get; set; }
		public Color Color { get; set; }
	}

	/// <summary>A free point curve (fuse, damage curve) shown on the coordination graph.</summary>
	public class ProtectionCoordinationPointCurve
	{
		public ProtectionCoordinationPointCurve(string description, TCCurveCollection curves, ProtectionRef protectionRef)
		{
			Description = description;
			Curves = curves;
			ProtectionRef = protectionRef;
			Color = Color.White;
		}

		public string Description { get; set; }
		public TCCurveCollection Curves { get; set; }
		public ProtectionRef ProtectionRef { get; set; }
		public Color Color { get; set; }
	}

	/// <summary>A fault-current band (MinCurrent..MaxCurrent amps) for phase and/or ground faults.</summary>
	public class ProtectionCoordinationCurrentIndicator
	{
		public ProtectionCoordinationCurrentIndicator()
		{
			Color = Color.Red;
			IsPhase = true;
		}

		public string Description { get; set; }
		public float MinCurrent { get; set; }
		public float MaxCurrent { get; set; }
		public bool IsPhase { get; set; }
		public bool IsGround { get; set; }
		public Color Color { get; set; }
	}
}
