/*
 * The application's main map window, which can also be hosted inside another control. Assigning a
 * Manager through the Manager property hands it to the layer, selection, reference and error
 * panels and subscribes to its SystemClosing event. ConfigForViewTab builds on that: it hides the
 * menus and toolbars, turns the form into a borderless child that fills its parent, and loads map
 * layers and tools from the manager's system. In embedded mode, error lists leave through the
 * ErrorsUpdated event and map clicks call UpdateStatus, while the form's own status bar stays
 * hidden. The UserCommands setter reads mManager, so Manager must be assigned first.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using RENVAREN.User;
using RENVAREN.Display;
using System.Drawing.Printing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

namespace RENVAREN.UI {
    public partial class FrmMain : Form {
        /// <summary>
        /// Null until the Manager setter runs; the UserCommands setter and ConfigForViewTab
        /// dereference it without a check.
        /// </summary>
        private Manager mManager;
        private MapObject mMouseOverObject;
        private bool mShowingProgress;
        internal System.Windows.Forms.ToolTip mapTip;
        private System.Windows.Forms.Panel panelMain;
        internal DotNetBarManager barManager;
        private DockSite barLeftDockSite;
        private DockSite barRightDockSite;
        private DockSite barTopDockSite;
        private DockSite barBottomDockSite;
        private RENVAREN.Display.Map map;
        private Bar dockBottom;
        public Bar dockSide;
        public Bar mnuMain;
        public Bar barMain;
        private ContextMenuManager contextMenu;
        public Bar barStatus;
        private PanelDockContainer panelDockContainer1;
        private PanelDockContainer panelDockContainer2;
        private PanelDockContainer panelDockContainer3;
        private PanelDockContainer panelDockContainer4;
        private DockContainerItem contItemMessage;
        private DockContainerItem contItemLayer;
        private DockContainerItem contItemReference;
        private DockContainerItem contItemSelected;
        private ControlContainerItem statusControlCont;
        private DockSite dockSite1;
        private DockSite dockSite2;
        private DockSite dockSite3;
        private DockSite dockSite4;
        private ButtonItem mnuFile;
        private ButtonItem cmdFileNew;
        private ButtonItem cmdFileOpen;
        private ButtonItem mnuFileRecent;
        private ButtonItem cmdFileMRU0;
        private ButtonItem cmdFileMRU1;
        private ButtonItem cmdFileMRU2;
        private ButtonItem cmdFileMRU3;
        private ButtonItem cmdFileMRU4;
        private ButtonItem cmdFileMRU5;
        private ButtonItem cmdFileMRU6;
        private ButtonItem cmdFileMRU7;
        private ButtonItem cmdFileMRU8;
        private ButtonItem cmdFileMRU9;
        private ButtonItem cmdFileMRU10;
        private ButtonItem cmdFileMRU11;
        private ButtonItem cmdFileMRU12;
        private ButtonItem cmdFileMRU13;
        private ButtonItem cmdFileMRU14;
        private ButtonItem cmdFileImport;
        private ButtonItem cmdFileSave;
        private ButtonItem cmdFileSaveAs;
        private ButtonItem cmdFileSaveResult;
        private ButtonItem cmdFileClose;
        private ButtonItem cmdFileCloseResult;
        private ButtonItem cmdFilePageSetup;
        private ButtonItem cmdFilePrintPreview;
        private ButtonItem cmdFilePrint;
        private ButtonItem cmdFileExit;
        private ButtonItem mnuEdit;
        private ButtonItem cmdEditUndo;
        private ButtonItem cmdEditRedo;
        private ButtonItem cmdEditEdit;
        private ButtonItem cmdEditDelete;
        private ButtonItem cmdEditAddPowerTrans;
        private ButtonItem cmdEditSystemProperties;
        private ButtonItem mnuQuery;
        private ButtonItem cmdQueryCustom;
        private ButtonItem cmdQueryProperty;
        private ButtonItem cmdQuerySelectAll;
        private ButtonItem cmdQueryInvertSelect;
        private ButtonItem cmdQueryTraceUp;
        private ButtonItem cmdQueryTraceDown;
        private ButtonItem cmdQueryTraceCustom;
        private ButtonItem cmdQueryNetworkTrace;
        private ButtonItem cmdQueryFindNode;
        private ButtonItem cmdQueryDisconnected;
        private ButtonItem cmdQueryLoops;
        private ButtonItem cmdQueryCheck;
        private ButtonItem mnuView;
        private ButtonItem cmdViewEntire;
        private ButtonItem cmdViewSetView;
        private ButtonItem cmdViewSaveMapToFile;
        private ButtonItem mnuAnalysis;
        private ButtonItem cmdAnalysisProtection;
        private ButtonItem mnuTools;
        private ButtonItem cmdToolsMoveLayer;
        private ButtonItem cmdToolsChangePhasing;
        private ButtonItem cmdToolsRefRemap;
        private ButtonItem cmdToolsImportReferences;
        private ButtonItem cmdToolsMeasurements;
        private ButtonItem cmdToolsLoadScaling;
        private ButtonItem cmdToolsImportLoad;
        private ButtonItem cmdToolsImportSystemLoad;
        private ButtonItem cmdToolsCreateLoad;
        private ButtonItem cmdToolsOptions;
        private ButtonItem mnuTheme;
        private ButtonItem cmdThemeNodeStyles;
        private ButtonItem cmdThemeLineStyles;
        private ButtonItem cmdThemeDefault;
        private ButtonItem mnuReport;
        private ButtonItem mnuHelp;
        private ButtonItem cmdHelpContents;
        private ButtonItem cmdHelpLicensing;
        private ButtonItem cmdHelpAbout;
        private ButtonItem cmdToolbarOpen;
        private ButtonItem cmdToolbarSave;
        private ButtonItem cmdToolbarUndo;
        private ButtonItem cmdToolbarRedo;
        private ButtonItem cmdToolbarEdit;
        private ButtonItem cmdToolbarDelete;
        private ButtonItem cmdToolbarAddPowerTrans;
        private ButtonItem cmdToolbarChangeSwitch;
        private ButtonItem cmdToolbarTraceUp;
        private ButtonItem cmdToolbarTraceDown;
        private ButtonItem cmdToolbarTraceCustom;
        private ButtonItem cmdMapSelect;
        private ButtonItem cmdMapRectSelect;
        private ButtonItem cmdMapPolySelect;
        private ButtonItem cmdMapNode;
        private ButtonItem cmdMapLine;
        private ButtonItem cmdMapDrag;
        private ButtonItem cmdMapZoomIn;
        private ButtonItem cmdMapZoomOut;
        private ButtonItem cmdMapMoveNode;
        private ComboBoxItem cmdMapCurrentLayer;
        private ButtonItem cmdToolbarFindNode;
        private LabelItem stbText;
        private LabelItem stbCoord;
        private LabelItem stbWidth;
        private LayerControl ctrlLayer;
        private ReferenceControl ctrlReference;
        private SelectedControl ctrlSelected;
        private ErrorListControl ctrlErrors;
        private System.Windows.Forms.ProgressBar appProgress;
        private ButtonItem cmdEditChangeSwitch;
        private ButtonItem cmdThemeLabelStyles;
        private ButtonItem mnuThemeDefAppearance;
        private ButtonItem cmdThemeLegend;
        private ButtonItem cmdQueryStreetSearch;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Exposes the designer-created context menu manager so other code can attach menus to it.
        /// </summary>
        public ContextMenuManager ContextMenuManager {
            get {
                return contextMenu;
            }
        }
        public event EventHandler StatusUpdated;
        public event NodeEventHandler MeterPinged;
        /// <summary>
        /// Raised only by ShowErrorList, and only in embedded mode when a handler is attached; it
        /// passes true together with the error collection.
        /// </summary>
        public event DessErrorsEventHandler ErrorsUpdated;

        /// <summary>
        /// Fixed at construction; it decides whether status and errors go to this form's own bars
        /// or out through events.
        /// </summary>
        public bool IsUserControl {
            get {
                return _isUserControl;
            }
        }

        /// <summary>
        /// Returns the collection created when the form was constructed, so callers share and
        /// modify that one instance.
        /// </summary>
        public DessObjectCollection CopiedElements {
            get {
                return mCopiedElements;
            }
        }
        public event LayerListGatheredEventHandler LayersGathered;
        FrmCustomQuery mCustomQuery = null;
        bool _isUserControl = false;
        /// <summary>
        /// A public field created with the form; in embedded mode it carries the status information
        /// that the hidden status bar would otherwise show.
        /// </summary>
        public StatusBarViewModel StatusBarViewModel = new StatusBarViewModel();
        DessObjectCollection mCopiedElements = new DessObjectCollection();

        /// <summary>
        /// Defaults to a stand-alone window; passing true prepares the form to be hosted as a
        /// control.
        /// </summary>
        public FrmMain(bool isUserControl = false) {
            mManager = null;
            mMouseOverObject = null;
            mShowingProgress = false;
            InitializeComponent();
            // This has to follow InitializeComponent, because mapTip is created there. An initial
            // delay of 0 makes the tip appear at once.
            mapTip.IsBalloon = false;
            mapTip.InitialDelay = 0;
            _isUserControl = isUserControl;
            // The designer hides the status bar, which a host shows through StatusBarViewModel;
            // the stand-alone window shows its own.
            barStatus.Visible = !isUserControl;
            // Only embedded forms refresh their status on each map click, since there is no
            // visible status bar to update otherwise.
            if (_isUserControl) map.Click += map_Click;

        }

        /// <summary>
        /// Turns this form into a borderless map pane for another host. mngr must be non-null, its
        /// MainForm must expose a Map, and its System must be a PowerSystem, or the cast at the
        /// reference loop throws.
        /// </summary>
        public void ConfigForViewTab(Manager mngr) {
            this.map.BackColor = System.Drawing.Color.White;
            // This goes through the property setter, which wires the side panels; it must come
            // before the lines below that read this.Manager.
            this.Manager = mngr;
            barStatus.GrabHandleStyle = eGrabHandleStyle.None;
            this.barMain.Visible = false;
            this.mnuMain.Visible = false;
            this.dockSide.Visible = false;
            // Windows Forms refuses to add a top-level form as a child control, so TopLevel is
            // cleared before any host parents this form.
            this.TopLevel = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Dock = DockStyle.Fill;
            this.Visible = true;

            // Set before the tools are added and before the longitude/latitude check below, which
            // reads it back.
            map.MapCoordinate = this.Manager.System.CoordinateUnit;
            /* add map layers */
            foreach (BackgroundLayer bkgl in this.Manager.System.BackgroundMaps) {
                // Background maps are added first, so they come before every reference layer in
                // map.Layers.
                map.Layers.Add(bkgl.MapLayer);
            }
            // The argument to Values is passed as it stands.
            foreach (DessLayer rl in ((PowerSystem)this.Manager.System).References.Values(1)) {
                map.Layers.Add(rl.MapLayer);
            }

            // The zoom comes from the width stored on the system, while the center is copied from
            // the main form's live map, so the pane opens over the same spot.
            map.Zoom = this.Manager.System.ZoomWidth;
            map.Center = this.Manager.MainForm.Map.Center;
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(typeof(Manager));   //to load the proper resources
            // Manifest resource names must match the embedded names exactly;
            // GetManifestResourceStream returns null for a name it cannot find.
            map.AddTool("Node", CustomToolType.Placement, new Cursor(assembly.GetManifestResourceStream("RENVAREN.UI.Resources.NodeCursor.cur")));
            map.AddTool(new CreateLineTool(map, this.Manager));
            map.AddTool("RectSelect", CustomToolType.RectangleSelect, new Cursor(assembly.GetManifestResourceStream("RENVAREN.UI.Resources.RectSelect.cur")));
            map.AddTool("PolySelect", CustomToolType.PolygonSelect, new Cursor(assembly.GetManifestResourceStream("RENVAREN.UI.Resources.PolySelect.cur")));
            map.AddTool(new MoveNodeVertexTool(map, this.Manager));

            // Position tracking is wired only for longitude/latitude maps; for other units no
            // CoordinatePointed handler is attached here.
            if (map.MapCoordinate == CoordinateUnit.LongitudeLatitude) {
                map.CoordinatePointed += map_TrackPosition;
            }
        }
        public event FrmFindNodeEventHandler LoadFrmFindNode;
        /// <summary>
        /// Hands the request to whichever handler is attached to LoadFrmFindNode, passing
        /// multiSelect and type through unchanged. If no handler is attached, invoking the null
        /// event throws.
        /// </summary>
        public DessObjectCollection OpenFindAssetWindow(bool multiSelect, int type = -1) {
            return LoadFrmFindNode(multiSelect, type);
        }

        private void map_Click(object sender, EventArgs e) {
            UpdateStatus();
        }

        public Manager Manager {
            get {
                return mManager;
            }
            set {
                // A null value throws at the subscription on the next line. Each assignment adds
                // another SystemClosing subscription, so assigning the same manager twice
                // subscribes the handler twice.
                mManager = value;
                mManager.SystemClosing += new EventHandler(mManager_SystemClosing);
                ctrlLayer.Manager = mManager;
                ctrlSelected.Manager = mManager;
                ctrlReference.Manager = mManager;
                ctrlErrors.Manager = mManager;
            }
        }

        internal UserCommands UserCommands {
            set {
                // The assigned value is not read; the subscription goes to mManager.UserCommands,
                // so Manager must be set beforehand.
                mManager.UserCommands.CommandUpdate += new EventHandler(UserCommands_CommandUpdate);
            }
        }
        public RENVAREN.Display.Map Map {
            get {
                return map;
            }
        }

        /// <summary>
        /// Reading gives false when Map is null. Writing null hides the legend, the same as writing
        /// false: for example, null becomes value != null == false, so Visible becomes false.
        /// </summary>
        public bool? LegendVisible {
            get {
                return Map != null ? Map.Legend.Visible : false;
            }
            set {
                Map.Legend.Visible = value != null && value.Value;
            }
        }

        /// <summary>
        /// Standard designer disposal: the components container is released only on explicit
        /// disposal, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public void ShowErrorList(ErrorCollection errors) {
            // An embedded form with no ErrorsUpdated handler falls through to the docked panel
            // below, just as a stand-alone window does.
            if (_isUserControl && ErrorsUpdated != null) ErrorsUpdated(true, errors);
            else {
                ctrlErrors.ErrorCollection = errors;
                // The bottom dock is visible only when there are errors. For example, three errors
                // show it titled "Errors: 3 Items", while zero errors hide it. A null collection
                // throws here.
                dockBottom.Visible = errors.Count > 0;
                dockBottom.Text = string.Format("Errors: {0} Items", errors.Count);
            }
        }
    }
}
