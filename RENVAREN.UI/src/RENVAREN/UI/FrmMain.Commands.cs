/*
 * Keeps the main form's menu and toolbar commands in step with the open system, and carries out
 * those commands when they are chosen. UpdateStatus reads the manager's state: whether a system or
 * results are open, whether editing is allowed, the selection count and the undo and redo entries.
 * From these it sets the enabled state, visibility and text of each named command, then rebuilds
 * the window title and raises StatusUpdated. DoCommand takes the same command names and sends each
 * one to a handler, first by name prefix and then through a switch. Exceptions from any handler
 * are passed to the recoverable exception handler. The file-open methods remove the map's
 * coordinate-tracking handler before loading and add it back only when the loaded map uses
 * latitude and longitude. FileImport merges an XML file into the open system and lets the user map
 * the imported reference IDs onto existing references.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

using RENVAREN.Analysis;
using RENVAREN.Display;
using RENVAREN.UI.ReferenceManager;
using RENVAREN.User;
using RENVAREN.UI.AffineTransform;
using RENVAREN.UI.AffineTransform.TranslateMap;
using RENVAREN.Util;
using RENVAREN.BaseUI;
using RENVAREN.UI.BankedTX;
using System.Diagnostics;
using RENVAREN.Analysis.User.ArcFlash;

[assembly: CLSCompliant(false)]
namespace RENVAREN.UI
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Recomputes every command's state from scratch. The command names used here must match
        /// the keys in mManager.UserCommands, because each command is found by indexing that
        /// collection with a string.
        /// </summary>
        private void UpdateStatus()
        {
            UserCommands cmds = mManager.UserCommands;
            UserCommand cmd, tool;
            string name;
            int i;

            // Holds 0 when no DESS objects are selected. Checks for "== 1" enable commands that
            // need exactly one object, and checks for "> 0" enable commands that work on any
            // non-empty selection.
            int selected = mManager.IsSelectedDessObjects ? (int)mManager.System.SelectedObjects.Count : 0;

            bool isSystemOpen = mManager.System != null;
            bool isResultsOpen = mManager.Results != null;

            bool mapLayersLoaded = isSystemOpen && map.Layers.Count > 0;
            bool isLayerSelected = isSystemOpen && mManager.System.ActiveLayer != null;
            bool canEdit = mManager.Editable;
            // While SystemMapOpen is set, Save and the toolbar Save are disabled, but Save As
            // stays available because it does not check canSave.
            bool canSave = !mManager.SystemMapOpen;

            int recentFiles = mManager.MRU.Count;

            // File menu

            cmds["cmdFileImport"].Enabled = isSystemOpen && canEdit;

            cmds["cmdFileClose"].Enabled = isSystemOpen;

            cmds["cmdFileCloseResult"].Enabled = isResultsOpen;

            cmds["cmdFileSave"].Enabled = isSystemOpen && canEdit && canSave;

            cmds["cmdToolbarSave"].Enabled = isSystemOpen && canEdit && canSave;

            cmds["cmdFileSaveAs"].Enabled = isSystemOpen && canEdit;

            cmds["cmdFileSaveResult"].Enabled = isResultsOpen;

            cmds["cmdFilePrint"].Enabled = isSystemOpen;

            cmds["mnuFileRecent"].Enabled = recentFiles > 0;

            // There are fifteen recent-file slots, cmdFileMRU0 to cmdFileMRU14. With three recent
            // files, slots 0 to 2 are shown with the names from MRU.Name(0..2), and slots 3 to 14
            // are hidden. Hidden slots keep whatever text they had before.
            for (i = 0; i < 15; ++i)
            {
                name = "cmdFileMRU" + i.ToString();
                cmds[name].Visible = recentFiles > i;
                if (recentFiles > i)
                    cmds[name].Text = mManager.MRU.Name(i);
            }

            // Map menu

            cmds["cmdMapSelect"].Enabled = mapLayersLoaded;
            cmds["cmdMapRectSelect"].Enabled = isLayerSelected;
            cmds["cmdMapPolySelect"].Enabled = isLayerSelected;
            // Drag is also allowed on a latitude/longitude map that has no layers loaded. In that
            // case mapLayersLoaded is false, but the second operand checks System, Map and
            // IsLatLongVersion.
            cmds["cmdMapDrag"].Enabled = mapLayersLoaded || (mManager != null && mManager.System != null && mManager.Map != null && mManager.Map.IsLatLongVersion);
            cmds["cmdMapZoomIn"].Enabled = mapLayersLoaded;
            cmds["cmdMapZoomOut"].Enabled = mapLayersLoaded;
            cmds["cmdMapNode"].Enabled = isLayerSelected && canEdit;
            cmds["cmdMapLine"].Enabled = isLayerSelected && canEdit;
            cmds["cmdMapMoveNode"].Enabled = isLayerSelected && canEdit;
            // The current-layer item is taken straight from barManager instead of from
            // UserCommands.
            barManager.GetItem("cmdMapCurrentLayer", true).Enabled = isSystemOpen;

            // Edit menu
            cmds["mnuEdit"].Enabled = isSystemOpen;

            // The menu Undo/Redo and the toolbar Undo/Redo copy the same enabled state, text and
            // tooltip. For example, a next undo entry described as "Delete" gives the text "Undo
            // 'Delete'" on both.
            if (canEdit)
            {
                cmd = cmds["cmdEditUndo"];
                tool = cmds["cmdToolbarUndo"];
                cmd.Enabled = mManager.CommandManager.NextUndo != null;
                cmd.Text = mManager.CommandManager.NextUndo == null ? "Undo" : "Undo '" +
                    mManager.CommandManager.NextUndo.Description + "'";
                cmd.Tooltip = cmd.Text;
                tool.Enabled = cmd.Enabled;
                tool.Text = cmd.Text;
                tool.Tooltip = cmd.Tooltip;

                cmd = cmds["cmdEditRedo"];
                tool = cmds["cmdToolbarRedo"];
                cmd.Enabled = mManager.CommandManager.NextRedo != null;
                cmd.Text = mManager.CommandManager.NextRedo == null ? "Redo" : "Redo '" +
                    mManager.CommandManager.NextRedo.Description + "'";
                cmd.Tooltip = cmd.Text;
                tool.Enabled = cmd.Enabled;
                tool.Text = cmd.Text;
                tool.Tooltip = cmd.Tooltip;
            }
            else
            {
                // When editing is not allowed, both commands are disabled and show their plain
                // labels, whatever the command manager's stacks hold.
                cmd = cmds["cmdEditUndo"];
                tool = cmds["cmdToolbarUndo"];
                cmd.Enabled = false;
                cmd.Text = "Undo";
                cmd.Tooltip = cmd.Text;
                tool.Enabled = cmd.Enabled;
                tool.Text = cmd.Text;
                tool.Tooltip = cmd.Tooltip;

                cmd = cmds["cmdEditRedo"];
                tool = cmds["cmdToolbarRedo"];
                cmd.Enabled = false;
                cmd.Text = "Redo";
                cmd.Tooltip = cmd.Text;
                tool.Enabled = cmd.Enabled;
                tool.Text = cmd.Text;
                tool.Tooltip = cmd.Tooltip;
            }

            // Edit needs exactly one selected object. Delete checks IsSelectedDessObjects
            // directly, so it works on a selection of any size.
            cmds["cmdEditEdit"].Enabled = selected == 1 && canEdit;
            cmds["cmdToolbarEdit"].Enabled = selected == 1 && canEdit;
            cmds["cmdEditDelete"].Enabled = mManager.IsSelectedDessObjects && canEdit;
            cmds["cmdToolbarDelete"].Enabled = mManager.IsSelectedDessObjects && canEdit;
            cmds["cmdEditAddPowerTrans"].Enabled = selected > 0 && canEdit;
            cmds["cmdToolbarAddPowerTrans"].Enabled = selected > 0 && canEdit;
            cmds["cmdEditChangeSwitch"].Enabled = selected > 0 && canEdit;
            cmds["cmdToolbarChangeSwitch"].Enabled = selected > 0 && canEdit;
            cmds["cmdEditSystemProperties"].Enabled = isSystemOpen && canEdit;

            // Query menu
            cmds["mnuQuery"].Enabled = isSystemOpen;
            cmds["cmdQueryCustom"].Enabled = isSystemOpen;
            cmds["cmdQueryProperty"].Enabled = isSystemOpen;
            cmds["cmdQuerySelectAll"].Enabled = isSystemOpen;
            cmds["cmdQueryInvertSelect"].Enabled = isSystemOpen;
            // Up and down traces start from exactly one object. Custom and network traces accept
            // any non-zero selection. Because selected is 0 whenever nothing is selected, these
            // checks do not also need isSystemOpen.
            cmds["cmdQueryTraceUp"].Enabled = (selected == 1);
            cmds["cmdToolbarTraceUp"].Enabled = (selected == 1);
            cmds["cmdQueryTraceDown"].Enabled = (selected == 1);
            cmds["cmdToolbarTraceDown"].Enabled = (selected == 1);
            cmds["cmdQueryTraceCustom"].Enabled = (selected > 0);
            cmds["cmdToolbarTraceCustom"].Enabled = (selected > 0);
            cmds["cmdQueryNetworkTrace"].Enabled = (selected > 0);
            cmds["cmdQueryFindNode"].Enabled = isSystemOpen;
            cmds["cmdToolbarFindNode"].Enabled = isSystemOpen;
            cmds["cmdQueryDisconnected"].Enabled = isSystemOpen;
            cmds["cmdQueryLoops"].Enabled = isSystemOpen;
            cmds["cmdQueryCheck"].Enabled = isSystemOpen;
            // Street search is shown or hidden, rather than enabled or disabled, and appears only
            // for a latitude/longitude map of an open system.
            cmds["cmdQueryStreetSearch"].Visible = (mManager != null && mManager.System != null && mManager.Map != null && mManager.Map.IsLatLongVersion);

            // View menu
            cmds["cmdViewEntire"].Enabled = isSystemOpen;
            cmds["cmdViewSetView"].Enabled = isSystemOpen;

            // Analysis menu
            cmds["cmdAnalysisProtection"].Enabled = isSystemOpen;

            // Analysis items under mnuAnalysis whose names start with "cmdAnalysis_" are enabled
            // just when a system is open. DoCommand uses the same prefix to run the analysis Type
            // stored in the item's Tag.
            UserCommand analysisCommand = cmds["mnuAnalysis"];
            foreach (DevComponents.DotNetBar.BaseItem baseItem in analysisCommand.ButtonItem.SubItems)
            {
                if (baseItem.Name.StartsWith("cmdAnalysis_"))
                    baseItem.Enabled = isSystemOpen;
            }

            // Tools menu
            cmds["cmdToolsMoveLayer"].Enabled = selected > 0 && canEdit;
            cmds["cmdToolsChangePhasing"].Enabled = selected > 0 && canEdit;
            cmds["cmdToolsImportReferences"].Enabled = isSystemOpen && canEdit;
            cmds["cmdToolsMeasurements"].Enabled = isSystemOpen && canEdit;
            cmds["cmdToolsRefRemap"].Enabled = selected > 0 && canEdit;
            cmds["cmdToolsLoadScaling"].Enabled = canEdit;
            cmds["cmdToolsImportLoad"].Enabled = isSystemOpen && canEdit;
            cmds["cmdToolsImportSystemLoad"].Enabled = isSystemOpen && canEdit;
            cmds["cmdToolsCreateLoad"].Enabled = selected > 0 && canEdit;

            // Theme menu
            cmds["mnuTheme"].Enabled = isSystemOpen;
            cmds["cmdThemeNodeStyles"].Enabled = isSystemOpen && canEdit;
            cmds["cmdThemeLineStyles"].Enabled = isSystemOpen && canEdit;
            cmds["cmdThemeLabelStyles"].Enabled = isSystemOpen && canEdit;
            cmds["cmdThemeLegend"].Enabled = isSystemOpen;
            // The Legend item's check mark is copied from the map legend's current visibility,
            // which cmdThemeLegend toggles.
            cmds["cmdThemeLegend"].ButtonItem.Checked = map.Legend.Visible;
            cmds["cmdThemeDefault"].Enabled = isSystemOpen;

            // Reporting menu
            cmds["mnuReport"].Enabled = isSystemOpen;

            // Builds the window title, for example "VellaNia - feeder.xml (Base Results) -
            // [Read-Only]". An open system with an empty file name shows "New System".
            name = "VellaNia";
            if (mManager.System != null)
            {
                if (mManager.System.FileName.Length > 0)
                    name += " - " + Path.GetFileName(mManager.System.FileName);
                else
                    name += " - New System";
            }
            if (mManager.Results != null)
                name += " (" + mManager.Results.Name + " Results)";
            if (mManager.ReadOnly)
                name += " - [Read-Only]";

            // The title is assigned only when it differs from the current one, so an unchanged
            // status leaves Text untouched.
            if (this.Text != name)
                this.Text = name;

            // Raised last, after every command and the title are up to date, so subscribers see
            // the final state. The null check covers the case where nothing is subscribed.
            if (StatusUpdated != null)
                StatusUpdated(this, new EventArgs());
        }

        /// <summary>
        /// Returns true only for a selection of two or three objects that are all DessNode and are
        /// not all on the same layer. Two nodes on layers A and A give false. Three nodes on A, A
        /// and B give true.
        /// </summary>
        private bool PowerTransformerNodesSelected()
        {
            DessObjectCollection col = mManager.System.SelectedObjects;

            foreach (DessObject obj in col)
            {
                // The type check runs before the count check, so the "as DessNode" casts below
                // never yield null.
                if (!(obj is DessNode)) return false;
            }
            if (col.Count < 2 || col.Count > 3)
            {
                return false;
            }

            // With two nodes, a shared LayerRef rejects the selection. With three, the selection
            // is rejected only when all three share one LayerRef.
            if (col.Count == 2 && (col[0] as DessNode).LayerRef == (col[1] as DessNode).LayerRef)
                return false;
            else if (col.Count == 3)
            {
                if ((col[0] as DessNode).LayerRef == (col[1] as DessNode).LayerRef &&
                    (col[0] as DessNode).LayerRef == (col[2] as DessNode).LayerRef)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The prefix checks are separate if statements, and the switch then runs as well. A
        /// prefixed name such as "cmdReport_x" matches no switch case, so only its prefix handler
        /// acts.
        /// </summary>
        public void DoCommand(string command)
        {
            try
            {
                if (command.StartsWith("cmdAnalysis_"))
                {
                    // The analysis Type comes from the command's Tag. Report and theme commands
                    // below keep a string in Tag instead.
                    AnalysisRun(mManager.UserCommands[command].Tag as Type);
                }

                if (command.StartsWith("cmdReport_"))
                    ReportShow(mManager.UserCommands[command].Tag as string);

                if (command.StartsWith("cmdTheme_"))
                    ThemeShow(mManager.UserCommands[command].Tag as string);

                // The recent-file index comes from the command name through Extract.IntegerValue
                // and selects the path from the MRU list.
                if (command.StartsWith("cmdFileMRU"))
                    FileOpenSM(mManager.MRU.Path(Extract.IntegerValue(command)));

                switch (command)
                {
                    case "cmdFileNew":
                        // If CanClose refuses, DoCommand returns without creating a system or
                        // showing the properties dialog.
                        if (CanClose())
                            Manager.NewSystem();
                        else
                            return;
                        if (EditSystemProperties())
                        {
                            // The settings read from the system after the dialog decide whether
                            // latitude/longitude tracking is attached. The change is then pushed
                            // through the command manager as a SystemPropertiesCommand.
                            SystemSettings newSettings = new SystemSettings(mManager.System);
                            // The handler is removed before it is conditionally added, so it is
                            // attached at most once whatever state the previous system left
                            // behind.
                            map.CoordinatePointed -= new Map.CoordinateHandler(map_TrackPosition);
                            if (newSettings.MapUnit == CoordinateUnit.LatitudeLongitude)
                                map.CoordinatePointed += new Map.CoordinateHandler(map_TrackPosition);

                            mManager.CommandManager.Do(
                                new SystemPropertiesCommand(
                                    mManager, new SystemSettings(mManager.System), newSettings));
                        }
                        break;
                    case "cmdFileOpen":
                    case "cmdToolbarOpen":
                    case "cmdToolbarOpenAs":
                        FileOpen();
                        break;
                    case "cmdFileImport":
                        FileImport();
                        break;
                    case "cmdModuleEsriImport":
                        ESRI_Import.ImportESRI.ImportData(mManager);
                        break;
                    case "cmdModuleLoadImport":
                        LoadImport.LoadImportPlugin.RunLoadImport(mManager);
                        break;
                    case "cmdFileClose":
                        if (CanClose())
                            Manager.CloseSystemNoPrompt();
                        else
                            return;
                        // After closing, the map goes back to pixel coordinates and the width/zoom
                        // status text is cleared, so no value from the closed system stays on
                        // screen.
                        map.CoordinatePointed -= new Map.CoordinateHandler(map_TrackPosition);
                        map.MapCoordinate = CoordinateUnit.Pixels;
                        StatusBarViewModel.WidthOrZoom = "";
                        stbWidth.Text = "";
                        break;
                    case "cmdFileCloseResult":
                        mManager.CloseResult();
                        break;
                    case "cmdFileSave":
                    case "cmdToolbarSave":
                        FileSave(false);
                        break;
                    case "cmdFileSaveAs":
                    case "cmdToolbarSaveAs":
                        FileSave(true);
                        break;
                    case "cmdFileSaveResult":
                        FileSaveResult();
                        break;
                    case "cmdFilePageSetup":
                        Manager.ShowPageSetup();
                        break;
                    case "cmdFilePrintPreview":
                        Manager.ShowPrintPreview();
                        break;
                    case "cmdFilePrint":
                        Manager.ShowPrint();
                        break;
                    case "cmdFileExit":
                        Close();
                        break;
                    case "cmdEditUndo":
                    case "cmdToolbarUndo":
                        // The whole map is re-rendered after an undo or redo, because the undone
                        // command may have changed any drawn object.
                        mManager.CommandManager.Undo();
                        map.RenderMap(true);
                        break;
                    case "cmdEditRedo":
                    case "cmdToolbarRedo":
                        mManager.CommandManager.Redo();
                        map.RenderMap(true);
                        break;
                    case "cmdEditEdit":
                    case "cmdToolbarEdit":
                        EditEdit();
                        break;
                    case "cmdEditDelete":
                    case "cmdToolbarDelete":
                        EditDelete();
                        Map.RenderMap(true);
                        break;
                    case "cmdEditAddPowerTrans":
                    case "cmdToolbarAddPowerTrans":
                        EditAddPowerTrans();
                        break;
                    case "cmdEditChangeSwitch":
                    case "cmdToolbarChangeSwitch":
                        EditChangeSwitchStatus();
                        Map.RenderMap(true);
                        break;
                    case "cmdEditSystemProperties":
                        EditSystemProperties();
                        break;
                    case "cmdMapSelect":
                        // The map tools are chosen by name strings that the map control looks up.
                        // The case labels map command names to those tool names, for example
                        // cmdMapLine to "CreateLine".
                        map.CurrentToolName = "Select";
                        break;
                    case "cmdMapRectSelect":
                        map.CurrentToolName = "RectSelect";
                        break;
                    case "cmdMapPolySelect":
                        map.CurrentToolName = "PolySelect";
                        break;
                    case "cmdMapDrag":
                        map.CurrentToolName = "Drag";
                        break;
                    case "cmdMapZoomIn":
                        map.CurrentToolName = "ZoomIn";
                        break;
                    case "cmdMapZoomOut":
                        map.CurrentToolName = "ZoomOut";
                        break;
                    case "cmdMapNode":
                        map.CurrentToolName = "Node";
                        break;
                    case "cmdMapLine":
                        map.CurrentToolName = "CreateLine";
                        break;
                    case "cmdMapMoveNode":
                        map.CurrentToolName = "MoveNodeVertex";
                        break;
                    case "cmdMapCurrentLayer":
                        ChangeActiveLayer();
                        break;
                    case "cmdQueryCustom":
                        QueryCustom();
                        break;
                    case "cmdQueryProperty":
                        QueryProperty();
                        break;
                    case "cmdQuerySelectAll":
                        QuerySelectAll();
                        break;
                    case "cmdQueryInvertSelect":
                        QueryInvertSelect();
                        break;
                    case "cmdQueryTraceUp":
                    case "cmdToolbarTraceUp":
                        QueryTrace(true);
                        break;
                    case "cmdQueryTraceDown":
                    case "cmdToolbarTraceDown":
                        QueryTrace(false);
                        break;
                    case "cmdQueryNetworkTrace":
                        QueryNetworkTrace();
                        break;                
                    case "cmdQueryTraceCustom":
                    case "cmdToolbarTraceCustom":
                        QueryTraceCustom();
                        break;
                    case "cmdQueryFindNode":
                    case "cmdToolbarFindNode":
                        QueryFindNode();
                        break;
                    case "cmdQueryDisconnected":
                        QueryDisconnected();
                        break;
                    case "cmdQueryLoops":
                        QueryLoops();
                        break;
                    case "cmdQueryCheck":
                        QueryCheck();
                        break;
                    case "cmdQueryStreetSearch":
                        QueryStreet();
                        break;
                    case "cmdViewEntire":
                        mManager.ViewEntireSystem();
                        break;
                    case "cmdViewSetView":
                        FrmSetView frmSetView = new FrmSetView(mManager);
                        frmSetView.ShowDialog(this);
                        break;
                    case "cmdViewSaveMapToFile":
                        ViewSaveMapToFile();
                        break;
                    case "cmdAnalysisProtection":
                        AnalysisProtection();
                        break;
                    case "cmdToolsMoveLayer":
                        ToolsMoveLayer();
                        break;
                    case "cmdToolsChangePhasing":
                        ToolsChangePhasing();
                        break;
                    case "cmdToolsImportReferences":
                        ToolsImportReferences();
                        break;
                    case "cmdToolsMeasurements":
                        ToolsMeasurementData();
                        break;
                    case "cmdToolsLoadScaling":
                        ToolsLoadScaling();
                        break;
                    case "cmdToolsRefRemap":
                        ToolsReferenceRemap();
                        break;
                    case "cmdToolsImportLoad":
                        ToolsImportLoad();
                        break;
                    case "cmdToolsCreateLoad":
                        ToolsCreateLoad();
                        break;
                    case "cmdToolsOptions":
                        ToolsOptions();
                        break;
                    case "cmdToolsXYCreate":
                        XYCreate();
                        break;
                    case "cmdThemeNodeStyles":
                        ThemeDefaultStyle(typeof(NodeStyleRule));
                        break;
                    case "cmdThemeLineStyles":
                        ThemeDefaultStyle(typeof(LineStyleRule));
                        break;
                    case "cmdThemeLabelStyles":
                        ThemeDefaultStyle(typeof(LabelStyleRule));
                        break;
                    case "cmdThemeLegend":
                        map.Legend.Visible = !map.Legend.Visible;
                        break;
                    case "cmdThemeDefault":
                    case "cmdThemeDefault2":
                        ThemeShow("Default");
                        break;
                    case "cmdHelpContents":
                        Manager.ShowHelp("");
                        break;
                    case "cmdHelpAbout":
                        HelpAbout();
                        break;
                    case "cmdPingMeter":
                        OnPingMeter();
                        break;
                    case "cmdSecondaryTxTrace":
                        TraceSecondaryTransformers();
                        break;
                    case "cmdToolsExtraResetLengths":
                        Tools.ResetLineLengths(mManager);
                        break;
                    case "cmdToolsExtraCutElements":
                        // The cut or copied elements are kept in mCopiedElements for a later
                        // paste. The map is re-rendered only when the cut returned a non-null
                        // collection.
                        mCopiedElements = Tools.CutElements(mManager);
                        if (mCopiedElements != null)
                            Map.RenderMap(true);
                        break;
                    case "cmdToolsExtraCopyElements":
                        mCopiedElements = Tools.CopyElements(mManager);
                        break;
                    case "cmdToolsExtraPasteElements":
                        // The paste passes whatever mCopiedElements holds, which may be null if
                        // nothing has been cut or copied yet.
                        Tools.PasteElements(mManager, mCopiedElements);
                        Map.RenderMap(true);
                        break;
                    case "cmdToolsExtraLoopPoints":
						Tools.FindLoopPoints(mManager);
						break;
					case "cmdToolsExtraCombineLoads":
						Tools.CombineLoads(mManager);
						break;
                    case "cmdToolsCleanupSimplify":
                        Cleanup.FrmCleanup fcleanup = new Cleanup.FrmCleanup(mManager);
                        fcleanup.ShowDialog(mManager.MainForm);
                        Map.RenderMap(true);
                        break;
                    case "cmdToolsCleanupResetLines":
                        Cleanup.FrmSetLines fsetlines = new Cleanup.FrmSetLines(mManager);
                        fsetlines.ShowDialog(mManager.MainForm);
                        Map.RenderMap(true);
                        break;
                    case "cmdToolsCleanupMoveSwitches":
                        Cleanup.CleanupTasks.FixMultiConnectSwitches(mManager);
                        Map.RenderMap(true);
                        break;
                    case "cmdToolsCleanupShortLoops":
                        Cleanup.CleanupTasks.DeleteShortLoops(mManager);
                        Map.RenderMap(true);
                        break;
                    case "cmdToolsCleanupCopySources":
                        Cleanup.FrmCopySubstationInfo fcopysubinfo = new Cleanup.FrmCopySubstationInfo(mManager);
                        fcopysubinfo.ShowDialog(mManager.MainForm);
                        Map.RenderMap(true);
                        break;
                    case "cmdToolsResetLineLengths":
                        Cleanup.CleanupTasks.ResetLineLengths(mManager);
                        Map.RenderMap(true);
                        break;
                    case "cmdToolsCopyCondInfo":
                        Cleanup.FrmCopyConductorData fCopyCondInfo = new Cleanup.FrmCopyConductorData(mManager);
                        fCopyCondInfo.ShowDialog(mManager.MainForm);
                        Map.RenderMap(true);
                        break;
                    case "cmdToolsShowLinesNoReferences":
                        // The lines that have no conductor reference are selected.
                        DessObjectCollection noReference = new DessObjectCollection();
                        // The system is cast to PowerSystem to reach its Lines. Every line whose
                        // ConductorRef is null is collected, and the result becomes the selection.
                        foreach (Line line in ((PowerSystem)mManager.System).Lines.Values)
                            if (line.ConductorRef == null)
                                noReference.Add(line);
                        mManager.System.Select(noReference, false);
                        break;
                    case "cmdEditFeederNames":
                        FrmFeederNames frmFeederNames = new FrmFeederNames(mManager);
                        frmFeederNames.ShowDialog(mManager.MainForm);
                        break;
                    case "cmdToolsTransformMap":
                        FrmTransformCoordinates ftransform = new FrmTransformCoordinates(mManager);
                        ftransform.StartPosition = FormStartPosition.CenterScreen;
                        ftransform.TopMost = true;
                        // This form is shown without blocking and stays on top, so the user can
                        // keep working with the main window while it is open.
                        ftransform.Show();
                        break;
                    case "cmdToolsTranslateSystem":
                        // Errors from the translate form are shown here with their stack trace,
                        // instead of reaching the outer recoverable-exception handler.
                        try
                        {
                            FrmTranslateMap frmTranslateMap = new FrmTranslateMap();
                            frmTranslateMap.ShowDialog();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                        break;
                        
                    case "cmdToolsRefDataCreate":
                        frmCreateReferences frmCreateRefs = new frmCreateReferences(mManager);
                        frmCreateRefs.ShowDialog(mManager.MainForm);
                        break;
                    case "cmdToolsRefDataOrganize":
                        FrmOrganizer frmOrganize = new FrmOrganizer(mManager);
                        frmOrganize.ShowDialog(mManager.MainForm);
                        break;
                    case "cmdToolsBanksSelect":
                        // Each bank is an array of DistributionTransformer. The map points of
                        // their parent nodes are selected on the map itself through Map.Select,
                        // not through System.Select.
                        ArrayList banks = Banked.GetBanks(mManager);
                        MapObjectCollection selectBanks = new MapObjectCollection();
                        foreach (DistributionTransformer[] bank in banks)
                        {
                            foreach (DistributionTransformer tx in bank)
                                selectBanks.Add((tx.ParentNode as DessNode).MapPoint);
                        }
                        mManager.Map.Select(selectBanks);
                        break;
                    case "cmdToolsBanksClearEmpty":
                        Banked.ClearEmptyLoads(mManager);
                        break;
                    case "cmdToolsBanksSpreadLoad":
                        Banked.SpreadLoads(mManager);
                        break;
                    case "cmdProtToolsSelectZone":
                        DessObjectCollection selection = mManager.System.SelectedObjects;
                        // Works only on a single selected Node for which ContainsElmt(13) is
                        // non-null. Any other selection makes DoCommand return silently.
                        Node subNode = selection.Count == 1 && selection[0] is Node ? (Node)selection[0] : null;
                        if (subNode == null || subNode.ContainsElmt(13) == null)
                            return;
                        DessObjectCollection col = new DessObjectCollection();
                        // Radial connectivity is set before tracing so that the directed traces
                        // have a direction to follow.
                        mManager.System.SetRadialConnectivity();

						mManager.System.DirectedTrace(subNode, null, true, true, PhaseType.ABC, col);

						List<Node> nodes = new List<Node>();
                        // From the first trace's result, every node other than the start that also
                        // passes ContainsElmt(13) is collected. These nodes become the array
                        // argument of a second trace from the same start node, and that trace's
                        // result is selected.
                        foreach (Node node in col)
                            if (node != subNode && node.ContainsElmt(13) != null)
                                nodes.Add(node);
                        col = new DessObjectCollection();
						mManager.System.DirectedTrace(subNode, nodes.ToArray(), true, true, PhaseType.ABC, col);
                        mManager.System.Select(col, false);
                        break;
                    case "cmdProtToolsFaultRange":
                        DessObjectCollection nodes2 = new DessObjectCollection();
                        // Only Node objects from the selection are analysed. nodes2.Count in the
                        // final message counts these nodes, not the whole selection.
                        foreach (DessObject obj in mManager.System.SelectedObjects)
                            if (obj is Node)
                                nodes2.Add(obj);
                        ShortCircuitAnalysis shortCircuit = new ShortCircuitAnalysis();
                        shortCircuit.System = mManager.System;
                        shortCircuit.ResultNodes = nodes2;
                        shortCircuit.IEC60909 = false;
                        shortCircuit.MinFaultIncludeMotorGen = true;
                        Results results = shortCircuit.Run();
                        // A null result or any reported error stops the command with a message
                        // before any result row is read.
                        if (results == null || shortCircuit.Errors.Count > 0)
                        {
                            MessageBox.Show(mManager.MainForm, "Error running short circuit analysis. Try running manually.",
                                "Analysis Error");
                            return;
                        }

                        // Columns 7 to 10 and 17 to 20 of each Node row are scanned, four columns
                        // in each range. The maximum takes every value. The minimum ignores zero
                        // and negative values, so the values 0, 120.5 and 340 give a range from
                        // 120.5 to 340. If no positive value is seen, minFault stays at
                        // float.MaxValue.
                        float maxFault = float.MinValue;
                        float minFault = float.MaxValue;
                        foreach (DataRow row in results.Data.Tables["Node"].Rows)
                        {
                            for (int i = 7; i < 11; ++i)
                            {
                                // The cast unboxes, so the cell must hold a float. Any other
                                // stored type throws, and the outer catch handles it.
                                float fault = (float)row[i];
                                if (fault > maxFault)
                                    maxFault = fault;
                                if (fault < minFault && fault > 0)
                                    minFault = fault;
                            }
                            for (int i = 17; i < 21; ++i)
                            {
                                float fault = (float)row[i];
                                if (fault > maxFault)
                                    maxFault = fault;
                                if (fault < minFault && fault > 0)
                                    minFault = fault;
                            }
                        }
                        MessageBox.Show(mManager.MainForm, string.Format("Fault values for {0} selected nodes vary from {1:0.0}A to {2:0.0}A",
                            nodes2.Count, minFault, maxFault), "Short Circuit Results", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "cmdArcFlash":
                        FrmArcFlash frmArcFlash = new FrmArcFlash(this.Manager.System, this);
                        frmArcFlash.ShowDialog(this);
                        // The report is shown only when the arc flash dialog says its analysis
                        // finished. The report's Manager is set to the dialog manager before
                        // ShowReport is called.
                        if (frmArcFlash.AnalysisComplete)
                        {
                            frmArcFlash.Report.Manager = this.Manager.DialogManager;
                            frmArcFlash.Report.ShowReport();
                        }
                        break;

                    case "cmdExportToMultispeak3":

                        // The export runs only after the user answers Yes. It writes the current
                        // system through the engine's SaveMultispeakFile.
                        DialogResult dialogResult2 = MessageBox.Show("Export the current system to Multispeak?", "Export", MessageBoxButtons.YesNo);
                        if (dialogResult2 == DialogResult.Yes)
                        {
                            MultispeakConnectivityModelExport.MultiSpeakEngine multiSpeakEngine = new MultispeakConnectivityModelExport.MultiSpeakEngine(this.mManager.System);
                            multiSpeakEngine.SaveMultispeakFile();
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception from a handler, including those from dialogs, ends here. DoCommand
                // then returns normally instead of passing the error on.
                UnhandledExceptionHandler.RecoverableException(e);
            }
        }

        /// <summary>
        /// Loads are created from the chosen table into the current system only when the table
        /// dialog returns OK.
        /// </summary>
        private void XYCreate()
        {
            FrmSelectTable frmSel = new FrmSelectTable();
            if (frmSel.ShowDialog(mManager.MainForm) == DialogResult.OK)
            {
                CreateLoads.Create(frmSel.Table, mManager.System);
            }

        }

        /// <summary>
        /// Shows the open dialog and opens the chosen file. A cancelled dialog returns before the
        /// wait cursor is set or coordinate tracking is removed, so the open map goes on tracking.
        /// </summary>
        private void FileOpen()
        {
            Cursor temp;
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Title = "Open System";
            dlg.Filter = UserDirectoryConstants.AllDessFilesFilter;

            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            // FileOpenSM also removes the handler, sets the wait cursor and restores the previous
            // cursor itself. The outer cursor swap only keeps the wait cursor in place around that
            // call.
            map.CoordinatePointed -= new Map.CoordinateHandler(map_TrackPosition);

            temp = Cursor;
            Cursor = Cursors.WaitCursor;
            FileOpenSM(dlg.FileName);

            // The handler is re-attached according to the coordinate unit of the map just loaded.
            // Removing it first keeps the subscription single.
            if (map.MapCoordinate == CoordinateUnit.LatitudeLongitude)
            {
                map.CoordinatePointed -= new Map.CoordinateHandler(map_TrackPosition);
                map.CoordinatePointed += new Map.CoordinateHandler(map_TrackPosition);
            }
            else
            {
                map.CoordinatePointed -= new Map.CoordinateHandler(map_TrackPosition);
            }

            Cursor = temp;

            map.CurrentToolName = "Select";
        }

        /// <summary>
        /// Public entry that opens a system from a path, used for recent files. OpenSystem is
        /// called with a null second argument. Exceptions from it propagate to the caller.
        /// </summary>
        public void FileOpenSM(string path)
        {
            map.CoordinatePointed -= new Map.CoordinateHandler(map_TrackPosition);
            Cursor temp = Cursor;
            Cursor = Cursors.WaitCursor;
            mManager.OpenSystem(path, null);
            Cursor = temp;
            // A latitude/longitude map gets exactly one tracking handler and a forced render. Any
            // other map keeps the handler detached.
            if (map.MapCoordinate == CoordinateUnit.LatitudeLongitude)
            {
                map.CoordinatePointed -= new Map.CoordinateHandler(map_TrackPosition);
                map.CoordinatePointed += new Map.CoordinateHandler(map_TrackPosition);
                map.RenderMap(true);
            }
            else
            {
                map.CoordinatePointed -= new Map.CoordinateHandler(map_TrackPosition);
            }
            map.CurrentToolName = "Select";
        }

        /// <summary>
        /// Same load path as FileOpenSM, but without a render. Because the handler was removed at
        /// the start, the single add below still leaves at most one subscription.
        /// </summary>
        private void FileOpen(string path)
        {
            map.CoordinatePointed -= new Map.CoordinateHandler(map_TrackPosition);
            Cursor temp = Cursor;
            Cursor = Cursors.WaitCursor;
            mManager.OpenSystem(path, null);
            Cursor = temp;
            if (map.MapCoordinate == CoordinateUnit.LatitudeLongitude)
                map.CoordinatePointed += new Map.CoordinateHandler(map_TrackPosition);
            map.CurrentToolName = "Select";
        }

        private void FileImport()
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Title = "Import Data";
            // CheckFileExists makes the dialog reject names of files that do not exist, so
            // SystemFromXml receives an existing path.
            dlg.CheckFileExists = true;
            dlg.Filter = UserDirectoryConstants.DessFileFilter;

            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            ImportXml import = new ImportXml();
            // Merges the file into the open system. The returned table is keyed by
            // ObjectDescriptor, and each value is a Hashtable from an import term to an ArrayList
            // of PropertyInstance objects that refer to the imported references.
            Hashtable idChanges = import.SystemFromXml(dlg.FileName, mManager.System);

            Lookup lu = new Lookup(mManager.System);

            int newID = 0;
            if (idChanges.Count > 0)
            {
                Dictionary<string, int> lookup;
                Reference reference;

                // The lookup choices are kept in ImportLookup.xml under the public folder. Every
                // descriptor's terms are registered before the dialog is shown once for all of
                // them.
                lu.LookupPath = UserDirectoryConstants.PublicFolder + "\\ImportLookup.xml";

                // display dialog
                foreach (ObjectDescriptor od in idChanges.Keys)
                    lu.SetImportTerms(od.SubType, (idChanges[od] as Hashtable).Keys);
                lu.ShowLookupDialog(this);


                foreach (ObjectDescriptor od in idChanges.Keys)
                {
                    // For each term the user mapped, the value is the ID of an existing reference
                    // of the same subtype. Terms whose target reference is not found are skipped,
                    // and their imported references are left in place.
                    lookup = lu.GetLookup(od.SubType);

                    foreach (string key in lookup.Keys)
                    {
                        int val = lookup[key];
                        reference = mManager.System.References[od.SubType, val];

                        if (reference == null)
                            continue;

                        foreach (PropertyInstance pi in (idChanges[od] as Hashtable)[key] as ArrayList)
                        {
                            // Each property is repointed from its imported reference to the chosen
                            // existing one. newID keeps the imported reference's ID from the last
                            // property processed.
                            newID = (pi.Descriptor.GetValue(pi.Parent) as Reference).ID;
                            pi.Descriptor.SetValue(pi.Parent, reference);
                        }

                        // After repointing, the imported reference with newID is removed from the
                        // system's references for this subtype.
                        mManager.System.References.Remove(od.SubType, newID);
                    }
                }
            }

            // The ID map file is optional. It is written only after Yes and a confirmed save
            // dialog, and holds the original-to-imported ID relationship kept by the ImportXml
            // instance.
            if (MessageBox.Show(this, "Do you want to save a mapping file which records the relationship between original and imported IDs?",
                "Save Mapping File", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
                save.Title = "Save Mapping File";
                if (save.ShowDialog(this) == DialogResult.OK)
                    import.WriteIDMapFile(save.FileName);
            }

            // After the import, the default theme is applied, the view is fitted to the map
            // envelope and redrawn, and an active-layer change is triggered. Import errors are
            // listed last.
            ThemeShow("Default");
            map.SetView(map.Envelope);
            map.Redraw();
            mManager.System.TriggerActiveLayerChanged();
            ShowErrorList(import.Errors);
        }
    }
}
