/*
 * Coordinates the main window with the loaded network system, its analysis results, map windows,
 * themes, printing, autosave and license checks. The constructor builds the first FrmMain,
 * registers map tools and analysis menus, loads user options and wires up the print dialogs;
 * NextMap adds further map windows that share the same redraw handlers. Opening a system runs
 * CloseSystem, creates a UserSystem, calls OnSystemOpening, loads, applies themes and then calls
 * OnSystemOpened, which hooks the system events that keep map styles current. CloseSystemNoPrompt
 * reverses these steps. Results add numbered report and theme commands that CloseResult removes by
 * counting through the same numbers. A lock file next to each open system marks it as in use, and
 * static license state is checked hourly on a timer.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Threading;
using RENVAREN.BaseUI;
using RENVAREN.Analysis;
using RENVAREN.Analysis.User;
using RENVAREN.User;
using RENVAREN.Display;
using RENVAREN.Detailed;
using RENVAREN.Util;
using bcParser;
using Telerik.WinControls;
using DevComponents.DotNetBar;
using System.Collections;
using System.Timers;
using System.Text;

namespace RENVAREN.UI
{
    /// <summary>
    /// One instance owns the windows, dialogs and commands. The loaded system sits in a static
    /// field, so every instance shares it.
    /// </summary>
    public class Manager
    {
        public static bool UseExperimentalWPFToolTips { get; set; }
        public static event ExWPFToolTipHandler ExToolTipContentChanged;
        /// <summary>
        /// Raises the static tool-tip event with the given text. Nothing happens when no handler is
        /// attached.
        /// </summary>
        public static void RaiseExToolTipContentChanged(string text)
        {
            if (ExToolTipContentChanged != null)
                ExToolTipContentChanged(text);
        }

        public ModuleManager ModuleManager { get { return mModuleManager; } }

        /// <summary>
        /// Static, so the System property of every Manager returns the same system. It is null
        /// whenever no system is open.
        /// </summary>
        private static RENVAREN.User.UserSystem mSystem;
        /// <summary>
        /// Holds the result currently shown. It is non-null between OpenResult and CloseResult, and
        /// CloseResult uses that to decide whether there is anything to remove.
        /// </summary>
        private UserResults mResults;
        private CommandManager mCmdManager;
        private RENVAREN.User.UserDialogManager mDlgManager;
        private UserCommands mUserCommands;
        private MRU mMRU;
        /// <summary>
        /// These four fields hold the last theme SetTheme applied to each map part. A part keeps
        /// its theme until a theme carrying that part's flag replaces it. CloseSystemNoPrompt
        /// clears all four.
        /// </summary>
        private Theme mNodeTheme;
        private Theme mNodeLabelTheme;
        private Theme mLineTheme;
        private Theme mLineLabelTheme;
        /// <summary>
        /// This is the first window's map. Layers, legend, snap distance and background colour are
        /// applied to it alone, while the redraw handlers cover every window.
        /// </summary>
        private Map mMap;
        private PrintDocument mPrintDocument;
        private PageSetupDialog mPageSetupDlg;
        private PrintPreviewDialog mPrintPreviewDlg;
        private PrintDialog mPrintDlg;
        private Thread mThread;
        /// <summary>
        /// Holds the tracker handed out by StartProgress. It is null when no tracked run is active.
        /// </summary>
        private ProgressTracker mProgress;
        /// <summary>
        /// Ticks on the UI thread. Its interval comes from the autosave option in LoadOptions.
        /// </summary>
        private System.Windows.Forms.Timer mAutoSaveTimer;
        /// <summary>
        /// Open handle on the '.lock' file next to the current system. The file is created with
        /// DeleteOnClose, so closing this stream removes it. The field is null when nothing is open
        /// or when the lock already belonged to another instance.
        /// </summary>
        private System.IO.FileStream fileLock;
        /// <summary>
        /// Set when the lock file already existed at open time. While it is set, SaveSystem refuses
        /// to write over the system's current file name.
        /// </summary>
        private bool readOnly;
        private bool editable;
        private bool systemMapOpen;
        /// <summary>
        /// Once the tile-refresh prompt has been cancelled, this stays true for the rest of this
        /// instance's life.
        /// </summary>
        private bool suppressRefresh;
        /// <summary>
        /// Maximum age of the tile cache, in days, before a refresh is offered. It is read from
        /// options with a default of 365.
        /// </summary>
        private int refreshDays;
        /// <summary>
        /// Autosave period in minutes, read from options. Zero or less disables autosave.
        /// </summary>
        private int autoSaveTime;
        /// <summary>
        /// Name of the theme chosen by the user. OpenResult resets the map theme when a new result
        /// no longer offers this name.
        /// </summary>
        public string selectedTheme;
        private ModuleManager mModuleManager;
        public event EventHandler SystemClosing;
        public event EventHandler SystemClosed;
        public event EventHandler SystemOpened;
        public event EventHandler ResultOpened;
        public event EventHandler ResultClosing;
        public event EventHandler TabChanged;
        /// <summary>
        /// Receives every progress update after the main form's status bar has been updated.
        /// </summary>
        public event ProgressEventHandler ProgressUpdatedSurfacer;
        public event ShowOverviewHandler ShowOverViewEvent;
        public event MapAddOutageHandler ShowMapAddOutageEvent;
        /// <summary>
        /// Raised with the command name and its new enabled state whenever a hooked menu or toolbar
        /// item changes.
        /// </summary>
        public event CommandEnabledChangedHandler UserCommandEnabledChanged;
        public event EventHandler BecameEditable;

        /// <summary>
        /// Reads through the System property, so a system must be loaded.
        /// </summary>
        public DessLayer ActiveLayer
        {
            get { return System.ActiveLayer; }
        }

        public bool IsRealtime { get; set; }

        // This is a seemingly odd approach to dealing with this issue,
        // but here's the deal. When the devcomponents menus are used,
        // they absorb typical shortcut keys such as CTRL+C, CTRL+V. 
        // These keystrokes are supposed to cause the desired copy and paste
        // operations to happen, but the devcomponents menus are getting in the way.
        // There were other workarounds in place but the issue with them was that they
        // would result in the normal key operation happening twice in cases where users
        // would click the menu item with the mouse for a command AND THEN use the keyboard shortcut
        // too.
        //
        // The gist of the solution is to have these menu items disabled when they can't be used
        // (E.g. ctrl-c in the stoplight sheets list won't activate while nothing in the QOC puck list
        // is selected), and not have the devcomponents menus absorb the keyboard shortcuts until 
        // they're after they become relevant again (E.g. when an active puck has been selected, then
        // the keyboard shortcut activate).
        private void hookMenuHandlers(ButtonItem bi)
        {
            // The recursion hooks the whole submenu tree. Each sub item is cast to ButtonItem, so
            // a submenu holding another kind of item fails the foreach cast.
            bi.EnabledChanged += UserCommand_EnabledChanged;
            if (bi.SubItems.Count > 0)
            {
                foreach (ButtonItem tempBi in bi.SubItems)
                    hookMenuHandlers(tempBi);
            }
        }

        /// <summary>
        /// With usercontrol set, the form is embedded as a borderless child filling its parent.
        /// Otherwise it is shown as a top-level window only when visible is true. The order below
        /// matters: LoadOptions needs mMap, MainForm, mDlgManager and mAutoSaveTimer to exist
        /// already.
        /// </summary>
        public Manager(bool visible, bool usercontrol = false)
        {
            try
            {
                if (visible)
                {
                    // The splash screen shows on this (the UI) thread for its timed 3000 ms before
                    // the main form is built here: libgdiplus cannot lay out text on two threads at once.
                    ShowSplash();
                }

                // If the hourly license timer was never started or is not currently enabled, this
                // asks the application to exit. StartProtectionTimer is expected to run before a
                // Manager is built.
                if (protectionCheckTimer == null || !protectionCheckTimer.Enabled)
                {
                    global::System.Windows.Forms.Application.Exit();
                }

                mSystem = null;
                mResults = null;
                fileLock = null;
                readOnly = false;
                editable = true;

                // The first form added becomes MainForm. Every later form comes from NextMap and
                // is appended after it.
                mainForms.Add(new FrmMain(usercontrol));

                // Map names tell windows apart: the first is 'main', and later ones get their list
                // index as text.
                mainForms[0].Map.Name = "main";
                mMap = MainForm.Map;

                mMap.LostFocus += Map_LostFocus;
                mMap.AppearanceChanged += MapView_AppearanceChanged;
                mMap.Rendered += Map_Rendered;

                MainForm.Manager = this;
                // The dialog manager starts out with readOnly false, as set just above.
                mDlgManager = new RENVAREN.User.UserDialogManager(MainForm, readOnly);
                mDlgManager.HelpClicked += new RENVAREN.BaseUI.HelpEventHandler(mDlgManager_HelpClicked);

                mCmdManager = new CommandManager();
                mUserCommands = new UserCommands(MainForm.barManager);
                MainForm.UserCommands = mUserCommands;

                // Tool cursors are read from the embedded resources of the assembly that holds
                // Manager, using their full manifest names.
                Assembly assembly = Assembly.GetAssembly(typeof(Manager));
                mMap.AddTool("Node", CustomToolType.Toggle,
                    new System.Windows.Forms.Cursor(
                    assembly.GetManifestResourceStream("DESS.UI.Resources.NodeCursor.cur")));
                mMap.AddTool(new CreateLineTool(mMap, this));
                mMap.AddTool("RectSelect", CustomToolType.Once,
                    new System.Windows.Forms.Cursor(
                    assembly.GetManifestResourceStream("DESS.UI.Resources.RectSelect.cur")));
                mMap.AddTool("PolySelect", CustomToolType.LeftDrag,
                    new System.Windows.Forms.Cursor(
                    assembly.GetManifestResourceStream("DESS.UI.Resources.PolySelect.cur")));
                mMap.AddTool(new MoveNodeVertexTool(mMap, this));
                // The timer is created disabled, so LoadOptions alone decides whether it starts.
                mAutoSaveTimer = new System.Windows.Forms.Timer();
                mAutoSaveTimer.Enabled = false;
                mAutoSaveTimer.Tick += mAutoSaveTimer_Tick;
                // Besides applying options, this creates mMRU, which OpenSystem and SaveSystem
                // rely on.
                LoadOptions();
                MainForm.Visible = visible;
                mModuleManager = new ModuleManager(this);
                // Runs after mUserCommands exists, because each analysis becomes a command under
                // the analysis menu.
                this.AddAnalysisMenus();


                // In embedded mode the toolbars, menu and side dock are hidden, and enabled-state
                // changes of every item are surfaced through UserCommandEnabledChanged.
                if (usercontrol)
                {
                    MainForm.barStatus.GrabHandleStyle = eGrabHandleStyle.None;
                    MainForm.barMain.Visible = false;
                    MainForm.mnuMain.Visible = false;
                    MainForm.dockSide.Visible = false;
                    MainForm.TopLevel = false;
                    MainForm.FormBorderStyle = FormBorderStyle.None;
                    MainForm.Dock = DockStyle.Fill;
                    MainForm.Visible = true;
                    // Toolbar items are taken to be either ButtonItem or ComboBoxItem. Any other
                    // item type would fail the ComboBoxItem cast.
                    foreach (var bar in MainForm.barMain.Items)
                    {
                        if (bar.GetType().ToString() == "DevComponents.DotNetBar.ButtonItem")
                        {
                            ButtonItem t = (ButtonItem)bar;
                            t.EnabledChanged += UserCommand_EnabledChanged;
                        }
                        else
                        {
                            ComboBoxItem t = (ComboBoxItem)bar;
                            t.EnabledChanged += UserCommand_EnabledChanged;
                        }
                    }

                    // Each top-level menu item is treated as a ButtonItem, and hookMenuHandlers
                    // hooks its whole submenu.
                    foreach (var bar in MainForm.mnuMain.Items)
                    {
                        ButtonItem t = (ButtonItem)bar;
                        hookMenuHandlers(t);
                    }
                }
                else
                    MainForm.Show();


                // Create the print document
                mPrintDocument = new PrintDocument();
                // One PrintDocument is shared by the page setup, preview and print dialogs.
                // Margins chosen in page setup therefore carry into preview and printing, and
                // mPrintDocument_PrintPage draws every page.
                mPrintDocument.PrintPage += new PrintPageEventHandler(mPrintDocument_PrintPage);

                // Create the page setup
                mPageSetupDlg = new PageSetupDialog();
                mPageSetupDlg.Document = mPrintDocument;

                // Create the print preview dialog
                mPrintPreviewDlg = new PrintPreviewDialog();
                mPrintPreviewDlg.StartPosition = FormStartPosition.CenterParent;
                mPrintPreviewDlg.Icon = RENVAREN.UI.Properties.Resources.UC;
                mPrintPreviewDlg.Document = mPrintDocument;
                mPrintPreviewDlg.Width = 600;
                mPrintPreviewDlg.Height = 600;

                // Create the print dialog
                mPrintDlg = new PrintDialog();
                mPrintDlg.Document = mPrintDocument;

                mProgress = null;
            }
            catch (Exception ex)
            {
                // Any failure while building the manager goes to the unrecoverable-exception
                // handler and is not rethrown.
                UnhandledExceptionHandler.UnrecoverableException(ex);
            }
        }
        /// <summary>
        /// Index 0 is always the main window. Later entries are extra views from NextMap, and every
        /// redraw handler walks this list.
        /// </summary>
        private List<FrmMain> mainForms = new List<FrmMain>();

        /// <summary>
        /// Builds an extra map window sized like the main map and set up as a view tab. The form is
        /// built before the system check, but it is only added and hooked once a system is loaded.
        /// Its map is named after its index, so the third window overall is named '2'.
        /// </summary>
        public FrmMain NextMap()
        {
            FrmMain f = new FrmMain(true);
            f.Height = this.Map.Height;
            f.Width = this.Map.Width;
            f.ConfigForViewTab(this);
            if (System == null)
                throw new Exception("Must have a system loaded!");
            mainForms.Add(f);

            mainForms[mainForms.Count - 1].Map.Name = Convert.ToString(mainForms.Count - 1);
            mainForms[mainForms.Count - 1].Map.AppearanceChanged += MapView_AppearanceChanged;
            mainForms[mainForms.Count - 1].Map.Rendered += Map_Rendered;
            mainForms[mainForms.Count - 1].Map.LostFocus += Map_LostFocus;

            return f;
        }

        public event EventHandler AnyMapLostFocus;

        /// <summary>
        /// Forwards any window's LostFocus to listeners, keeping the original map as sender.
        /// </summary>
        private void Map_LostFocus(Object sender, EventArgs e)
        {
            if (AnyMapLostFocus != null)
                AnyMapLostFocus(sender, e);
        }

        /// <summary>
        /// Handles the AppearanceChange event of all Map controls
        /// </summary>
        private void MapView_AppearanceChanged(Object sender, EventArgs e)
        {
            // In non-LatLong coordinates, a change to any map redraws every window, the sender
            // included. LatLong maps are handled by Map_Rendered instead. The sender must be a
            // Map, or the cast throws.
            RENVAREN.Display.Map m = (RENVAREN.Display.Map)sender;
            if (m.MapCoordinate != RENVAREN.Display.CoordinateUnit.LatLong)
            {
                foreach (FrmMain main in this.mainForms)
                {
                    main.Map.Redraw();
                }
            }
        }

        /// <summary>
        /// Handles the Rendered event for all Map controls
        /// </summary>
        private void Map_Rendered(Object sender, EventArgs e)
        {
            // For LatLong maps, once a render finishes with no drag in progress, every window
            // re-renders with RenderMap(false). While a drag is under way nothing is passed on.
            RENVAREN.Display.Map m = (RENVAREN.Display.Map)sender;
            if (m.MapCoordinate == RENVAREN.Display.CoordinateUnit.LatLong && m.IsDragging == false)
            {
                foreach (FrmMain main in this.mainForms)
                {
                    main.Map.RenderMap(false);
                }
            }
        }

        /// <summary>
        /// Updates the command enabled state when the embedded user commands are changed (must recast object types)
        /// </summary>
        private void UserCommand_EnabledChanged(Object sender, EventArgs e)
        {
            // The switch compares full type names, so only these two exact types fill in args. Any
            // other sender still raises the event, with CommandName null and State false.
            Manager.CommandStateEventArgs args = new CommandStateEventArgs();
            switch ((sender as object).GetType().ToString())
            {
                case "DevComponents.DotNetBar.ButtonItem":
                    args.CommandName = (sender as ButtonItem).Name;
                    args.State = (sender as ButtonItem).Enabled;
                    break;
                case "DevComponents.DotNetBar.ComboBoxItem":
                    args.CommandName = (sender as ComboBoxItem).Name;
                    args.State = (sender as ComboBoxItem).Enabled;
                    break;
                default:
                    break;
            }

            if (UserCommandEnabledChanged != null)
                UserCommandEnabledChanged(sender, args);
        }

        /// <summary>
        /// Backed by the static field. Inside this class the name System resolves to this property
        /// in expressions, which is why namespace calls are written as global::System.
        /// </summary>
        public RENVAREN.User.UserSystem System
        {
            get { return mSystem; }
            set { mSystem = value; }
        }

        public FrmMain MainForm
        {
            // Always the first form, created by the constructor.
            get { return mainForms[0]; }
        }

        public UserResults Results
        {
            get { return mResults; }
        }

        public CommandManager CommandManager
        {
            get { return mCmdManager; }
        }

        public RENVAREN.User.UserDialogManager DialogManager
        {
            get { return mDlgManager; }
        }

        public UserCommands UserCommands
        {
            get { return mUserCommands; }
        }

        public MRU MRU
        {
            get { return mMRU; }
        }

        public Theme NodeTheme
        {
            get { return mNodeTheme; }
        }

        public Theme NodeLabelTheme
        {
            get { return mNodeLabelTheme; }
        }

        public Theme LineTheme
        {
            get { return mLineTheme; }
        }

        public Theme LineLabelTheme
        {
            get { return mLineLabelTheme; }
        }

        public Map Map
        {
            get { return mMap; }
            set { mMap = value; }
        }

        /// <summary>
        /// The setter also pushes the flag to the dialog manager, which the constructor has already
        /// created.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;

                mDlgManager.ReadOnly = value;
            }
        }

        /// <summary>
        /// Setting true raises BecameEditable and then restores the point tool double-click.
        /// Setting false removes it. There is no change check, so setting true twice raises the
        /// event twice.
        /// </summary>
        public bool Editable
        {
            get { return editable; }
            set
            {
                editable = value;

                if (value == true)
                {
                    if (BecameEditable != null)
                        BecameEditable(this, new EventArgs());
                    this.MainForm.SetPointToolDoubleClick();
                }
                else
                {
                    if (this.MainForm != null)
                        this.MainForm.RemovePointToolDoubleClick();
                }

            }
        }

        public bool SystemMapOpen
        {
            get { return systemMapOpen; }
            set { systemMapOpen = value; }
        }

        /// <summary>
        /// This is a convenience member that sets the current tool for all embedded map windows.
        /// </summary>
        /// <param name="cursor">The name of the map tool to activate.</param>
        public void SetCurrentToolForAllForms(string cursor)
        {
            foreach (FrmMain m in mainForms)
            {
                m.SetCurrentTool(cursor);
            }
        }

        /// <summary>
        /// Returns false when no system is loaded. Otherwise it returns true as soon as any
        /// reference layer has at least one selected map object.
        /// </summary>
        public bool IsSelectedDessObjects
        {
            get
            {
                if (mSystem == null)
                    return false;
                foreach (DessLayer dl in mSystem.References.Values(1))
                    if (dl.MapLayer.SelectedObjects.Count > 0)
                        return true;
                return false;
            }
        }

        /// <summary>
        /// Closing first resets lock, read-only and result state. The new system is then attached
        /// to the main map, its progress hooked, the map's coordinate unit taken from it and the
        /// default edit theme applied. Only after that are the system events hooked and
        /// SystemOpened raised.
        /// </summary>
        public void NewSystem()
        {
            // Close any currently open file
            CloseSystem();

            // Create the new system file
            mSystem = new RENVAREN.User.UserSystem();
            mSystem.SystemMap = Map;
            OnSystemOpening();

            mMap.MapCoordinate = mSystem.CoordinateUnit;
            SetTheme(null);

            OnSystemOpened();
        }
        /// <summary>
        /// The filename argument only matters when the path has none of the extensions handled
        /// after loading. The previous system is closed before any check on the new path.
        /// </summary>
        public void OpenSystem(string path, string filename = null)
        {
            // Close any currently open file
            CloseSystem();

            // A '.lock' file beside the system marks it as open; for 'net.dss.xml' the marker is
            // 'net.dss.xml.lock'. When the marker is absent, this instance creates and holds it.
            // Only FileShare.Delete is granted, so other processes cannot open it for reading or
            // writing. When the marker is present, the system opens read-only.
            if (!File.Exists(path + ".lock"))
            {
                fileLock = new System.IO.FileStream(path + ".lock", global::System.IO.FileMode.Create,
                        global::System.IO.FileAccess.Write, global::System.IO.FileShare.Delete, 8,
                        global::System.IO.FileOptions.DeleteOnClose);
            }
            else
            {
                readOnly = true;
                if (mDlgManager != null)
                    mDlgManager.ReadOnly = true;
                MessageBox.Show("File open by another user and will be opened as read-only: you will not be able to save to \n" + path,
                    "File Locked", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // A missing file is dropped from the recent-files list and nothing is loaded. The
            // previously open system has already been closed at this point.
            if (!File.Exists(path))
            {
                mMRU.Remove(path);
                MessageBox.Show(MainForm, "Cannot open '" + path + "'. File does not exist",
                    "File Open Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Create a new, blank system
            mSystem = new RENVAREN.User.UserSystem();
            // The map is attached and progress is hooked before Load, so loading reports into the
            // status bar.
            mSystem.SystemMap = mMap;
            OnSystemOpening();

            // Load the system file or check the error level if there were errors
            ErrorCollection errors = mSystem.Load(path);
            // Returns quietly if the system was cleared during loading.
            if (mSystem == null) return;
            // Only a FatalError stops the open: the system is closed without prompting and the
            // errors are still listed. Lower severities are listed and loading goes on.
            if (errors.MaxSeverity == ErrorType.FatalError)
            {
                MessageBox.Show(MainForm, "Cannot open request file.");
                this.CloseSystemNoPrompt();
                MainForm.ShowErrorList(errors);
                return;
            }
            MainForm.ShowErrorList(errors);

            // Set the node style based on the theme
            mMap.MapCoordinate = mSystem.CoordinateUnit;
            SetNodeVisibility();
            SetTheme(null);

            // Background layers go into the map's layer list before the reference layers.
            // mSystem_BackLayerAdded keeps that order for later additions.
            foreach (BackgroundLayer back in mSystem.BackgroundMaps)
                mMap.Layers.Add(back.MapLayer);
            foreach (DessLayer dla in mSystem.References.Values(1))
                mMap.Layers.Add(dla.MapLayer);

            // Set the view extent
            double zoom = mSystem.ZoomWidth;
            // A stored zoom width above zero restores the saved centre and zoom. Zero or less
            // falls back to fitting the whole system.
            if (zoom > 0)
                mMap.SetView(new DPoint(mSystem.CenterX, mSystem.CenterY), zoom);
            else
                this.ViewEntireSystem();

            OnSystemOpened();

            // The extension test is case-insensitive. A '.dss' file is renamed by appending
            // '.xml', so 'net.dss' becomes 'net.dss.xml', and it is marked dirty so it is treated
            // as unsaved under the new name.
            if (path.ToLower().EndsWith(".dss"))
            {
                mSystem.FileName = path + ".xml";
                mSystem.IsDirty = true;
            }
            else if (path.ToLower().EndsWith(".backup"))
            {
                // '.backup' is 7 characters long, so 'net.backup' becomes 'net.dss.xml'. That is
                // the name the autosave tick stripped when it built the backup name.
                mSystem.FileName = path.Substring(0, path.Length - 7) + ".dss.xml";
                mSystem.IsDirty = true;
            }
            else if (path.ToLower().EndsWith(".dss.xml"))
            {
                // '.dss.xml' is 8 characters long, so the name is rebuilt with a lowercase
                // extension; 'net.DSS.XML' becomes 'net.dss.xml'. The system is still marked
                // dirty.
                mSystem.FileName = path.Substring(0, path.Length - 8) + ".dss.xml";
                mSystem.IsDirty = true;
            }
            else
            {
                // Any other extension keeps the caller's filename when one is given, or the path
                // otherwise, and the system starts clean.
                mSystem.FileName = filename == null ? path : filename;
                mSystem.IsDirty = false;
            }

            //Check node count restrictions
            int flags = 0;
            // The lowest three bits of the license feature flags select a node limit. Values 1 to
            // 4 give 1000, 10000, 25000 and 50000 nodes; any other value leaves the limit at
            // int.MaxValue. For flags 0x0A the section reads 2, so a system with 12000 nodes is
            // refused.
            int error = CopyMinder.CM_GetFeatures(ref flags);
            BitVector32 vec = new BitVector32(flags);
            BitVector32.Section sect = BitVector32.CreateSection(7);
            int val = vec[sect];
            int maxnodes = int.MaxValue;
            switch (val)
            {
                case 1:
                    maxnodes = 1000;
                    break;
                case 2:
                    maxnodes = 10000;
                    break;
                case 3:
                    maxnodes = 25000;
                    break;
                case 4:
                    maxnodes = 50000;
                    break;
                default:
                    break;
            }
            // Over the limit, the system is closed and the map's coordinate unit reset to None.
            // The path is still recorded in the recent-files list below.
            if (mSystem.Nodes.Count > maxnodes)
            {
                MessageBox.Show(MainForm, "This DESS license is limited to " + maxnodes + " nodes. " +
                    "The system you are trying to load has " + mSystem.Nodes.Count +
                    " nodes and cannot be loaded. Please contact Fenterix Corporation for " +
                    "information on upgrading your license",
                    "DESS License", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                CloseSystemNoPrompt();
                if (this.Map != null)
                {
                    this.Map.MapCoordinate = RENVAREN.Display.CoordinateUnit.None;
                }
            }

            mMRU.SetLatest(path);
        }

        /// <summary>
        /// Replaces any current result. It then adds one command per report and one per theme,
        /// numbered from 0 with no gaps, so CloseResult can remove them by counting up. The first
        /// of each group gets BeginGroup set.
        /// </summary>
        public void OpenResult(UserResults res)
        {
            // Close any currently opened result
            CloseResult();

            mResults = res;

            // Add the user reports
            int i;
            string[] reportNames = res.ReportNames();
            for (i = 0; i < reportNames.Length; i++)
                mUserCommands.Add(new UserCommand("cmdReport_" + i.ToString(), reportNames[i], reportNames[i]), "mnuReport");
            if (reportNames.Length > 0)
                mUserCommands["cmdReport_0"].BeginGroup = true;

            // Add the result themes
            string[] themeNames = res.ThemeNames();
            for (i = 0; i < themeNames.Length; i++)
                mUserCommands.Add(new UserCommand("cmdTheme_" + i.ToString(), themeNames[i], themeNames[i]), "mnuTheme");
            if (themeNames.Length > 0)
                mUserCommands["cmdTheme_0"].BeginGroup = true;
            // Label entries are added only when more than one label name is offered: the true
            // argument asks for node labels, false for line labels.
            if (res.LabelNames(true).Count > 1)
                mUserCommands.Add(new UserCommand("cmdTheme_NodeLabel", "Node Labels", "Node Labels"), "mnuTheme");
            if (res.LabelNames(false).Count > 1)
                mUserCommands.Add(new UserCommand("cmdTheme_LineLabel", "Line Labels", "Line Labels"), "mnuTheme");

            // Since this function gets called each time a result is run (and re-run) 
            // clear the note selectedTheme if it is no longer valid
            // This can cause the node theme to be cleared of the previous theme when running a new analysis.
            if (selectedTheme != null && Array.IndexOf(themeNames, selectedTheme) <= -1 && mResults.InitialTheme().Contains(selectedTheme) == false)
                SetTheme(null);

            // Raised after the result's commands exist, so listeners can enable them.
            OnResultOpened();
        }

        /// <summary>
        /// Sets up the same report and theme commands as OpenResult but leaves the current map
        /// themes as they are.
        /// </summary>
        public void OpenResultWithoutTheming(UserResults res, Theme originalTheme, bool isFirstRun)
        {
            // Close any currently opened result
            CloseResult();

            mResults = res;

            // Add the user reports
            int i;
            string[] reportNames = res.ReportNames();
            for (i = 0; i < reportNames.Length; i++)
                mUserCommands.Add(new UserCommand("cmdReport_" + i.ToString(), reportNames[i], reportNames[i]), "mnuReport");
            if (reportNames.Length > 0)
                mUserCommands["cmdReport_0"].BeginGroup = true;

            // Add the result themes
            string[] themeNames = res.ThemeNames();
            for (i = 0; i < themeNames.Length; i++)
                mUserCommands.Add(new UserCommand("cmdTheme_" + i.ToString(), themeNames[i], themeNames[i]), "mnuTheme");
            if (themeNames.Length > 0)
                mUserCommands["cmdTheme_0"].BeginGroup = true;
            if (res.LabelNames(true).Count > 1)
                mUserCommands.Add(new UserCommand("cmdTheme_NodeLabel", "Node Labels", "Node Labels"), "mnuTheme");
            if (res.LabelNames(false).Count > 1)
                mUserCommands.Add(new UserCommand("cmdTheme_LineLabel", "Line Labels", "Line Labels"), "mnuTheme");

            OnResultOpened();
        }

        /// <summary>
        /// Returns true in every case. With a system open it closes it through CloseSystemNoPrompt;
        /// with none it does nothing and raises no events.
        /// </summary>
        public bool CloseSystem()
        {
            if (mSystem == null)
                return true;
            this.CloseSystemNoPrompt();
            return true;
        }

        /// <summary>
        /// The order is: SystemClosing (raised only if a system is open), result removal, disposal,
        /// theme reset, clearing the map layers, lock release, resetting read-only and editable,
        /// and finally SystemClosed. It also works when no system is loaded.
        /// </summary>
        public void CloseSystemNoPrompt()
        {
            OnSystemClosing();
            // Result commands are removed before the system is disposed.
            this.CloseResult();

            // Clear the network and references
            if (mSystem != null)
                mSystem.Dispose();
            mNodeTheme = null;
            mNodeLabelTheme = null;
            mLineTheme = null;
            mLineLabelTheme = null;

            // Clean up the map
            if (mSystem != null)
            {
                mSystem.SystemMap = null;
                mSystem = null;
            }
            // Removes every layer of the main map, background layers included.
            mMap.Layers.Clear();

            // Clear the lock stream
            if (fileLock != null)
            {
                // Closing the DeleteOnClose stream removes the lock file, so others can open the
                // system for writing again.
                fileLock.Close();
                fileLock.Dispose();
            }
            fileLock = null;
            readOnly = false;
            if (mDlgManager != null)
                mDlgManager.ReadOnly = false;
            // Goes through the property, so BecameEditable is raised and the point tool
            // double-click is restored.
            this.Editable = true;

            // Raised only after every piece of state has been reset.
            OnSystemClosed();
        }

        /// <summary>
        /// Removal counts up from 0 and stops at the first number that Remove does not find,
        /// relying on OpenResult's gap-free numbering. With three reports it removes cmdReport_0 to
        /// cmdReport_2 and stops at cmdReport_3. Nothing happens when no result is open.
        /// </summary>
        public void CloseResult()
        {
            if (mResults == null)
                return;

            // Remove the user reports
            int i = 0;
            while (mUserCommands.Remove("cmdReport_" + i.ToString()) != null) i++;

            // Remove the result themes
            i = 0;
            while (mUserCommands.Remove("cmdTheme_" + i.ToString()) != null) i++;
            mUserCommands.Remove("cmdTheme_NodeLabel");
            mUserCommands.Remove("cmdTheme_LineLabel");

            // ResultClosing is raised after the commands are gone but while mResults still refers
            // to the closing result.
            OnResultClosing();

            mResults = null;
        }

        /// <summary>
        /// The current view is stored into the system before writing, so the next open restores it.
        /// </summary>
        public void SaveSystem(string path)
        {
            // Get the view to save it
            mSystem.CenterX = mMap.Center.X;
            mSystem.CenterY = mMap.Center.Y;
            mSystem.ZoomWidth = mMap.Zoom;

            // Write the file
            try
            {
                // && binds tighter than ||. The save is refused when a lock file exists at the
                // target and is not this instance's own lock, or when writing over the current
                // file name while opened read-only. The exception is caught below and shown as the
                // general save error.
                if (File.Exists(path + ".lock") && fileLock.Name != path + ".lock"
                    || mSystem.FileName == path && readOnly)
                {
                    throw new Exception("File locked for save by user");
                }
                ErrorCollection errors = new ErrorCollection();
                if (errors.Count > 0)
                {
                    this.MainForm.ShowErrorList(errors);

                    if (MessageBox.Show(MainForm, "Duplicate Unique Node ID's were found in the model, this could cause unwanted results when retrieving data from the database. Do you want to continue?",
                        "Invalid Unique ID", MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Exclamation) != DialogResult.Yes)
                        return;
                }

                // Errors returned by Save do not stop what follows. The file name, clean flag,
                // read-only reset and recent-files entry are updated regardless, and the errors
                // are listed afterwards.
                errors = mSystem.Save(path);
                mSystem.IsDirty = false;
                mSystem.FileName = path;
                readOnly = false;

                if (mDlgManager != null)
                    mDlgManager.ReadOnly = false;
                mMRU.SetLatest(path);

                // Reset the lockfile if there is one
                if (fileLock != null)
                    fileLock.Close();
                // The lock follows the saved file. The old stream is closed, which removes its
                // lock file, and a new lock is taken at the target. Saving 'a.dss.xml' as
                // 'b.dss.xml' frees 'a.dss.xml.lock' and creates 'b.dss.xml.lock'.
                fileLock = new System.IO.FileStream(path + ".lock", global::System.IO.FileMode.Create,
                    global::System.IO.FileAccess.Write, global::System.IO.FileShare.Delete, 8,
                    global::System.IO.FileOptions.DeleteOnClose);

                // Show errors if there were any during the save
                if (errors.Count > 0)
                    this.MainForm.ShowErrorList(errors);
            }
            catch (Exception)
            {
                // A failure in the checks, the save or the lock creation ends here with a single
                // message. Any state already changed before the failing step stays changed.
                MessageBox.Show(MainForm, "Error saving file to '" + path +
                    "'. File may be read-only or path may be invalid. Please try saving to a different location.",
                    "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The caller passes errors it has already found. When the collection is not empty, the
        /// list is shown and any answer other than Yes returns null, so callers must handle a null
        /// result. The view is written into the system even when the user declines.
        /// </summary>
        public byte[] SaveSystemToByteArray(ErrorCollection errors)
        {
            // Get the view to save it
            mSystem.CenterX = mMap.Center.X;
            mSystem.CenterY = mMap.Center.Y;
            mSystem.ZoomWidth = mMap.Zoom;

            if (errors.Count > 0)
            {
                this.MainForm.ShowErrorList(errors);

                if (MessageBox.Show(MainForm, "Duplicate Unique Node ID's were found in the model, this could cause unwanted results when retrieving data from the database. Do you want to continue?",
                    "Invalid Unique ID", MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Exclamation) != DialogResult.Yes)
                    return null;
            }

            // System here is the property, that is, the loaded system.
            return System.ToCompressedByteArray(errors);
        }

        /// <summary>
        /// Opens the edit dialog with the main map as owner. The dialog reports each changed
        /// property with its old and new value. An exception from the dialog is reported as
        /// recoverable and leaves ret false, so nothing is written. The return value is the
        /// dialog's result, even when no value actually differs.
        /// </summary>
        public bool EditObject(object obj, bool saveUndo)
        {
            int i;
            bool ret = false;
            List<PropertyDescriptor> oldprops = null;
            List<object> newvalues = null;
            List<object> oldvalues = null;
            object owner = this.Map;

            try
            {
                // Edit the object
                ret = mDlgManager.EditObject(obj, owner, false, out oldprops, out oldvalues, out newvalues);
            }
            catch (Exception ex)
            {
                UnhandledExceptionHandler.RecoverableException(ex);
            }

            // Save the changes
            if (ret == true)
            {
                // Remove duplicates
                for (i = oldprops.Count - 1; i >= 0; i--)
                    if ((newvalues[i] != null && newvalues[i].Equals(oldvalues[i])) ||
                        (newvalues[i] == null && oldvalues[i] == null))
                    {
                        oldprops.RemoveAt(i);
                        newvalues.RemoveAt(i);
                        oldvalues.RemoveAt(i);
                    }

                // With undo, all remaining changes go to the command manager as one
                // EditObjectCommand. The property descriptor comes from the system cast to
                // PowerSystem.
                if (saveUndo)
                    mCmdManager.Do(new EditObjectCommand(obj, ((PowerSystem)mSystem).Descriptor.GetDescriptor(obj),
                        new ArrayList(oldprops), new ArrayList(oldvalues), new ArrayList(newvalues)));
                else
                {
                    // Without undo, the edited values are written onto the object.
                    for (i = 0; i < oldprops.Count; i++)
                        oldprops[i].SetValue(obj, newvalues[i]);
                }
            }
            return ret;
        }

        /// <summary>
        /// Edits a freshly created object with the new-object flag set. Only when the dialog
        /// succeeds and addToSystem is true does an add command run through the command manager.
        /// The type tests run in order and the first match decides; an object of none of these
        /// types is edited but not added.
        /// </summary>
        public bool EditNewObject(object obj, bool addToSystem)
        {
            bool ret = false;
            try
            {
                // Edit the object
                ret = mDlgManager.EditObject(obj, Map, true);
            }
            catch (Exception ex)
            {
                UnhandledExceptionHandler.RecoverableException(ex);
            }

            // Save the changes
            if (ret && addToSystem)
            {
                if (obj is DessNode)
                    mCmdManager.Do(new AddNodeCommand(obj as DessNode, null, System));
                else if (obj is DessLine)
                    mCmdManager.Do(new AddLineCommand(obj as DessLine, System, true));
                else if (obj is Layer || obj is BackgroundLayer)
                    mCmdManager.Do(new AddRemoveLayerCommand(obj, this, true));
                else if (obj is Element)
                    mCmdManager.Do(new AddElementCommand(obj as Element, System, true));
                else if (obj is Reference)
                    mCmdManager.Do(new AddReferenceCommand(obj as Reference, System, true));
            }

            return ret;
        }

        public void OSMBackgroundEdit()
        {
            // Acts only on LatLong maps. Every window's map is passed, so a background change
            // reaches each view.
            if (mMap.IsLatLongVersion)
            {
                List<Map> maps = new List<Map>();
                foreach (FrmMain main in mainForms)
                    maps.Add(main.Map);
                mDlgManager.EditOSMBackgroundProperties(maps);
            }
        }

        /// <summary>
        /// A null argument selects a DessEditTheme for the current system. ThemeType is a flag set,
        /// and only the parts whose flags the theme carries are stored and restyled: a
        /// NodeFill|NodeLabel theme replaces both node themes and leaves line styles alone. A
        /// system must be loaded, since every node and line is visited.
        /// </summary>
        public void SetTheme(Theme t)
        {
            if (t == null)
                t = new DessEditTheme(mSystem);

            // Redraw is suppressed while styles and labels are assigned, then released at the end
            // of the method.
            Map.SupressRedraw = true;

            if ((t.ThemeType & (ThemeType.NodeFill | ThemeType.NodeLabel)) != 0)
            {
                if ((t.ThemeType & ThemeType.NodeFill) != 0)
                    mNodeTheme = t;
                if ((t.ThemeType & ThemeType.NodeLabel) != 0)
                    mNodeLabelTheme = t;

                foreach (DessNode node in mSystem.Nodes.Values)
                {
                    if ((t.ThemeType & ThemeType.NodeFill) != 0)
                        node.MapPoint.Style = t.NodeStyle(node);
                    if ((t.ThemeType & ThemeType.NodeLabel) != 0)
                        node.MapPoint.Label = t.NodeLabel(node);
                }
            }
            if ((t.ThemeType & (ThemeType.LineFill | ThemeType.LineLabel)) != 0)
            {
                if ((t.ThemeType & ThemeType.LineFill) != 0)
                    mLineTheme = t;
                if ((t.ThemeType & ThemeType.LineLabel) != 0)
                    mLineLabelTheme = t;

                // Lines without a MapLine are skipped.
                foreach (DessLine line in mSystem.Lines.Values)
                    if (line.MapLine != null)
                    {
                        if ((t.ThemeType & ThemeType.LineFill) != 0)
                            line.MapLine.Style = t.LineStyle(line);
                        if ((t.ThemeType & ThemeType.LineLabel) != 0)
                            line.MapLine.Label = t.LineLabel(line);
                    }
            }

            // Clear the old theme from the legend
            mMap.Legend.ClearItems();
            // The legend is rebuilt from all four stored themes, not only the new one, so parts
            // themed earlier keep their legend entries.
            if (mNodeTheme != null)
                mNodeTheme.SetLegend(mMap.Legend, ThemeType.NodeFill);
            if (mLineTheme != null)
                mLineTheme.SetLegend(mMap.Legend, ThemeType.LineFill);
            if (mNodeLabelTheme != null)
                mNodeLabelTheme.SetLegend(mMap.Legend, ThemeType.NodeLabel);
            if (mLineLabelTheme != null)
                mLineLabelTheme.SetLegend(mMap.Legend, ThemeType.LineLabel);

            Map.SupressRedraw = false;
        }

        /// <summary>
        /// Each node's visibility comes from the system's own rule for that node. A system must be
        /// loaded.
        /// </summary>
        public void SetNodeVisibility()
        {
            foreach (DessNode n in mSystem.Nodes.Values)
            {
                n.MapPoint.Visibility = mSystem.NodeVisibility(n);
            }
        }

        /// <summary>
        /// This function launches the help file and displays the browser window for the current topic.
        /// </summary>
        /// <param name="topic">The exact string name of the help topic to display. Pass a null string
        /// to open the root of the help file.</param>
        public void ShowHelp(string topic)
        {
            // Looks for the help file in a Docs folder next to the executable. If the file is
            // missing, nothing is shown. A null or empty topic opens the index.
            string help = @"/Docs/dess7.chm";
            string target = Path.GetDirectoryName(global::System.Windows.Forms.Application.ExecutablePath) + help;
            if (File.Exists(target))
            {
                if (!string.IsNullOrEmpty(topic))
                    global::System.Windows.Forms.Help.ShowHelp(MainForm, target,
                        HelpNavigator.Topic, topic);
                else
                    global::System.Windows.Forms.Help.ShowHelpIndex(MainForm, target);
            }
        }

        /// <summary>
        /// This function launches the help file and displays the browser window for the current topic.
        /// </summary>
        /// <param name="parent">the control from which this function makes its call</param>
        /// <param name="topic">The exact string name of the help topic to display. Pass a null string
        /// to open the root of the help file.</param>
        public static void ShowHelp(Control parent, string topic)
        {
            // This overload looks for the file directly next to the executable and opens it
            // without first checking that it exists.
            string target = Path.GetDirectoryName(global::System.Windows.Forms.Application.ExecutablePath) + "\\dess7.chm";
            if (!string.IsNullOrEmpty(topic))
                global::System.Windows.Forms.Help.ShowHelp(parent, target,
                    HelpNavigator.Topic, topic);
            else
                global::System.Windows.Forms.Help.ShowHelpIndex(parent, target);
        }

        /// <summary>
        /// Reads every user option from an XmlIni store, each with a default used when the setting
        /// is absent. The constructor calls it before showing the form. Calling it again replaces
        /// the recent-files list object and restarts or disables autosave.
        /// </summary>
        internal void LoadOptions()
        {
            XmlIni optionsFile = new XmlIni();

            // General Options
            mMap.SnapDistance = Extract.IntegerValue(optionsFile.GetSetting("General.SnapDistance", "5"));
            // The background colour is stored as an ARGB integer and defaults to white.
            mMap.BackColor = Color.FromArgb(Extract.IntegerValue(
                optionsFile.GetSetting("General.BackgroundColor", Color.White.ToArgb().ToString())));
            // Stored in seconds and converted to milliseconds: the default 30 gives 30000.
            this.MainForm.mapTip.AutoPopDelay =
                Extract.IntegerValue(optionsFile.GetSetting("General.TooltipTime", "30")) * 1000;
            // Stored in minutes: the default 15 gives a 900000 ms interval. A value of zero or
            // less disables the timer.
            autoSaveTime = Extract.IntegerValue(optionsFile.GetSetting("General.AutoSave", "15"));
            if (autoSaveTime > 0)
            {
                mAutoSaveTimer.Interval = autoSaveTime * 60 * 1000;
                mAutoSaveTimer.Start();
            }
            else
                mAutoSaveTimer.Enabled = false;
            refreshDays = Extract.IntegerValue(optionsFile.GetSetting("General.TileRefresh", "365"));
            // The size of the recent-files list comes from options, with a default of 5.
            mMRU = new MRU(Extract.IntegerValue(optionsFile.GetSetting("General.MRU", "5")), 60);

            // Legend Options
            mMap.Legend.BackgroundOpacity = Extract.IntegerValue(optionsFile.GetSetting("Legend.BackgroundOpacity", "255"));
            mMap.Legend.Margin = Extract.IntegerValue(optionsFile.GetSetting("Legend.Margin", "5"));
            // Enum.Parse throws ArgumentException when the stored text is not a LegendPosition
            // name.
            mMap.Legend.LegendPosition = (LegendPosition)Enum.Parse(typeof(RENVAREN.Display.LegendPosition), optionsFile.GetSetting("Legend.Position", "BottomLeft"));
            mMap.Legend.TitleStyle = RENVAREN.Display.TextStyle.Parse(optionsFile.GetSetting("Legend.TitleStyle", "Text|size:11|font:Arial|color:FF000000|style:u"));
            mMap.Legend.TextStyle = RENVAREN.Display.TextStyle.Parse(optionsFile.GetSetting("Legend.ItemStyle", "Text|size:8|font:Arial|color:FF000000|style:"));

            // Unit Options
            mDlgManager.UnitPreferences[ConversionType.Length] = (ConversionUnit)Extract.EnumValue(optionsFile.GetSetting(
                "Units.Length", "Length_m_m"), typeof(ConversionUnit), ConversionUnit.Length_m_m);
            mDlgManager.UnitPreferences[ConversionType.XSection] = (ConversionUnit)Extract.EnumValue(optionsFile.GetSetting(
                "Units.XSec", "XSec_sqmm_sqmm"), typeof(ConversionUnit), ConversionUnit.XSec_sqmm_sqmm);
            mDlgManager.UnitPreferences[ConversionType.TapChanger] = (ConversionUnit)Extract.EnumValue(optionsFile.GetSetting(
                "Units.Tap", "Tap_pu_pu"), typeof(ConversionUnit), ConversionUnit.Tap_pu_pu);
            mDlgManager.UnitPreferences[ConversionType.Temperature] = (ConversionUnit)Extract.EnumValue(optionsFile.GetSetting(
                "Units.Temp", "Temp_C_C"), typeof(ConversionUnit), ConversionUnit.Temp_C_C);
            mDlgManager.UnitPreferences[ConversionType.PerLength] = (ConversionUnit)Extract.EnumValue(optionsFile.GetSetting(
                "Units.PerLength", "PerLength_km_km"), typeof(ConversionUnit), ConversionUnit.PerLength_km_km);
        }

        /// <summary>
        /// Compares the age of the OpenStreetMap tile cache with refreshDays; with the default 365,
        /// a cache last refreshed 400 days ago triggers the prompt. OK deletes and recreates the
        /// tile folder. Cancel sets suppressRefresh, so the prompt is not shown again while this
        /// instance lives. Any exception, such as a failed delete, is swallowed.
        /// </summary>
        private void CheckTileRefresh()
        {
            try
            {
                TimeSpan cacheAge = DateTime.Now - TileManagerAsync.TileRefreshDate;
                if (suppressRefresh == false)
                {
                    if (cacheAge.Days > refreshDays)
                    {
                        string name = "DESS";
                        DialogResult result = MessageBox.Show("The OpenStreetMap tile cache is scheduled to be refreshed. Would you like to continue with the refresh? The OpenStreetMap will run slowly until the new tiles are loaded."
                            + Environment.NewLine + "Clicking cancel will suppress this refresh notice until the next time " + name + " is opened.", "Clear OpenStreetMap Tile Cache",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                        if (result == DialogResult.OK)
                        {
                            String directory = UserDirectoryConstants.TileSaveLocation;
                            Directory.Delete(directory, true);
                            Directory.CreateDirectory(directory);
                        }
                        else
                        {
                            suppressRefresh = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void ShowSplash()
        {
            FrmSplash dialog = new FrmSplash();
            dialog.TimedShow(3000);
        }

        /// <summary>
        /// Only one tracker is live at a time. An existing one is ended first, which pushes a 100%
        /// update, before a new tracker is hooked to the status bar and returned.
        /// </summary>
        public ProgressTracker StartProgress()
        {
            if (mProgress != null)
                EndProgress();
            mProgress = new ProgressTracker();
            mProgress.Progressed += mProgress_Progressed;
            return mProgress;
        }

        /// <summary>
        /// Reports completion with a null description, then detaches the tracker. It must follow
        /// StartProgress, because mProgress is dereferenced.
        /// </summary>
        public void EndProgress()
        {
            mProgress_Progressed(null, new ProgressEventArgs(100.0F, null));
            mProgress.Progressed -= mProgress_Progressed;
            mProgress = null;
        }

        /// <summary>
        /// Finds every public class deriving from UserAnalysis in that type's assembly and sorts
        /// them with AnalysisTypeComparer. It adds a command, holding the Type itself, for each
        /// class that carries an AnalysisAttribute.
        /// </summary>
        private void AddAnalysisMenus()
        {
            int i;
            object[] attr;

            // Get all the analysis class types
            ArrayList classes = new ArrayList();
            Assembly assembly = Assembly.GetAssembly(typeof(UserAnalysis));
            foreach (Type t in assembly.GetTypes())
                if (t.IsPublic && t.IsClass && t.IsSubclassOf(typeof(UserAnalysis)))
                    classes.Add(t);
            classes.Sort(new AnalysisTypeComparer());

            // Create the menu items
            for (i = 0; i < classes.Count; i++)
            {
                attr = (classes[i] as Type).GetCustomAttributes(typeof(AnalysisAttribute), false);
                if (attr.Length == 0)
                    continue;

                AnalysisAttribute aAttr = (AnalysisAttribute)attr[0];
                // Numbering uses the position in the sorted list, so skipped classes leave gaps
                // and cmdAnalysis_2 can exist without cmdAnalysis_1. The label is the attribute
                // name followed by an ellipsis.
                UserCommand uc = new UserCommand("cmdAnalysis_" + i.ToString(), aAttr.Name + "...", classes[i]);
                // A new group starts at IDs ending in 1: 11 and 21 begin groups, while 12 and 20
                // do not. Negative IDs never begin a group.
                uc.BeginGroup = (aAttr.ID % 10) == 1;
                mUserCommands.Add(uc, "mnuAnalysis");
            }
        }

        /// <summary>
        /// An empty envelope centres the view with a zoom of 1000. Otherwise the envelope is
        /// enlarged by a tenth of its size: a 500 by 200 envelope grows by 50 and 20.
        /// </summary>
        public void ViewEntireSystem()
        {
            DRectangle env = mMap.Envelope;
            if (env.IsEmpty == true)
                mMap.SetView(env.Center, 1000.0);
            else
            {
                mMap.SetView(DRectangle.EnlargeRectangle(env, env.Width / 10, env.Height / 10));
            }
        }

        public void ShowPageSetup()
        {
            mPageSetupDlg.ShowDialog(MainForm);
        }
        public void ShowPrintPreview()
        {
            // The preview title is a fixed name, followed by the file name when a system is open.
            mPrintDocument.DocumentName = mSystem == null ? "DESS" :
                "DESS - " + global::System.IO.Path.GetFileName(mSystem.FileName);
            mPrintPreviewDlg.ShowDialog(MainForm);
        }

        public void ShowPrint()
        {
            // Prints only when the user confirms the print dialog.
            if (mPrintDlg.ShowDialog(MainForm) == DialogResult.OK)
            {
                mPrintDocument.DocumentName = mSystem == null ? "DESS" :
                    "DESS - " + global::System.IO.Path.GetFileName(mSystem.FileName);
                mPrintDocument.Print();
            }
        }

        /// <summary>
        /// The map's transform is copied into a new transform of the same kind, so fitting it to
        /// the page does not alter the on-screen view.
        /// </summary>
        void mPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Set the printing transform based on the map
            Transform dst = mMap.CoordinateTransform;
            Transform src;
            if (dst.CoordinateUnit == CoordinateUnit.LatLong)
                src = new TransformLatLong();
            else
                src = new TransformCartesian(dst.CoordinateUnit);
            src.CopyFrom(dst);

            RectangleF pageRect;
            // When the clip bounds start at a negative X, the margin bounds are used as given.
            // Otherwise the margin rectangle is shifted left and up by half the unprintable
            // border: a page width of 850 and a printable width of 800 shift it 25 units left.
            if (e.Graphics.VisibleClipBounds.X < 0)
            {
                pageRect = e.MarginBounds;
            }
            else
            {
                pageRect = new RectangleF(e.MarginBounds.Left - ((e.PageBounds.Width - e.Graphics.VisibleClipBounds.Width) / 2), //horizontal margins
                    e.MarginBounds.Top - ((e.PageBounds.Height - e.Graphics.VisibleClipBounds.Height) / 2),                     //vertical margins
                    e.MarginBounds.Width,                                                                                       //printer margin width
                    e.MarginBounds.Height);                                                                                         //printer margin height
            }
            // The fractional page rectangle is truncated to whole device units when the copied
            // transform is fitted to it.
            src.SetDevice((int)pageRect.Left, (int)pageRect.Top,
                (int)pageRect.Right, (int)pageRect.Bottom);
            DRectangle mapRect;
            // LatLong maps are drawn as a bitmap sized to the margin bounds. Other maps are
            // rendered as drawing through the fitted transform into pageRect. Both add a black
            // border two units wide and always end after one page.
            if (this.mMap.IsLatLongVersion)
            {
                mapRect = src.MapRect;
                e.Graphics.SetClip(e.MarginBounds);
                e.Graphics.DrawImage(mMap.GetBitmap(e.MarginBounds), new Point(e.MarginBounds.X, e.MarginBounds.Y));
                e.Graphics.DrawRectangle(new Pen(Brushes.Black, 2), e.MarginBounds.Left, e.MarginBounds.Top,
                     e.MarginBounds.Width, e.MarginBounds.Height);
                e.HasMorePages = false;
            }
            else
            {
                mapRect = src.MapRect;
                // Render the map onto the graphics object
                e.Graphics.SetClip(pageRect);
                this.mMap.RenderMap(e.Graphics, mapRect, src);
                e.Graphics.DrawRectangle(new Pen(Brushes.Black, 2), pageRect.Left, pageRect.Top,
                    pageRect.Width, pageRect.Height);
                e.HasMorePages = false;
            }
        }

        public void OnViewOverviewClicked(int subtype, string id)
        {
            // Passes the asset type and ID to any listener. Nothing happens without one.
            if (ShowOverViewEvent != null)
                ShowOverViewEvent(this, new VewOverviewEventArgs() { AssetType = subtype, ID = id });
        }

        public void OnMapAddOutageClicked(int subtype, string id)
        {
            if (ShowMapAddOutageEvent != null)
                ShowMapAddOutageEvent(this, new MapAddOutageEventArgs() { AssetType = subtype, ID = id });
        }
        /// <summary>
        /// Hooks load progress before Load runs, so loading updates the status bar.
        /// </summary>
        private void OnSystemOpening()
        {
            if (mSystem != null)
                mSystem.Progress += mProgress_Progressed;
        }

        /// <summary>
        /// Requires a loaded system. Each handler hooked here is unhooked in OnSystemClosing, so
        /// the two lists must stay in step.
        /// </summary>
        private void OnSystemOpened()
        {
            // Hook up the system event handlers
            mSystem.ObjectAdded += mSystem_ObjectAdded;
            mSystem.ObjectRemoved += mSystem_ObjectRemoved;
            mSystem.ObjectPropertyChanged += mSystem_ObjectPropertyChanged;
            mSystem.BackLayerAdded += mSystem_BackLayerAdded;
            mSystem.BackLayerRemoved += mSystem_BackLayerRemoved;
            mSystem.CoordinateUnitChanged += mSystem_CoordinateSystemChanged;
            mSystem.ActiveLayerChanged += mSystem_ActiveLayerChanged;

            // Pass along some simple settings to the state
            mDlgManager.System = mSystem;
            // Phase names go both to the dialogs and to the static labels used by every Element.
            mDlgManager.PhaseA = mSystem.PhaseA;
            mDlgManager.PhaseB = mSystem.PhaseB;
            mDlgManager.PhaseC = mSystem.PhaseC;
            Element.SetPhaseLabels(mSystem.PhaseA, mSystem.PhaseB, mSystem.PhaseC);

            // Add all the currently loaded layers to the drop-down
            MainForm.ReloadLayerComboList();
            SetNodeVisibility();

            if (SystemOpened != null)
            {
                SystemOpened(this, new EventArgs());
            }

            // Restarts autosave if it has stopped, for example after a failed autosave, as long as
            // the option is above zero.
            if (mAutoSaveTimer != null && !mAutoSaveTimer.Enabled && autoSaveTime > 0)
            {
                mAutoSaveTimer.Start();
            }
        }

        /// <summary>
        /// The undo history is cleared in every case. Unhooking and SystemClosing happen only with
        /// a system open, so listeners can still read the system during SystemClosing.
        /// </summary>
        private void OnSystemClosing()
        {
            this.mCmdManager.Clear();

            if (mSystem != null)
            {
                // Unhook the event handlers
                mSystem.ObjectAdded -= mSystem_ObjectAdded;
                mSystem.ObjectRemoved -= mSystem_ObjectRemoved;
                mSystem.ObjectPropertyChanged -= mSystem_ObjectPropertyChanged;
                mSystem.BackLayerAdded -= mSystem_BackLayerAdded;
                mSystem.BackLayerRemoved -= mSystem_BackLayerRemoved;
                mSystem.CoordinateUnitChanged -= mSystem_CoordinateSystemChanged;
                mSystem.ActiveLayerChanged -= mSystem_ActiveLayerChanged;
                mSystem.Progress -= mProgress_Progressed;
                mDlgManager.System = null;
                if (SystemClosing != null)
                    SystemClosing(this, new EventArgs());
            }
        }

        private void OnSystemClosed()
        {
            if (SystemClosed != null)
                SystemClosed(this, new EventArgs());
        }

        private void OnResultOpened()
        {
            if (ResultOpened != null)
                ResultOpened(this, new EventArgs());
        }

        private void OnResultClosing()
        {
            if (ResultClosing != null)
                ResultClosing(this, new EventArgs());
        }

        // Event handlers for system events
        private void mSystem_ObjectAdded(object sender, DessObjectEventArgs e)
        {
            // Keeps the map in step with additions. New layers join the main map and the layer
            // list, nodes and lines get the current theme's style, and a new element restyles its
            // parent node. This relies on the theme fields that SetTheme fills when a system
            // opens.
            if (e.DessObject is DessLayer)
            {
                mMap.Layers.Add((e.DessObject as DessLayer).MapLayer);
                MainForm.ReloadLayerComboList();
            }
            else if (e.DessObject is DessNode)
                (e.DessObject as DessNode).MapPoint.Style = mNodeTheme.NodeStyle(e.DessObject as DessNode);
            else if (e.DessObject is DessLine && (e.DessObject as DessLine).MapLine != null)
                (e.DessObject as DessLine).MapLine.Style = mLineTheme.LineStyle(e.DessObject as DessLine);
            else if (e.DessObject is Element)
                ((e.DessObject as Element).ParentNode as DessNode).MapPoint.Style =
                    mNodeTheme.NodeStyle((e.DessObject as Element).ParentNode as DessNode);
        }

        private void mSystem_ObjectRemoved(object sender, DessObjectEventArgs e)
        {
            // Only layers and elements need work on removal. A removed element changes how its
            // parent node is styled.
            if (e.DessObject is DessLayer)
            {
                mMap.Layers.Remove((e.DessObject as DessLayer).MapLayer);
                MainForm.ReloadLayerComboList();
            }
            else if (e.DessObject is Element)
                ((e.DessObject as Element).ParentNode as DessNode).MapPoint.Style =
                    mNodeTheme.NodeStyle((e.DessObject as Element).ParentNode as DessNode);
        }

        private void mSystem_ObjectPropertyChanged(object sender, DessObjectPropArgs e)
        {
            // Both style and label are recomputed, because a property change can affect either.
            // Lines without a MapLine are skipped.
            if (e.DessObject is DessNode)
            {
                (e.DessObject as DessNode).MapPoint.Style = mNodeTheme.NodeStyle(e.DessObject as DessNode);
                (e.DessObject as DessNode).MapPoint.Label = mNodeLabelTheme.NodeLabel(e.DessObject as DessNode);
            }
            else if (e.DessObject is DessLine && (e.DessObject as DessLine).MapLine != null)
            {
                (e.DessObject as DessLine).MapLine.Style = mLineTheme.LineStyle(e.DessObject as DessLine);
                (e.DessObject as DessLine).MapLine.Label = mLineLabelTheme.LineLabel(e.DessObject as DessLine);
            }
            else if (e.DessObject is Element)
            {
                ((e.DessObject as Element).ParentNode as DessNode).MapPoint.Style =
                    mNodeTheme.NodeStyle((e.DessObject as Element).ParentNode as DessNode);
                ((e.DessObject as Element).ParentNode as DessNode).MapPoint.Label =
                    mNodeLabelTheme.NodeLabel((e.DessObject as Element).ParentNode as DessNode);
            }
        }

        private void mSystem_BackLayerAdded(object sender, EventArgs e)
        {
            // The sender is the new BackgroundLayer and is assumed to be in BackgroundMaps
            // already. It is inserted after the existing backgrounds and before the system layers:
            // with two backgrounds present, the third goes to index 2.
            mMap.Layers.Insert(mSystem.BackgroundMaps.Count - 1, (sender as BackgroundLayer).MapLayer);
        }

        private void mSystem_BackLayerRemoved(object sender, EventArgs e)
        {
            mMap.Layers.Remove((sender as BackgroundLayer).MapLayer);
        }

        private void mSystem_CoordinateSystemChanged(object sender, EventArgs e)
        {
            // Keeps the main map's coordinate unit in step with the system.
            mMap.MapCoordinate = mSystem.CoordinateUnit;
        }

        private void mSystem_ActiveLayerChanged(object sender, EventArgs e)
        {
            MainForm.ReloadLayerComboList();
        }

        private void mProgress_Progressed(object sender, ProgressEventArgs args)
        {
            // Serves both load progress and trackers from StartProgress. The status bar is updated
            // first, then listeners. The sender is null for the final update from EndProgress.
            MainForm.SetProgress(args.Percentage, args.TaskDescription);

            if (this.ProgressUpdatedSurfacer != null)
            {
                ProgressUpdatedSurfacer(sender, args);
            }
        }

        private void mDlgManager_HelpClicked(object sender, RENVAREN.BaseUI.HelpEventArgs e)
        {
            // Routes a dialog's help request to the help file topic it names.
            this.ShowHelp(e.HelpString);
        }

        private void mAutoSaveTimer_Tick(object sender, EventArgs e)
        {
            // Does nothing when no system or file name is set. The backup name drops '.dsx' or
            // '.dss.xml' and adds '.backup': 'net.dss.xml' and 'net.dsx' both become 'net.backup',
            // while 'net.xml' becomes 'net.xml.backup'.
            if (mSystem != null && mSystem.FileName.Length != 0 && mAutoSaveTimer.Enabled)
            {
                string path = mSystem.FileName;
                if (path.ToLower().EndsWith(".dsx"))
                    path = path.Substring(0, path.Length - 4);
                else if (path.ToLower().EndsWith(".dss.xml"))
                    path = path.Substring(0, path.Length - 8);
                path = path + ".backup";

                // Write the file
                try
                {
                    // Only an exception counts as a failed autosave.
                    mSystem.Save(path);
                }
                catch (Exception)
                {
                    // A failure stops the timer so the message is not repeated every period.
                    // OnSystemOpened starts the timer again when the next system opens.
                    if (mAutoSaveTimer != null && mAutoSaveTimer.Enabled)
                        mAutoSaveTimer.Stop();
                    MessageBox.Show("Auto Save failed. Make sure the directory where the current system is stored is writeable. " +
                        "You can change auto save settings using the Globe | Options command.", "Auto Save Error");
                }
            }
        }

        public void SetActiveLayer(DessLayer layer)
        {
            try
            {
                // Does nothing when no system is loaded or the layer is null.
                if (this.System == null || layer == null)
                    return;
                System.ActiveLayer = layer;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ReportError(Exception ex)
        {

        }

        #region Copy Protection

        /// <summary>
        /// Static one-hour timer shared by all instances. AutoReset is false, so it fires once per
        /// Start, and Timer_Elapsed restarts it only after its checks pass. Enabled is therefore
        /// false while a check runs.
        /// </summary>
        private static System.Timers.Timer protectionCheckTimer = new System.Timers.Timer(TimeSpan.FromHours(1).TotalMilliseconds);
        /// <summary>
        /// Added to every index passed to IsFeaturePurchased.
        /// </summary>
        private static readonly int featureOffset = 2;

        /// <summary>
        /// Must run before a Manager is constructed, since the constructor checks that this timer
        /// is running. It also reads the feature flags once, and a failure there ends the process.
        /// </summary>
        public static void StartProtectionTimer()
        {
            protectionCheckTimer.Elapsed += Timer_Elapsed;
            protectionCheckTimer.AutoReset = false;
            protectionCheckTimer.Start();
            GetFeatures();
        }

        public static bool Protected()
        {
            // Reports whether the hourly check is currently scheduled.
            return protectionCheckTimer.Enabled;
        }

        private static System.Collections.BitArray FeatureArray = null;

        /// <summary>
        /// A nonzero return is shown with the library's error text and becomes the process exit
        /// code. The flags become a BitArray in which index 0 is the lowest bit.
        /// </summary>
        private static void GetFeatures()
        {
            int features = 0;
            int ret = CopyMinder.CM_GetFeatures(ref features);
            if (ret != 0)
            {
                MessageBox.Show(CopyMinder.ErrorText(ret), "DESS",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(ret);
            }

            FeatureArray = new System.Collections.BitArray(new int[] { features });
        }

        /// <summary>
        /// Runs on a thread-pool thread, because no synchronizing object is set. Both license calls
        /// must return zero; any other status is shown and ends the process with that status as
        /// exit code. Only when both pass is the timer restarted for another hour.
        /// </summary>
        private static void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            int status = CopyMinder.CM_CheckProtection(0);
            if (status != 0)
            {
                MessageBox.Show(CopyMinder.ErrorText(status), "DESS",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(status);
            }

            StringBuilder sb = new StringBuilder();
            sb.Capacity = 7;
            status = CopyMinder.CM_GetDid(sb);
            if (status != 0)
            {
                MessageBox.Show(CopyMinder.ErrorText(status), "DESS",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(status);
            }

            protectionCheckTimer.Start();
        }

        /// <summary>
        /// Reads bit featureOffset + bitIndex of the flags, so bitIndex 3 reads bit 5. GetFeatures
        /// must have run, and the sum must stay within 0 to 31 or BitArray throws.
        /// </summary>
        public bool IsFeaturePurchased(int bitIndex)
        {
            return FeatureArray[featureOffset + bitIndex];
        }

        #endregion

        #region Event Delegates

        /// <summary>
        /// Carries the asset type and ID for ShowOverViewEvent.
        /// </summary>
        public class VewOverviewEventArgs
        {
            public string ID { get; set; }
            public int AssetType { get; set; }
        }
        /// <summary>
        /// Carries the asset type and ID for ShowMapAddOutageEvent.
        /// </summary>
        public class MapAddOutageEventArgs
        {
            public string ID { get; set; }
            public int AssetType { get; set; }
        }
        /// <summary>
        /// Name and enabled state of a menu or toolbar item. Both keep their defaults when the
        /// sender's type is not recognised.
        /// </summary>
        public class CommandStateEventArgs
        {
            public string CommandName { get; set; }
            public bool State { get; set; }
        }
        public delegate void ShowOverviewHandler(object sender, VewOverviewEventArgs args);
        public delegate void MapAddOutageHandler(object sender, MapAddOutageEventArgs args);
        public delegate void ExWPFToolTipHandler(string text);
        public delegate void CommandEnabledChangedHandler(object sender, CommandStateEventArgs e);

        #endregion
    }
}
