using System;
using System.Runtime.InteropServices;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Line class to identify individual lines in the power system. It contains
	/// the admittance complex set during the Short Circuit analysis procedures.
	/// </summary>
	[Guid("15F2C1B5-06A0-441c-B339-60FA92175C97")]
	[ComVisible(true)]
	public class SCLine : Line
	{
		#region members
		protected internal ComplexSet	Admit;
		#endregion members

		#region constructor and finalize
		protected internal SCLine() : base()
		{
			// Lines start with zero admittance until the analysis fills it in.
			Admit = ComplexSet.Zero;
		}
		#endregion constructor and finalize

		#region public methods
		/// <summary>
		/// Creates a duplicate of this SCLine.
		/// </summary>
		/// <param name="destSys">The ShortCircuitSystem in which the duplicate line will be part of.</param>
		/// <returns>The duplicate line.</returns>
		public override DessObject Clone(PowerSystem destSys)
		{
			Line newLn = (Line)base.Clone(destSys);
			if (newLn == null)
				return null;
			if (newLn is SCLine)
			{
				((SCLine)newLn).Admit = Admit;
			}
			return newLn;
		}

		public override string ToString()
		{
			return string.Format("{0} Admit/Imp={1}", base.ToString(), Admit.ToString(5, false));
		}
		#endregion public methods
	}
}
