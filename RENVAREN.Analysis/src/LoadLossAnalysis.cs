using System;
using System.Collections;
using System.Runtime.InteropServices;

using RENVAREN;
using RENVAREN.Util;
using RENVAREN.Detailed;

namespace RENVAREN.Analysis
{
    /// <summary>
    /// Analysis to determine the losses an individual feeder will incur on the system.
    /// </summary>
    [ComVisible(true), Guid("15F2C1B5-06A0-441c-B339-60FA92175C83")]
    public class LoadLossAnalysis : LoadFlowAnalysis
    {
        public LoadLossAnalysis()
        {
        }


        /// <summary>
        /// Gets or sets the LossNodeID for this analysis.
        /// </summary>
        public int LossNodeID
        {
            get { return mLossNodeID; }
            set { mLossNodeID = value; }
        }

        /// <summary>
        /// Gets the PhaseType for the load being distributed on the feeder.
        /// </summary>
        public PhaseType LoadPhasing
        {
            get { return mLoadPhasing; }
        }

        /// <summary>
        /// Gets the lines that contain the losses for this analysis
        /// </summary>
        public Hashtable LossLines
        {
            get { return mLossLines; }
        }

        /// <summary>
        /// Gets the losses in per unit KW and KVAr per kW and kVAr of load added.
        /// </summary>
        [ComVisible(false)]
        public Complex PerUnitLosses
        {
            get { return mPuLoss; }
        }

        /// <summary>
        /// Gets the value of the load added to the system (in KW the incremental
        /// final system load).
        /// </summary>
        internal double AddedLoad
        {
            get { return mAddedLoad; }
        }


        #region Analysis Implementation

        /// <summary>
        /// Find the load losses for a load of a particular phasing at a feeder.
        /// </summary>
        /// <param name="progress">UI Progress tracker.</param>
        protected override Results RunAnalysis(ProgressTracker progress)
        {
            // The node is looked up before anything runs so a bad ID fails fast, before either
            // load flow changes the system.
            mLossNode = mSystem.Nodes[mLossNodeID] as LoadFlowNode;

            if (mLossNode == null || !mLossNode.CanAddElement(ElementType.Load, false))
            {
                throw new InvalidOperationException("Cannot add load to node '" + mLossNodeID + "' or node does not exist");
            }

            // Improve accuracy
            if (VoltageTolerance > 0.00001f)
            {
                // The loss difference between two load flows is small, so a loose tolerance could
                // swamp it; the tolerance is only ever tightened, never loosened.
                VoltageTolerance = 0.00001f;
            }

            // The first load flow must run before the load is added, because the baseline losses
            // are read from the lines it solves.
            LoadFlowResults initResult = base.RunAnalysis(progress.SetSubTask("Initial load flow", 1f, 46f)) as LoadFlowResults;

            progress.SetProgress("Find affected lines", 46);
            // The affected lines are found on the unloaded system and reused for both loss sums,
            // so the before and after totals cover the same lines.
            FindLossLines();
            Complex initLoss = AffectedLineLosses();

            // Add load
            Element conn = mLossNode.ContainsElmt(ElementType.PowerTransformer);
            DetailedLoad load = mSystem.NewElement(ElementType.Load) as DetailedLoad;
            load.ParentNode = mLossNode;
            // A transformer at the node sets the load phasing; otherwise the node's connected
            // phases are used.
            load.PhElement = (conn == null ? mLossNode.PhConnected : conn.PhElement);
            mLoadPhasing = (PhaseType)load.PhElement;

            // Each phase gets a load equal to the line-to-neutral voltage in kV, with no reactive
            // part. For example, 12470 V nominal gives 12470 / 1.732 / 1000 = 7.2 per phase.
            double kvln = mLossNode.NomVoltage / Math.Sqrt(3) / 1000.0;
            Complex p1 = new Complex(kvln, 0);
            ComplexSet power = ComplexSet.Zero;

            if (load.PhElement[0]) power[0] = p1;
            if (load.PhElement[1]) power[1] = p1;
            if (load.PhElement[2]) power[2] = p1;

            load.Loading = power;
            mSystem.Elements.Add(load);
            // The added load is the per-phase value times the number of load phases, so a
            // three-phase load at 7.2 per phase adds 21.6.
            mAddedLoad = p1.Re * load.PhElement.NumPhases();

            LoadFlowResults finalResult = base.RunAnalysis(progress.SetSubTask("Final load flow", 54, 100)) as LoadFlowResults;

            Complex finalLoss = AffectedLineLosses();
            // The result is the extra loss per unit of added real load; the reactive part is also
            // divided by the real load added.
            mPuLoss = (finalLoss - initLoss) / mAddedLoad;

            progress.SetProgress("Creating Results", 95);
            LoadLossResults results = new LoadLossResults(this, initResult, finalResult);
            progress.Done();

            return results;
        }

        /// <summary>
        /// Find the lines that have been affected by the added load.
        /// </summary>
        private void FindLossLines()
        {
            // Every line starts as false; true marks a line found downstream of the loss node or
            // of a generator.
            mLossLines = new Hashtable(mSystem.Lines.Count);

            foreach (Line line in mSystem.Lines.Values)
            {
                mLossLines[line] = false;
            }

            // Find lines downstream from feeder
            DessObjectCollection lines = new DessObjectCollection();
            mSystem.DirectedTrace(mLossNode, null, false, true, PhaseType.ABC, null, lines);

            // Find lines downstream of generators since added load will impact generation
            foreach (MotorGenerator gen in mSystem.Elements.Values(ElementType.MotorGenerator))
            {
                if (!gen.IsMotor)
                {
                    // Only generating machines are traced, since the added load changes their
                    // output and so the flow below them.
                    mSystem.DirectedTrace(gen.ParentNode, null, false, true, PhaseType.ABC, null, lines);
                }
            }


            // So far we've got the lines, but as we'll go back meshed sections of loops contain lines
            // that we don't want to take losses from.
            foreach (Line line in lines)
            {
                mLossLines[line] = true;
            }

            // Dead-end branches are trimmed from leaf nodes inward. Lines marked true are never
            // removed here.
            Queue to_trim = new Queue();

            foreach (Node node in mSystem.Nodes.Values)
            {
                if (node.Lines.Count == 1)
                {
                    to_trim.Enqueue(node.Lines[0]);
                }
            }

            Line nextLine = null;
            int numOnPath;

            while (to_trim.Count > 0)
            {
                Line line = to_trim.Dequeue() as Line;

                // A line may be queued twice from both of its ends; the ContainsKey check makes
                // the second visit do nothing.
                if (mLossLines.ContainsKey(line) && !(bool)mLossLines[line])
                {
                    mLossLines.Remove(line);

                    numOnPath = 0;

                    foreach (Line l in line.Node1.Lines)
                    {
                        if (mLossLines.ContainsKey(l) && !(bool)mLossLines[l])
                        {
                            numOnPath++;
                            nextLine = l;
                        }
                    }

                    // Trimming moves on only when exactly one unmarked line is left at the end
                    // node, so a junction with several untraced branches stops the walk.
                    if (numOnPath == 1)
                    {
                        to_trim.Enqueue(nextLine);
                    }

                    numOnPath = 0;

                    foreach (Line l in line.Node2.Lines)
                    {
                        if (mLossLines.ContainsKey(l) && !(bool)mLossLines[l])
                        {
                            numOnPath++;
                            nextLine = l;
                        }
                    }

                    if (numOnPath == 1)
                    {
                        to_trim.Enqueue(nextLine);
                    }
                }
            }

            // With fewer than two generators, the meshed-section pass below is skipped.
            if (mSystem.Elements.Count(ElementType.MotorGenerator) < 2)
            {
                return;
            }

            // Trim all non-meshed lines:
            // Set all of them to false and then find all non-meshed lines by
            // breadth-first search starting at the feeder's line.
            // The lines not found in this search are trimmed.
            ArrayList lls = new ArrayList(mLossLines.Keys);

            // All surviving lines are reset so the search below can reuse the flag as a visited
            // mark.
            foreach (Line line in lls)
            {
                mLossLines[line] = false;
            }

            Queue to_search = new Queue();

            // The search starts only from lines at the loss node that survived trimming; if none
            // did, every line is removed.
            foreach (Line line in mLossNode.Lines)
            {
                if (mLossLines.ContainsKey(line))
                {
                    mLossLines[line] = true;
                    to_search.Enqueue(line);
                }
            }


            while (to_search.Count > 0)
            {
                Line line = to_search.Dequeue() as Line;

                foreach (Line l in line.Node1.Lines)
                {
                    if (mLossLines.ContainsKey(l) && !(bool)mLossLines[l])
                    {
                        mLossLines[l] = true;
                        to_search.Enqueue(l);
                    }
                }

                foreach (Line l in line.Node2.Lines)
                {
                    if (mLossLines.ContainsKey(l) && !(bool)mLossLines[l])
                    {
                        mLossLines[l] = true;
                        to_search.Enqueue(l);
                    }
                }
            }

            ArrayList for_removal = new ArrayList();

            // Removal is collected first, because removing keys while iterating a Hashtable
            // throws.
            foreach (Line l in mLossLines.Keys)
            {
                if (!(bool)mLossLines[l]) for_removal.Add(l);
            }

            foreach (Line l in for_removal)
            {
                mLossLines.Remove(l);
            }
        }

        /// <summary>
        /// Find the total losses in the system associated with the losses lines.
        /// </summary>
        /// <returns>The total losses on the lines associated with the loss analysis.</returns>
        private Complex AffectedLineLosses()
        {
            Complex loss = Complex.Zero;

            foreach (LoadFlowLine line in mLossLines.Keys)
            {
                // Only connected phases are summed, so unconnected phases never add loss.
                if (line.PhConnected[0]) loss += line.Losses(0);
                if (line.PhConnected[1]) loss += line.Losses(1);
                if (line.PhConnected[2]) loss += line.Losses(2);
            }

            return loss;
        }

        #endregion Analysis Implementation


        #region Private Members

        //Hashtable of losses lines to whether they've been found downstream or not
        private Hashtable mLossLines;
        private int mLossNodeID;
        private LoadFlowNode mLossNode;
        private Complex mPuLoss;

        private double mAddedLoad;
        private PhaseType mLoadPhasing;

        #endregion Private Members
    }
}
