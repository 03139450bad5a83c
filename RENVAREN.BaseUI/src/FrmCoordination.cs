/*
 * Draws a time-current coordination graph of protective devices, fixed point curves and current
 * indicator bands, and lets the user inspect and edit the devices. Callers fill ProtectiveDevices,
 * Curves and CurrentIndicators before the form loads. The Load handler, both filter combos, the
 * currents dialog and a successful edit all call RefreshGraph, which clears the graph's shapes and
 * rebuilds them. Each curve becomes a CurveData whose outline is drawn as a shape and which serves
 * as that shape's tag for hit testing. Mouse down selects a tagged curve, mouse move then snaps
 * the crosshair onto it, and Edit hands its Element to the dialog manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls.UI;
using RENVAREN.Util;
using RENVAREN.Detailed;

namespace RENVAREN.BaseUI
{
    public class FrmCoordination : RadForm
    {
        #region Fields

        /// <summary>
        /// One plotted band: UpperPoints and LowerPoints are its two boundaries, searched by
        /// MatchingY in ascending X, and AllPoints is the upper boundary followed by the reversed
        /// lower one, giving a closed outline for filling.
        /// </summary>
        private class CurveData
        {
            public string Name;
            public object Element;
            public PointF[] UpperPoints;
            public PointF[] LowerPoints;
            public PointF[] AllPoints;
            public Pen Pen;
            public Brush Brush;
        }

        private DialogManager mManager;
        private List<ProtectionCoordinationDevice> mItems;
        private List<ProtectionCoordinationPointCurve> mPointCurves;
        private bool mAllowEdit;

        /// <summary>
        /// Lowest nominal voltage among the devices, recomputed at the start of each RefreshGraph
        /// before any CreateCurve call, which divides by it.
        /// </summary>
        private int mVoltReference;

        private List<CurveData> mCurveData;
        /// <summary>
        /// Curve chosen by the last mouse down; while set, mouse move snaps to it instead of
        /// following the cursor.
        /// </summary>
        private CurveData mSelected;

        private TCGCrossHair mCrossHair;

        private List<ProtectionCoordinationCurrentIndicator> mVerticalBars;

        /// <summary>
        /// Phasing and operation codes passed to GenerateCurveData, which picks the name suffix,
        /// pen width and brush from them; the Gen codes add no suffix.
        /// </summary>
        private const int PhPh = 0;
        private const int PhGrd = 1;
        private const int PhGen = 2;
        private const int OpLock = 0;
        private const int OpRecl = 1;
        private const int OpGen = 2;

        private TimeCurrentGraph tcGraph;
        #endregion

        #region Constructor

        public FrmCoordination(DialogManager manager)
        {
            InitializeComponent();

            mManager = manager;
            mItems = new List<ProtectionCoordinationDevice>();
            mPointCurves = new List<ProtectionCoordinationPointCurve>();
            mAllowEdit = true;

            mCurveData = new List<CurveData>();
            mSelected = null;

            ShowIcon = (manager.DialogIcon != null);
            if (manager.DialogIcon != null)
                this.Icon = manager.DialogIcon;


            Text = RENVAREN.Util.BaseRes.ProtectionCoordination;

            this.mnuSave.Text = RENVAREN.Util.BaseRes.Save;
            this.mnuEdit.Text = RENVAREN.Util.BaseRes.Edit;
            this.mnuSetGraph.Text = RENVAREN.Util.BaseRes.GraphRangeD;

            this.cmbPhase.Items.Add(RENVAREN.Util.BaseRes.Phase);
            this.cmbPhase.Items.Add(RENVAREN.Util.BaseRes.Ground);
            this.cmbPhase.Items.Add(RENVAREN.Util.BaseRes.Phase + ", " + RENVAREN.Util.BaseRes.Ground);

            this.cmbOperation.Items.Add(RENVAREN.Util.BaseRes.Lockout);
            this.cmbOperation.Items.Add(RENVAREN.Util.BaseRes.Reclose);
            this.cmbOperation.Items.Add(RENVAREN.Util.BaseRes.Lockout + ", " + RENVAREN.Util.BaseRes.Reclose);

            tcGraph.Title = BaseRes.TimeCurrentCurves;
            tcGraph.XAxisTitle = BaseRes.CurrentAmps;
            tcGraph.YAxisTitle = BaseRes.TimeS;

            mCrossHair = new TCGCrossHair(TCGCrossHairStyle.Horizontalandvertical, new PointF(0, 0), Color.DarkGray, 1);
            tcGraph.CrossHairs.Add(mCrossHair);

            // Created before the combo indices are set below, since their change handlers call
            // RefreshGraph, which iterates this list.
            mVerticalBars = new List<ProtectionCoordinationCurrentIndicator>();

            // Items were added in the order RefreshGraph decodes: 0 is the first choice alone, 1
            // the second alone, 2 both.
            cmbPhase.ComboBoxElement.SelectedIndex = 0;
            cmbOperation.ComboBoxElement.SelectedIndex = 0;

            // Stays disabled until a mouse down lands on a curve.
            this.mnuEdit.Enabled = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Collapsing the menu item is not the only guard: mnuEdit_Click also checks the flag, so a
        /// double-click cannot edit either.
        /// </summary>
        public bool AllowEdit
        {
            get { return mAllowEdit; }
            set
            {
                mAllowEdit = value;
                mnuEdit.Visibility = (mAllowEdit ? Telerik.WinControls.ElementVisibility.Visible : Telerik.WinControls.ElementVisibility.Collapsed);
            }
        }

        /// <summary>
        /// These lists are handed out by reference; changes made by callers show on the next
        /// RefreshGraph.
        /// </summary>
        public List<ProtectionCoordinationDevice> ProtectiveDevices
        {
            get { return mItems; }
        }

        public List<ProtectionCoordinationPointCurve> Curves
        {
            get { return mPointCurves; }
        }

        public List<ProtectionCoordinationCurrentIndicator> CurrentIndicators
        {
            get { return mVerticalBars; }
        }

        #endregion

        #region Graph

        public void RefreshGraph()
        {
            // Selection 0 turns on only phase (or lockout), 1 only ground (or reclose), and 2
            // turns on both.
            bool phase = (cmbPhase.ComboBoxElement.SelectedIndex == 0 || cmbPhase.ComboBoxElement.SelectedIndex == 2);
            bool ground = (cmbPhase.ComboBoxElement.SelectedIndex == 1 || cmbPhase.ComboBoxElement.SelectedIndex == 2);
            bool lockout = (cmbOperation.ComboBoxElement.SelectedIndex == 0 || cmbOperation.ComboBoxElement.SelectedIndex == 2);
            bool reclose = (cmbOperation.ComboBoxElement.SelectedIndex == 1 || cmbOperation.ComboBoxElement.SelectedIndex == 2);

            tcGraph.Shapes.Clear();
            foreach (ProtectionCoordinationCurrentIndicator pcci in mVerticalBars)
                if ((pcci.IsPhase && phase) || (pcci.IsGround && ground))
                {
                    // A band from MinCurrent to MaxCurrent spanning 1e-10 to 1e10 seconds, tall
                    // enough to cross the visible time range.
                    PointF[] allPts = new PointF[] {
                            new PointF(pcci.MinCurrent, 1e-10f),
                            new PointF(pcci.MinCurrent, 1e10f),
                            new PointF(pcci.MaxCurrent, 1e10f),
                            new PointF(pcci.MaxCurrent, 1e-10f)
                        };

                    Pen pen = new Pen(pcci.Color, 1);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                    Brush brush = new SolidBrush(Color.FromArgb(30, pcci.Color));

                    tcGraph.Shapes.Add(new TCGShape(pcci, allPts, pen, brush, true));
                }

            // Reference voltage is the minimum NomVoltage, or 1000 when there are no devices; with
            // devices at 11000 and 33000 the reference is 11000 and the 33000 curve's currents are
            // multiplied by 3.
            mVoltReference = Int32.MaxValue;
            mCurveData.Clear();

            foreach (ProtectionCoordinationDevice item in mItems)
                if (item.Protection.ParentNode.NomVoltage < mVoltReference)
                    mVoltReference = item.Protection.ParentNode.NomVoltage;
            if (mVoltReference == Int32.MaxValue)
                mVoltReference = 1000;

            // White marks an item with no colour yet; the picked colour is written back so it
            // stays the same on later refreshes. The counter is shared with point curves and
            // wraps, so the eleventh new item gets Red again.
            int colorCnt = 0;
            Color[] curveColors = new Color[] {
                    Color.Red, Color.DarkBlue, Color.DarkGreen, Color.DarkOrange,
                    Color.Blue, Color.LimeGreen, Color.Gold, Color.Purple,
                    Color.DarkTurquoise, Color.Crimson
                };

            foreach (ProtectionCoordinationDevice item in mItems)
            {
                if (item.Color == Color.White)
                {
                    item.Color = curveColors[colorCnt % curveColors.Length];
                    colorCnt++;
                }

                if (item.Protection.ProtectionRef.Type == Detailed.ProtectionType.Fuse)
                {
                    // Fuses are plotted from all their settings with general codes, so neither
                    // combo hides them.
                    CreateCurve(item, item.Protection.Settings, PhGen, OpGen);
                }
                else
                    if (item.Protection.ProtectionRef.Type == Detailed.ProtectionType.Recloser)
                {
                    // Reclosers are split only by Operation; their phasing is general, so the
                    // phase combo does not hide them.
                    TCElementSettingCollection lockouts = item.Protection.Settings.Filter("Operation", "Lockout");
                    if (lockouts.Count > 0 & lockout)
                        CreateCurve(item, lockouts, PhGen, OpLock);

                    TCElementSettingCollection reclosers = item.Protection.Settings.Filter("Operation", "Reclose");
                    if (reclosers.Count > 0 & reclose)
                        CreateCurve(item, reclosers, PhGen, OpRecl);
                }
                else
                {
                    // Other devices are split by Phasing and then Operation, giving up to four
                    // curves each, and each pair is shown only when both its combo choices allow
                    // it.
                    TCElementSettingCollection relays = item.Protection.Settings.Filter("Phasing", "Phase");
                    if (relays.Count > 0 & phase)
                    {
                        TCElementSettingCollection relLocks = relays.Filter("Operation", "Lockout");
                        if (relLocks.Count > 0 & lockout)
                            CreateCurve(item, relLocks, PhPh, OpLock);

                        relLocks = relays.Filter("Operation", "Reclose");
                        if (relLocks.Count > 0 & reclose)
                            CreateCurve(item, relLocks, PhPh, OpRecl);
                    }

                    relays = item.Protection.Settings.Filter("Phasing", "Ground");
                    if (relays.Count > 0 & ground)
                    {
                        TCElementSettingCollection relLocks = relays.Filter("Operation", "Lockout");
                        if (relLocks.Count > 0 & lockout)
                            CreateCurve(item, relLocks, PhGrd, OpLock);

                        relLocks = relays.Filter("Operation", "Reclose");
                        if (relLocks.Count > 0 & reclose)
                            CreateCurve(item, relLocks, PhGrd, OpRecl);
                    }
                }
            }

            foreach (ProtectionCoordinationPointCurve pcpc in mPointCurves)
            {
                if (pcpc.Color == Color.White)
                {
                    pcpc.Color = curveColors[colorCnt % curveColors.Length];
                    colorCnt++;
                }

                CreatePointCurve(pcpc);
            }

            // Curves are added after the indicator bands; each shape's tag is its CurveData, which
            // the mouse handlers read back.
            foreach (CurveData cd in mCurveData)
                tcGraph.Shapes.Add(new TCGShape(cd, cd.AllPoints, cd.Pen, cd.Brush, true));

            tcGraph.Invalidate();
        }

        /// <summary>
        /// Builds the two boundaries from the settings (true for upper, false for lower), scales
        /// their current by the voltage ratio while leaving time as is, and stores the result in
        /// mCurveData.
        /// </summary>
        private void CreateCurve(ProtectionCoordinationDevice item, TCElementSettingCollection settings, int phasing, int operation)
        {
            // For a 33000 device against an 11000 reference this gives 3, so a point at 100 A
            // moves to 300 A.
            float vscale = item.Protection.ParentNode.NomVoltage / (float)mVoltReference;

            PointFCollection upPlus = Protection.Curve(settings, item.Protection.ProtectionRef, true);
            upPlus = upPlus.Scale(vscale, 1);

            PointFCollection upMinus = Protection.Curve(settings, item.Protection.ProtectionRef, false);
            upMinus = upMinus.Scale(vscale, 1);


            // Cloned so appending the reversed lower boundary leaves upPlus unchanged for
            // UpperPoints.
            PointFCollection allPts = (PointFCollection)upPlus.Clone();
            allPts.AddRange(upMinus.Reverse());

            CurveData item2 = GenerateCurveData(item.Description, upPlus, upMinus, allPts, phasing, operation, item.Color, item.Protection);
            mCurveData.Add(item2);
        }

        /// <summary>
        /// A point curve with more than one stored curve is computed from its ProtectionRef with
        /// empty settings; with one, that single point list is used as both boundaries, so the band
        /// has no width.
        /// </summary>
        private void CreatePointCurve(ProtectionCoordinationPointCurve item)
        {
            try
            {
                PointFCollection upPlus, upMinus;
                if (item.Curves.Count > 1)
                {
                    upPlus = Protection.Curve(new TCElementSettingCollection(), item.ProtectionRef, true);
                    upMinus = Protection.Curve(new TCElementSettingCollection(), item.ProtectionRef, false);
                }
                else
                {
                    upPlus = item.Curves[0].Points;
                    upMinus = item.Curves[0].Points;
                }

                PointFCollection allPts = (PointFCollection)upPlus.Clone();
                allPts.AddRange(upMinus.Reverse());

                CurveData item2 = GenerateCurveData(item.Description, upPlus, upMinus, allPts, PhGen, OpGen, item.Color, item.ProtectionRef);
                mCurveData.Add(item2);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Makes the display record: the name gets suffixes, so "Relay A" with PhGrd and OpLock
        /// becomes "Relay A - Ground - Lockout"; phase curves get a 2-pixel pen and others 3.
        /// </summary>
        private CurveData GenerateCurveData(string name, PointFCollection upPts, PointFCollection lowPts, PointFCollection allPts, int phasing, int operation, Color colour, object element)
        {
            CurveData item = new CurveData();
            item.Name = name;
            if (phasing == PhPh)
                item.Name += " - Phase";
            if (phasing == PhGrd)
                item.Name += " - Ground";
            if (operation == OpLock)
                item.Name += " - Lockout";
            if (operation == OpRecl)
                item.Name += " - Reclose";

            if (element != null)
                item.Element = element;

            item.UpperPoints = (PointF[])upPts;
            item.LowerPoints = (PointF[])lowPts;
            item.AllPoints = (PointF[])allPts;

            switch (phasing)
            {
                case PhPh:
                    item.Pen = new Pen(colour, 2);
                    break; //Phase
                case PhGrd:
                    item.Pen = new Pen(colour, 3);
                    break; //Ground
                case PhGen:
                    item.Pen = new Pen(colour, 3);
                    break;  //Phase and Ground
            }

            // Lockout and reclose fills are dark and light hatches at alpha 140 over the graph
            // background; general curves get a solid fill at alpha 120.
            switch (operation)
            {
                case OpLock:
                    item.Brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DarkUpwardDiagonal, Color.FromArgb(140, colour), this.tcGraph.BackColor);
                    break;
                case OpRecl:
                    item.Brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.LightUpwardDiagonal, Color.FromArgb(140, colour), this.tcGraph.BackColor);
                    break;
                case OpGen:
                    item.Brush = new SolidBrush(Color.FromArgb(120, colour));
                    break;
            }

            return item;
        }

        /// <summary>
        /// Finds the point on each boundary at the cursor's current and returns the nearer one; on
        /// a tie the upper boundary wins.
        /// </summary>
        private PointF ClosestPt(CurveData data, PointF pt)
        {
            PointF o1, o2;
            float d1, d2;
            MatchingY(data.LowerPoints, pt, out o1, out d1);
            MatchingY(data.UpperPoints, pt, out o2, out d2);

            if (d1 < d2)
                return o1;
            return o2;
        }

        /// <summary>
        /// Expects pts non-empty and in ascending X. Left or right of the range it clamps to the
        /// end point; inside, it interpolates time linearly in log-log space, matching the graph's
        /// log axes.
        /// </summary>
        private static void MatchingY(PointF[] pts, PointF pt, out PointF best, out float dist)
        {
            best = new PointF(0, 0);
            if (pt.X < pts[0].X)
            {
                best = pts[0];
            }
            else if (pt.X > pts[pts.Length - 1].X)
            {
                best = pts[pts.Length - 1];
            }
            else
            {
                PointF pt1, pt2;
                for (int i = 1; i < pts.Length; i++)
                {
                    pt1 = pts[i - 1];
                    pt2 = pts[i];
                    if (pt.X >= pt1.X && pt.X <= pt2.X)
                    {
                        double x1 = Math.Log10(pt1.X);
                        double y1 = Math.Log10(pt1.Y);
                        double x2 = Math.Log10(pt2.X);
                        double y2 = Math.Log10(pt2.Y);
                        double tmpx = Math.Log10(pt.X);
                        double tmpy = Math.Log10(pt.Y);

                        // For segment (100 A, 10 s) to (1000 A, 1 s) and pt.X 316.2: tmpx is about
                        // 2.5, halfway from 2 to 3, so newY is 0.5 and time is about 3.16 s.
                        double newY = (y2 - y1) * (tmpx - x1) / (x2 - x1) + y1;
                        best = new PointF(pt.X, (float)Math.Pow(10d, newY));
                        break;
                    }
                }
            }

            // Distance is in raw amps and seconds; inside the range best.X equals pt.X, so it is
            // just the time gap.
            dist = (float)Math.Sqrt((pt.X - best.X) * (pt.X - best.X) + (pt.Y - best.Y) * (pt.Y - best.Y));
        }

        #endregion

        #region Events

        /// <summary>
        /// The range dialog edits tcGraph directly; a redraw is only needed when it returns OK.
        /// </summary>
        private void mnuSetGraph_Click(object sender, EventArgs e)
        {
            FrmGraphRange frmRange = new FrmGraphRange(tcGraph);
            if (frmRange.ShowDialog(this) == DialogResult.OK)
                tcGraph.Invalidate();
        }

        /// <summary>
        /// With a selection the crosshair is blue and pinned to the selected curve at the cursor's
        /// current, converted from world to control coordinates by ToGraph. Otherwise it is grey
        /// and follows the cursor while on the graph, and it is hidden off the graph.
        /// </summary>
        private void tcGraph_TCMouseMove(object sender, TimeCurrentMouseArgs e)
        {
            if (mSelected != null)
            {
                PointF pos = ClosestPt(mSelected, new PointF(e.WorldX, e.WorldY));
                mCrossHair.Color = Color.Blue;
                mCrossHair.Visible = true;
                mCrossHair.Location = tcGraph.ToGraph(pos);

                this.sbLabelItem.Text = mSelected.Name;
                // "{0:#}" rounds the current to a whole number, such as 1234.6 shown as 1235A, and
                // prints nothing for zero.
                this.sbLabelPosition.Text = string.Format("{0:#}A, {1:0.###}s", pos.X, pos.Y);
            }
            else if (e.IsOnGraph)
            {
                mCrossHair.Color = Color.DarkGray;
                mCrossHair.Visible = true;
                mCrossHair.Location = new PointF(e.ControlX, e.ControlY);

                CurveData item = (e.Shape != null && e.Shape.Tag is CurveData) ? (e.Shape.Tag as CurveData) : null;
                this.sbLabelItem.Text = item == null ? "" : item.Name;
                this.sbLabelPosition.Text = string.Format("{0:#}A, {1:0.###}s", e.WorldX, e.WorldY);
            }
            else
            {
                mCrossHair.Visible = false;
                this.sbLabelItem.Text = "";
                this.sbLabelPosition.Text = "";
            }
            tcGraph.Invalidate();
        }

        private void tcGraph_TCMouseDown(object sender, TimeCurrentMouseArgs e)
        {
            // Clicking empty space clears the selection; the move handler is called at once so the
            // crosshair and status bar update without waiting for motion.
            mSelected = (e.Shape != null && e.Shape.Tag is CurveData) ? (e.Shape.Tag as CurveData) : null;
            this.mnuEdit.Enabled = mSelected != null;
            tcGraph_TCMouseMove(tcGraph, e);
        }

        private void tcGraph_ShapeDoubleClicked(object sender, TimeCurrentMouseArgs e)
        {
            // Edits whatever mSelected holds from the preceding mouse down.
            mnuEdit_Click(tcGraph, null);
        }

        private void mnuEdit_Click(object sender, EventArgs e)
        {
            if (!mAllowEdit || mSelected == null)
                return;

            // EditObject returning true means the element changed, so the graph is rebuilt; the
            // selection is cleared because rebuilding replaces every CurveData object.
            if (mManager.EditObject(mSelected.Element, null, false))
            {
                mSelected = null;
                RefreshGraph();
            }
        }

        private void mnuSave_Click(object sender, EventArgs e)
        {
            // Captures the graph at its current on-screen size.
            Bitmap bmap = new Bitmap(this.tcGraph.Width, this.tcGraph.Height);
            this.tcGraph.DrawToBitmap(bmap, new Rectangle(0, 0, this.tcGraph.Width, this.tcGraph.Height));
            BitmapUtil.SaveBitmapToFile(this, bmap, "Save Protection View");
        }

        private void FrmCoordination_Load(object sender, EventArgs e)
        {
            // Shapes are built before AutoScale so the scaling can take them into account.
            RefreshGraph();
            tcGraph.AutoScale(true);
        }



        private void cmbPhase_ComboBoxElement_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            RefreshGraph();
        }

        private void cmbOperation_ComboBoxElement_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            RefreshGraph();
        }

        private void mnuCurrents_Click(object sender, EventArgs e)
        {
            // The dialog gets the live indicator list, and the graph is rebuilt after it closes
            // whatever its result.
            FrmCoordVertBars frm = new FrmCoordVertBars(mVerticalBars);
            frm.ShowDialog(this);
            RefreshGraph();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoordination));
            this.tcGraph = new TimeCurrentGraph();
            this.radStatusStrip1 = new RadStatusStrip();
            this.sbLabelItem = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.sbLabelPosition = new Telerik.WinControls.UI.RadLabelElement();
            this.radMenu1 = new Telerik.WinControls.UI.RadMenu();
            this.mnuSave = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuEdit = new Telerik.WinControls.UI.RadMenuItem();
            this.cmbPhase = new Telerik.WinControls.UI.RadMenuComboItem();
            this.cmbOperation = new Telerik.WinControls.UI.RadMenuComboItem();
            this.mnuSetGraph = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuCurrent = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhase.ComboBoxElement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOperation.ComboBoxElement)).BeginInit();
            this.SuspendLayout();
            // 
            // tcGraph
            // 
            this.tcGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tcGraph.AxisLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tcGraph.AxisTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tcGraph.BackColor = System.Drawing.SystemColors.Window;
            this.tcGraph.Location = new System.Drawing.Point(0, 30);
            this.tcGraph.Name = "tcGraph";
            this.tcGraph.Size = new System.Drawing.Size(553, 545);
            this.tcGraph.TabIndex = 0;
            this.tcGraph.Title = "Time - Current Curves";
            this.tcGraph.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11.55F);
            this.tcGraph.XAxisTitle = "Current (amps)";
            this.tcGraph.YAxisTitle = "Time (sec)";
            this.tcGraph.TCMouseMove += new TimeCurrentMouseHandler(this.tcGraph_TCMouseMove);
            this.tcGraph.TCMouseDown += new TimeCurrentMouseHandler(this.tcGraph_TCMouseDown);
            this.tcGraph.ShapeDoubleClicked += new TimeCurrentMouseHandler(this.tcGraph_ShapeDoubleClicked);
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.sbLabelItem,
            this.commandBarSeparator1,
            this.sbLabelPosition});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 576);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(553, 24);
            this.radStatusStrip1.TabIndex = 3;
            this.radStatusStrip1.Text = "radStatusStrip1";
            // 
            // sbLabelItem
            // 
            this.sbLabelItem.AutoSize = true;
            this.sbLabelItem.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbLabelItem.Name = "sbLabelItem";
            this.radStatusStrip1.SetSpring(this.sbLabelItem, true);
            this.sbLabelItem.Text = "";
            this.sbLabelItem.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbLabelItem.TextWrap = true;
            this.sbLabelItem.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.AccessibleDescription = "commandBarSeparator1";
            this.commandBarSeparator1.AccessibleName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.radStatusStrip1.SetSpring(this.commandBarSeparator1, false);
            this.commandBarSeparator1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // sbLabelPosition
            // 
            this.sbLabelPosition.AccessibleDescription = "A, s";
            this.sbLabelPosition.AccessibleName = "A, s";
            this.sbLabelPosition.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sbLabelPosition.Name = "sbLabelPosition";
            this.radStatusStrip1.SetSpring(this.sbLabelPosition, false);
            this.sbLabelPosition.Text = "A, s";
            this.sbLabelPosition.TextWrap = true;
            this.sbLabelPosition.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenu1
            // 
            this.radMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.mnuSave,
            this.mnuEdit,
            this.cmbPhase,
            this.cmbOperation,
            this.mnuSetGraph,
            this.mnuCurrent});
            this.radMenu1.Location = new System.Drawing.Point(0, 0);
            this.radMenu1.Name = "radMenu1";
            this.radMenu1.Size = new System.Drawing.Size(553, 22);
            this.radMenu1.TabIndex = 4;
            this.radMenu1.Text = "radMenu1";
            // 
            // mnuSave
            // 
            this.mnuSave.AccessibleDescription = "Save";
            this.mnuSave.AccessibleName = "Save";
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.Text = "Save";
            this.mnuSave.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.AccessibleDescription = "Edit";
            this.mnuEdit.AccessibleName = "Edit";
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Text = "Edit";
            this.mnuEdit.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.mnuEdit.Click += new System.EventHandler(this.mnuEdit_Click);
            // 
            // cmbPhase
            // 
            this.cmbPhase.AccessibleDescription = "radMenuComboItem1";
            this.cmbPhase.AccessibleName = "radMenuComboItem1";
            // 
            // cmbPhase.ComboBoxElement
            // 
            this.cmbPhase.ComboBoxElement.ArrowButtonMinWidth = 17;
            this.cmbPhase.ComboBoxElement.AutoCompleteAppend = null;
            this.cmbPhase.ComboBoxElement.AutoCompleteDataSource = null;
            this.cmbPhase.ComboBoxElement.AutoCompleteDisplayMember = null;
            this.cmbPhase.ComboBoxElement.AutoCompleteSuggest = null;
            this.cmbPhase.ComboBoxElement.AutoCompleteValueMember = null;
            this.cmbPhase.ComboBoxElement.DataMember = "";
            this.cmbPhase.ComboBoxElement.DataSource = null;
            this.cmbPhase.ComboBoxElement.DefaultItemsCountInDropDown = 6;
            this.cmbPhase.ComboBoxElement.DefaultValue = null;
            this.cmbPhase.ComboBoxElement.DisplayMember = "";
            this.cmbPhase.ComboBoxElement.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InOutQuad;
            this.cmbPhase.ComboBoxElement.DropDownAnimationEnabled = true;
            this.cmbPhase.ComboBoxElement.EditableElementText = "";
            this.cmbPhase.ComboBoxElement.EditorElement = this.cmbPhase.ComboBoxElement;
            this.cmbPhase.ComboBoxElement.EditorManager = null;
            this.cmbPhase.ComboBoxElement.Filter = null;
            this.cmbPhase.ComboBoxElement.FilterExpression = "";
            this.cmbPhase.ComboBoxElement.Focusable = true;
            this.cmbPhase.ComboBoxElement.FormatString = "";
            this.cmbPhase.ComboBoxElement.FormattingEnabled = true;
            this.cmbPhase.ComboBoxElement.ItemHeight = 18;
            this.cmbPhase.ComboBoxElement.MaxDropDownItems = 0;
            this.cmbPhase.ComboBoxElement.MaxLength = 32767;
            this.cmbPhase.ComboBoxElement.MaxValue = null;
            this.cmbPhase.ComboBoxElement.MinValue = null;
            this.cmbPhase.ComboBoxElement.NullValue = null;
            this.cmbPhase.ComboBoxElement.Owner = null;
            this.cmbPhase.ComboBoxElement.OwnerOffset = 0;
            this.cmbPhase.ComboBoxElement.ShowImageInEditorArea = true;
            this.cmbPhase.ComboBoxElement.SortStyle = Telerik.WinControls.Enumerations.SortStyle.Ascending;
            this.cmbPhase.ComboBoxElement.Value = null;
            this.cmbPhase.ComboBoxElement.ValueMember = "";
            this.cmbPhase.ComboBoxElement.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbPhase_ComboBoxElement_SelectedIndexChanged);
            this.cmbPhase.Name = "cmbPhase";
            this.cmbPhase.Text = "radMenuComboItem1";
            this.cmbPhase.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // cmbOperation
            // 
            this.cmbOperation.AccessibleDescription = "radMenuComboItem2";
            this.cmbOperation.AccessibleName = "radMenuComboItem2";
            // 
            // cmbOperation.ComboBoxElement
            // 
            this.cmbOperation.ComboBoxElement.ArrowButtonMinWidth = 17;
            this.cmbOperation.ComboBoxElement.AutoCompleteAppend = null;
            this.cmbOperation.ComboBoxElement.AutoCompleteDataSource = null;
            this.cmbOperation.ComboBoxElement.AutoCompleteDisplayMember = null;
            this.cmbOperation.ComboBoxElement.AutoCompleteSuggest = null;
            this.cmbOperation.ComboBoxElement.AutoCompleteValueMember = null;
            this.cmbOperation.ComboBoxElement.DataMember = "";
            this.cmbOperation.ComboBoxElement.DataSource = null;
            this.cmbOperation.ComboBoxElement.DefaultItemsCountInDropDown = 6;
            this.cmbOperation.ComboBoxElement.DefaultValue = null;
            this.cmbOperation.ComboBoxElement.DisplayMember = "";
            this.cmbOperation.ComboBoxElement.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InOutQuad;
            this.cmbOperation.ComboBoxElement.DropDownAnimationEnabled = true;
            this.cmbOperation.ComboBoxElement.EditableElementText = "";
            this.cmbOperation.ComboBoxElement.EditorElement = this.cmbOperation.ComboBoxElement;
            this.cmbOperation.ComboBoxElement.EditorManager = null;
            this.cmbOperation.ComboBoxElement.Filter = null;
            this.cmbOperation.ComboBoxElement.FilterExpression = "";
            this.cmbOperation.ComboBoxElement.Focusable = true;
            this.cmbOperation.ComboBoxElement.FormatString = "";
            this.cmbOperation.ComboBoxElement.FormattingEnabled = true;
            this.cmbOperation.ComboBoxElement.ItemHeight = 18;
            this.cmbOperation.ComboBoxElement.MaxDropDownItems = 0;
            this.cmbOperation.ComboBoxElement.MaxLength = 32767;
            this.cmbOperation.ComboBoxElement.MaxValue = null;
            this.cmbOperation.ComboBoxElement.MinValue = null;
            this.cmbOperation.ComboBoxElement.NullValue = null;
            this.cmbOperation.ComboBoxElement.Owner = null;
            this.cmbOperation.ComboBoxElement.OwnerOffset = 0;
            this.cmbOperation.ComboBoxElement.ShowImageInEditorArea = true;
            this.cmbOperation.ComboBoxElement.SortStyle = Telerik.WinControls.Enumerations.SortStyle.Ascending;
            this.cmbOperation.ComboBoxElement.Value = null;
            this.cmbOperation.ComboBoxElement.ValueMember = "";
            this.cmbOperation.ComboBoxElement.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbOperation_ComboBoxElement_SelectedIndexChanged);
            this.cmbOperation.Name = "cmbOperation";
            this.cmbOperation.Text = "radMenuComboItem2";
            this.cmbOperation.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // mnuSetGraph
            // 
            this.mnuSetGraph.AccessibleDescription = "Scale";
            this.mnuSetGraph.AccessibleName = "Scale";
            this.mnuSetGraph.Name = "mnuSetGraph";
            this.mnuSetGraph.Text = "Scale";
            this.mnuSetGraph.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.mnuSetGraph.Click += new System.EventHandler(this.mnuSetGraph_Click);
            // 
            // mnuCurrent
            // 
            this.mnuCurrent.AccessibleDescription = "Currents";
            this.mnuCurrent.AccessibleName = "Currents";
            this.mnuCurrent.Name = "mnuCurrent";
            this.mnuCurrent.Text = "Currents";
            this.mnuCurrent.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.mnuCurrent.Click += new System.EventHandler(this.mnuCurrents_Click);
            // 
            // FrmCoordination
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 600);
            this.Controls.Add(this.radMenu1);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.tcGraph);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FrmCoordination";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Protection Coordination";
            this.Load += new System.EventHandler(this.FrmCoordination_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhase.ComboBoxElement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOperation.ComboBoxElement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer-created controls: the two combo items drive RefreshGraph's filters, and the two
        /// status labels show the curve name and position written by the mouse move handler.
        /// </summary>
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadLabelElement sbLabelItem;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.RadLabelElement sbLabelPosition;
        private Telerik.WinControls.UI.RadMenu radMenu1;
        private Telerik.WinControls.UI.RadMenuItem mnuSave;
        private Telerik.WinControls.UI.RadMenuItem mnuEdit;
        private Telerik.WinControls.UI.RadMenuComboItem cmbPhase;
        private Telerik.WinControls.UI.RadMenuComboItem cmbOperation;
        private Telerik.WinControls.UI.RadMenuItem mnuSetGraph;
        private Telerik.WinControls.UI.RadMenuItem mnuCurrent;
        private System.ComponentModel.IContainer components = null;
        #endregion

    }
}
