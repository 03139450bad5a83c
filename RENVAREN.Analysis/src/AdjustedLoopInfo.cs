using System;
using System.Collections;

using RENVAREN;
using RENVAREN.Detailed;

namespace RENVAREN.Analysis
{
    /// <summary>
    /// Container for a switch point for an adjusted loop.
    /// </summary>
    internal class AdjustedLoopInfo
    {
        /// <summary>
        /// Construct an info container for an adjust loop switch frame type.
        /// </summary>
        /// <param name="analysis">Analysis sets up the switch point.</param>
        /// <param name="loopStart">Node where the loop will be closed.</param>
        /// <param name="origOpenNode">Original open point.</param>        
        /// <param name="newOpenNode">The new open point, may be the same as the original
        /// open node.</param>
        /// <param name="primarySwSide">True if closed at the primary switchbank, false if at
        /// the secondary.</param>
        public AdjustedLoopInfo(Analysis analysis, Node loopStart, Node origOpenNode, Node newOpenNode, 
                                bool primarySwSide)
        {
            mAnalysis = analysis;
            mLoopStart = loopStart;
            mOrigOpenNode = origOpenNode as LoadFlowNode;
            mNewOpenNode = newOpenNode as LoadFlowNode;
            mPrimarySwSide = primarySwSide;
            // The original open node must have an entry in OpenPointInfo; its other side is read
            // from it.
            mOtherOrigOpenNode = ((Analysis.OpenInfo)mAnalysis.OpenPointInfo[mOrigOpenNode]).Node2 as LoadFlowNode;

            mReversedLines = new ArrayList[3];
            mMaxLoading = 0;

            for (int i = 0; i < 3; i++)
            {
                // When the open point does not move, or the phase is not connected, no lines are
                // reversed on that phase.
                if (mOrigOpenNode == mNewOpenNode || !mOrigOpenNode.PhConnected[i])
                {
                    mReversedLines[i] = new ArrayList();
                    continue;
                }

                DessObjectCollection lines = new DessObjectCollection();
                // The reversed path starts from whichever side of the original open point sits on
                // the closing switch side, and ends at the new open node.
                Node startingPoint = mPrimarySwSide ? mOrigOpenNode : mOtherOrigOpenNode;
                mAnalysis.System.DirectedTrace(startingPoint, new Node[] { mNewOpenNode }, false, true,
                                               Phasing.FromIndex(i), null, lines);
                mReversedLines[i] = new ArrayList(lines);
            }

            ComplexSet powerFlowOffset = ComplexSet.Zero;

            // The offset is the power flowing into the new open node through its first line. It is
            // later removed from the near path and added to the far path.
            if (mNewOpenNode.PhConnected[0])
            {
                powerFlowOffset[0] = mNewOpenNode.Voltage[0] *
                                     Complex.Conj((mNewOpenNode.Lines[0] as LoadFlowLine).Current[0]);
            }
            if (mNewOpenNode.PhConnected[1])
            {
                powerFlowOffset[1] = mNewOpenNode.Voltage[1] *
                                     Complex.Conj((mNewOpenNode.Lines[0] as LoadFlowLine).Current[1]);
            }
            if (mNewOpenNode.PhConnected[2])
            {
                powerFlowOffset[2] = mNewOpenNode.Voltage[2] *
                                     Complex.Conj((mNewOpenNode.Lines[0] as LoadFlowLine).Current[2]);
            }

            // Near losses must run first; both calculations raise mMaxLoading, so it ends as the
            // worst over the whole loop.
            CalculateNearLosses(powerFlowOffset);
            CalculateFarLosses(powerFlowOffset);
        }


        /// <summary>
        /// Gets the node where the loop closed.
        /// </summary>
        public Node LoopStart
        {
            get { return mLoopStart; }
        }

        /// <summary>
        /// Gets the node where the loop is open in its usual configuratoin.
        /// </summary>
        public Node OrigOpenNode
        {
            get { return mOrigOpenNode; }
        }

        /// <summary>
        /// Gets the node where the loop is open in adjusted loop configuration.
        /// </summary>
        public Node NewOpenNode
        {
            get { return mNewOpenNode; }
        }

        /// <summary>
        /// Gets the total losses between the open point and the open point (the loop).
        /// </summary>
        public Complex LossesNear
        {
            get { return mLossesNear; }
        }

        /// <summary>
        /// Gets the total losses not between the open point and the open point (far from the 
        /// loop).
        /// </summary>
        public Complex LossesFar
        {
            get { return mLossesFar; }
        }

        /// <summary>
        /// Gets the total losses, both near and far from the loop.
        /// </summary>
        public Complex LossesTotal
        {
            get { return mLossesNear + mLossesFar; }
        }

        /// <summary>
        /// Gets or sets the total system losses when adjusted
        /// </summary>
        public Complex SystemLosses
        {
            get { return mSystemLoss; }
            set { mSystemLoss = value; }
        }

        /// <summary>
        /// Gets the maximum loading (from [0, 1+]) along the entire loop's lines.
        /// </summary>
        public float MaxLoading
        {
            get { return mMaxLoading; }
        }

        /// <summary>
        /// Gets the lines that the power and voltage will be reveresed on for an adjusted
        /// loop switch (if primary switch, reversed lines is path from original open pt to 
        /// new open pt, otherwise it is the path from students connection to the new 
        /// open pt))
        /// </summary>
        public ArrayList[] ReversedLines
        {
            get { return mReversedLines; }
        }

        #region Private Methods

        /// <summary>
        /// Calculate the near losses, that is losses between the original open point and the new
        /// open point.
        /// </summary>
        /// <param name="powerFlowOffset">Offset for power flow due to power 
        /// flowing over the emitter line's original direction.</param>
        private void CalculateNearLosses(ComplexSet powerFlowOffset)
        {
            // Determine total losses between open points (power will change so can't
            // just use previous load flow results)
            // Do it by finding all lines through recursion from 
            // the new open point and using them as power flow calcs
            // Where power is never reversed
            float loading;
            Complex voltage;
            Complex power;
            Complex loss = Complex.Zero;
            DessObjectCollection lines;
            Node[] loopStart = mLoopStart == null ? null : new Node[] { mLoopStart };

            for (int i = 0; i < 3; i++)
            {
                if (!mNewOpenNode.PhConnected[i])
                {
                    continue;
                }

                lines = new DessObjectCollection();
                // The trace runs from the new open node back toward the loop start, or unbounded
                // when there is no loop start.
                mAnalysis.System.DirectedTrace(mNewOpenNode, loopStart, false, true, Phasing.FromIndex(i),
                                               null, lines);

                foreach (LoadFlowLine l in lines)
                {
                    // The offset power is turned into a current at each line's upstream voltage, I
                    // = conj(S / V), and taken off the line current.
                    voltage = Complex.Conj(powerFlowOffset[i] / ((LoadFlowNode)l.UpNode(i)).Voltage[i]);
                    power = l.Current[i] - voltage;

                    // Current times its conjugate times impedance gives |I|^2 Z, which is both the
                    // real and the reactive loss.
                    loss += power * Complex.Conj(power) * l.PositiveImp;

                    loading = Loading(l, Complex.Abs(((LoadFlowNode)l.UpNode(i)).Voltage[i]),
                                      Complex.Abs(power));

                    if (loading > mMaxLoading)
                    {
                        mMaxLoading = loading;
                    }
                }
            }

            mLossesNear = loss;
        }

        /// <summary>
        /// Calculates the far losses, that is losses not between the original open point and the
        /// new open point.
        /// </summary>
        /// <param name="powerFlowOffset">Offset for power flow due to power 
        /// flowing over the emitter line's original direction.</param>
        private void CalculateFarLosses(ComplexSet powerFlowOffset)
        {
            // Determine losses along reversed path from new open pt to cut voltage reading
            // is from new node all the way to where voltage was cut
            float loading;
            Complex loss = Complex.Zero;
            Complex power1; // Power from higher losses nodes
            Complex power2; // Power at current node
            Complex power;
            Complex voltage;

            for (int i = 0; i < 3; i++)
            {
                if (!mNewOpenNode.PhConnected[i])
                {
                    continue;
                }

                LoadFlowLine l1;
                LoadFlowLine l2;
                power2 = Complex.Zero;

                // The reversed lines are walked from the end back to the start, adding up the
                // power picked up between each pair of consecutive lines. A path of fewer than two
                // lines adds nothing.
                for (int j = mReversedLines[i].Count - 2; j >= 0; j--)
                {
                    l1 = mReversedLines[i][j] as LoadFlowLine;
                    l2 = mReversedLines[i][j + 1] as LoadFlowLine;

                    power2 += (((LoadFlowNode)l2.UpNode(i)).Voltage[i] * Complex.Conj(l2.Current[i])) -
                              (((LoadFlowNode)l1.UpNode(i)).Voltage[i] * Complex.Conj(l1.Current[i]));

                    power1 = Complex.Conj(power2 / ((LoadFlowNode)l1.UpNode(i)).Voltage[i]);
                    loss += power1 * Complex.Conj(power1) * l1.PositiveImp;

                    loading = Loading(l1, Complex.Abs(((LoadFlowNode)l1.UpNode(i)).Voltage[i]),
                                     Complex.Abs(power1));

                    if (loading > mMaxLoading)
                    {
                        mMaxLoading = loading;
                    }

                }

                // Power from "bulk system" or where emitter is connected at switchbank
                DessObjectCollection lines = new DessObjectCollection();
                // The far side is traced from the opposite side of the original open point to the
                // one used for the reversed path.
                Node startingPoint = mPrimarySwSide ? mOtherOrigOpenNode : mOrigOpenNode;
                Node[] loopStart = mLoopStart == null ? null : new Node[] { mLoopStart };
                mAnalysis.System.DirectedTrace(startingPoint, loopStart, false, true, 
                                               Phasing.FromIndex(i), null, lines);

                foreach (LoadFlowLine l in lines)
                {
                    voltage = Complex.Conj(powerFlowOffset[i] / ((LoadFlowNode)l.UpNode(i)).Voltage[i]);
                    // On the far side the offset current is added, because that side now carries
                    // the power that was moved.
                    power = l.Current[i] + voltage;

                    loss += power * Complex.Conj(power) * l.PositiveImp;

                    loading = Loading(l, Complex.Abs(((LoadFlowNode)l.UpNode(i)).Voltage[i]),
                                      Complex.Abs(power));

                    if (loading > mMaxLoading)
                    {
                        mMaxLoading = loading;
                    }
                }
            }

            mLossesFar = loss;
        }

        /// <summary>
        /// Determines the per unit loading of line.
        /// </summary>
        /// <param name="line">Line whose loading is in question.</param>
        /// <param name="upVoltage">Voltage at the line's origin.</param>
        /// <param name="current">Current on the line.</param>
        /// <returns>Loading of the line in per unit.</returns>
        private float Loading(LoadFlowLine line, double upVoltage, double current)
        {
            switch (line.Type)
            {
                case LineType.Normal:
                    // Overhead loading is current over the conductor rating.
                    return (float)(current / line.ConductorRef.Rating);
                case LineType.PowerTrans:
                    PowerTransformer pt = line.AssocElmt(ElementType.PowerTransformer) as PowerTransformer;
                    // Transformer loading is per-phase kVA from the current times the upstream
                    // voltage / 1000, over the larger of the base and cooled sizes split per
                    // phase. Other line types report 0.
                    float powerFlow = (float)(current * upVoltage / 1000.0);
                    return powerFlow / (Math.Max(pt.Size, pt.CooledSize) / pt.PhElement.NumPhases());
            }

            return 0;
        }

        #endregion Private Methods

        #region Private Members

        private Analysis mAnalysis;         // Analysis that created this result

        // Path/Power Flow Info
        private Node mLoopStart;            // Where the loop starts (where the monitoring voltage was
                                            // set)
        private LoadFlowNode mOrigOpenNode, // Node where loop is open in original configuration
                             mNewOpenNode;  // Node where loop is open in adjusted configuration
        private Complex mLossesNear,        // System loss due to impact the adjusted loop causes
                        mLossesFar;         // System loss due to impact the adjusted loop causes
        private ArrayList[] mReversedLines; // Lines on path from original open pt to closed pt
        private Complex mSystemLoss;        // Total system loss due to this adjusted loop.
        private float mMaxLoading;          // Maximum loading on the loop.

        // Switchbank Data
        private LoadFlowNode mOtherOrigOpenNode;    // Other open point of the switchbank (from orig
                                                    // open pt), used so we don't need to retrace it.
        private bool mPrimarySwSide;
        #endregion Private Members
    }
}
