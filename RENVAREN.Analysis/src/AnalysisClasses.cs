namespace RENVAREN.Analysis
{
	/// <summary>
	/// Class that identifies the connection information between a node
	/// and its upstream node. It contains the node ID of the starting and ending
	/// nodes, as well as the 321 sequence complex value of the impedance.
	/// </summary>
	internal class SCLink
	{
		public int			NodeID;
		public int			UpnodeID;
		public ComplexSet	Impedance;

		public SCLink(SCNode node, SCNode upNode, SCLine branch)
		{
			NodeID = node.ID;
			UpnodeID = upNode.ID;
			// Each sequence impedance is the negative reciprocal of the stored admittance; a zero
			// admittance gives an unusable impedance.
			Impedance = new ComplexSet(-1 / branch.Admit[0], -1 / branch.Admit[1],
										-1 / branch.Admit[2]);
		}
	}

	/// <summary>
	/// Class to determine if any results are to be saved for this
	/// ShortCircuit analysis
	/// </summary>
	internal class SCResult
	{
		public bool				IsResult;
		public ComplexSet		MinImpedance;
		public ComplexSet		MaxImpedance;
		public SCResult(bool isResult)
		{
			IsResult = isResult;
		}
	}
}
