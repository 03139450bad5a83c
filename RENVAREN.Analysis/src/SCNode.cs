using System;
using System.Runtime.InteropServices;
using RENVAREN;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Node class to identify individual nodes in the power system that contains
	/// information useful in the ShortCircuit analysis procedures.
	/// </summary>
	[Guid("15F2C1B5-06A0-441c-B339-60FA92175C96")]
	[ComVisible(true)]
	public class SCNode : Node
	{
		#region members
		internal int		Index;
		internal ComplexSet	Admit;
		internal bool		Preserve;
		internal bool		IsResult;
		#endregion members

		#region constructors and finalizers
		// Constructor for class
		protected internal SCNode()
		{
			// Index -1 marks a node not yet given a position in the analysis.
			Index = -1;
			Admit = ComplexSet.Zero;
			Preserve = false;
			IsResult = false;
		}

		#endregion constructors and finalizers

		#region public methods
		/// <summary>
		/// Creates a duplicate of this SCNode.
		/// </summary>
		/// <param name="destSystem">The ShortCircuitSystem in which the duplicate node will be part of.</param>
		/// <returns>The duplicate node.</returns>
		public override DessObject Clone(PowerSystem destSystem)
		{
			// The base clone may give back a plain Node; the short circuit fields are copied only
			// when it is an SCNode.
			Node newNode = (Node)base.Clone(destSystem);
			if (newNode == null)
				return null;
			if (newNode is SCNode)
			{
				SCNode node = (SCNode)newNode;
				node.Index = Index;
				// ComplexSet is assigned, not copied field by field, so the duplicate starts from
				// the same admittance values.
				node.Admit = Admit;
				node.Preserve = Preserve;
				node.IsResult = IsResult;
			}
			return newNode;
		}

		public override string ToString()
		{
			return string.Format("{0} Admit/Imp={1}", base.ToString(), Admit.ToString(5, false));
		}
		#endregion public methods
	}
}
