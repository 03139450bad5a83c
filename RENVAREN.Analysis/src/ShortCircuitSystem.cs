using System;
using System.Runtime.InteropServices;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// System class that is to be used used for the bus short circuit analysis. It
	/// differentiates itself from the PowerSystem class by identifying different node,
	/// line, and source object that have more attributes that are useful during the analysis.
	/// </summary>
	[Guid("15F2C1B5-06A0-441c-B339-60FA92175C95")]
	[ComVisible(true)]
	public class ShortCircuitSystem : PowerSystem
	{
		#region constructors
		/// <summary>
		/// The constructor for the ShortCircuitSystem class.
		/// </summary>
		public ShortCircuitSystem() : base(9, 3)
		{
		}

		/// <summary>
		/// The constructor for the ShortCircuitSystem class.
		/// </summary>
		/// <param name="numElmts">the number of devices in the system</param>
		/// <param name="numRefs">the number of element types in the system</param>
		protected ShortCircuitSystem(int numElmts, int numRefs)
			: base(numElmts, numRefs)
		{
		}
		#endregion constructors


		#region public methods
		#region DessObject Creation

		/// <summary>
		/// Creates the SCNode in this ShortCircuitSystem
		/// </summary>
		/// <returns>the new node</returns>
		public override Node NewNode()
		{
			// Overridden so any node built by this system carries the short circuit fields of
			// SCNode.
			return new SCNode();
		}


		/// <summary>
		/// Creates the SCLine in this PowerSystem
		/// </summary>
		/// <returns>the new line</returns>
		public override Line NewLine()
		{
			// Overridden so every line built by this system carries an admittance set.
			return new SCLine();
		}
		#endregion DessObject Creation
		#endregion public methods
	}
}
