/*
 * Lets the user apply switch operations one at a time to a live power system, preview each one's
 * effects, and then keep or revert the whole sequence. Selecting a switch node on the map triggers
 * GetCurrentChange. It briefly applies the switch's new phasing to build a SwitchChange preview,
 * then restores the original phasing. btnOperate_Click applies that preview for real and appends
 * it to Changes, which undo, cancel, the summary box and printing all read. Every topology change
 * is followed by SetRadialConnectivity and a fresh FeederInfo and theme, so the map stays
 * consistent. Closing the form without accepting reverts every applied change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;
using RENVAREN;
using RENVAREN.User;
using Switch = RENVAREN.Switch;
using RENVAREN.UI;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;


namespace VellaNia_Host.Switching
{
    public partial class FrmSwitchingOrder : Form
    {
        /// <summary>
        /// Shared map/command host; its Map raises the selection events that drive the preview.
        /// </summary>
        private Manager mManager;
        private UserSystem mSystem;
        /// <summary>
        /// Applied changes in the order they were made; undo pops from the end and cancel walks it
        /// backwards.
        /// </summary>
        internal List<SwitchChange> Changes;
        /// <summary>
        /// Preview for the currently selected switch, or null when nothing operable is selected or
        /// the preview was just applied.
        /// </summary>
        private SwitchChange mCurrChange;
        /// <summary>
        /// Rebuilt after every applied, undone or cancelled change so node names and the theme
        /// match the current topology.
        /// </summary>
        internal FeederInfo mCurrInfo;
        /// <summary>
        /// Baseline captured once at construction; every preview compares against it, so
        /// configuration descriptions are cumulative from the form's opening state.
        /// </summary>
        private ConfigurationState mInitialState;
        /// <summary>
        /// Set from rtfBox1's line count by the page handlers to work out the total page count.
        /// </summary>
        private int numLines = 0;
        /// <summary>
        /// Shared across PrintPage calls, so each page continues reading where the previous page
        /// stopped.
        /// </summary>
        private StringReader myReader;

        public FrmSwitchingOrder(Manager manager)
        {
            mManager = manager;
            mSystem = mManager.System;
            // Subscribed here and removed in FrmSwitchingOrder_FormClosing; the form must not
            // outlive the map subscription.
            mManager.Map.SelectionChanged += Map_SelectionChanged;

            InitializeComponent();

            TopMost = true;
            Changes = new List<SwitchChange>();
            ((PowerSystem)mSystem).SetRadialConnectivity();
            mInitialState = new ConfigurationState(mSystem, null);
            mCurrInfo = new FeederInfo(mSystem);
            try
            {
                mManager.SetTheme(new OperationTheme(mSystem, mCurrInfo, chkHideSingle.Checked));

            }
            catch
            {
                // If setting the theme fails, map redraw suppression is switched off before the
                // exception propagates, so the map is not left frozen.
                mManager.Map.SupressRedraw = false;
                throw;
            }
        }

        internal UserSystem UserSystem
        {
            get { return mSystem; }
        }

        /// <summary>
        /// Format a readable string for location on feeder
        /// </summary>
        /// <param name="n1">Node or point 1 to display</param>
        /// <param name="n2">Node or point 2 to display (optional)</param>
        /// <returns>String of format "on A1" or "between A1 and A2"</returns>
        private string FeederFormat(Node n1, Node n2)
        {
            // A null node contributes an empty name. With n1 named A1 and n2 null the result is
            // "on A1"; with both named it is "between A1 and A2".
            string s1 = n1 == null ? "" : mCurrInfo.NodeInfo(n1).Name;
            string s2 = n2 == null ? "" : mCurrInfo.NodeInfo(n2).Name;
            if (s1.Length == 0 && s2.Length == 0)
                return "";
            else if (s1.Length > 0 && s2.Length > 0)
                return "between " + s1 + " and " + s2;
            else if (s1.Length > 0)
                return "on " + s1;
            else
                return "on " + s2;
        }

        /// <summary>
        /// Converts voltage to a readable string
        /// </summary>
        /// <param name="v">Voltage in volts</param>
        /// <returns>Voltage as an easily readable string, with units, i.e. "12000 V" becomes "12 kV"</returns>
        internal string FormatVoltage(int v)
        {
            // Values of 1000 and up are divided as floats, so 12000 gives "12 kV" and 1500 gives
            // "1.5 kV"; 500 stays "500 V".
            if (v < 1000)
                return string.Format("{0} V", v);
            else
                return string.Format("{0} kV", v / 1000.0f);
        }

        /// <summary>
        /// Gets information about switch change and effects
        /// </summary>
        private void GetCurrentChange(Switch sw)
        {
            // Builds the preview by classifying the operation from the current state, temporarily
            // applying the new phasing and recomputing connectivity to get a second state, diffing
            // both against the initial state, then restoring the original phasing and
            // connectivity. The system is only changed for the duration of this call.
            mCurrChange = new SwitchChange();
            mCurrChange.Switch = sw;
            // A switch with no open phases is currently closed, so the operation will open it: its
            // new phasing is ABC. Otherwise the switch will be closed to None.
            mCurrChange.Opened = sw.PhOpen.NumPhases() == 0;
            mCurrChange.OriginalOpenPhasing = sw.PhOpen;
            mCurrChange.NewOpenPhasing = mCurrChange.Opened ? PhaseType.ABC : PhaseType.None;
            Node n = sw.ParentNode;
            ConfigurationState state = new ConfigurationState(mSystem, n);

            // Reads the switch node's first two lines as its two sides; Map_SelectionChanged only
            // calls this for nodes with more than one line. A side counts as connected if its line
            // carries any phase.
            bool connected1 = (n.Lines[0] as Line).PhConnected.NumPhases() > 0;
            bool connected2 = (n.Lines[1] as Line).PhConnected.NumPhases() > 0;
            Node node1 = (n.Lines[0] as Line).OtherNode(n);
            Node node2 = (n.Lines[1] as Line).OtherNode(n);

            DessObjectCollection nodesTemp = new DessObjectCollection();
            DessObjectCollection linesTemp = new DessObjectCollection();
            DessObjectCollection switches = new DessObjectCollection();
            switches.Add(n);
            SwitchOperation operation;
            if (mCurrChange.Opened)
            {
                // Opening with both sides energized either breaks a loop, when the state reports a
                // loop end for this switch, or cuts off supply downstream. Opening with exactly
                // one side energized is rejected.
                if (connected1 & connected2 && state.SwitchEndLoopNode != null)
                    operation = SwitchOperation.Open_BreakParallel;
                else if (connected1 & connected2)
                    operation = SwitchOperation.Open_Deenergize;
                else if (!connected1 && !connected2)
                    operation = SwitchOperation.Open_AllDeenergized;
                else
                    throw new InvalidOperationException("Invalid opening state");
            }
            else
            {
                // Closing with both sides energized makes a parallel path, with one side energized
                // re-energizes the other, and with neither it stays dead.
                if (connected1 & connected2)
                    operation = SwitchOperation.Close_MakeParallel;
                else if (connected1 ^ connected2)
                    operation = SwitchOperation.Close_Reenergize;
                else if (!connected1 && !connected2)
                    operation = SwitchOperation.Close_AllDeenergized;
                else
                    throw new InvalidOperationException("Invalid closing state");
            }
            // Traces that describe what is about to lose supply run here, before the switch is
            // changed, so they see the pre-operation topology.
            switch (operation)
            {
                case SwitchOperation.Close_MakeParallel:
                    mCurrChange.OperationDescription = string.Format("Parallel feed {0}", FeederFormat(node1, node2));
                    break;
                case SwitchOperation.Close_AllDeenergized:
                    mCurrChange.OperationDescription = "Close switch in deenergized section of system";
                    ((PowerSystem)mSystem).NetworkTrace(switches, null, true, mCurrChange.AffectedNodes, mCurrChange.AffectedLines);
                    mCurrChange.RelatedSwitches = ChooseSwitches(mCurrChange.AffectedNodes, mCurrChange.AffectedLines, true, true);
                    mCurrChange.NextOperationIsOpen = false;
                    break;
                case SwitchOperation.Open_BreakParallel:
                    if (state.SwitchEndLoopNode != null)
                    {
                        mCurrChange.AffectedNodes = state.LoopNodes[state.SwitchEndLoopNode];
                        mCurrChange.AffectedLines = state.LoopLines[state.SwitchEndLoopNode];
                    }
                    mCurrChange.NextOperationIsOpen = false;
                    break;
                case SwitchOperation.Open_Deenergize:
                    ((PowerSystem)mSystem).DirectedTrace(n, null, true, true, PhaseType.ABC, mCurrChange.AffectedNodes, mCurrChange.AffectedLines);
                    mCurrChange.RelatedSwitches = ChooseSwitches(mCurrChange.AffectedNodes, mCurrChange.AffectedLines, true, true);
                    mCurrChange.NextOperationIsOpen = false;
                    break;
                case SwitchOperation.Open_AllDeenergized:
                    mCurrChange.OperationDescription = "Open switch in deenergized section of system";
                    ((PowerSystem)mSystem).NetworkTrace(switches, null, true, mCurrChange.AffectedNodes, mCurrChange.AffectedLines);
                    mCurrChange.RelatedSwitches = ChooseSwitches(mCurrChange.AffectedNodes, mCurrChange.AffectedLines, true, true);
                    mCurrChange.NextOperationIsOpen = false;
                    break;
            }
            // The preview phasing is applied and connectivity recomputed, so newState reflects the
            // system as it would be after the operation.
            sw.PhOpen = mCurrChange.NewOpenPhasing;
            ((PowerSystem)mSystem).SetRadialConnectivity();
            ConfigurationState newState = new ConfigurationState(mSystem, n);
            mCurrChange.FindConfigurationChanges(mInitialState, newState);
            // Effects that only exist after the operation, such as a new loop or restored supply,
            // are read here from newState.
            switch (operation)
            {
                case SwitchOperation.Close_MakeParallel:
                    if (newState.SwitchEndLoopNode != null)
                    {
                        mCurrChange.AffectedNodes = newState.LoopNodes[newState.SwitchEndLoopNode];
                        mCurrChange.AffectedLines = newState.LoopLines[newState.SwitchEndLoopNode];
                    }
                    // After closing into a parallel feed, the suggested follow-up is to open one
                    // of the closed switches inside the loop that has just formed. Hence interior,
                    // non-open switches are chosen and NextOperationIsOpen is true.
                    mCurrChange.RelatedSwitches = ChooseSwitches(mCurrChange.AffectedNodes, mCurrChange.AffectedLines, false, false);
                    mCurrChange.NextOperationIsOpen = true;
                    break;
                case SwitchOperation.Close_Reenergize:
                    ((PowerSystem)mSystem).DirectedTrace(n, null, true, true, PhaseType.ABC, mCurrChange.AffectedNodes, mCurrChange.AffectedLines);
                    // The node count is the drop in de-energized nodes. For example, 10 before and
                    // 4 after gives "Re-energize 6 nodes on …".
                    mCurrChange.OperationDescription = string.Format("Re-energize {0} nodes {1}",
                        (state.DeenergizedNodes.Count - newState.DeenergizedNodes.Count),
                        FeederFormat((n as Node), null));
                    mCurrChange.NextOperationIsOpen = false;
                    break;
                case SwitchOperation.Open_Deenergize:
                    // The node count here is the rise in de-energized nodes. For example, 4 before
                    // and 10 after gives 6.
                    mCurrChange.OperationDescription = string.Format("De-energize {0} nodes {1}",
                        (newState.DeenergizedNodes.Count - state.DeenergizedNodes.Count),
                        FeederFormat((n as Node), null));
                    break;

                case SwitchOperation.Open_BreakParallel:
                    mCurrChange.OperationDescription = string.Format("Break parallel feed {0}", FeederFormat(node1, node2));
                    break;
            }
            // Restores the switch and connectivity so the preview leaves the system as it found
            // it; btnOperate_Click applies the change for real.
            sw.PhOpen = mCurrChange.OriginalOpenPhasing;
            ((PowerSystem)mSystem).SetRadialConnectivity();

        }


        /// <summary>
        /// Keeps only switch nodes with exactly two lines. openSwitches true keeps switches with
        /// any open phase, false keeps fully closed ones. boundarySwitches true keeps switches with
        /// exactly one of their lines in the given set, and false keeps those with both or neither
        /// in it.
        /// </summary>
        private List<Switch> ChooseSwitches(DessObjectCollection nodes, DessObjectCollection lines,
            bool openSwitches, bool boundarySwitches)
        {
            List<Switch> switches = new List<Switch>();
            // Used as a set for fast line membership tests; the values are unused.
            Dictionary<Line, object> lineHash = new Dictionary<Line, object>();
            foreach (Line line in lines)
                lineHash[line] = null;
            foreach (Node node in nodes)
            {
                Switch sw = node.ContainsElmt(ElementType.Switch) as Switch;
                if (sw == null || node.Lines.Count != 2)
                    continue;
                else if (sw.PhOpen == PhaseType.None && openSwitches || sw.PhOpen != PhaseType.None && !openSwitches)
                    continue;
                else if (lineHash.ContainsKey(node.Lines[0] as Line) ^ lineHash.ContainsKey(node.Lines[1] as Line) && !boundarySwitches)
                    continue;
                else if ((!(lineHash.ContainsKey(node.Lines[0] as Line) ^ lineHash.ContainsKey(node.Lines[1] as Line)) && boundarySwitches))
                    continue;
                else
                    switches.Add(sw);
            }
            return switches;
        }

        private void SelectItems(DessObjectCollection nodes, DessObjectCollection lines)
        {
        }

        private void UpdateSummary()
        {
            StringBuilder str = new StringBuilder();
            int count = 0;
            foreach (SwitchChange change in Changes)
            {
                count++;
                // Each entry is numbered from 1 and shows the action, the switch node name and the
                // node ID, followed by the non-empty descriptions and a blank separator line.
                str.AppendLine(string.Format("{0}: {1} Switch {2} ( node:{3} )", 
                    count, change.Opened ? "Open" : "Close", 
                    (change.Switch.ParentNode as DessNode).Name, 
                    change.Switch.ParentNode.ID));
                if (change.OperationDescription.Length > 0)
                    str.AppendLine(change.OperationDescription);
                if (change.ConfigurationDescription.Length > 0)
                    str.AppendLine(change.ConfigurationDescription);
                str.AppendLine("");
                rtfBox.Text = str.ToString();
            }
            // With no changes the loop never writes to the box, so it is cleared here, for example
            // after undoing the last change.
            if(count == 0)
                rtfBox.Text = "";
        }

        #region Event Handling
        private void btnList_Click(object sender, EventArgs e)
        {
            FrmSwitchList dialog = new FrmSwitchList(this);
            dialog.ShowDialog(this);
        }

        private void chkHideSingle_CheckedChanged(object sender, EventArgs e)
        {
            mManager.SetTheme(new OperationTheme(mSystem, mCurrInfo, chkHideSingle.Checked));
        }

        private void Map_SelectionChanged(object sender, EventArgs e)
        {
            DessObjectCollection selected = mSystem.SelectedObjects;
            Switch sw = null;
            // Only a single selected node carrying a switch, with at least the two lines that
            // GetCurrentChange takes as its sides, can be operated. Anything else clears the
            // preview and disables the button.
            if (selected.Count == 1 && selected[0] is Node && (selected[0] as Node).Lines.Count > 1)
                sw = (selected[0] as Node).ContainsElmt(ElementType.Switch) as Switch;
            // Map_SelectionChanged rebuilds the preview on every map selection change.
            if (sw == null)
            {
                mCurrChange = null;
                btnOperate.Text = "Operate Switch";
                btnOperate.Enabled = false;
                lblCurrent.Text = "";
                lblEffectContent.Text = "";
            }
            else
            {
                GetCurrentChange(sw);
                btnOperate.Text = string.Format("{0} Switch {1}",
                    mCurrChange.Opened ? "Open" : "Close", (mCurrChange.Switch.ParentNode as DessNode).Label);
                btnOperate.Enabled = true;
                lblCurrent.Text = (sw.ParentNode as DessNode).Label;
                lblEffectContent.Text = mCurrChange.OperationDescription + "\n" + mCurrChange.ConfigurationDescription;
                // SelectItems is given the affected sets, but its body is empty.
                SelectItems(mCurrChange.AffectedNodes, mCurrChange.AffectedLines);
            }
        }

        private void FrmSwitchingOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any changes still recorded at this point were not accepted, so they are reverted.
            // btnOK_Click clears Changes first so accepted changes survive the close.
            if (Changes.Count > 0)
                btnCancel_Click(null, null);
            mManager.Map.SelectionChanged -= Map_SelectionChanged;
            // Removes the operation theme so the map returns to its normal drawing.
            mManager.SetTheme(null);
            
        }

        private void btnOperate_Click(object sender, EventArgs e)
        {
            // If no preview exists, for example after a second click, only the summary and theme
            // are refreshed.
            if (mCurrChange != null)
            {
                // Recomputes the target phasing from Opened rather than using NewOpenPhasing; both
                // give ABC for an open and None for a close.
                mCurrChange.Switch.PhOpen = mCurrChange.Opened ? PhaseType.ABC : PhaseType.None;
                ((PowerSystem)mSystem).SetRadialConnectivity();
                // The change is recorded after the switch is set, so undo and cancel can restore
                // OriginalOpenPhasing.
                Changes.Add(mCurrChange);
                // The preview is cleared because its descriptions were computed against the
                // topology before this operation.
                mCurrChange = null;
            }
            UpdateSummary();
            mCurrInfo = new FeederInfo(mSystem);
            mManager.SetTheme(new OperationTheme(mSystem, mCurrInfo, chkHideSingle.Checked));

        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            // Undo reverts only the most recent change, restoring that switch's phasing from
            // before the change and recomputing connectivity.
            if (Changes.Count == 0) return;
            int index = Changes.Count - 1;
            Changes[index].Switch.PhOpen = Changes[index].OriginalOpenPhasing;
            ((PowerSystem)mSystem).SetRadialConnectivity();
            Changes.RemoveAt(index);
            mCurrChange = null;
            UpdateSummary();
            mCurrInfo = new FeederInfo(mSystem);
            mManager.SetTheme(new OperationTheme(mSystem, mCurrInfo, chkHideSingle.Checked));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Accepting clears the command manager's history and empties Changes, so the closing
            // handler has nothing to revert.
            mManager.CommandManager.Clear();
            Changes.Clear();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Runs newest to oldest, so a switch operated several times ends at the phasing
            // recorded by its earliest change, which is its state before the form's changes.
            for (int i = Changes.Count - 1; i >= 0; i--)
            {
                Changes[i].Switch.PhOpen = Changes[i].OriginalOpenPhasing;
            }
            Changes.Clear();
            ((PowerSystem)mSystem).SetRadialConnectivity();
            this.Close();
        }



        #endregion

        private void Print_Click(object sender, EventArgs e)
        {
            StringBuilder str = new StringBuilder();
            int count = 0;

            foreach (SwitchChange change in Changes)
            {
                count++;
                // Pads the count to 10 characters and the node name to 25, then appends Open or
                // Close, which lines the entries up in Courier New columns. Each entry is followed
                // by a spacer line.
                str.AppendLine(string.Format(
                    "{0,-10}{2,-25}{1}",
                    count, change.Opened ? "Open" : "Close",
                    (change.Switch.ParentNode as DessNode).Name,
                    change.Switch.ParentNode.ID));
                str.AppendLine("           ");

                rtfBox1.Text = str.ToString();
            }
            String contents = rtfBox1.Text.ToString();
            // The reader is created fresh for each print run; the page handlers consume it line by
            // line across pages.
            myReader = new StringReader(contents);
            String[] lines = rtfBox1.Lines;

            //Page Break for PC17B
            if(radioButton2.Checked == true)
            {
                PrintDocument pdoc = new ParagraphDocument(contents);
                pdoc.PrintPage += new PrintPageEventHandler(Doc_PrintPage);
                PrintDialog pd = new PrintDialog();
                pd.Document = pdoc;
                if (pd.ShowDialog() == DialogResult.OK)
                {
                    // Reset before printing because each PrintPage call increments it to number
                    // the current page.
                    pageNumber = 0;
                    pdoc.Print();
                }
            }
            
            //Page Break for PC17A 
            if (radioButton1.Checked == true)
            {
                PrintDocument pdoc = new ParagraphDocument(contents);
                pdoc.PrintPage += new PrintPageEventHandler(Doc2_PrintPage);
                PrintDialog pd = new PrintDialog();
                pd.Document = pdoc;
                if (pd.ShowDialog() == DialogResult.OK)
                {
                    pageNumber = 0;
                    pdoc.Print();
                }
            }

        }

        private void Doc_BeginPrint(object sender, PrintPageEventArgs e)
        {
        }
        private int pageNumber;
        private void Doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            float yoffset = 0.00f;
            // Lines start 285 units down at x = 42, spaced by the font height. The page number is
            // drawn at (710, 75) and the total at (760, 75).
            float topMargin = 292.00f;
            int linesPerPage = 0;
            float xoffset = 42.00f;
            float staticyoffset = 285.00f;
            String line = null;
            System.Drawing.Font printFont = new System.Drawing.Font("Courier New", 11);
            SolidBrush brush = new SolidBrush(Color.Black);

            numLines = rtfBox1.Lines.Length;

            pageNumber++;

            // Reused as the lines-per-page limit: at most 26 lines are printed on each PC17B page.
            yoffset = 26.00f;

            // Total pages, computed as ceil((lines - 1) / 26). For example, 60 text lines give
            // ceil(59 / 26) = 3 pages.
            double pageEnd = (numLines - 1) / yoffset;
            pageEnd = System.Math.Ceiling(pageEnd);

            while (linesPerPage < yoffset && ((line = myReader.ReadLine()) != null))
            {
                #region Logic for empty last line
                if (linesPerPage == yoffset + 1 && line == "")
                {
                }


                #endregion
                else
                {
                    topMargin = staticyoffset + (linesPerPage * printFont.GetHeight(e.Graphics));
                    e.Graphics.DrawString(line, printFont, brush, xoffset, topMargin, new StringFormat());
                    //Page Number
                    e.Graphics.DrawString(pageNumber.ToString(), printFont, brush, 710.00f, 75.00f);
                    e.Graphics.DrawString(pageEnd.ToString(), printFont, brush, 760.00f, 75.00f);
                    //Page Number
                    linesPerPage++;
                }
            }
            // Another page is requested while the current page number is below the total; the
            // shared reader carries the remaining lines over.
            if (pageNumber >= pageEnd)
                e.HasMorePages = false;
            else e.HasMorePages = true;

            brush.Dispose();
        }

        private void Doc2_BeginPrint(object sender, PrintPageEventArgs e)
        {
            pageNumber = 0; 
        }
        private void Doc2_PrintPage(object sender, PrintPageEventArgs e)
        {
            float yoffset = 0.00f;
            float topMargin = 292.00f;
            int linesPerPage = 0;
            float xoffset = 48.00f;
            float staticyoffset = 285.00f;
            String line = null;
            System.Drawing.Font printFont = new System.Drawing.Font("Courier New", 11);
            SolidBrush brush = new SolidBrush(Color.Black);

            // Same layout as Doc_PrintPage but for PC17A: 42 lines per page, x = 48, and the page
            // numbers are drawn at y = 88.
            numLines = rtfBox1.Lines.Length;

            pageNumber++;

            yoffset = 42.00f;

            // For example, 60 text lines give ceil(59 / 42) = 2 pages.
            double pageEnd = (numLines - 1) / yoffset;
            pageEnd = System.Math.Ceiling(pageEnd);

            while (linesPerPage < yoffset && ((line = myReader.ReadLine()) != null))
            {
                #region Logic for empty last line
                if (linesPerPage == yoffset + 1 && line == "")
                {
                }


                #endregion
                else
                {
                    topMargin = staticyoffset + (linesPerPage * printFont.GetHeight(e.Graphics));
                    e.Graphics.DrawString(line, printFont, brush, xoffset, topMargin, new StringFormat());
                    //Page Number
                    e.Graphics.DrawString(pageNumber.ToString(), printFont, brush, 712.00f, 88.00f);
                    e.Graphics.DrawString(pageEnd.ToString(), printFont, brush, 760.00f, 88.00f);
                    //Page Number
                    linesPerPage++;
                }
            }
            if (pageNumber >= pageEnd)
                e.HasMorePages = false;
            else e.HasMorePages = true;

            brush.Dispose();
        }
        /// <summary>
        /// A PrintDocument that carries the text to print along with page number and offset values.
        /// The page handlers in this form read from myReader and rtfBox1, not from these
        /// properties.
        /// </summary>
        public class ParagraphDocument : PrintDocument
        {
            private string text;
            private int pageNumber;
            private int offset;

            public string Text
            {
                get { return this.text; }
                set { this.text = value; }
            }
            public int PageNumber
            {
                get { return pageNumber; }
                set { pageNumber = value; }
            }
            public int Offset
            {
                get { return this.offset; }
                set { this.offset = value; }
            }

            public ParagraphDocument(string text)
            {
                this.Text = text;
            }
        }


    }
}
