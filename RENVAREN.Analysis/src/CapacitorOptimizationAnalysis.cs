/*
 * Finds capacitor bank placements greedily, one bank per pass, on top of the load flow analysis.
 * Each pass runs load flow, either for every hour of every year period weighted by its hours per
 * year or for a single hour. It then walks the three-phase lines down from each source and gives
 * every node the loss reduction a bank of SizePerPhase there would bring. The node with the
 * largest positive real saving gets a new bank, which stays in the system for later passes. Losses
 * per pass and the banks chosen are collected in mResultData for CapacitorOptimizationResults.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using RENVAREN;
using RENVAREN.Detailed;
using RENVAREN.Util;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Analysis that find optimal set of capacitors for the system
	/// </summary>
	[ComVisible(true)]
	[Guid("15F2C1B5-06A0-441c-B339-60FA92175C80")]
	public class CapacitorOptimizationAnalysis : LoadFlowAnalysis
	{
		/// <summary>
		/// Per-node totals for one pass: per-phase savings weighted by hours, and the periods in
		/// which a bank there would raise losses.
		/// </summary>
		internal class NodeData
		{
			public ComplexSet Savings;
			public ArrayList SwitchOffPeriods;

			public NodeData()
			{
				Savings = ComplexSet.Zero;
				SwitchOffPeriods = new ArrayList();
			}
		}

		#region Variables
		int mSizePerPhase = 200;
		int mMaxBanks = 10;
		bool mSwitched = false;
		/// <summary>
		/// Node IDs allowed to receive a bank; null until a location set is given or the first run
		/// fills it with every node.
		/// </summary>
		ArrayList mCapLocations = null;
		/// <summary>
		/// Entry 0 is the base case with no capacitor; each later entry is one added bank, in order
		/// of addition.
		/// </summary>
		internal ArrayList mResultData;
		SpecificPeriod mCurrPeriod;
		/// <summary>
		/// Keyed by Node and rebuilt on each pass, so savings never carry over from one bank to the
		/// next.
		/// </summary>
		Hashtable mNodeData;
		#endregion

		/// <summary>
		/// Indication that there is new capacitor in the result
		/// </summary>
		internal class ResultData
		{
			public Node Node;
			public Capacitor Capacitor;
			public Complex SystemLosses;
			public Hashtable SwitchOffPeriods;

			public ResultData(Capacitor capacitor, ArrayList switchOffPeriods)
			{
				Capacitor = capacitor;
				Node = null;
				SystemLosses = Complex.Zero;
				SwitchOffPeriods = new Hashtable();
				// A null capacitor marks the base case, which keeps no node and no switch-off
				// periods.
				if (capacitor != null)
				{
					Node = capacitor.ParentNode;
					foreach (SpecificPeriod switchOffPeriod in switchOffPeriods)
						SwitchOffPeriods[switchOffPeriod] = true;
				}
			}
		}

		public CapacitorOptimizationAnalysis()
		{
			// A full-year run is the default; otherwise Hour, Week, Season and Temperature choose
			// the single case.
			FullYear = true;
			mCapLocations = null;
		}

		/// <summary> 
		/// Size per phase (kVAr) of new capacitor banks 
		/// </summary>
		public int SizePerPhase 
		{
			get { return mSizePerPhase; }
			set 
			{ 
				if (value < 10 || value > 100000) 
					throw new ArgumentOutOfRangeException("SizePerPhase", value, "Must be 10-100000 kVAr");
				mSizePerPhase = value; 
			}
		}

		/// <summary> 
		/// Maximum number of capacitor banks to analyze
		/// </summary>
		public int MaxBanks 
		{
			get { return mMaxBanks; }
			set 
			{ 
				if (value < 1) 
					throw new ArgumentOutOfRangeException("MaxBanks", value, "Must be at least one bank");
				mMaxBanks = value; 
			}
		}

		/// <summary> 
		/// Indicates whether new capacitor banks are switched 
		/// </summary>
		public bool Switched 
		{
			get { return mSwitched; }
			set { mSwitched = value; }
		}

		/// <summary> 
		/// List of locations for new banks (DessObject references), null value means all nodes 
		/// </summary>
		public DessObjectCollection CapacitorLocations
		{
			set 
			{ 
				if (value == null)
					mCapLocations = null;
				else 
				{
					mCapLocations = new ArrayList();
					// Objects that are not nodes, and nodes on a meter layer, are dropped; an
					// empty result leaves no candidates, so only the base case is produced.
					foreach (DessObject obj in value) 
						if (obj is Node && !(obj as Node).LayerRef.IsMeterLayer)
							mCapLocations.Add(obj.ID);
				}
			}
		}

		protected override Results RunAnalysis(ProgressTracker progress)
		{
			if (mCapLocations == null) 
			{
				mCapLocations = new ArrayList();
				foreach (Node node in mSystem.Nodes.Values)
					mCapLocations.Add(node.ID);
			}

			mResultData = new ArrayList();
			// Runs MaxBanks + 1 passes, because the last pass only measures losses with every bank
			// already placed.
			for (int i = 0; i <= mMaxBanks; i++) 
			{
				// Each pass gets an equal share of the first 96 percent; with MaxBanks 10, pass 2
				// covers about 17.45 to 26.18.
				float progPos = i * 96f / (mMaxBanks + 1);
				try 
				{
					PrepareData();
				} 
				catch (Exception e) 
				{
					Errors.Add(new Error(ErrorCode.UnexpectedExceptionPrepLoadFlow, string.Format("Unexpected error '{0}' preparing load flow", e.Message), 
						ErrorType.FatalError));
					throw e;
				}
				Complex lossesResult = Complex.Zero;
				try 
				{
					mNodeData = new Hashtable();


					if (FullYear) 
					{
						ProgressTracker forBank = progress.SetSubTask("Finding bank " + i, progPos, progPos + 96f/(mMaxBanks + 1));
						ArrayList periods = TimeSummary.Periods(mSystem as DetailedSystem);
						int numOfYearPeriods = periods.Count;
						for (int yp = 0; yp < numOfYearPeriods; yp++) 
						{
							YearPeriod period = periods[yp] as YearPeriod;
							for (int hour = 0; hour<24; hour++) 
							{
								float stepPos = yp * 100f / numOfYearPeriods + hour * (100f / numOfYearPeriods) / 24;
								mCurrPeriod = new SpecificPeriod(period, hour);
								YearlyLoadFlowAnalysis.SetLoading(mSystem as DetailedSystem, hour, period.SampleDay, period.SampleMonth, Scaling);
								// Banks added in earlier passes are turned off in the periods
								// recorded as switch-off periods for them and given 5000000 for
								// both limits otherwise.
								foreach (ResultData result in mResultData) 
									if (result.Capacitor != null) 
									{
										bool switchedOff = result.SwitchOffPeriods.ContainsKey(mCurrPeriod);
										result.Capacitor.OnLimit = switchedOff ? 0 : 5000000;
										result.Capacitor.OffLimit = result.Capacitor.OnLimit;
									}
								IterateUntilStable(forBank.SetSubTask(string.Format("Period {0}, Hour {1}", yp, hour), stepPos, stepPos + 96f/(numOfYearPeriods*24)));
								CalculateCapacitorChanges(mCurrPeriod.HoursPerYear);
								// Losses are weighted by the hours the period stands for, so the
								// total is an energy over the year.
								lossesResult += PrimarySeriesLosses() * mCurrPeriod.HoursPerYear;
							}
						}
					} 
					else 
					{
						mCurrPeriod = new SpecificPeriod(new YearPeriod(Season.Months, Week.Days), Hour);
						(mSystem as DetailedSystem).SetLoading(Hour, Week.ID, Season.ID, Temperature, Scaling);
						IterateUntilStable(progress.SetSubTask("Finding bank " + i, progPos, progPos + 96f/(mMaxBanks + 1)));
						CalculateCapacitorChanges(1);
						lossesResult = PrimarySeriesLosses();
					}
				} 
				catch (Exception e) 
				{
					Errors.Add(new Error(ErrorCode.UnexpectedExceptionOptimization, "Unexpected error during iterations", 
						ErrorType.FatalError, Iterations));
					throw e;
				}

				LoadFlowNode maxNode = null;
				double maxBenefit = Double.MinValue;
				// Nodes without NodeData were not reached by the downstream walk and are skipped,
				// as are nodes that refuse a capacitor.
				foreach (int nodeId in mCapLocations) 
				{
					LoadFlowNode node = mSystem.Nodes[nodeId] as LoadFlowNode;
					NodeData ndata = mNodeData[node] as NodeData;
					if (ndata == null)
						continue;
					Complex savings = ndata.Savings.SumPhases();
					if (savings.Re > maxBenefit && node.CanAddElement(ElementType.Capacitor, false)) 
					{
						maxBenefit = savings.Re;
						maxNode = node;
					}
				}

				// The first pass creates the base entry; later passes write to the entry of the
				// bank added just before, so each entry's losses include that bank.
				if (mResultData.Count == 0)
					mResultData.Add(new ResultData(null, new ArrayList()));
				(mResultData[mResultData.Count-1] as ResultData).SystemLosses = lossesResult;

				// With no node showing a positive saving, maxNode may still be null, so the loop
				// must stop before placing a bank.
				if (maxBenefit <= 0 || i == mMaxBanks)
					break;

				Capacitor cap = mSystem.NewElement(ElementType.Capacitor) as Capacitor;
				cap.ParentNode = maxNode;
				cap.ControlType = CapacitorControlType.Power;
				cap.OnLimit = 5000000;
				cap.OffLimit = 5000000;
				cap.Size = new FloatSet(mSizePerPhase,mSizePerPhase,mSizePerPhase);
				mSystem.Elements.Add(cap);

				// The new entry takes the chosen node's switch-off periods, which the next passes
				// read to switch this bank.
				mResultData.Add(new ResultData(cap, (mNodeData[maxNode] as NodeData).SwitchOffPeriods));
			}

			progress.SetProgress("Creating results", 96);
			CapacitorOptimizationResults res = new CapacitorOptimizationResults(this);

			progress.Done();
			return res;
		}

		/// <summary>
		/// Starts from every source node with a zero saving and walks downstream, so each node ends
		/// up with the sum of loss reductions on all lines between it and a source.
		/// </summary>
		private void CalculateCapacitorChanges(int hours)
		{
			ArrayList upNodes = new ArrayList();
			ArrayList lossDifferences = new ArrayList();
			foreach (Source src in mSystem.Elements.Values(ElementType.Source)) 
			{
				upNodes.Add(src.ParentNode);
				lossDifferences.Add(ComplexSet.Zero);
				AddNodeEnergySavings(src.ParentNode, ComplexSet.Zero, hours);
			}
			for (int i=0; i<upNodes.Count; i++)
				CalculateDownstreamCapChange(upNodes[i] as LoadFlowNode, (ComplexSet)lossDifferences[i], hours);
		}

		private void CalculateDownstreamCapChange(LoadFlowNode upNode, ComplexSet upLossDif, int hours)
		{
			foreach (LoadFlowLine line in upNode.Lines) 
			{
				Phasing ph = line.DownPhases(upNode);
				// Lines that carry nothing downstream from upNode, or are not connected on all
				// three phases, are not followed, so nodes behind them get no saving.
				if (ph==0 || line.PhConnected!=(Phasing.A | Phasing.B | Phasing.C))
					continue;
				LoadFlowNode node = line.OtherNode(upNode) as LoadFlowNode;
				ComplexSet lossDif = upLossDif;
				for (int ind=0; ind<3; ind++)
					if (ph.Contains(Phasing.FromIndex(ind)))
						lossDif[ind] += LossDifference(line, ind);
				// lossDif holds the reductions of every line on the path from the source down to
				// this node.
				AddNodeEnergySavings(node, lossDif, hours);
				CalculateDownstreamCapChange(node, lossDif, hours);
			}
		}

		private void AddNodeEnergySavings(Node node, ComplexSet powerSavings, int hours)
		{
			NodeData ndata;
			if (mNodeData.ContainsKey(node))
				ndata = mNodeData[node] as NodeData;
			else
			{
				ndata = new NodeData();
				mNodeData[node] = ndata;
			}
			// For switched banks, a negative total real saving in the current period marks the
			// period as switched off instead of lowering the node's savings.
			if (mSwitched && powerSavings[0].Re + powerSavings[1].Re + powerSavings[2].Re < 0)
				ndata.SwitchOffPeriods.Add(mCurrPeriod);
			else 
			{
				ndata.Savings[0] += powerSavings[0] * hours;
				ndata.Savings[1] += powerSavings[1] * hours;
				ndata.Savings[2] += powerSavings[2] * hours;
			}
		}

		/// <summary>Calculates reduction of losses on the line by adding constand load</summary>
		private Complex LossDifference(LoadFlowLine line, int phaseIndex)
		{
			LoadFlowNode upNode = line.UpNode(phaseIndex) as LoadFlowNode;
			// Example: when the phase voltage magnitude equals NomVoltage / √3, nomIline is 1 and
			// dIline is just the current of the bank's reactive power at that voltage.
			double nomIline = Complex.Abs(upNode.Voltage[phaseIndex]) / upNode.NomVoltage * Math.Sqrt(3);// gives curr. in [pu]
			Complex power = new Complex(0,-mSizePerPhase*1000);
			Complex dIline = Complex.Conj(power*nomIline*nomIline/(upNode.Voltage[phaseIndex]));

			Complex oldLoss = line.Current[phaseIndex] * Complex.Conj(line.Current[phaseIndex])*line.PositiveImp;
			Complex newCur = line.Current[phaseIndex] + dIline;
			Complex newLoss = newCur * Complex.Conj(newCur)*line.PositiveImp;
			// Positive real part means losses fall; dividing by 1000 undoes the ×1000 that turned
			// kVAr into VAr.
			return (oldLoss - newLoss)/1000;
		}
	}
}
