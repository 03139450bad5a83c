using System;

namespace RENVAREN.Analysis.User
{
	/// <summary>A current magnitude with its angle in degrees, shown as "mag ∠ angle°".</summary>
	public class CurrentWithAngle
	{
		public CurrentWithAngle(float magnitude, float angle)
		{
			Magnitude = magnitude;
			Angle = angle;
		}
		public float Magnitude { get; set; }
		public float Angle { get; set; }
		public override string ToString()
		{
			return String.Format("{0:0.#} ∠ {1:0.#}°", Magnitude, Angle);
		}
	}
}
