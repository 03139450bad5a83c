using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using RENVAREN.Util;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// A network optimization analysis.
	/// </summary>
	///
	/// <remarks>
	/// <para>
	/// This analysis evaluates possible switch operations and identifies those that
	/// minimize line losses while keeping line loading and the network's load flow
	/// checks within acceptable limits.
	/// </para>
	/// </remarks>

	[ComVisible(true)]
    [Guid("15F2C1B5-06A0-441c-B339-60FA92175C7F")]
	public class OptimizationAnalysis : LoadFlowAnalysis
	{
		private OptimizationAlgorithm mAlgorithm = OptimizationAlgorithm.HillClimbing;
		private int mMaxChanges = 10;
		private int mAnnealAccuracy = 50;
		private float mMaxOverload = 1;
		private Hashtable mFixedOpenNodes = new Hashtable();
		private bool mExistingSwitchesOnly = true;
		private Random mRandom = new Random();

		internal Hashtable iNewSwitches = new Hashtable();
		internal int mChanges, mSteps, mTempChanges;
		internal Hashtable iInitialOpenSwitches = new Hashtable();
		internal Hashtable iFinalOpenSwitches = new Hashtable();
		internal Hashtable[] iChangedLines = new Hashtable[3];

		/// <summary>
		/// Creates a new <see cref="OptimizationAnalysis"/>.
		/// </summary>

		public OptimizationAnalysis()
		{
			iChangedLines[0] = new Hashtable();
			iChangedLines[1] = new Hashtable();
			iChangedLines[2] = new Hashtable();
		}

		/// <summary>
		/// Gets or sets the algorithm to use.
		/// </summary>
		
		public OptimizationAlgorithm Algorithm
		{
			get { return mAlgorithm; }
			set { mAlgorithm = value; }
		}

		/// <summary>
		/// Gets or sets the number of switch changes to find.
		/// </summary>
		
		public int MaxChanges
		{
			get { return mMaxChanges; }
			set { if (value > 0) mMaxChanges = value; }
		}

		/// <summary>
		/// Gets or sets a list of switch nodes that should stay open.
		/// </summary>
		
		public int[] FixedOpenSwitchNodeIDs
		{
			get
			{
				ArrayList list = new ArrayList(mFixedOpenNodes.Keys);
				list.Sort();
				return (int[])list.ToArray(typeof(int));
			}
			set
			{
				mFixedOpenNodes.Clear();
				foreach (int id in value) mFixedOpenNodes[id] = null;
			}
		}

		/// <summary>
		/// Gets or sets accuracy level for simulated annealing.
		/// </summary>
		
		public int Accuracy
		{
			get { return mAnnealAccuracy; }
			set { if (value >= 0 && value <= 100) mAnnealAccuracy = value; }
		}

		/// <summary>
		/// Gets or sets the maximum allowed line overload.  The minimum level is 0.5.
		/// </summary>
		
		public float MaximumOverload
		{
			get { return mMaxOverload; }
			set { if (value >= 0.5 && value <= 10) mMaxOverload = value; }
		}

		/// <summary>
		/// Gets or sets whether to use existing switches only.
		/// </summary>
		
		public bool ExistingSwitchesOnly
		{
			get { return mExistingSwitchesOnly; }
			set { mExistingSwitchesOnly = value; }
		}

		/// <summary>
		/// Runs the optimization analysis.
		/// </summary>
		///
		/// <param name="progress">Tracker for reporting progress.</param>
		/// <returns>The <see cref="OptimizationResults"/>.</returns>

		protected override Results RunAnalysis(ProgressTracker progress)
		{
			// add extra switches for all possible switch operations
			if (!mExistingSwitchesOnly)
				AddExtraSwitches();

			// run load flow for initial state
			Results results = base.RunAnalysis(progress.SetSubTask("Initial Load Flow", 1, 7));

			// find all initially opened switches
			iInitialOpenSwitches.Clear();
			iFinalOpenSwitches.Clear();
			iChangedLines[0].Clear();
			iChangedLines[1].Clear();
			iChangedLines[2].Clear();
			FindOpenSwitches(iInitialOpenSwitches);

            if (mAlgorithm == OptimizationAlgorithm.HillClimbing)
                // run the hill climbing algorithm
                RunHillClimbing(progress.SetSubTask("Optimizing", 7, 98));

            else
                // run the simulated annealing algorithm
                RunSimulatedAnnealing(progress.SetSubTask("Optimizing", 7, 98));

			// find all final opened switches
			FindOpenSwitches(iFinalOpenSwitches);

			// found optimization results
			progress.SetProgress("Creating results", 98);
			OptimizationResults optimizationResults = new OptimizationResults(this, results as LoadFlowResults);

			progress.Done();
			return optimizationResults;
		}

		private void RunHillClimbing(ProgressTracker progress)
		{
			mChanges = 0;
            
			// find the loop where making the closed switch open has
			// the least increase in losses, and open that switch

			while (true)
			{
				// Each change gets an equal slice of 98 percent; e.g. MaxChanges 10 gives change 1
				// the range 1..10.8.
				RENVAREN.Util.ProgressTracker subprogress = progress.SetSubTask(
					string.Format("Finding change {0}", mChanges + 1), 
					1.0f + mChanges * 98.0f / mMaxChanges,
					1.0f + (mChanges + 1) * 98.0f / mMaxChanges);

				AdjustedLoopInfo info = ChangeBestLoop(subprogress);

				if (info == null) break; // stable!

				mChanges++;
				// Loop stops after MaxChanges accepted changes or when no loop gives a usable
				// saving.
				if (mChanges == mMaxChanges) break;
			}
		}

		private void RunSimulatedAnnealing(ProgressTracker progress)
		{
			AdjustedLoopInfo info;
			double temperature;
            
			// settings
			double reduction = 0.85; // reduce temperature by this fraction
			double steps = 4; // steps per loop equal this many times total loops
			mSteps = 0;
			mTempChanges = 0;

			// Accuracy 0..100 maps reduction to 0.7..0.95 and steps to 4..10 per loop; e.g.
			// Accuracy 50 gives 0.825 and 7.
			reduction = 0.7 + mAnnealAccuracy * 0.0025;
			steps = 4 + mAnnealAccuracy * 0.06;

			Hashtable loopChanged;
            double totalChange = 0, mean = 0, stdDev = 0;
            int i;
			double s;
			int changed;
			int stable;

			// liklyhood of making the closed switch open
			loopChanged = AllLoopChanges();

			// An empty loop table gives mean and stdDev of NaN (0/0), which then carries into the
			// temperature.
			foreach (double change in loopChanged.Values)
				totalChange += change;

			mean = totalChange / loopChanged.Count;

			foreach (double change in loopChanged.Values)
				stdDev += (change - mean) * (change - mean);

			stdDev = Math.Sqrt(stdDev / loopChanged.Count);

			// set so that it has a liklyhood of about 84% to accept the best change ("sigma" in the normal distrubution).
			temperature = -mean + stdDev;

			// The number of trials per temperature scales with the candidate count taken once at
			// the start; e.g. 12 loops at steps 7 gives 84.
			s = loopChanged.Count * steps;

			stable = 0;
			while (true)
			{
				changed = 0;

				i = 0;
				while (i < s)
				{
					if (i % 5 == 0)
						progress.SetProgress(
							string.Format("Temperature {0:#.###}, Changes {1}",
							temperature, mTempChanges),
							mTempChanges * 100f / Math.Max(mTempChanges + 10, 50) + i * 2 / (float)s);

					info = ChangeLoopSA(temperature);
		
					if (info != null)
					{
						changed++;
						// A throwaway tracker is used, so this load flow reports no progress to
						// the caller.
						IterateUntilStable(new ProgressTracker());
					}

					mSteps++;

					i = i + 1;
				}

				// Three temperatures in a row with no accepted change end the search; any accepted
				// change resets the count.
				if (changed == 0)
					stable++;
				else
					stable = 0;

				if (stable == 3)
					return; // finish when no changes in three temperatures

                temperature *= reduction;
				mTempChanges++;
			}
		}

		private AdjustedLoopInfo ChangeBestLoop(ProgressTracker progress)
		{
			int i;

			bool invalid = false;
			double origLosses, newLosses, change, highestChange;

			AdjustedLoopInfo info = null;

			progress.SetProgress("Finding losses", 1f);

			// save the original system losses
			origLosses = SystemSeriesLosses().Re;

			progress.SetProgress("Finding best change", 5f);

			// check all possible loops for optimally saving losses
			OpenInfo oinfo;
			Switch nswitch;
			Hashtable loopChange = AllLoopChanges();

            while (!invalid)
			{
                // find the highest reduction
				highestChange = double.MinValue;
				info = null;

				foreach (AdjustedLoopInfo removed in loopChange.Keys)
				{
					change = (double)loopChange[removed];

					if (change > highestChange)
					{
						highestChange = change;
						info = removed;
					}
				}

				// Savings under 10 (in loss units) count as no improvement, so the search stops
				// and nothing is changed.
				if (highestChange < 10) // losses are stable
					return null;

				// get the new open switch
				oinfo = (OpenInfo)OpenPointInfo[info.OrigOpenNode];

				// join the open switch, save phasing used, move
				// it to the new loop open point, and re-phase
				JoinOpenSwitch(info.OrigOpenNode);
				nswitch = info.NewOpenNode.ContainsElmt(ElementType.Switch) as Switch;
				// Phases open at the old point are carried to the new switch so the same phasing
				// stays open.
				nswitch.PhOpen |= oinfo.PhOpen;
				SplitOpenSwitch(nswitch);

				// update radial connectivity
				mSystem.SetRadialConnectivity();

				// prepare the system
				PrepareData();

				// solve the system
				IterateUntilStable(progress.SetSubTask("Load flow", 55f, 95f));

				// get the new losses and check to see if losses
				// were reduced and the voltage and current limits
				// are satisfied
				newLosses = SystemSeriesLosses().Re;
				// A move is kept only if actual load-flow losses fall and no error reaches
				// severity 3; a line listed twice over all moves toggles back to null.
				if (newLosses < origLosses && (int)Errors.MaxSeverity < 3)
				{
					for (i = 0; i < 3; i++)
						foreach (Line line in info.ReversedLines[i])
							iChangedLines[i][line] = (iChangedLines[i][line] == null ? line : null);

					invalid = true;
				}
				else
				{
					// re-apply everything
					oinfo = (OpenInfo)OpenPointInfo[info.NewOpenNode];
					JoinOpenSwitch(info.NewOpenNode);
					nswitch = info.OrigOpenNode.ContainsElmt(ElementType.Switch) as Switch;
					nswitch.PhOpen |= oinfo.PhOpen;
					SplitOpenSwitch(nswitch);

					// update radial connectivity
					mSystem.SetRadialConnectivity();

					// prepare the system
					loopChange.Remove(info);
					// Errors from the rejected trial are cleared before the restored state is
					// solved again.
					Errors.Clear();
					PrepareData();

					// solve the system
					IterateUntilStable(progress.SetSubTask("Reverse changes", 55f, 95f));

					// check to see if was optimal for all loops
					if (!((int)Errors.MaxSeverity < 3))
						break;
				}
			}

			// On acceptance this is the applied change; on break it is the undone candidate, which
			// is not null.
			return info;
		}

		/// <summary>
		/// Maps each candidate move to its estimated loss saving (current minus moved losses);
		/// positive means a saving. Fixed-open switches and open points whose ends differ in
		/// phasing are skipped.
		/// </summary>
		private Hashtable AllLoopChanges()
		{
			Switch nswitch;
			Node loopStart;
			List<Node> loop1Switches, loop2Switches;

			AdjustedLoopInfo ninfo = null, cinfo = null;
			Hashtable loopChanged = new Hashtable();

			foreach (OpenInfo oinfo in OpenPointInfo.Values)
			{
				// check closed switches
				nswitch = oinfo.Node1.ContainsElmt(ElementType.Switch) as Switch;
				if (mFixedOpenNodes.ContainsKey(nswitch.ParentNode.ID))
					continue;

				// no common phase, not really open, or not closed
				if (oinfo.Node1.PhConnected != oinfo.Node2.PhConnected ||
					!nswitch.PhOpen.Contains(oinfo.Node1.PhConnected))
					continue;

				// find the lowest common up node
				loopStart = mSystem.CommonUpNode(oinfo.Node1, oinfo.Node2, oinfo.Node1.PhConnected);

				ClosedLoopSwitches(oinfo, loopStart, out loop1Switches, out loop2Switches);

				// The overload limit is raised to the loading of the present arrangement, so a
				// candidate no worse than today is still allowed.
				float maxOverload = mMaxOverload;
				
				if (loop1Switches.Count > 0 || loop2Switches.Count > 0)
				{
					// ninfo describes the loop with the open point unchanged and is the loss
					// baseline; it is only built when candidates exist, so ninfo is never used
					// when it is null.
					ninfo = new AdjustedLoopInfo(this, loopStart, oinfo.Node1, oinfo.Node1, true);
					if (ninfo.MaxLoading > maxOverload)
						maxOverload = ninfo.MaxLoading;
				}

				foreach (Node switcher in loop1Switches)
				{
					cinfo = new AdjustedLoopInfo(this, loopStart, oinfo.Node1, switcher, true);
					if (cinfo.MaxLoading <= maxOverload)
						loopChanged.Add(cinfo, ninfo.LossesTotal.Re - cinfo.LossesTotal.Re);
				}

				foreach (Node switcher in loop2Switches)
				{
					cinfo = new AdjustedLoopInfo(this, loopStart, oinfo.Node1, switcher, false);
					if (cinfo.MaxLoading <= maxOverload)
						loopChanged.Add(cinfo, ninfo.LossesTotal.Re - cinfo.LossesTotal.Re);
				}
			}

			return loopChanged;
		}

		/// <summary>
		/// Switches found upstream from both sides lie outside the loop and are dropped; only
		/// switches closed on every loop phase are kept.
		/// </summary>
		private void ClosedLoopSwitches(OpenInfo info, Node loopStart, out List<Node> loopSwitches1, out List<Node> loopSwitches2)
		{
			var switchPhases1 = SwitchPhaseTraceUp(info.Node1, loopStart);
			var switchPhases2 = SwitchPhaseTraceUp(info.Node2, loopStart);
			Phasing loopPhase = info.Node1.PhConnected;

			var commonSwitches = new List<Node>();
			foreach (var s in switchPhases1.Keys)
				if (switchPhases2.ContainsKey(s))
					commonSwitches.Add(s);
			foreach (var s in commonSwitches)
			{
				switchPhases1.Remove(s);
				switchPhases2.Remove(s);
			}

			loopSwitches1 = new List<Node>();
			foreach (var s in switchPhases1.Keys)
				if (switchPhases1[s] == (PhaseType)loopPhase) loopSwitches1.Add(s);

			loopSwitches2 = new List<Node>();
			foreach (var s in switchPhases2.Keys)
				if (switchPhases2[s] == (PhaseType)loopPhase) loopSwitches2.Add(s);
		}

		private Dictionary<Node, PhaseType> SwitchPhaseTraceUp(Node start, Node end)
		{
			var switches = new Dictionary<Node, PhaseType>();
			// start is used without a null check below, so stopNodes is only null when start is
			// null, and that case throws at the next check.
			var stopNodes = start == null ? null : new Node[] { end };
			// trace for each phase connected to start, and collect phase connected switches.
			for (int p = 0; p < 3; p++)
			{
				if (start.PhConnected[p])
				{
					var phase = (PhaseType)Phasing.FromIndex(p);
					var trace = new DessObjectCollection();
					this.System.DirectedTrace(start, stopNodes, false, true, phase, trace, null);
					foreach (Node node in trace)
					{
						Switch swit = node.ContainsElmt(ElementType.Switch) as Switch;
						if (swit != null && swit.PhOpen == PhaseType.None &&
							node.PhConnected == start.PhConnected) // closed switch?
						{
							if (switches.ContainsKey(node))
								switches[node] |= phase; // add phases for switches
							else
								switches[node] = phase;
						}
					}
				}
			}
			return switches;
		}

		private AdjustedLoopInfo ChangeLoopSA(double temperature)
		{
			int i;

			double q, prob;

			Random ran = mRandom;
            
			OpenInfo oinfo;
			Node origNode, newNode, switch1, switch2;
			bool ch1;

			AdjustedLoopInfo pinfo, cinfo;
			Switch nswitch;

			// seclect an open switch at random
			ArrayList open = new ArrayList(OpenPointInfo.Values);

			bool anyFree = false;
			foreach (OpenInfo o in open)
				if (!mFixedOpenNodes.ContainsKey(o.Node1.ID) && !mFixedOpenNodes.ContainsKey(o.Node2.ID))
					anyFree = true;
			if (!anyFree)
				return null;
            
			do
			{
				// Picks again until neither end is fixed open; at least one such open point
				// exists here.
				oinfo = (OpenInfo)open[ran.Next(0, OpenPointInfo.Count)];
				origNode = oinfo.Node1;
			} while (mFixedOpenNodes.ContainsKey(origNode.ID) || mFixedOpenNodes.ContainsKey(oinfo.Node2.ID));
				
			// find the lowest common up node
			origNode = mSystem.CommonUpNode(oinfo.Node1, oinfo.Node2, oinfo.Node1.PhConnected);

			switch1 = LoopSideFirstClosedSwitch(oinfo.Node1, origNode);
			switch2 = LoopSideFirstClosedSwitch(oinfo.Node2, origNode);

			// find the switch to change
			if (switch1 != null && switch2 != null)
			{
				if (ran.NextDouble() < 0.5)
				{
					ch1 = true;
					newNode = switch1;
				}
				else
				{
					ch1 = false;
					newNode = switch2;
				}
			}
			else if (switch1 != null)
			{
				ch1 = true;
				newNode = switch1;
			}
			else if (switch2 != null)
			{
				ch1 = false;
				newNode = switch2;
			}
			else
				return null;

			// get losses and system
			pinfo = new AdjustedLoopInfo(this, origNode, oinfo.Node1, oinfo.Node1, true);
			cinfo = new AdjustedLoopInfo(this, origNode, oinfo.Node1, newNode, ch1);

			q = pinfo.LossesTotal.Re - cinfo.LossesTotal.Re;

			// check to see if loading at the change is better than the previous position
			if (cinfo.MaxLoading > Math.Max(pinfo.MaxLoading, mMaxOverload))
				return null;

			if (q < 0)
			{
				// Worse moves are accepted with probability exp(q/T); e.g. q=-10, T=50 gives about
				// 0.82.
				prob = Math.Exp(q / temperature);
				if (ran.NextDouble() > prob)
					return null;
			}

			// found a better loop, so save this change
			for (i = 0; i < 3; i++)
				foreach (Line line in cinfo.ReversedLines[i])
					iChangedLines[i][line] = (iChangedLines[i][line] == null ? line : null);

			// join the open switch, save phasing used, move
			// it to the new loop open point, and re-phase
			JoinOpenSwitch(cinfo.OrigOpenNode);
			nswitch = cinfo.NewOpenNode.ContainsElmt(ElementType.Switch) as Switch;
			nswitch.PhOpen |= oinfo.PhOpen;
			SplitOpenSwitch(nswitch);

			// update radial connectivity
			mSystem.SetRadialConnectivity();

			// returns the losses and system
			return cinfo;
		}

		private Node LoopSideFirstClosedSwitch(Node node, Node stop)
		{
			Node[] stopNodes;
			DessObjectCollection trace;
			Switch swit;

			// Don't trace up past a switchstop node.
			// Trace up until a closed switch.
			stopNodes = stop == null ? null : new Node[] { stop };
			trace = new DessObjectCollection();
			mSystem.DirectedTrace(node, stopNodes, false, true, node.PhConnected, trace, null);

			foreach (Node currNode in trace)
			{
				// Stops at a source so the move cannot go past the supply point.
				if (currNode.ContainsElmt(ElementType.Source) != null)
					break; // don't go past source

				swit = currNode.ContainsElmt(ElementType.Switch) as Switch;

				if (swit != null)
					if (node.PhConnected == currNode.PhConnected &&
						swit.PhOpen == PhaseType.None) // closed switch
						return currNode;
			}

			return null;
		}

		private void AddExtraSwitches()
		{
			// find all possilble switch operations, and add a new switch
			Switch nsw;
			Hashtable switches = new Hashtable();
			Hashtable lines = new Hashtable();

			iNewSwitches.Clear();

			FindOpenSwitches(switches);

			foreach (Switch sw in switches.Values)
			{
				DessObjectCollection upwards = new DessObjectCollection();
				// Collects upstream lines of each open switch; only normal lines with no switch at
				// either end get a new switch.
				mSystem.DirectedTrace(sw.ParentNode, null, false, true, PhaseType.ABC, null, upwards);
				foreach (Line line in upwards)
					if (line.Type == LineType.Normal && 
						line.Node1.ContainsElmt(ElementType.Switch) == null &&
						line.Node2.ContainsElmt(ElementType.Switch) == null)
						lines[line] = null;
			}

			foreach (LoadFlowLine line in lines.Keys)
			{
				// add new switch node
				LoadFlowNode node = mSystem.NewNode() as LoadFlowNode;
				node.LayerRef = line.Node1.LayerRef;
				mSystem.Nodes.Add(node);
	
				// add new switch element
				nsw = mSystem.NewElement(ElementType.Switch) as Switch;
				nsw.ParentNode = node;
				nsw.PhElement = line.PhLine;
				nsw.PhOpen = PhaseType.None;
				mSystem.Elements.Add(nsw);
	
				// modify up-stream line
				LoadFlowLine nline = mSystem.NewLine() as LoadFlowLine;
				nline.Node1 = line.Node1;
				nline.Node2 = node;
				nline.PhLine = line.PhLine;
				nline.ConductorRef = line.ConductorRef;
				nline.Type = LineType.LineSwitch;
				nline.Length = 0;
				mSystem.Lines.Add(nline);
	
				// modify down-stream connection
				line.SwitchEndNode(line.Node1, node);

				// add new switch to new switch list
				iNewSwitches[node] = line;
			}
		}

		private void FindOpenSwitches(Hashtable table)
		{
			foreach (Switch swit in mSystem.Elements.Values(ElementType.Switch))
				if (swit.PhOpen != PhaseType.None)
					table.Add(swit.ID, swit);
		}

		private Complex SystemSeriesLosses()
		{
			int i;
			Complex losses = Complex.Zero;

			foreach (LoadFlowLine line in mSystem.Lines.Values)
				for (i = 0; i < 3; i++)
					if (line.PhConnected[i])
						losses += line.Current[i] * Complex.Conj(line.Current[i]) * line.PositiveImp;

			return losses;
		}
	}
}
