/*
 * Maps points through x' = A*x + B*y + C, y' = D*x + E*y + F. A constructor fixes the six
 * coefficients, either given directly or solved from pairs of original and mapped points, and
 * Transform then applies them to each point.
 */
using RENVAREN.Display;

namespace Syratec.AffineTransform.Plugin
{
	/// <summary>
	/// x' = A * x + B * y + C
	/// y' = D * x + E * y + F
	/// </summary>
	public class AffineTransform
	{
	
		double mA;
		double mB;
		double mC;
		double mD;
		double mE;
		double mF;

		/// <summary>
		/// Scales and shifts each axis on its own; B and D stay zero, so X never feeds Y.
		/// </summary>
		public AffineTransform(double a, double c, double e, double f)
		{
			mA = a;
			mB = 0.0;
			mC = c;
			mD = 0.0;
			mE = e;
			mF = f;
		}

		public AffineTransform(double a, double b, double c, double d, double e, double f)
		{
			mA = a;
			mB = b;
			mC = c;
			mD = d;
			mE = e;
			mF = f;
		}

		/// <summary>
		/// Solves each axis from two point pairs; for example, (0,0)-&gt;(1,1) and (2,4)-&gt;(5,9)
		/// give A=2, C=1, E=2, F=1. p1 and p2 must differ in both X and Y.
		/// </summary>
		public AffineTransform(DPoint p1, DPoint p1New, DPoint p2, DPoint p2New)
		{
			mA = (p1New.X - p2New.X) / (p1.X - p2.X);
			mB = 0.0;
			mC = p1New.X - mA * p1.X;
			mD = 0.0;
			mE = (p1New.Y - p2New.Y) / (p1.Y - p2.Y);
			mF = p1New.Y - mE * p1.Y;
		}

		/// <summary>
		/// Solves B first from the differences between pairs, then A, then C from p1; E, D and F
		/// follow the same way. p2.X must differ from both p1.X and p3.X.
		/// </summary>
		public AffineTransform(DPoint p1, DPoint p1New, DPoint p2, DPoint p2New, DPoint p3, DPoint p3New)
		{
			mB = ((p1New.X - p2New.X) * (p2.X - p3.X) - (p2New.X- p3New.X) * (p1.X - p2.X)) / ((p1.Y - p2.Y) * (p2.X - p3.X) - (p2.Y - p3.Y) * (p1.X - p2.X));
			mA = ((p1New.X - p2New.X) * (p2.X - p3.X) - mB * (p1.Y - p2.Y) * (p2.X - p3.X)) / ((p1.X - p2.X) * (p2.X - p3.X));
			mC = p1New.X - mA * p1.X - mB * p1.Y;

			mE = ((p1New.Y - p2New.Y) * (p2.X - p3.X) - (p2New.Y - p3New.Y) * (p1.X - p2.X)) / ((p1.Y - p2.Y) * (p2.X - p3.X) - (p2.Y - p3.Y) * (p1.X - p2.X));
			mD = ((p1New.Y - p2New.Y) * (p2.X - p3.X) - mE * (p1.Y - p2.Y) * (p2.X - p3.X)) / ((p1.X - p2.X) * (p2.X - p3.X));
			mF = p1New.Y - mD * p1.X - mE * p1.Y;
		}
		
		public DPoint Transform(DPoint pt)
		{
			return new DPoint(mA * pt.X + mB * pt.Y + mC, mD * pt.X + mE * pt.Y + mF);
		}
	}
}
