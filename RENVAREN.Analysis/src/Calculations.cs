using System;
using System.Runtime.InteropServices;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Calculates the line properties of three phase distribution lines.
	/// </summary>
	[ComVisible(true), 
	Guid("15f2c1b5-06a0-441c-b339-60fa92175c77")]
	public class Calculations
	{
		private float mFreq;
		private float mGrndRho;
		private float mPerm;
		private float mVoltage;

		private static double KmPerMile = 1.60934;
		private static double FeetPerMeter = 3.28084;
		private static double MilePerKm = 0.6213712;

		public Calculations()
		{
			// initialize the default member variables
			mFreq = 60.0f;
			// Ground resistivity is in ohm-metres and enters Carson's equation through ln(rho/f).
			mGrndRho = 100.0f;
			// Default air permittivity is in F/m; the underground formulas use their own constant
			// together with the cable's relative permittivity.
			mPerm = 8.85e-12f;
			mVoltage = 44000.0f;
		}

		public float Frequency
		{
			get { return mFreq; }
			set { mFreq = value; }
		}

		public float GroundResistivity
		{
			get{ return mGrndRho; }
			set{ mGrndRho = value; }
		}

		public float AirPermittivity
		{
			get{ return mPerm; }
			set{ mPerm = value; }
		}

		public float Voltage
		{
			get{ return mVoltage; }
			set{ mVoltage = value; }
		}

		/// <summary>
		/// Calculate the line properties of an arbitrarily configured overhead three phase distribution line
		/// </summary>
		/// <param name="condA"> An InstCondInfo object representing the Phase A conductor.  Set to null to
		/// indicate that phase A has no conductor at this position.</param>
		/// <param name="condB"> An InstCondInfo object representing the Phase B conductor.  Set to null to
		/// indicate that phase B has no conductor at this position.</param>
		/// <param name="condC"> An InstCondInfo object representing the Phase C conductor.  Set to null to
		/// indicate that phase C has no conductor at this position.</param>
		/// <param name="condNeutral"> An InstCondInfo object representing the Neutral conductor.  Set to null to
		/// indicate that there is no neutral conductor.</param>
		/// <returns>a LineProperties object representing the calculated line properties</returns>
		public LineProperties OverheadLineProperties(InstCondInfo condA, InstCondInfo condB, InstCondInfo condC, InstCondInfo condNeutral)
		{
			LineProperties lp = new LineProperties();



			// Check input parameters
			if(condA == null && condB == null && condC == null)
				throw new System.ArgumentException("Must be at least one phase conductor");
		
			if(condA != null && condA.Y < 0)
				throw new System.ArgumentException("Conductor A must be above ground level");
			
			if(condB != null && condB.Y < 0)
				throw new System.ArgumentException("Conductor B must be above ground level");
			
			if(condC != null && condC.Y < 0)
				throw new System.ArgumentException("Conductor C must be above ground level");
			
			if(condNeutral != null && condNeutral.Y < 0)
				throw new System.ArgumentException("Neutral conductor must be above ground level");

			// Array order {A, B, C, N} puts the neutral at index 3, which is why
			// CalculateImpedances is told that neutrals start at row 3.
			ComplexMatrix Z = FormOverheadImpedanceMatrix(new InstCondInfo[]{condA, condB, condC, condNeutral});
			CalculateImpedances(Z, 3, lp);
			lp.Cabc = FormOverheadCapacitanceMatrix(new InstCondInfo[]{condA, condB, condC, condNeutral});
			CalculateCharge(lp);
			
			return lp;
		}


		/// <summary>
		/// Calculate the line properties of an arbitrarily configured underground three phase distribution line
		/// </summary>
		/// <param name="condA"> An InstUGCondInfo object representing the Phase A conductor.  Set to null to
		/// indicate that phase A has no conductor at this position.</param>
		/// <param name="condB"> An InstUGCondInfo object representing the Phase B conductor.  Set to null to
		/// indicate that phase B has no conductor at this position.</param>
		/// <param name="condC"> An InstUGCondInfo object representing the Phase C conductor.  Set to null to
		/// indicate that phase C has no conductor at this position.</param>
		/// <param name="condNeutral"> An InstCondInfo object representing the Neutral conductor.  Set to null to
		/// indicate that there is no neutral conductor.</param>
		/// <returns>a LineProperties object representing the calculated line properties</returns>
		public LineProperties UndergroundLineProperties(InstUGCondInfo condA, InstUGCondInfo condB, InstUGCondInfo condC, InstCondInfo condNeutral)
		{
			LineProperties lp = new LineProperties();


			// Check input parameters
			if(condA == null && condB == null && condC == null)
				throw new System.ArgumentException("Must be at least one phase conductor");

			// The exact type is checked, so a subclass of InstUGCondInfo would still be accepted
			// as a neutral here.
			if(condNeutral != null && condNeutral.GetType() == typeof(InstUGCondInfo))
				throw new System.ArgumentException("Neutral conductor should be simple");
		
			if(condA != null && condA.Y > 0)
				throw new System.ArgumentException("Conductor A must be below ground level");
			
			if(condB != null && condB.Y > 0)
				throw new System.ArgumentException("Conductor B must be below ground level");
			
			if(condC != null && condC.Y > 0)
				throw new System.ArgumentException("Conductor C must be below ground level");
			
			if(condNeutral != null && condNeutral.Y > 0)
				throw new System.ArgumentException("Neutral conductor must be below ground level");


			ComplexMatrix Z = FormUndergroundImpedanceMatrix(new InstCondInfo[]{condA, condB, condC, condNeutral});
			// Neutral rows start at 3 because the underground matrix holds three phases, then
			// three cable neutrals (rows 3-5), then the separate neutral (row 6).
			CalculateImpedances(Z, 3, lp);			
			// Only the phase cables are passed; the separate neutral does not enter the
			// underground capacitance matrix.
			lp.Cabc = FormUndergroundCapacitanceMatrix(new InstUGCondInfo[]{condA, condB, condC});
			CalculateCharge(lp);

			return lp;
		}

		/// <summary>
		/// Calculate the impedance matrix for the distribution line
		/// </summary>
		/// <param name="cond">an array of InstCondInfo objects {Ca, Cb, Cc, Cn}, with null values where there is
		/// no conductor at that location</param>
		/// <returns>the calculated impedance matrix</returns>
		private ComplexMatrix FormOverheadImpedanceMatrix(InstCondInfo[] cond)
		{
			ComplexMatrix Z = new ComplexMatrix(4,4);

			// Calculate self impedances
			int i = 0;
			for(; i < 4; i++)
				if(cond[i] != null)
				{
					// Resistance is held per mile and GMR in metres, so both are converted to
					// match the per-mile form of the equation; the result is scaled back to per-km
					// below.
					double Rkm = cond[i].Conductor.Resistance * KmPerMile;
					double GMRft = cond[i].Conductor.GMR * FeetPerMeter;
					// Real part adds the earth-return resistance of 0.00158836 ohm/mile per Hz; at
					// 60 Hz that is 0.0953 ohm/mile.
					Complex z = new Complex(Rkm + 0.00158836*mFreq,
						0.00202237*mFreq*(Math.Log(1/GMRft) + 7.6786 + 0.5*Math.Log(mGrndRho/mFreq)));
					Z[i, i] = z * MilePerKm;
				}

			// Calculate mutual impedances
			for(i = 0; i < 4; i++)
				for(int j = i+1; j < 4; j++)
					if(cond[i] != null && cond[j] != null)
				{
						// Mutual distance uses the shown X and Y in metres; two conductors at the
						// same position give Df of zero and an infinite log.
						double Dm = Math.Sqrt((cond[j].X - cond[i].X) * (cond[j].X - cond[i].X) + 
							(cond[j].Y - cond[i].Y) * (cond[j].Y - cond[i].Y));
						double Df = Dm * FeetPerMeter;
						Complex z = new Complex(0.00158836*mFreq,
							0.00202237*mFreq*(Math.Log(1/Df) + 7.6786 + 0.5*Math.Log(mGrndRho/mFreq)));
						Z[i, j] = z * MilePerKm;
						Z[j, i] = Z[i, j];
					}
			
			return Z;
		}

		/// <summary>
		/// Calculate the impedance matrix for the distribution line
		/// </summary>
		/// <param name="cond">an array of InstUGCondInfo objects {Ca, Cb, Cc, Cn}, with null values where there is
		/// no conductor at that location</param>
		/// <returns>the calculated impedance matrix</returns>
		private ComplexMatrix FormUndergroundImpedanceMatrix(InstCondInfo[] cond)
		{
			ComplexMatrix Z = new ComplexMatrix(7,7);

			// Copy the input data into arrays representing all 7 cables
			int i, j;
			// Slots 0-2 are phase cores, 3-5 the neutral of the cable in slot i-3, and 6 the
			// separate neutral; empty slots stay null and give zero rows.
			CondInfo[] c = new CondInfo[7];
			float[] x = new float[7];
			float[] y = new float[7];
			for(i = 0; i < 3; i++)
				if(cond[i] != null)
				{
					c[i] = cond[i].Conductor;
					x[i] = cond[i].X;
					y[i] = cond[i].Y;
					// Only an exact InstUGCondInfo contributes a cable neutral; its neutral shares
					// the core's position.
					if(cond[i].GetType() == typeof(InstUGCondInfo))
					{
						c[i+3] = ((InstUGCondInfo)cond[i]).Neutral;
						x[i+3] = x[i];
						y[i+3] = y[i];
					}
				}

			if(cond[3] != null)
			{
				c[6] = cond[3].Conductor;
				x[6] = cond[3].X;
				y[6] = cond[3].Y;
			}


			// Calculate self impedances
			for(i = 0; i < 7; i++)
				if(c[i] != null)
				{
					double GMRft = c[i].GMR * FeetPerMeter;
					double Rkm = c[i].Resistance * KmPerMile;
					Complex z = new Complex(Rkm + 0.00158836*mFreq,
						0.00202237*mFreq*(Math.Log(1/GMRft) + 7.6786 + 0.5*Math.Log(mGrndRho/mFreq)));
					Z[i, i] = z * MilePerKm;
				}

			// Calculate mutual impedances
			for(i = 0; i < 7; i++)
				for(j = i+1; j < 7; j++)
					if(c[i] != null && c[j] != null)
				{
						double Dm;
						// if this is a neutral conductor pair
						if(i < 3 && j == i + 3)
						{
							if(c[j].GetType() == typeof(ConcentricNeutral))
								Dm = ((ConcentricNeutral)c[j]).Radius;
							else
								Dm = ((TapeShieldNeutral)c[j]).Radius;
						}
						else
						{
							Dm = Math.Sqrt((x[j] - x[i]) * (x[j] - x[i]) + 
								(y[j] - y[i]) * (y[j] - y[i]));
						}

						double Df = Dm * FeetPerMeter;
						Complex z = new Complex(0.00158836 * mFreq,
							0.00202237*mFreq*(Math.Log(1/Df) + 7.6786 + 0.5*Math.Log(mGrndRho/mFreq)));
						Z[i, j] = z *MilePerKm;
						Z[j, i] = Z[i, j];
					}
			
			return Z;
		}


		/// <summary>
		/// Calculates the carson's equations for a matrix of conductors and network-reduces to obtain the
		/// phase impedance matrix of a set of conductors with some not grounded.
		/// </summary>
		/// <param name="Z">the phase+neutral carson's equation impedance matrix</param>
		/// <param name="neutralStartRow">the starting row on which neutrals are located</param>
		/// <param name="lp">a LineProperties object whcih will receive the matrix and calculated values</param>
		private void CalculateImpedances(ComplexMatrix Z, int neutralStartRow, LineProperties lp)
		{
			// Remove rows and columns from the Z matrix where conductors are absent
			for(int i = Z.Rows-1; i >= 0; i--)
				if(Z[i,i] == Complex.Zero)
				{
					Z.DeleteRow(i);
					Z.DeleteColumn(i);
					// Each removed phase row moves the neutral block up one row; removed neutral
					// rows leave the boundary where it is.
					if(i < neutralStartRow)
						neutralStartRow--;
				}


			// copy the new matrix into the local copy
			lp.Zabcn = Z.Clone();

			// Separate Z into ABC matrix and n matrix, then reduce
			if(neutralStartRow >= Z.Rows)	// No neutrals in Z matrix
			{
				lp.Zabc = Z.Clone();
			}
			else
			{
				ComplexMatrix Zabc = Z.SubMatrix(0, neutralStartRow-1, 0, neutralStartRow-1);
				ComplexMatrix Zabcn = Z.SubMatrix(0, neutralStartRow-1, neutralStartRow, Z.Rows-1);
				ComplexMatrix Znabc = Z.SubMatrix(neutralStartRow, Z.Rows-1, 0, neutralStartRow-1);
				ComplexMatrix Zn = Z.SubMatrix(neutralStartRow, Z.Rows-1, neutralStartRow, Z.Rows-1);
				Zn.Invert();
				// At this point there will always be a neutral conductor
				lp.Zabc = Zabc - Zabcn * Zn * Znabc;
			}

			// Averages assume a transposed line; with two phases the only mutual term is used, and
			// with one phase there is no mutual.
			if(lp.Zabc.Rows == 3)
			{
				lp.ZSelf = (lp.Zabc[0, 0] + lp.Zabc[1, 1] + lp.Zabc[2, 2])/3;
				lp.ZMutual = (lp.Zabc[0, 1] + lp.Zabc[0, 2] + lp.Zabc[1, 2])/3;
			}
			else if(lp.Zabc.Rows == 2)
			{
				lp.ZSelf = (lp.Zabc[0, 0] + lp.Zabc[1, 1])/2;
				lp.ZMutual = lp.Zabc[0, 1];
			}
			else
			{
				lp.ZSelf = lp.Zabc[0,0];
				lp.ZMutual = Complex.Zero;
			}

			// For a transposed line Z0 = Zs + 2Zm and Z1 = Zs - Zm; e.g. Zs = 0.5+j1.0 and Zm =
			// 0.2+j0.4 give Z0 = 0.9+j1.8 and Z1 = 0.3+j0.6.
			lp.ZZero = lp.ZSelf + 2 * lp.ZMutual;
			lp.ZPositive = lp.ZSelf - lp.ZMutual;


		}

		/// <summary>
		/// Calculates the capacitance matrix of an overhead distribution line
		/// </summary>
		/// <param name="cond">An array of InstCondInfo objects describing {Ca, Cb, Cc, Cn}, with null values where
		/// there is no conductor</param>
		private DoubleMatrix FormOverheadCapacitanceMatrix(InstCondInfo[] cond)
		{
			DoubleMatrix C = new DoubleMatrix(4,4);

			// Calculate self and mutual potential coefficients
			for(int i = 0; i < 4; i++)
				if(cond[i] != null)
				{
					// Self potential coefficient uses the image distance 2Y; Y must therefore be
					// above zero and not equal to half the radius, or the log is zero or
					// undefined.
					C[i, i] = 1 / (2 * Math.PI * mPerm) * Math.Log(((cond[i].Y*2)/cond[i].Conductor.Radius));
				}

			for(int i = 0; i < 4; i++)
				for(int j = i+1; j < 4; j++)
					if(cond[i] != null && cond[j] != null)
					{
						double d = Math.Sqrt((cond[i].X - cond[j].X) * (cond[i].X - cond[j].X) +
							(cond[i].Y - cond[j].Y) * (cond[i].Y - cond[j].Y));
						// D is the distance to the image of the other conductor below ground, so
						// the log is of D/d.
						double D = Math.Sqrt((cond[i].X - cond[j].X) * (cond[i].X - cond[j].X) +
							(cond[i].Y + cond[j].Y) * (cond[i].Y + cond[j].Y));

						C[i, j] = 1 / (2 * Math.PI * mPerm) * Math.Log(D/d);
						C[j, i] = C[i, j];
					}

			// Remove rows and columns where conductors are absent
			int neutralStartRow = 3;
			for(int i = 3; i >= 0; i--)
				if(C[i,i] == 0)
				{
					C.DeleteColumn(i);
					C.DeleteRow(i);
					if(i < neutralStartRow)
						neutralStartRow = neutralStartRow - 1;
				}


			if(C.Rows > neutralStartRow)	// Neutrals in Z matrix
			{
				DoubleMatrix Cabc = C.SubMatrix(0, neutralStartRow-1, 0, neutralStartRow-1);
				DoubleMatrix Cabcn = C.SubMatrix(0, neutralStartRow-1, neutralStartRow, C.Rows-1);
				DoubleMatrix Cnabc = C.SubMatrix(neutralStartRow, C.Rows-1, 0, neutralStartRow-1);
				DoubleMatrix Cn = C.SubMatrix(neutralStartRow, C.Rows-1, neutralStartRow, C.Rows-1);
				Cn.Invert();
				// At this point there will always be a neutral conductor
				C = Cabc - Cabcn * Cn * Cnabc;
			}
			
			// Invert the capacitance matrix
			C.Invert();

			// The factor of 1000 turns per-metre capacitance into per-km.
			C *= 1000.0;
			return C;

		}

		/// <summary>
		/// Calculates the capacitance matrix of an underground distribution line
		/// </summary>
		/// <param name="cond">An array of InstUGCondInfo objects describing {Ca, Cb, Cc}, with null values where
		/// there is no conductor</param>
		private DoubleMatrix FormUndergroundCapacitanceMatrix(InstUGCondInfo[] cond)
		{
			DoubleMatrix mDU = new DoubleMatrix(3,3);


			// calculate capacitance matrix
			for(int i = 0; i < 3; i++)
				if(cond[i] != null)
				{
					double Ca;
					double eps;

					if(cond[i].Neutral.GetType() == typeof(ConcentricNeutral))
					{
						ConcentricNeutral neutral = (ConcentricNeutral)cond[i].Neutral;
						eps = 8.85E-12 * neutral.Permittivity;

						// Each strand sits at the neutral radius, and the term for k strands
						// corrects the log for a stranded shield rather than a solid one.
						Ca = 2*Math.PI*eps/
							(Math.Log(neutral.Radius/cond[i].Conductor.Radius)
							- 1/(double)neutral.NumStrands
							*Math.Log(neutral.NumStrands*neutral.Strand.Radius/neutral.Radius));
					}
					else
					{
						TapeShieldNeutral neutral = (TapeShieldNeutral)cond[i].Neutral;

						// The tape-shield branch uses 8.8e-12, not the 8.85e-12 used for
						// concentric neutrals.
						eps = 8.8E-12 * neutral.Permittivity;	// compared to 8.85 E-12

						Ca = 2*Math.PI*eps/
							(Math.Log(neutral.Radius/cond[i].Conductor.Radius));
					}
					// Underground cables are shielded, so only the diagonal is filled and no
					// mutual capacitance exists between phases.
					mDU[i, i] = Ca;
				}


			// Remove rows and columns where conductors are absent
			for(int i = 2; i >= 0; i--)
				if(mDU[i, i] == 0)
				{
					mDU.DeleteColumn(i);
					mDU.DeleteRow(i);
				}


			mDU *= 1000.0;

			return mDU;
		}


		/// <summary>
		/// Calculate the charge on the distribution line
		/// </summary>
		/// <param name="lp">A LineProperties object with the capacitance matrix allocated</param>
		private void CalculateCharge(LineProperties lp)
		{

			if(lp.Cabc.Rows == 3)
			{
				lp.SelfCapacitance = (lp.Cabc[0, 0] + lp.Cabc[1, 1] + lp.Cabc[2, 2])/3;
				lp.MutualCapacitance = (lp.Cabc[0, 1] + lp.Cabc[0, 2] + lp.Cabc[1, 2])/3;
				// Shunt power in kvar per km: 2*pi*f*C*V^2/3/1000 with V the line-to-line voltage,
				// so V^2/3 is the square of the phase voltage.
				lp.ShuntPower = 2*Math.PI*mFreq*(lp.SelfCapacitance - lp.MutualCapacitance) * mVoltage * mVoltage / 3 / 1000;
			}
			else if(lp.Cabc.Rows == 2)
			{
				lp.SelfCapacitance = (lp.Cabc[0, 0] + lp.Cabc[1, 1])/2;
				lp.MutualCapacitance = lp.Cabc[0, 1];
				lp.ShuntPower = 2*Math.PI*mFreq*(lp.SelfCapacitance - lp.MutualCapacitance) * mVoltage * mVoltage / 3 / 1000;
			}
			else
			{
				lp.SelfCapacitance = lp.Cabc[0, 0];
				lp.MutualCapacitance = 0;
				lp.ShuntPower = 2*Math.PI*mFreq*lp.SelfCapacitance * mVoltage * mVoltage / 3 / 1000;
			}
		}
	}
}
