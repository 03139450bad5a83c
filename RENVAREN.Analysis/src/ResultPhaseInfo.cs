/*
 * Pairs a candidate with its chosen change, plus system losses originally, before and after that
 * change.
 */
namespace RENVAREN.Analysis
{
	/// <summary>Helper class for results</summary>
	class ResultPhaseInfo
	{
		public BasePhaseInfo PhaseInfo;
		public PhasingChange Change;
		public Complex OrigLosses;
		public Complex PrevLosses;
		public Complex NewLosses;

		public ResultPhaseInfo(BasePhaseInfo info, PhasingChange change)
		{
			PhaseInfo = info;
			Change = change;
		}
	}
}
