/*
 * Simulates operating one switch on a radial network and describes the effect, leaving the switch
 * as it was found. Callers assign mSystem and then call Setup, which recomputes connectivity,
 * takes a baseline ConfigurationState and feeder info, and runs GetCurrentChange when a switch is
 * given. That method snapshots the state and classifies the operation from the switch's open
 * phases and the energization of its two lines. It then gathers affected nodes, lines and
 * candidate follow-up switches, toggles the switch to snapshot the new state, and restores it.
 * Counts and texts come from comparing the snapshots.
 */
namespace VellaNia_Host.Switching
{
    #region USING DIRECTIVES

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    using RENVAREN;
    using Switch = RENVAREN.Switch;

    using UI = RENVAREN.UI;

    using Hx = VellaNia_Host.Helper;
    using User = RENVAREN.User;

    #endregion

    public class SwitchChange
    {
        public Switch Switch;
        public Phasing OriginalOpenPhasing;
        public Phasing NewOpenPhasing;
        public bool Opened;
        public string OperationDescription;
        public string ConfigurationDescription;

        /// <summary>
        /// Old minus new deenergized count. Unlike DeEnergizedNodes it is not clamped, so it goes
        /// negative when nodes were lost: 5 before and 8 after gives -3. Both properties need
        /// GetCurrentChange to have run, because the states are only set there.
        /// </summary>
        public int ReEnergizedNodes
        {
            get { return this.oldState.DeenergizedNodes.Count - this.newState.DeenergizedNodes.Count; }
        }
        
        public int DeEnergizedNodes
        {
            get
            {
                int diff = this.newState.DeenergizedNodes.Count - this.oldState.DeenergizedNodes.Count;
                return (diff >= 0 ? diff : 0); 
            }
        }

        public DessObjectCollection AffectedNodes;
        public DessObjectCollection AffectedLines;

        public List<Switch> RelatedSwitches;
        public bool NextOperationIsOpen;
        public string Description { get { return OperationDescription; } }

        public string SwitchName
        {
            get { return (Switch.ParentNode as User.DessNode).Name; }
        }

        public UI.Manager mManager;
        public User.UserSystem mSystem;
        internal FeederInfo mCurrInfo;
        /// <summary>
        /// Baseline taken by Setup; FindConfigurationChanges compares against this snapshot rather
        /// than against oldState.
        /// </summary>
        ConfigurationState mInitialState;

        ConfigurationState oldState;
        ConfigurationState newState;

        public SwitchChange()
        {
            Switch = null;
            Opened = false;
            this.OperationDescription = "Unknown";
            this.AffectedNodes = new DessObjectCollection();
            this.AffectedLines = new DessObjectCollection();
            this.RelatedSwitches = new List<Switch>();
        }

        /// <summary>
        /// mSystem must already be assigned. Connectivity is recomputed first so that the baseline
        /// and feeder info reflect the current switch positions.
        /// </summary>
        public void Setup(Switch selSwitch)
        {
            this.mSystem.SetRadialConnectivity();
            this.mInitialState = new ConfigurationState(this.mSystem, null);
            this.mCurrInfo = new FeederInfo(this.mSystem);

            if (selSwitch != null)
                this.GetCurrentChange(selSwitch);
        }

        /// <summary>
        /// Builds the summary from two count differences. For example, 10 deenergized nodes before
        /// and 7 after gives diff -3 and "Total: 3 nodes re-energized.", while one extra loop-end
        /// node gives "Total: 1 loop added.". Trim drops the trailing newline and leaves an empty
        /// string when nothing changed.
        /// </summary>
        internal void FindConfigurationChanges(ConfigurationState initState, ConfigurationState newState)
        {
            this.ConfigurationDescription = "";
            int diff = newState.DeenergizedNodes.Count - initState.DeenergizedNodes.Count;
            if (diff != 0)
                this.ConfigurationDescription += string.Format("Total: {0} nodes {1}-energized.\n", Math.Abs(diff), (diff > 0 ? "de" : "re"));
            diff = newState.LoopEndNodes.Count - initState.LoopEndNodes.Count;
            if (diff != 0)
                this.ConfigurationDescription += string.Format("Total: {0} loop{1} {2}.\n",
                    Math.Abs(diff),
                    (Math.Abs(diff) > 1 ? "s" : ""), (diff > 0 ? "added" : "opened"));
            this.ConfigurationDescription = this.ConfigurationDescription.Trim();
        }

        /// <summary>
        /// Returns switches at nodes with exactly two lines. When openSwitches is true it picks
        /// switches with some open phase, otherwise fully closed ones. A switch counts as a
        /// boundary when exactly one of its two lines is in the given line set, and
        /// boundarySwitches chooses boundary or interior switches.
        /// </summary>
        List<Switch> ChooseSwitches(DessObjectCollection nodes, DessObjectCollection lines,
            bool openSwitches, bool boundarySwitches)
        {
            List<Switch> retval = new List<Switch>();
            // Used only as a set, so each line check is a hash lookup rather than a scan of the
            // collection.
            Dictionary<Line, object> lineLookup = new Dictionary<Line, object>();
            foreach (Line line in lines)
                lineLookup[line] = null;
            foreach (Node node in nodes)
            {
                Switch sw = node.ContainsElmt(ElementType.Switch) as Switch;
                if (sw == null || node.Lines.Count != 2)
                    continue;
                if ((sw.PhOpen == Phasing.None && openSwitches)
                    || (sw.PhOpen != Phasing.None && !openSwitches))
                    continue;
                bool bBoundary = lineLookup.ContainsKey(node.Lines[0] as Line) ^
                                 lineLookup.ContainsKey(node.Lines[1] as Line);
                if (bBoundary && !boundarySwitches || (!bBoundary && boundarySwitches))
                    continue;
                retval.Add(sw);
            }
            return retval;
        }

        /// <summary>
        /// Null nodes count as unnamed: names F1 and F2 give "between F1 and F2", a single name
        /// gives "on F1", and no names give an empty string.
        /// </summary>
        string FeederFormat(Node n1, Node n2)
        {
            string s1 = (n1 == null) ? "" : this.mCurrInfo.NodeInfo(n1).Name;
            string s2 = (n2 == null) ? "" : this.mCurrInfo.NodeInfo(n2).Name;
            if (s1.Length == 0 && s2.Length == 0)
                return "";
            else if (s1.Length > 0 && s2.Length > 0)
                return string.Format("between {0} and {1}", s1, s2);
            else
                return "on " + ((s1.Length > 0) ? s1 : s2);
        }

        void GetCurrentChange(Switch sw)
        {
            this.Switch = sw;
            // Opened is true when no phase is currently open, meaning the switch is closed and the
            // simulated operation opens all three phases; otherwise it closes them all.
            this.Opened = (sw.PhOpen.NumPhases() == 0);
            this.OriginalOpenPhasing = sw.PhOpen;
            this.NewOpenPhasing = (this.Opened ? Phasing.ABC : Phasing.None);

            Node n = sw.ParentNode;
            this.oldState = new ConfigurationState(this.mSystem, n);
            // Assumes the switch's node has at least two lines; l1 and l2 record whether each side
            // currently has any connected phase.
            bool l1 = (n.Lines[0] as Line).PhConnected.NumPhases() > 0;
            bool l2 = (n.Lines[1] as Line).PhConnected.NumPhases() > 0;
            Node node1 = (n.Lines[0] as Line).OtherNode(n);
            Node node2 = (n.Lines[1] as Line).OtherNode(n);

            // Figure out where the traces should extend from
            DessObjectCollection sourceNodes = new DessObjectCollection();
            sourceNodes.Add(n);

            SwitchOperation mode;
            if (this.Opened)
            {
                // Opening with both sides live counts as breaking a parallel only if the switch
                // lies in a loop; opening with just one side live throws.
                if (l1 && l2 && this.oldState.SwitchEndLoopNode != null)
                    mode = SwitchOperation.Open_BreakParallel;
                else if (l1 && l2)
                    mode = SwitchOperation.Open_Deenergize;
                else if (l1 == false && l2 == false)
                    mode = SwitchOperation.Open_AllDeenergized;
                else
                    throw new InvalidOperationException("Invalid opening state");
            }
            else
            {
                // Closing with both sides live makes a loop, while exactly one live side
                // re-energizes the other side.
                if (l1 && l2)
                    mode = SwitchOperation.Close_MakeParallel;
                else if (l1 ^ l2)
                    mode = SwitchOperation.Close_Reenergize;
                else if (l1 == false && l2 == false)
                    mode = SwitchOperation.Close_AllDeenergized;
                else
                    throw new InvalidOperationException("Invalid closing state");
            }

            // First determine what the closer would do, and use it as the 'description'.
            switch (mode)
            {
                // These modes use the topology before the toggle. The traces fill AffectedNodes
                // and AffectedLines, which ChooseSwitches then scans for open boundary switches.
                // Close_Reenergize keeps the "Unknown" description until the second pass.
                case SwitchOperation.Close_MakeParallel:
                    OperationDescription = string.Format("Parallel feed {0}",
                        this.FeederFormat(node1, node2));
                    break;
                case SwitchOperation.Close_AllDeenergized:
                    this.OperationDescription = "Close switch in deenergized section of system";
                    this.mSystem.NetworkTrace(sourceNodes, null, true, AffectedNodes, AffectedLines);
                    RelatedSwitches = ChooseSwitches(AffectedNodes, AffectedLines, true, true);
                    this.NextOperationIsOpen = false;
                    break;
                case SwitchOperation.Open_BreakParallel:
                    if (this.oldState.SwitchEndLoopNode != null)
                    {
                        // The affected items are the whole loop that contained the switch before
                        // opening.
                        AffectedNodes = this.oldState.LoopNodes[this.oldState.SwitchEndLoopNode];
                        AffectedLines = this.oldState.LoopLines[this.oldState.SwitchEndLoopNode];
                    }
                    this.NextOperationIsOpen = false;
                    break;
                case SwitchOperation.Open_Deenergize:
                    this.mSystem.DirectedTrace(n, null, true, true, Phasing.ABC, AffectedNodes, AffectedLines);
                    RelatedSwitches = ChooseSwitches(AffectedNodes, AffectedLines, true, true);
                    this.NextOperationIsOpen = false;
                    break;
                case SwitchOperation.Open_AllDeenergized:
                    this.OperationDescription = "Open switch in deenergized section of system";
                    this.mSystem.NetworkTrace(sourceNodes, null, true, AffectedNodes, AffectedLines);
                    RelatedSwitches = ChooseSwitches(AffectedNodes, AffectedLines, true, true);
                    this.NextOperationIsOpen = false;
                    break;
            }

            // Toggle and recompute connectivity so that newState reflects the switch after the
            // operation; the original phasing is put back at the end.
            sw.PhOpen = this.NewOpenPhasing;
            this.mSystem.SetRadialConnectivity();
            this.newState = new ConfigurationState(this.mSystem, n);
            // Compared with Setup's baseline, so the summary shows the difference from that point
            // rather than from oldState.
            this.FindConfigurationChanges(this.mInitialState, this.newState);

            // Now that we know where the loops are, get additional information on the switch change.
            switch (mode)
            {
                case SwitchOperation.Close_MakeParallel:
                    // After closing, the new loop containing the switch gives the affected area.
                    // Closed switches inside that loop are the candidates to open next, hence
                    // NextOperationIsOpen.
                    if (this.newState.SwitchEndLoopNode != null)
                    {
                        AffectedNodes = this.newState.LoopNodes[this.newState.SwitchEndLoopNode];
                        AffectedLines = this.newState.LoopLines[this.newState.SwitchEndLoopNode];
                    }
                    RelatedSwitches = ChooseSwitches(AffectedNodes, AffectedLines, false, false);
                    this.NextOperationIsOpen = true;
                    break;
                case SwitchOperation.Close_Reenergize:
                    this.mSystem.DirectedTrace(n, null, true, true, Phasing.ABC, AffectedNodes, AffectedLines);
                    // Count example: 12 deenergized nodes before and 4 after gives "Re-energize 8
                    // nodes" followed by the switch node's feeder text.
                    this.OperationDescription = string.Format("Re-energize {0} nodes {1}",
                        this.oldState.DeenergizedNodes.Count - this.newState.DeenergizedNodes.Count,
                        this.FeederFormat(n, null));
                    this.NextOperationIsOpen = false;
                    break;
                case SwitchOperation.Open_Deenergize:
                    this.OperationDescription = string.Format("De-energize {0} nodes {1}",
                        this.newState.DeenergizedNodes.Count - this.oldState.DeenergizedNodes.Count,
                        this.FeederFormat(n, null));
                    break;
                case SwitchOperation.Open_BreakParallel:
                    this.OperationDescription = string.Format("Break parallel feed {0}",
                        this.FeederFormat(node1, node2));
                    break;
            }

            // Restore the switch status.
            sw.PhOpen = this.OriginalOpenPhasing;
            // Recomputing after the restore returns the system's connectivity to its state before
            // the call; without it, connectivity would still reflect the toggled switch.
            this.mSystem.SetRadialConnectivity();
        }
    }
}
