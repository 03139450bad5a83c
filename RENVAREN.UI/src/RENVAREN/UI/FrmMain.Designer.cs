using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.BaseUI;
using RENVAREN.Analysis.User;
using RENVAREN.Util;
using DevComponents.DotNetBar;
using Telerik.WinControls.UI.Docking;
using System.Linq;

namespace RENVAREN.UI
{
	public partial class FrmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer-built layout: docked bars, menus and toolbar share DotNetBar dock sites; the
		/// map tools form one "MapTool" option group, so only one is checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.mapTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelMain = new System.Windows.Forms.Panel();
			this.map = new RENVAREN.Display.Map();
			this.barManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
			this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
			this.dockBottom = new DevComponents.DotNetBar.Bar();
			this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
			this.ctrlErrors = new ErrorListControl();
			this.contItemMessage = new DevComponents.DotNetBar.DockContainerItem();
			this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
			this.dockSide = new DevComponents.DotNetBar.Bar();
			this.panelDockContainer2 = new DevComponents.DotNetBar.PanelDockContainer();
			this.ctrlLayer = new LayerControl();
			this.panelDockContainer3 = new DevComponents.DotNetBar.PanelDockContainer();
			this.ctrlReference = new ReferenceControl();
			this.panelDockContainer4 = new DevComponents.DotNetBar.PanelDockContainer();
			this.ctrlSelected = new SelectedControl();
			this.contItemLayer = new DevComponents.DotNetBar.DockContainerItem();
			this.contItemReference = new DevComponents.DotNetBar.DockContainerItem();
			this.contItemSelected = new DevComponents.DotNetBar.DockContainerItem();
			this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
			this.dockSite4 = new DevComponents.DotNetBar.DockSite();
			this.barStatus = new DevComponents.DotNetBar.Bar();
			this.appProgress = new System.Windows.Forms.ProgressBar();
			this.statusControlCont = new DevComponents.DotNetBar.ControlContainerItem();
			this.stbText = new DevComponents.DotNetBar.LabelItem();
			this.stbCoord = new DevComponents.DotNetBar.LabelItem();
			this.stbWidth = new DevComponents.DotNetBar.LabelItem();
			this.dockSite1 = new DevComponents.DotNetBar.DockSite();
			this.dockSite2 = new DevComponents.DotNetBar.DockSite();
			this.dockSite3 = new DevComponents.DotNetBar.DockSite();
			this.mnuMain = new DevComponents.DotNetBar.Bar();
			this.mnuFile = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileNew = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileOpen = new DevComponents.DotNetBar.ButtonItem();
			this.mnuFileRecent = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU0 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU1 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU2 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU3 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU4 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU5 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU6 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU7 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU8 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU9 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU10 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU11 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU12 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU13 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileMRU14 = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileImport = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileSave = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileSaveAs = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileSaveResult = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileClose = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileCloseResult = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFilePageSetup = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFilePrintPreview = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFilePrint = new DevComponents.DotNetBar.ButtonItem();
			this.cmdFileExit = new DevComponents.DotNetBar.ButtonItem();
			this.mnuEdit = new DevComponents.DotNetBar.ButtonItem();
			this.cmdEditUndo = new DevComponents.DotNetBar.ButtonItem();
			this.cmdEditRedo = new DevComponents.DotNetBar.ButtonItem();
			this.cmdEditEdit = new DevComponents.DotNetBar.ButtonItem();
			this.cmdEditDelete = new DevComponents.DotNetBar.ButtonItem();
			this.cmdEditAddPowerTrans = new DevComponents.DotNetBar.ButtonItem();
			this.cmdEditChangeSwitch = new DevComponents.DotNetBar.ButtonItem();
			this.cmdEditSystemProperties = new DevComponents.DotNetBar.ButtonItem();
			this.mnuQuery = new DevComponents.DotNetBar.ButtonItem();
			this.cmdQueryCustom = new DevComponents.DotNetBar.ButtonItem();
			this.cmdQueryProperty = new DevComponents.DotNetBar.ButtonItem();
			this.cmdQuerySelectAll = new DevComponents.DotNetBar.ButtonItem();
			this.cmdQueryInvertSelect = new DevComponents.DotNetBar.ButtonItem();
			this.cmdQueryTraceUp = new DevComponents.DotNetBar.ButtonItem();
			this.cmdQueryTraceDown = new DevComponents.DotNetBar.ButtonItem();
			this.cmdQueryTraceCustom = new DevComponents.DotNetBar.ButtonItem();
			this.cmdQueryNetworkTrace = new DevComponents.DotNetBar.ButtonItem();
			this.cmdQueryFindNode = new DevComponents.DotNetBar.ButtonItem();
			this.cmdQueryDisconnected = new DevComponents.DotNetBar.ButtonItem();
			this.cmdQueryLoops = new DevComponents.DotNetBar.ButtonItem();
			this.cmdQueryCheck = new DevComponents.DotNetBar.ButtonItem();
			this.cmdQueryStreetSearch = new DevComponents.DotNetBar.ButtonItem();
			this.mnuView = new DevComponents.DotNetBar.ButtonItem();
			this.cmdViewEntire = new DevComponents.DotNetBar.ButtonItem();
			this.cmdViewSetView = new DevComponents.DotNetBar.ButtonItem();
			this.cmdViewSaveMapToFile = new DevComponents.DotNetBar.ButtonItem();
			this.mnuAnalysis = new DevComponents.DotNetBar.ButtonItem();
			this.cmdAnalysisProtection = new DevComponents.DotNetBar.ButtonItem();
			this.mnuTools = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolsMoveLayer = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolsChangePhasing = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolsRefRemap = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolsImportReferences = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolsMeasurements = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolsLoadScaling = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolsImportLoad = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolsImportSystemLoad = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolsCreateLoad = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolsOptions = new DevComponents.DotNetBar.ButtonItem();
			this.mnuTheme = new DevComponents.DotNetBar.ButtonItem();
			this.mnuThemeDefAppearance = new DevComponents.DotNetBar.ButtonItem();
			this.cmdThemeNodeStyles = new DevComponents.DotNetBar.ButtonItem();
			this.cmdThemeLineStyles = new DevComponents.DotNetBar.ButtonItem();
			this.cmdThemeLabelStyles = new DevComponents.DotNetBar.ButtonItem();
			this.cmdThemeLegend = new DevComponents.DotNetBar.ButtonItem();
			this.cmdThemeDefault = new DevComponents.DotNetBar.ButtonItem();
			this.mnuReport = new DevComponents.DotNetBar.ButtonItem();
			this.mnuHelp = new DevComponents.DotNetBar.ButtonItem();
			this.cmdHelpContents = new DevComponents.DotNetBar.ButtonItem();
			this.cmdHelpLicensing = new DevComponents.DotNetBar.ButtonItem();
			this.cmdHelpAbout = new DevComponents.DotNetBar.ButtonItem();
			this.barMain = new DevComponents.DotNetBar.Bar();
			this.cmdToolbarOpen = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolbarSave = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolbarUndo = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolbarRedo = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolbarEdit = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolbarDelete = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolbarAddPowerTrans = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolbarChangeSwitch = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolbarTraceUp = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolbarTraceDown = new DevComponents.DotNetBar.ButtonItem();
			this.cmdToolbarTraceCustom = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMapSelect = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMapRectSelect = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMapPolySelect = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMapNode = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMapLine = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMapDrag = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMapZoomIn = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMapZoomOut = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMapMoveNode = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMapCurrentLayer = new DevComponents.DotNetBar.ComboBoxItem();
			this.cmdToolbarFindNode = new DevComponents.DotNetBar.ButtonItem();
			this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
			this.contextMenu = new ContextMenuManager(this);
			this.panelMain.SuspendLayout();
			this.barBottomDockSite.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dockBottom)).BeginInit();
			this.dockBottom.SuspendLayout();
			this.panelDockContainer1.SuspendLayout();
			this.barLeftDockSite.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dockSide)).BeginInit();
			this.dockSide.SuspendLayout();
			this.panelDockContainer2.SuspendLayout();
			this.panelDockContainer3.SuspendLayout();
			this.panelDockContainer4.SuspendLayout();
			this.dockSite4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barStatus)).BeginInit();
			this.barStatus.SuspendLayout();
			this.dockSite3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mnuMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barMain)).BeginInit();
			this.SuspendLayout();
			// 
			// mapTip
			// 
			this.mapTip.Active = false;
			this.mapTip.AutoPopDelay = 30000;
			this.mapTip.InitialDelay = 500;
			this.mapTip.IsBalloon = true;
			this.mapTip.ReshowDelay = 100;
			this.mapTip.ShowAlways = true;
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.map);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(173, 55);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(523, 319);
			this.panelMain.TabIndex = 50;
			// 
			// map
			// 
			this.map.AccessibleDescription = "DESS Map Control";
			this.map.AccessibleName = "Map";
			this.map.BackColor = this.BackColor;
			this.map.CurrentToolName = "";
			this.map.Cursor = System.Windows.Forms.Cursors.Default;
			this.map.Dock = System.Windows.Forms.DockStyle.Fill;
			this.map.ImageOpacity = 100;
			this.map.IsLatLongVersion = false;
			this.map.Location = new System.Drawing.Point(0, 0);
			this.map.MapCoordinate = RENVAREN.Display.CoordinateUnit.Meters;
			this.map.MaxZoomDisplay = "19";
			this.map.Name = "map";
			this.map.Size = new System.Drawing.Size(523, 319);
			this.map.SnapDistance = 5;
			this.map.SupressRedraw = false;
			this.map.TabIndex = 0;
			this.map.UseOSMBackground = false;
			this.map.WidthCoordinate = RENVAREN.Display.CoordinateUnit.Meters;
			this.map.PointToolClicked += new RENVAREN.Display.PointToolEventHandler(this.map_PointToolClicked);
			this.map.PointToolDoubleClicked += new RENVAREN.Display.PointToolEventHandler(this.map_PointToolDoubleClicked);
			this.map.PointToolRightClicked += new RENVAREN.Display.PointToolEventHandler(this.map_PointToolRightClicked);
			this.map.RectangleToolComplete += new RENVAREN.Display.RectangleToolEventHandler(this.map_RectangleToolComplete);
			this.map.PolyToolComplete += new RENVAREN.Display.PolyToolEventHandler(this.map_PolyToolComplete);
			this.map.ViewChanged += new System.EventHandler(this.map_ViewChanged);
			this.map.MouseLeave += new System.EventHandler(this.map_MouseLeave);
			this.map.MouseEnter += new System.EventHandler(this.map_MouseEnter);
			this.map.MouseMove += new System.Windows.Forms.MouseEventHandler(this.map_MouseMove);
			// 
			// barManager
			// 
			this.barManager.AllowUserBarCustomize = false;
			this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
			this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
			this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
			this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
			this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
			this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
			this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
			this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
			this.barManager.BottomDockSite = this.barBottomDockSite;
			this.barManager.DefinitionName = "";
			this.barManager.DisabledImagesGrayScale = false;
			this.barManager.LeftDockSite = this.barLeftDockSite;
			this.barManager.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.barManager.ParentForm = this;
			this.barManager.RightDockSite = this.barRightDockSite;
			this.barManager.ShowCustomizeContextMenu = false;
			this.barManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.barManager.ToolbarBottomDockSite = this.dockSite4;
			this.barManager.ToolbarLeftDockSite = this.dockSite1;
			this.barManager.ToolbarRightDockSite = this.dockSite2;
			this.barManager.ToolbarTopDockSite = this.dockSite3;
			this.barManager.TopDockSite = this.barTopDockSite;
			this.barManager.ItemClick += new System.EventHandler(this.barManager_ItemClick);
			this.barManager.MouseEnter += new System.EventHandler(this.barManager_MouseEnter);
			this.barManager.MouseLeave += new System.EventHandler(this.barManager_MouseLeave);
			this.barManager.DockTabChange += new DevComponents.DotNetBar.DotNetBarManager.DockTabChangeEventHandler(this.barManager_DockTabChange);
			this.barManager.BarClosing += new DevComponents.DotNetBar.DotNetBarManager.BarClosingEventHandler(this.barManager_BarClosing);
			// 
			// barBottomDockSite
			// 
			this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barBottomDockSite.Controls.Add(this.dockBottom);
			this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.dockBottom, 696, 127)}, DevComponents.DotNetBar.eOrientation.Vertical);
			this.barBottomDockSite.Location = new System.Drawing.Point(0, 374);
			this.barBottomDockSite.Name = "barBottomDockSite";
			this.barBottomDockSite.Size = new System.Drawing.Size(696, 130);
			this.barBottomDockSite.TabIndex = 54;
			this.barBottomDockSite.TabStop = false;
			// 
			// dockBottom
			// 
			this.dockBottom.AccessibleDescription = "DotNetBar Bar (dockBottom)";
			this.dockBottom.AccessibleName = "DotNetBar Bar";
			this.dockBottom.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.dockBottom.CanAutoHide = false;
			this.dockBottom.CanHide = true;
			this.dockBottom.CanUndock = false;
			this.dockBottom.Controls.Add(this.panelDockContainer1);
			this.dockBottom.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
			this.dockBottom.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.contItemMessage});
			this.dockBottom.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
			this.dockBottom.Location = new System.Drawing.Point(0, 3);
			this.dockBottom.Name = "dockBottom";
			this.dockBottom.PaddingBottom = 0;
			this.dockBottom.PaddingLeft = 0;
			this.dockBottom.PaddingRight = 0;
			this.dockBottom.PaddingTop = 0;
			this.dockBottom.Size = new System.Drawing.Size(696, 127);
			this.dockBottom.Stretch = true;
			this.dockBottom.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.dockBottom.TabIndex = 0;
			this.dockBottom.TabStop = false;
			this.dockBottom.Text = "Messages";
			this.dockBottom.Visible = false;
			// 
			// panelDockContainer1
			// 
			this.panelDockContainer1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelDockContainer1.Controls.Add(this.ctrlErrors);
			this.panelDockContainer1.Location = new System.Drawing.Point(2, 22);
			this.panelDockContainer1.Name = "panelDockContainer1";
			this.panelDockContainer1.Size = new System.Drawing.Size(692, 103);
			this.panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelDockContainer1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelDockContainer1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.panelDockContainer1.Style.GradientAngle = 90;
			this.panelDockContainer1.TabIndex = 0;
			// 
			// ctrlErrors
			// 
			this.ctrlErrors.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlErrors.ErrorCollection = null;
			this.ctrlErrors.Location = new System.Drawing.Point(0, 0);
			this.ctrlErrors.Manager = null;
			this.ctrlErrors.Name = "ctrlErrors";
			this.ctrlErrors.Size = new System.Drawing.Size(692, 103);
			this.ctrlErrors.TabIndex = 0;
			// 
			// contItemMessage
			// 
			this.contItemMessage.Control = this.panelDockContainer1;
			this.contItemMessage.DefaultFloatingSize = new System.Drawing.Size(400, 120);
			this.contItemMessage.GlobalItem = true;
			this.contItemMessage.GlobalName = "contItemMessage";
			this.contItemMessage.Name = "contItemMessage";
			this.contItemMessage.Text = "Messages";
			// 
			// barLeftDockSite
			// 
			this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barLeftDockSite.Controls.Add(this.dockSide);
			this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
			this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.dockSide, 170, 319)}, DevComponents.DotNetBar.eOrientation.Horizontal);
			this.barLeftDockSite.Location = new System.Drawing.Point(0, 55);
			this.barLeftDockSite.Name = "barLeftDockSite";
			this.barLeftDockSite.Size = new System.Drawing.Size(173, 319);
			this.barLeftDockSite.TabIndex = 51;
			this.barLeftDockSite.TabStop = false;
			// 
			// dockSide
			// 
			this.dockSide.AccessibleDescription = "DotNetBar Bar (dockSide)";
			this.dockSide.AccessibleName = "DotNetBar Bar";
			this.dockSide.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.dockSide.BackColor = System.Drawing.SystemColors.Control;
			this.dockSide.CanUndock = false;
			this.dockSide.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
			this.dockSide.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.dockSide.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
			this.dockSide.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.dockSide.Controls.Add(this.panelDockContainer2);
			this.dockSide.Controls.Add(this.panelDockContainer3);
			this.dockSide.Controls.Add(this.panelDockContainer4);
			this.dockSide.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.dockSide.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
			this.dockSide.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
			this.dockSide.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.contItemLayer,
            this.contItemReference,
            this.contItemSelected});
			this.dockSide.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
			this.dockSide.Location = new System.Drawing.Point(0, 0);
			this.dockSide.Name = "dockSide";
			this.dockSide.PaddingBottom = 0;
			this.dockSide.PaddingLeft = 0;
			this.dockSide.PaddingRight = 0;
			this.dockSide.PaddingTop = 0;
			this.dockSide.SelectedDockTab = 0;
			this.dockSide.Size = new System.Drawing.Size(170, 319);
			this.dockSide.Stretch = true;
			this.dockSide.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.dockSide.TabIndex = 0;
			this.dockSide.TabStop = false;
			this.dockSide.Text = "Layers";
			// 
			// panelDockContainer2
			// 
			this.panelDockContainer2.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.Black;
			this.panelDockContainer2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelDockContainer2.Controls.Add(this.ctrlLayer);
			this.panelDockContainer2.Location = new System.Drawing.Point(30, 25);
			this.panelDockContainer2.Name = "panelDockContainer2";
			this.panelDockContainer2.Size = new System.Drawing.Size(135, 289);
			this.panelDockContainer2.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelDockContainer2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelDockContainer2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelDockContainer2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelDockContainer2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.panelDockContainer2.Style.GradientAngle = 90;
			this.panelDockContainer2.TabIndex = 1;
			// 
			// ctrlLayer
			// 
			this.ctrlLayer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlLayer.Location = new System.Drawing.Point(0, 0);
			this.ctrlLayer.Manager = null;
			this.ctrlLayer.Name = "ctrlLayer";
			this.ctrlLayer.Size = new System.Drawing.Size(135, 289);
			this.ctrlLayer.TabIndex = 0;
			// 
			// panelDockContainer3
			// 
			this.panelDockContainer3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelDockContainer3.Controls.Add(this.ctrlReference);
			this.panelDockContainer3.Location = new System.Drawing.Point(30, 25);
			this.panelDockContainer3.Name = "panelDockContainer3";
			this.panelDockContainer3.Size = new System.Drawing.Size(135, 289);
			this.panelDockContainer3.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelDockContainer3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelDockContainer3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelDockContainer3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelDockContainer3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.panelDockContainer3.Style.GradientAngle = 90;
			this.panelDockContainer3.TabIndex = 2;
			// 
			// ctrlReference
			// 
			this.ctrlReference.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlReference.Location = new System.Drawing.Point(0, 0);
			this.ctrlReference.Manager = null;
			this.ctrlReference.Name = "ctrlReference";
			this.ctrlReference.Size = new System.Drawing.Size(135, 289);
			this.ctrlReference.TabIndex = 0;
			// 
			// panelDockContainer4
			// 
			this.panelDockContainer4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelDockContainer4.Controls.Add(this.ctrlSelected);
			this.panelDockContainer4.Location = new System.Drawing.Point(30, 25);
			this.panelDockContainer4.Name = "panelDockContainer4";
			this.panelDockContainer4.Size = new System.Drawing.Size(135, 289);
			this.panelDockContainer4.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelDockContainer4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelDockContainer4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelDockContainer4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelDockContainer4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.panelDockContainer4.Style.GradientAngle = 90;
			this.panelDockContainer4.TabIndex = 3;
			// 
			// ctrlSelected
			// 
			this.ctrlSelected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlSelected.Location = new System.Drawing.Point(0, 0);
			this.ctrlSelected.Manager = null;
			this.ctrlSelected.Name = "ctrlSelected";
			this.ctrlSelected.Size = new System.Drawing.Size(135, 289);
			this.ctrlSelected.TabIndex = 0;
			// 
			// contItemLayer
			// 
			this.contItemLayer.Control = this.panelDockContainer2;
			this.contItemLayer.GlobalItem = true;
			this.contItemLayer.GlobalName = "contItemLayer";
			this.contItemLayer.Icon = ((System.Drawing.Icon)(resources.GetObject("contItemLayer.Icon")));
			this.contItemLayer.Name = "contItemLayer";
			this.contItemLayer.Text = "Layers";
			// 
			// contItemReference
			// 
			this.contItemReference.Control = this.panelDockContainer3;
			this.contItemReference.GlobalItem = true;
			this.contItemReference.GlobalName = "contItemReference";
			this.contItemReference.Icon = ((System.Drawing.Icon)(resources.GetObject("contItemReference.Icon")));
			this.contItemReference.Name = "contItemReference";
			this.contItemReference.Text = "Reference";
			// 
			// contItemSelected
			// 
			this.contItemSelected.Control = this.panelDockContainer4;
			this.contItemSelected.GlobalItem = true;
			this.contItemSelected.GlobalName = "contItemSelected";
			this.contItemSelected.Icon = ((System.Drawing.Icon)(resources.GetObject("contItemSelected.Icon")));
			this.contItemSelected.Name = "contItemSelected";
			this.contItemSelected.Text = "Selected";
			// 
			// barRightDockSite
			// 
			this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
			this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.barRightDockSite.Location = new System.Drawing.Point(696, 55);
			this.barRightDockSite.Name = "barRightDockSite";
			this.barRightDockSite.Size = new System.Drawing.Size(0, 319);
			this.barRightDockSite.TabIndex = 52;
			this.barRightDockSite.TabStop = false;
			// 
			// dockSite4
			// 
			this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite4.Controls.Add(this.barStatus);
			this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dockSite4.Location = new System.Drawing.Point(0, 504);
			this.dockSite4.Name = "dockSite4";
			this.dockSite4.Size = new System.Drawing.Size(696, 22);
			this.dockSite4.TabIndex = 58;
			this.dockSite4.TabStop = false;
			// 
			// barStatus
			// 
			this.barStatus.AccessibleDescription = "DotNetBar Bar (barStatus)";
			this.barStatus.AccessibleName = "DotNetBar Bar";
			this.barStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
			this.barStatus.Controls.Add(this.appProgress);
			this.barStatus.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;
			this.barStatus.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003SingleDot;
			this.barStatus.Visible = false;
			this.barStatus.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.statusControlCont,
            this.stbText,
            this.stbCoord,
            this.stbWidth});
			this.barStatus.ItemSpacing = 2;
			this.barStatus.Location = new System.Drawing.Point(0, 0);
			this.barStatus.Name = "barStatus";
			this.barStatus.Size = new System.Drawing.Size(696, 21);
			this.barStatus.Stretch = true;
			this.barStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.barStatus.TabIndex = 0;
			this.barStatus.TabStop = false;
			this.barStatus.Text = "Status";
			// 
			// appProgress
			// 
			this.appProgress.Location = new System.Drawing.Point(3, 3);
			this.appProgress.Name = "appProgress";
			this.appProgress.Size = new System.Drawing.Size(100, 15);
			this.appProgress.TabIndex = 0;
			// 
			// statusControlCont
			// 
			this.statusControlCont.AllowItemResize = false;
			this.statusControlCont.Control = this.appProgress;
			this.statusControlCont.GlobalName = "statusControlCont";
			this.statusControlCont.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.statusControlCont.Name = "statusControlCont";
			this.statusControlCont.Visible = false;
			// 
			// stbText
			// 
			this.stbText.BorderType = DevComponents.DotNetBar.eBorderType.None;
			this.stbText.CanCustomize = false;
			this.stbText.GlobalName = "stbText";
			this.stbText.Name = "stbText";
			this.stbText.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.stbText.Stretch = true;
			// 
			// stbCoord
			// 
			this.stbCoord.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.stbCoord.CanCustomize = false;
			this.stbCoord.GlobalName = "stbCoord";
			this.stbCoord.Name = "stbCoord";
			this.stbCoord.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
			// 
			// stbWidth
			// 
			this.stbWidth.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.stbWidth.CanCustomize = false;
			this.stbWidth.GlobalName = "stbWidth";
			this.stbWidth.Name = "stbWidth";
			this.stbWidth.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
			// 
			// dockSite1
			// 
			this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
			this.dockSite1.Location = new System.Drawing.Point(0, 55);
			this.dockSite1.Name = "dockSite1";
			this.dockSite1.Size = new System.Drawing.Size(0, 449);
			this.dockSite1.TabIndex = 55;
			this.dockSite1.TabStop = false;
			// 
			// dockSite2
			// 
			this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
			this.dockSite2.Location = new System.Drawing.Point(696, 55);
			this.dockSite2.Name = "dockSite2";
			this.dockSite2.Size = new System.Drawing.Size(0, 449);
			this.dockSite2.TabIndex = 56;
			this.dockSite2.TabStop = false;
			// 
			// dockSite3
			// 
			this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite3.Controls.Add(this.mnuMain);
			this.dockSite3.Controls.Add(this.barMain);
			this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
			this.dockSite3.Location = new System.Drawing.Point(0, 0);
			this.dockSite3.Name = "dockSite3";
			this.dockSite3.Size = new System.Drawing.Size(696, 55);
			this.dockSite3.TabIndex = 57;
			this.dockSite3.TabStop = false;
			// 
			// mnuMain
			// 
			this.mnuMain.AccessibleDescription = "DotNetBar Bar (mnuMain)";
			this.mnuMain.AccessibleName = "DotNetBar Bar";
			this.mnuMain.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
			this.mnuMain.DockSide = DevComponents.DotNetBar.eDockSide.Top;
			this.mnuMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuQuery,
            this.mnuView,
            this.mnuAnalysis,
            this.mnuTools,
            this.mnuTheme,
            this.mnuReport,
            this.mnuHelp});
			this.mnuMain.Location = new System.Drawing.Point(0, 0);
			this.mnuMain.MenuBar = true;
			this.mnuMain.Name = "mnuMain";
			this.mnuMain.Size = new System.Drawing.Size(696, 24);
			this.mnuMain.Stretch = true;
			this.mnuMain.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.mnuMain.TabIndex = 0;
			this.mnuMain.TabStop = false;
			this.mnuMain.Text = "Main Menu";
			// 
			// mnuFile
			// 
			this.mnuFile.GlobalName = "mnuFile";
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdFileNew,
            this.cmdFileOpen,
            this.mnuFileRecent,
            this.cmdFileImport,
            this.cmdFileSave,
            this.cmdFileSaveAs,
            this.cmdFileSaveResult,
            this.cmdFileClose,
            this.cmdFileCloseResult,
            this.cmdFilePageSetup,
            this.cmdFilePrintPreview,
            this.cmdFilePrint,
            this.cmdFileExit});
			this.mnuFile.Text = "&File";
			this.mnuFile.Tooltip = "File Menu";
			// 
			// cmdFileNew
			// 
			this.cmdFileNew.Description = "Open a new empty system";
			this.cmdFileNew.GlobalName = "cmdFileNew";
			this.cmdFileNew.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFileNew.Icon")));
			this.cmdFileNew.Name = "cmdFileNew";
			this.cmdFileNew.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
			this.cmdFileNew.Text = "&New System";
			this.cmdFileNew.Tooltip = "Create New System";
			// 
			// cmdFileOpen
			// 
			this.cmdFileOpen.Description = "Open an existing system";
			this.cmdFileOpen.GlobalName = "cmdFileOpen";
			this.cmdFileOpen.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFileOpen.Icon")));
			this.cmdFileOpen.Name = "cmdFileOpen";
			this.cmdFileOpen.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlO);
			this.cmdFileOpen.Text = "&Open System...";
			this.cmdFileOpen.Tooltip = "Open Existing System";
			// 
			// mnuFileRecent
			// 
			this.mnuFileRecent.Description = "Recently opened system data";
			this.mnuFileRecent.GlobalName = "mnuFileRecent";
			this.mnuFileRecent.Name = "mnuFileRecent";
			this.mnuFileRecent.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdFileMRU0,
            this.cmdFileMRU1,
            this.cmdFileMRU2,
            this.cmdFileMRU3,
            this.cmdFileMRU4,
            this.cmdFileMRU5,
            this.cmdFileMRU6,
            this.cmdFileMRU7,
            this.cmdFileMRU8,
            this.cmdFileMRU9,
            this.cmdFileMRU10,
            this.cmdFileMRU11,
            this.cmdFileMRU12,
            this.cmdFileMRU13,
            this.cmdFileMRU14});
			this.mnuFileRecent.Text = "&Recent Files";
			this.mnuFileRecent.Tooltip = "Recently Opened Files";
			// 
			// cmdFileMRU0
			// 
			this.cmdFileMRU0.GlobalName = "cmdFileMRU0";
			this.cmdFileMRU0.Name = "cmdFileMRU0";
			this.cmdFileMRU0.Text = "MRU0";
			// 
			// cmdFileMRU1
			// 
			this.cmdFileMRU1.GlobalName = "cmdFileMRU1";
			this.cmdFileMRU1.Name = "cmdFileMRU1";
			this.cmdFileMRU1.Text = "MRU1";
			// 
			// cmdFileMRU2
			// 
			this.cmdFileMRU2.GlobalName = "cmdFileMRU2";
			this.cmdFileMRU2.Name = "cmdFileMRU2";
			this.cmdFileMRU2.Text = "MRU2";
			// 
			// cmdFileMRU3
			// 
			this.cmdFileMRU3.GlobalName = "cmdFileMRU3";
			this.cmdFileMRU3.Name = "cmdFileMRU3";
			this.cmdFileMRU3.Text = "MRU3";
			// 
			// cmdFileMRU4
			// 
			this.cmdFileMRU4.GlobalName = "cmdFileMRU4";
			this.cmdFileMRU4.Name = "cmdFileMRU4";
			this.cmdFileMRU4.Text = "MRU4";
			// 
			// cmdFileMRU5
			// 
			this.cmdFileMRU5.GlobalName = "cmdFileMRU5";
			this.cmdFileMRU5.Name = "cmdFileMRU5";
			// 
			// cmdFileMRU6
			// 
			this.cmdFileMRU6.GlobalName = "cmdFileMRU6";
			this.cmdFileMRU6.Name = "cmdFileMRU6";
			this.cmdFileMRU6.Text = "MRU6";
			// 
			// cmdFileMRU7
			// 
			this.cmdFileMRU7.GlobalName = "cmdFileMRU7";
			this.cmdFileMRU7.Name = "cmdFileMRU7";
			this.cmdFileMRU7.Text = "MRU7";
			// 
			// cmdFileMRU8
			// 
			this.cmdFileMRU8.GlobalName = "cmdFileMRU8";
			this.cmdFileMRU8.Name = "cmdFileMRU8";
			this.cmdFileMRU8.Text = "MRU8";
			// 
			// cmdFileMRU9
			// 
			this.cmdFileMRU9.GlobalName = "cmdFileMRU9";
			this.cmdFileMRU9.Name = "cmdFileMRU9";
			this.cmdFileMRU9.Text = "MRU9";
			// 
			// cmdFileMRU10
			// 
			this.cmdFileMRU10.GlobalName = "cmdFileMRU10";
			this.cmdFileMRU10.Name = "cmdFileMRU10";
			this.cmdFileMRU10.Text = "MRU10";
			// 
			// cmdFileMRU11
			// 
			this.cmdFileMRU11.GlobalName = "cmdFileMRU11";
			this.cmdFileMRU11.Name = "cmdFileMRU11";
			this.cmdFileMRU11.Text = "MRU11";
			// 
			// cmdFileMRU12
			// 
			this.cmdFileMRU12.GlobalName = "cmdFileMRU12";
			this.cmdFileMRU12.Name = "cmdFileMRU12";
			this.cmdFileMRU12.Text = "MRU12";
			// 
			// cmdFileMRU13
			// 
			this.cmdFileMRU13.GlobalName = "cmdFileMRU13";
			this.cmdFileMRU13.Name = "cmdFileMRU13";
			this.cmdFileMRU13.Text = "MRU13";
			// 
			// cmdFileMRU14
			// 
			this.cmdFileMRU14.GlobalName = "cmdFileMRU14";
			this.cmdFileMRU14.Name = "cmdFileMRU14";
			this.cmdFileMRU14.Text = "MRU14";
			// 
			// cmdFileImport
			// 
			this.cmdFileImport.Description = "Import XML data into the current system";
			this.cmdFileImport.GlobalName = "cmdFileImport";
			this.cmdFileImport.Name = "cmdFileImport";
			this.cmdFileImport.Text = "&Import Data...";
			this.cmdFileImport.Tooltip = "Import XML Data";
			// 
			// cmdFileSave
			// 
			this.cmdFileSave.BeginGroup = true;
			this.cmdFileSave.Description = "Save current system data";
			this.cmdFileSave.GlobalName = "cmdFileSave";
			this.cmdFileSave.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdFileSave.Icon")));
			this.cmdFileSave.Name = "cmdFileSave";
			this.cmdFileSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
			this.cmdFileSave.Text = "&Save System";
			this.cmdFileSave.Tooltip = "Save System";
			// 
			// cmdFileSaveAs
			// 
			this.cmdFileSaveAs.Description = "Save current data to a new file";
			this.cmdFileSaveAs.GlobalName = "cmdFileSaveAs";
			this.cmdFileSaveAs.Name = "cmdFileSaveAs";
			this.cmdFileSaveAs.Text = "Save System &As...";
			this.cmdFileSaveAs.Tooltip = "Save System To New File";
			// 
			// cmdFileSaveResult
			// 
			this.cmdFileSaveResult.Description = "Save result data";
			this.cmdFileSaveResult.GlobalName = "cmdFileSaveResult";
			this.cmdFileSaveResult.Name = "cmdFileSaveResult";
			this.cmdFileSaveResult.Text = "Sa&ve Result...";
			this.cmdFileSaveResult.Tooltip = "Save Result Data";
			// 
			// cmdFileClose
			// 
			this.cmdFileClose.BeginGroup = true;
			this.cmdFileClose.Description = "Close current system";
			this.cmdFileClose.GlobalName = "cmdFileClose";
			this.cmdFileClose.Name = "cmdFileClose";
			this.cmdFileClose.Text = "&Close System";
			this.cmdFileClose.Tooltip = "Close System";
			// 
			// cmdFileCloseResult
			// 
			this.cmdFileCloseResult.Description = "Close current result if results data is open";
			this.cmdFileCloseResult.GlobalName = "cmdFileCloseResult";
			this.cmdFileCloseResult.Name = "cmdFileCloseResult";
			this.cmdFileCloseResult.Text = "Close &Result";
			this.cmdFileCloseResult.Tooltip = "Close Result";
			// 
			// cmdFilePageSetup
			// 
			this.cmdFilePageSetup.BeginGroup = true;
			this.cmdFilePageSetup.Description = "Choose page setup for printing";
			this.cmdFilePageSetup.GlobalName = "cmdFilePageSetup";
			this.cmdFilePageSetup.Name = "cmdFilePageSetup";
			this.cmdFilePageSetup.Text = "Page Setup...";
			this.cmdFilePageSetup.Tooltip = "Set Page Setup";
			// 
			// cmdFilePrintPreview
			// 
			this.cmdFilePrintPreview.Description = "Preview print output of current map view";
			this.cmdFilePrintPreview.GlobalName = "cmdFilePrintPreview";
			this.cmdFilePrintPreview.Name = "cmdFilePrintPreview";
			this.cmdFilePrintPreview.Text = "Print Preview...";
			this.cmdFilePrintPreview.Tooltip = "Print Preview";
			// 
			// cmdFilePrint
			// 
			this.cmdFilePrint.Description = "Print current map view";
			this.cmdFilePrint.GlobalName = "cmdFilePrint";
			this.cmdFilePrint.Name = "cmdFilePrint";
			this.cmdFilePrint.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlP);
			this.cmdFilePrint.Text = "Print...";
			this.cmdFilePrint.Tooltip = "Print Map";
			// 
			// cmdFileExit
			// 
			this.cmdFileExit.BeginGroup = true;
			this.cmdFileExit.Description = "Exit DESS";
			this.cmdFileExit.GlobalName = "cmdFileExit";
			this.cmdFileExit.Name = "cmdFileExit";
			this.cmdFileExit.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.AltF4);
			this.cmdFileExit.Text = "E&xit";
			this.cmdFileExit.Tooltip = "Exit DESS";
			// 
			// mnuEdit
			// 
			this.mnuEdit.GlobalName = "mnuEdit";
			this.mnuEdit.Name = "mnuEdit";
			this.mnuEdit.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdEditUndo,
            this.cmdEditRedo,
            this.cmdEditEdit,
            this.cmdEditDelete,
            this.cmdEditAddPowerTrans,
            this.cmdEditChangeSwitch,
            this.cmdEditSystemProperties});
			this.mnuEdit.Text = "&Edit";
			this.mnuEdit.Tooltip = "Edit Menu";
			// 
			// cmdEditUndo
			// 
			this.cmdEditUndo.BeginGroup = true;
			this.cmdEditUndo.Description = "Undo last command";
			this.cmdEditUndo.GlobalName = "cmdEditUndo";
			this.cmdEditUndo.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdEditUndo.Icon")));
			this.cmdEditUndo.Name = "cmdEditUndo";
			this.cmdEditUndo.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
			this.cmdEditUndo.Text = "&Undo";
			this.cmdEditUndo.Tooltip = "Undo Previous Command";
			// 
			// cmdEditRedo
			// 
			this.cmdEditRedo.Description = "Redo a previously undone command";
			this.cmdEditRedo.GlobalName = "cmdEditRedo";
			this.cmdEditRedo.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdEditRedo.Icon")));
			this.cmdEditRedo.Name = "cmdEditRedo";
			this.cmdEditRedo.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
			this.cmdEditRedo.Text = "&Redo";
			this.cmdEditRedo.Tooltip = "Redo Previous Undo";
			// 
			// cmdEditEdit
			// 
			this.cmdEditEdit.BeginGroup = true;
			this.cmdEditEdit.Description = "Edit currently selected node or line data";
			this.cmdEditEdit.GlobalName = "cmdEditEdit";
			this.cmdEditEdit.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdEditEdit.Icon")));
			this.cmdEditEdit.Name = "cmdEditEdit";
			this.cmdEditEdit.Text = "&Edit";
			this.cmdEditEdit.Tooltip = "Edit Selected Item";
			// 
			// cmdEditDelete
			// 
			this.cmdEditDelete.Description = "Delete currently selected node(s) and/or line(s)";
			this.cmdEditDelete.GlobalName = "cmdEditDelete";
			this.cmdEditDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdEditDelete.Icon")));
			this.cmdEditDelete.Name = "cmdEditDelete";
			this.cmdEditDelete.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
			this.cmdEditDelete.Text = "&Delete";
			this.cmdEditDelete.Tooltip = "Delete Selected Item(s)";
			// 
			// cmdEditAddPowerTrans
			// 
			this.cmdEditAddPowerTrans.BeginGroup = true;
			this.cmdEditAddPowerTrans.Description = "Add a power transformer between currently selected HV and LV nodes. Hold down CTRL" +
				" key to select multiple nodes.";
			this.cmdEditAddPowerTrans.GlobalName = "cmdEditAddPowerTrans";
			this.cmdEditAddPowerTrans.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdEditAddPowerTrans.Icon")));
			this.cmdEditAddPowerTrans.Name = "cmdEditAddPowerTrans";
			this.cmdEditAddPowerTrans.Text = "Add Power Transformer...";
			this.cmdEditAddPowerTrans.Tooltip = "Add Power Transformer";
			// 
			// cmdEditChangeSwitch
			// 
			this.cmdEditChangeSwitch.Description = "Change the status of currently selected switch(es)";
			this.cmdEditChangeSwitch.GlobalName = "cmdEditChangeSwitch";
			this.cmdEditChangeSwitch.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdEditChangeSwitch.Icon")));
			this.cmdEditChangeSwitch.Name = "cmdEditChangeSwitch";
			this.cmdEditChangeSwitch.Text = "Change Switch Status";
			this.cmdEditChangeSwitch.Tooltip = "Change Switch Status";
			// 
			// cmdEditSystemProperties
			// 
			this.cmdEditSystemProperties.BeginGroup = true;
			this.cmdEditSystemProperties.Description = "Show system properties dialog";
			this.cmdEditSystemProperties.GlobalName = "cmdEditSystemProperties";
			this.cmdEditSystemProperties.Name = "cmdEditSystemProperties";
			this.cmdEditSystemProperties.Text = "&System Properties...";
			this.cmdEditSystemProperties.Tooltip = "System Properties";
			// 
			// mnuQuery
			// 
			this.mnuQuery.GlobalName = "mnuQuery";
			this.mnuQuery.Name = "mnuQuery";
			this.mnuQuery.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdQueryCustom,
            this.cmdQueryProperty,
            this.cmdQuerySelectAll,
            this.cmdQueryInvertSelect,
            this.cmdQueryTraceUp,
            this.cmdQueryTraceDown,
            this.cmdQueryTraceCustom,
            this.cmdQueryNetworkTrace,
            this.cmdQueryFindNode,
            this.cmdQueryDisconnected,
            this.cmdQueryLoops,
            this.cmdQueryCheck,
            this.cmdQueryStreetSearch});
			this.mnuQuery.Text = "&Query";
			this.mnuQuery.Tooltip = "Query Menu";
			// 
			// cmdQueryCustom
			// 
			this.cmdQueryCustom.BeginGroup = true;
			this.cmdQueryCustom.Description = "Select nodes or lines according to a custom criteria";
			this.cmdQueryCustom.GlobalName = "cmdQueryCustom";
			this.cmdQueryCustom.Name = "cmdQueryCustom";
			this.cmdQueryCustom.Text = "&Custom Select...";
			this.cmdQueryCustom.Tooltip = "Select By Properties";
			// 
			// cmdQueryProperty
			// 
			this.cmdQueryProperty.Description = "Find values of property of a type of object";
			this.cmdQueryProperty.GlobalName = "cmdQueryProperty";
			this.cmdQueryProperty.Name = "cmdQueryProperty";
			this.cmdQueryProperty.Text = "Query &Property...";
			this.cmdQueryProperty.Tooltip = "Query Property Values";
			// 
			// cmdQuerySelectAll
			// 
			this.cmdQuerySelectAll.BeginGroup = true;
			this.cmdQuerySelectAll.Description = "Select all nodes and lines in the system";
			this.cmdQuerySelectAll.GlobalName = "cmdQuerySelectAll";
			this.cmdQuerySelectAll.Name = "cmdQuerySelectAll";
			this.cmdQuerySelectAll.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
			this.cmdQuerySelectAll.Text = "Select All";
			this.cmdQuerySelectAll.Tooltip = "Select All Items";
			// 
			// cmdQueryInvertSelect
			// 
			this.cmdQueryInvertSelect.Description = "Make selection opposite to current selection";
			this.cmdQueryInvertSelect.GlobalName = "cmdQueryInvertSelect";
			this.cmdQueryInvertSelect.Name = "cmdQueryInvertSelect";
			this.cmdQueryInvertSelect.Text = "In&vert Selection";
			this.cmdQueryInvertSelect.Tooltip = "Invert Current Selection";
			// 
			// cmdQueryTraceUp
			// 
			this.cmdQueryTraceUp.BeginGroup = true;
			this.cmdQueryTraceUp.Description = "Select nodes and lines upstream from a single selected node or line";
			this.cmdQueryTraceUp.GlobalName = "cmdQueryTraceUp";
			this.cmdQueryTraceUp.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdQueryTraceUp.Icon")));
			this.cmdQueryTraceUp.Name = "cmdQueryTraceUp";
			this.cmdQueryTraceUp.Text = "Trace &Up";
			this.cmdQueryTraceUp.Tooltip = "Select Upstream Items";
			// 
			// cmdQueryTraceDown
			// 
			this.cmdQueryTraceDown.Description = "Select nodes and lines supplied by a selected node or line";
			this.cmdQueryTraceDown.GlobalName = "cmdQueryTraceDown";
			this.cmdQueryTraceDown.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdQueryTraceDown.Icon")));
			this.cmdQueryTraceDown.Name = "cmdQueryTraceDown";
			this.cmdQueryTraceDown.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlD);
			this.cmdQueryTraceDown.Text = "Trace &Down";
			this.cmdQueryTraceDown.Tooltip = "Select Downstream Items";
			// 
			// cmdQueryTraceCustom
			// 
			this.cmdQueryTraceCustom.Description = "Upstream or downstream connectivity tracing from/between selected node(s)";
			this.cmdQueryTraceCustom.GlobalName = "cmdQueryTraceCustom";
			this.cmdQueryTraceCustom.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdQueryTraceCustom.Icon")));
			this.cmdQueryTraceCustom.Name = "cmdQueryTraceCustom";
			this.cmdQueryTraceCustom.Text = "Custom &Trace...";
			this.cmdQueryTraceCustom.Tooltip = "Custom Trace";
			// 
			// cmdQueryNetworkTrace
			// 
			this.cmdQueryNetworkTrace.Description = "Select all nodes or lines electrically connected to selected node or line";
			this.cmdQueryNetworkTrace.GlobalName = "cmdQueryNetworkTrace";
			this.cmdQueryNetworkTrace.Name = "cmdQueryNetworkTrace";
			this.cmdQueryNetworkTrace.Text = "N&etwork Trace";
			this.cmdQueryNetworkTrace.Tooltip = "Trace Attached Items";
			// 
			// cmdQueryFindNode
			// 
			this.cmdQueryFindNode.Description = "Show the Find Node dialog for finding nodes by ID, name or description";
			this.cmdQueryFindNode.GlobalName = "cmdQueryFindNode";
			this.cmdQueryFindNode.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdQueryFindNode.Icon")));
			this.cmdQueryFindNode.Name = "cmdQueryFindNode";
			this.cmdQueryFindNode.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlF);
			this.cmdQueryFindNode.Text = "Find &Node...";
			this.cmdQueryFindNode.Tooltip = "Find Node";
			// 
			// cmdQueryDisconnected
			// 
			this.cmdQueryDisconnected.BeginGroup = true;
			this.cmdQueryDisconnected.Description = "Selected electrically disconnected nodes and lines";
			this.cmdQueryDisconnected.GlobalName = "cmdQueryDisconnected";
			this.cmdQueryDisconnected.Name = "cmdQueryDisconnected";
			this.cmdQueryDisconnected.Text = "Show D&isconnected";
			this.cmdQueryDisconnected.Tooltip = "Show Disconnected Items";
			// 
			// cmdQueryLoops
			// 
			this.cmdQueryLoops.Description = "Select nodes and lines which are part of a closed loop";
			this.cmdQueryLoops.GlobalName = "cmdQueryLoops";
			this.cmdQueryLoops.Name = "cmdQueryLoops";
			this.cmdQueryLoops.Text = "Show &Loops";
			this.cmdQueryLoops.Tooltip = "Show Closed Loops";
			// 
			// cmdQueryCheck
			// 
			this.cmdQueryCheck.Description = "Check system for errors and display";
			this.cmdQueryCheck.GlobalName = "cmdQueryCheck";
			this.cmdQueryCheck.Name = "cmdQueryCheck";
			this.cmdQueryCheck.Text = "Chec&k for Errors";
			this.cmdQueryCheck.Tooltip = "Check System for Errors";
			// 
			// cmdQueryStreetSearch
			// 
			this.cmdQueryStreetSearch.Description = "Search for an address, and view it on the map. (Using Lat/Long coordinate system " +
				"only)";
			this.cmdQueryStreetSearch.GlobalName = "cmdQueryStreetSearch";
			this.cmdQueryStreetSearch.Name = "cmdQueryStreetSearch";
			this.cmdQueryStreetSearch.Text = "Street Search";
			this.cmdQueryStreetSearch.Tooltip = "Search for a street";
			// 
			// mnuView
			// 
			this.mnuView.GlobalName = "mnuView";
			this.mnuView.Name = "mnuView";
			this.mnuView.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdViewEntire,
            this.cmdViewSetView,
            this.cmdViewSaveMapToFile});
			this.mnuView.Text = "&View";
			this.mnuView.Tooltip = "View Menu";
			// 
			// cmdViewEntire
			// 
			this.cmdViewEntire.Description = "Reset the map view to show all electrical and background layers";
			this.cmdViewEntire.GlobalName = "cmdViewEntire";
			this.cmdViewEntire.Name = "cmdViewEntire";
			this.cmdViewEntire.Text = "View &All";
			this.cmdViewEntire.Tooltip = "View Entire System";
			// 
			// cmdViewSetView
			// 
			this.cmdViewSetView.Description = "Set the map center and width of display";
			this.cmdViewSetView.GlobalName = "cmdViewSetView";
			this.cmdViewSetView.Name = "cmdViewSetView";
			this.cmdViewSetView.Text = "&Set View...";
			this.cmdViewSetView.Tooltip = "Set Map View";
			// 
			// cmdViewSaveMapToFile
			// 
			this.cmdViewSaveMapToFile.Description = "Save a view of the map to a graphics file";
			this.cmdViewSaveMapToFile.GlobalName = "cmdViewSaveMapToFile";
			this.cmdViewSaveMapToFile.Name = "cmdViewSaveMapToFile";
			this.cmdViewSaveMapToFile.Text = "Save Map To &File...";
			this.cmdViewSaveMapToFile.Tooltip = "Save Map to File";
			// 
			// mnuAnalysis
			// 
			this.mnuAnalysis.Description = "Shows available analysis modules";
			this.mnuAnalysis.GlobalName = "mnuAnalysis";
			this.mnuAnalysis.Name = "mnuAnalysis";
			this.mnuAnalysis.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdAnalysisProtection});
			this.mnuAnalysis.Text = "&Analysis";
			this.mnuAnalysis.Tooltip = "Analysis Menu";
			// 
			// cmdAnalysisProtection
			// 
			this.cmdAnalysisProtection.Description = "Show upstream protective devices for selected node";
			this.cmdAnalysisProtection.GlobalName = "cmdAnalysisProtection";
			this.cmdAnalysisProtection.Name = "cmdAnalysisProtection";
			this.cmdAnalysisProtection.Text = "Protection Coordination...";
			this.cmdAnalysisProtection.Tooltip = "Upstream Protection Coordination";
			// 
			// mnuTools
			// 
			this.mnuTools.GlobalName = "mnuTools";
			this.mnuTools.Name = "mnuTools";
			this.mnuTools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdToolsMoveLayer,
            this.cmdToolsChangePhasing,
            this.cmdToolsRefRemap,
            this.cmdToolsImportReferences,
            this.cmdToolsMeasurements,
            this.cmdToolsLoadScaling,
            this.cmdToolsImportLoad,
            this.cmdToolsImportSystemLoad,
            this.cmdToolsCreateLoad,
            this.cmdToolsOptions});
			this.mnuTools.Text = "&Tools";
			this.mnuTools.Tooltip = "Tools";
			// 
			// cmdToolsMoveLayer
			// 
			this.cmdToolsMoveLayer.Description = "Move the selected nodes and lines to another electrical layer";
			this.cmdToolsMoveLayer.GlobalName = "cmdToolsMoveLayer";
			this.cmdToolsMoveLayer.Name = "cmdToolsMoveLayer";
			this.cmdToolsMoveLayer.Text = "&Move Between Layers...";
			this.cmdToolsMoveLayer.Tooltip = "Move Between Layers";
			// 
			// cmdToolsChangePhasing
			// 
			this.cmdToolsChangePhasing.Description = "Change phasing of a selected group of lines and elements";
			this.cmdToolsChangePhasing.GlobalName = "cmdToolsChangePhasing";
			this.cmdToolsChangePhasing.Name = "cmdToolsChangePhasing";
			this.cmdToolsChangePhasing.Text = "Change &Phasing...";
			this.cmdToolsChangePhasing.Tooltip = "Change Phasing";
			// 
			// cmdToolsRefRemap
			// 
			this.cmdToolsRefRemap.BeginGroup = true;
			this.cmdToolsRefRemap.Description = "Change reference data (such as conductors and transformers)  on selected nodes an" +
				"d lines";
			this.cmdToolsRefRemap.GlobalName = "cmdToolsRefRemap";
			this.cmdToolsRefRemap.Name = "cmdToolsRefRemap";
			this.cmdToolsRefRemap.Text = "Change &References...";
			this.cmdToolsRefRemap.Tooltip = "Change Reference Data";
			// 
			// cmdToolsImportReferences
			// 
			this.cmdToolsImportReferences.Description = "Import reference data (such as conductors, transformers) from another system data " +
				"file";
			this.cmdToolsImportReferences.GlobalName = "cmdToolsImportReferences";
			this.cmdToolsImportReferences.Name = "cmdToolsImportReferences";
			this.cmdToolsImportReferences.Text = "&Import References...";
			this.cmdToolsImportReferences.Tooltip = "Import Reference Data";
			// 
			// cmdToolsMeasurements
			// 
			this.cmdToolsMeasurements.Description = "Edit measurement data for use with a SCADA load flow";
			this.cmdToolsMeasurements.GlobalName = "cmdToolsMeasurements";
			this.cmdToolsMeasurements.Name = "cmdToolsMeasurements";
			this.cmdToolsMeasurements.Text = "SCADA Measurement Data...";
			// 
			// cmdToolsLoadScaling
			// 
			this.cmdToolsLoadScaling.BeginGroup = true;
			this.cmdToolsLoadScaling.Description = "Scale loads on selected nodes";
			this.cmdToolsLoadScaling.GlobalName = "cmdToolsLoadScaling";
			this.cmdToolsLoadScaling.Name = "cmdToolsLoadScaling";
			this.cmdToolsLoadScaling.Text = "Load &Scaling...";
			this.cmdToolsLoadScaling.Tooltip = "Scale Selected Loads";
			// 
			// cmdToolsImportLoad
			// 
			this.cmdToolsImportLoad.Description = "Import system load data from database";
			this.cmdToolsImportLoad.GlobalName = "cmdToolsImportSystemLoad";
			this.cmdToolsImportLoad.Name = "cmdToolsImportLoad";
			this.cmdToolsImportLoad.Text = "Import &Loads...";
			this.cmdToolsImportLoad.Tooltip = "Import System Load Data";
			// 
			// cmdToolsImportSystemLoad
			// 
			this.cmdToolsImportSystemLoad.Name = "cmdToolsImportSystemLoad";
			this.cmdToolsImportSystemLoad.Text = "Import System Loads...";
			// 
			// cmdToolsCreateLoad
			// 
			this.cmdToolsCreateLoad.Description = "Create new loads on nodes with distribution transformers";
			this.cmdToolsCreateLoad.GlobalName = "cmdToolsCreateLoad";
			this.cmdToolsCreateLoad.Name = "cmdToolsCreateLoad";
			this.cmdToolsCreateLoad.Text = "&Create Loads...";
			this.cmdToolsCreateLoad.Tooltip = "Create New Loads";
			// 
			// cmdToolsOptions
			// 
			this.cmdToolsOptions.BeginGroup = true;
			this.cmdToolsOptions.Description = "Show program options and preferences";
			this.cmdToolsOptions.GlobalName = "cmdToolsOptions";
			this.cmdToolsOptions.Name = "cmdToolsOptions";
			this.cmdToolsOptions.Text = "&Options...";
			this.cmdToolsOptions.Tooltip = "DESS Options";
			// 
			// mnuTheme
			// 
			this.mnuTheme.Description = "Custom display for nodes and lines. Themes for analysis results appear after anal" +
				"ysis is run";
			this.mnuTheme.GlobalName = "mnuTheme";
			this.mnuTheme.Name = "mnuTheme";
			this.mnuTheme.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuThemeDefAppearance,
            this.cmdThemeLegend,
            this.cmdThemeDefault});
			this.mnuTheme.Text = "T&hemes";
			this.mnuTheme.Tooltip = "Display Themes";
			this.mnuTheme.Click += new System.EventHandler(this.mnuTheme_Click);
			// 
			// mnuThemeDefAppearance
			// 
			this.mnuThemeDefAppearance.Name = "mnuThemeDefAppearance";
			this.mnuThemeDefAppearance.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdThemeNodeStyles,
            this.cmdThemeLineStyles,
            this.cmdThemeLabelStyles});
			this.mnuThemeDefAppearance.Text = "Default Appearance";
			this.mnuThemeDefAppearance.Tooltip = "Default Appearance";
			// 
			// cmdThemeNodeStyles
			// 
			this.cmdThemeNodeStyles.Description = "Set rules for controlling the default appearance of nodes";
			this.cmdThemeNodeStyles.GlobalName = "cmdThemeNodeStyles";
			this.cmdThemeNodeStyles.Name = "cmdThemeNodeStyles";
			this.cmdThemeNodeStyles.Text = "Node Style Rules...";
			this.cmdThemeNodeStyles.Tooltip = "Node Appearance";
			// 
			// cmdThemeLineStyles
			// 
			this.cmdThemeLineStyles.Description = "Set rules for controlling the default appearance of lines";
			this.cmdThemeLineStyles.GlobalName = "cmdThemeLineStyles";
			this.cmdThemeLineStyles.Name = "cmdThemeLineStyles";
			this.cmdThemeLineStyles.Text = "Line Style Rules...";
			this.cmdThemeLineStyles.Tooltip = "Line Appearance";
			// 
			// cmdThemeLabelStyles
			// 
			this.cmdThemeLabelStyles.Description = "Set rules for controlling the default appearance of labels";
			this.cmdThemeLabelStyles.GlobalName = "cmdThemeLabelStyles";
			this.cmdThemeLabelStyles.Name = "cmdThemeLabelStyles";
			this.cmdThemeLabelStyles.Text = "Label Style Rules...";
			this.cmdThemeLabelStyles.Tooltip = "Label Appearance";
			// 
			// cmdThemeLegend
			// 
			this.cmdThemeLegend.Description = "Check to show result theme legend";
			this.cmdThemeLegend.GlobalName = "cmdThemeLegend";
			this.cmdThemeLegend.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdThemeLegend.Icon")));
			this.cmdThemeLegend.Name = "cmdThemeLegend";
			this.cmdThemeLegend.Text = "Show Legend";
			this.cmdThemeLegend.Tooltip = "Legend";
			// 
			// cmdThemeDefault
			// 
			this.cmdThemeDefault.Description = "Show default appearance of nodes and lines";
			this.cmdThemeDefault.GlobalName = "cmdThemeDefault";
			this.cmdThemeDefault.Name = "cmdThemeDefault";
			this.cmdThemeDefault.Text = "Default Theme";
			this.cmdThemeDefault.Tooltip = "Show Default Theme";
			// 
			// mnuReport
			// 
			this.mnuReport.Description = "Reports for viewing current data. Reports for analysis results appear after anal" +
				"ysis is run";
			this.mnuReport.GlobalName = "mnuReport";
			this.mnuReport.Name = "mnuReport";
			this.mnuReport.Text = "&Reports";
			this.mnuReport.Tooltip = "Result Reports";
			// 
			// mnuHelp
			// 
			this.mnuHelp.GlobalName = "mnuHelp";
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdHelpContents,
            this.cmdHelpLicensing,
            this.cmdHelpAbout});
			this.mnuHelp.Text = "&Help";
			this.mnuHelp.Tooltip = "Help";
			// 
			// cmdHelpContents
			// 
			this.cmdHelpContents.Description = "Show help contents and index";
			this.cmdHelpContents.GlobalName = "cmdHelpContents";
			this.cmdHelpContents.Name = "cmdHelpContents";
			this.cmdHelpContents.Text = "&Contents...";
			this.cmdHelpContents.Tooltip = "Help Contents";
			// 
			// cmdHelpLicensing
			// 
			this.cmdHelpLicensing.Description = "View/update current licensing details";
			this.cmdHelpLicensing.GlobalName = "cmdHelpLicensing";
			this.cmdHelpLicensing.Name = "cmdHelpLicensing";
			this.cmdHelpLicensing.Text = "&Licensing...";
			this.cmdHelpLicensing.Tooltip = "Licensing Info";
			// 
			// cmdHelpAbout
			// 
			this.cmdHelpAbout.BeginGroup = true;
			this.cmdHelpAbout.Description = "Current software version";
			this.cmdHelpAbout.GlobalName = "cmdHelpAbout";
			this.cmdHelpAbout.Name = "cmdHelpAbout";
			this.cmdHelpAbout.Text = "&About...";
			this.cmdHelpAbout.Tooltip = "About DESS";
			// 
			// barMain
			// 
			this.barMain.AccessibleDescription = "Main Toolbar (barMain)";
			this.barMain.AccessibleName = "Main Toolbar";
			this.barMain.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.barMain.DockLine = 1;
			this.barMain.DockSide = DevComponents.DotNetBar.eDockSide.Top;
			this.barMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdToolbarOpen,
            this.cmdToolbarSave,
            this.cmdToolbarUndo,
            this.cmdToolbarRedo,
            this.cmdToolbarEdit,
            this.cmdToolbarDelete,
            this.cmdToolbarAddPowerTrans,
            this.cmdToolbarChangeSwitch,
            this.cmdToolbarTraceUp,
            this.cmdToolbarTraceDown,
            this.cmdToolbarTraceCustom,
            this.cmdMapSelect,
            this.cmdMapRectSelect,
            this.cmdMapPolySelect,
            this.cmdMapNode,
            this.cmdMapLine,
            this.cmdMapDrag,
            this.cmdMapZoomIn,
            this.cmdMapZoomOut,
            this.cmdMapMoveNode,
            this.cmdMapCurrentLayer,
            this.cmdToolbarFindNode});
			this.barMain.Location = new System.Drawing.Point(0, 25);
			this.barMain.Name = "barMain";
			this.barMain.Size = new System.Drawing.Size(696, 29);
			this.barMain.Stretch = true;
			this.barMain.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.barMain.TabIndex = 1;
			this.barMain.TabStop = false;
			this.barMain.Text = "Main Toolbar";
			// 
			// cmdToolbarOpen
			// 
			this.cmdToolbarOpen.Description = "Open an existing system";
			this.cmdToolbarOpen.GlobalName = "cmdToolbarOpen";
			this.cmdToolbarOpen.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToolbarOpen.Icon")));
			this.cmdToolbarOpen.Name = "cmdToolbarOpen";
			this.cmdToolbarOpen.Text = "&Open System...";
			this.cmdToolbarOpen.Tooltip = "Open Existing System";
			// 
			// cmdToolbarSave
			// 
			this.cmdToolbarSave.BeginGroup = true;
			this.cmdToolbarSave.Description = "Save current system data";
			this.cmdToolbarSave.GlobalName = "cmdToolbarSave";
			this.cmdToolbarSave.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToolbarSave.Icon")));
			this.cmdToolbarSave.Name = "cmdToolbarSave";
			this.cmdToolbarSave.Text = "&Save System";
			this.cmdToolbarSave.Tooltip = "Save System";
			// 
			// cmdToolbarUndo
			// 
			this.cmdToolbarUndo.BeginGroup = true;
			this.cmdToolbarUndo.Description = "Undo last command";
			this.cmdToolbarUndo.GlobalName = "cmdToolbarUndo";
			this.cmdToolbarUndo.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToolbarUndo.Icon")));
			this.cmdToolbarUndo.Name = "cmdToolbarUndo";
			this.cmdToolbarUndo.Text = "&Undo";
			this.cmdToolbarUndo.Tooltip = "Undo Previous Command";
			// 
			// cmdToolbarRedo
			// 
			this.cmdToolbarRedo.Description = "Redo a previously undone command";
			this.cmdToolbarRedo.GlobalName = "cmdToolbarRedo";
			this.cmdToolbarRedo.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToolbarRedo.Icon")));
			this.cmdToolbarRedo.Name = "cmdToolbarRedo";
			this.cmdToolbarRedo.Text = "&Redo";
			this.cmdToolbarRedo.Tooltip = "Redo Previous Undo";
			// 
			// cmdToolbarEdit
			// 
			this.cmdToolbarEdit.BeginGroup = true;
			this.cmdToolbarEdit.Description = "Edit currently selected node or line data";
			this.cmdToolbarEdit.GlobalName = "cmdToolbarEdit";
			this.cmdToolbarEdit.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToolbarEdit.Icon")));
			this.cmdToolbarEdit.Name = "cmdToolbarEdit";
			this.cmdToolbarEdit.Text = "&Edit";
			this.cmdToolbarEdit.Tooltip = "Edit Selected Item";
			// 
			// cmdToolbarDelete
			// 
			this.cmdToolbarDelete.Description = "Delete currently selected node(s) and/or line(s)";
			this.cmdToolbarDelete.GlobalName = "cmdToolbarDelete";
			this.cmdToolbarDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToolbarDelete.Icon")));
			this.cmdToolbarDelete.Name = "cmdToolbarDelete";
			this.cmdToolbarDelete.Text = "&Delete";
			this.cmdToolbarDelete.Tooltip = "Delete Selected Item(s)";
			// 
			// cmdToolbarAddPowerTrans
			// 
			this.cmdToolbarAddPowerTrans.Description = "Add a power transformer between currently selected HV and LV nodes. Hold down CTRL" +
				" key to select multiple nodes.";
			this.cmdToolbarAddPowerTrans.GlobalName = "cmdToolbarAddPowerTrans";
			this.cmdToolbarAddPowerTrans.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToolbarAddPowerTrans.Icon")));
			this.cmdToolbarAddPowerTrans.Name = "cmdToolbarAddPowerTrans";
			this.cmdToolbarAddPowerTrans.Text = "Add Power Transformer...";
			this.cmdToolbarAddPowerTrans.Tooltip = "Add Power Transformer";
			// 
			// cmdToolbarChangeSwitch
			// 
			this.cmdToolbarChangeSwitch.Description = "Change the status of currently selected switch(es)";
			this.cmdToolbarChangeSwitch.GlobalName = "cmdToolbarChangeSwitch";
			this.cmdToolbarChangeSwitch.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToolbarChangeSwitch.Icon")));
			this.cmdToolbarChangeSwitch.Name = "cmdToolbarChangeSwitch";
			this.cmdToolbarChangeSwitch.Text = "Change Switch Status";
			this.cmdToolbarChangeSwitch.Tooltip = "Change Switch Status";
			// 
			// cmdToolbarTraceUp
			// 
			this.cmdToolbarTraceUp.BeginGroup = true;
			this.cmdToolbarTraceUp.Description = "Select nodes and lines upstream from a single selected node or line";
			this.cmdToolbarTraceUp.GlobalName = "cmdToolbarTraceUp";
			this.cmdToolbarTraceUp.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToolbarTraceUp.Icon")));
			this.cmdToolbarTraceUp.Name = "cmdToolbarTraceUp";
			this.cmdToolbarTraceUp.Text = "Trace &Up";
			this.cmdToolbarTraceUp.Tooltip = "Select Upstream Items";
			// 
			// cmdToolbarTraceDown
			// 
			this.cmdToolbarTraceDown.Description = "Select nodes and lines supplied by a selected node or line";
			this.cmdToolbarTraceDown.GlobalName = "cmdToolbarTraceDown";
			this.cmdToolbarTraceDown.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToolbarTraceDown.Icon")));
			this.cmdToolbarTraceDown.Name = "cmdToolbarTraceDown";
			this.cmdToolbarTraceDown.Text = "Trace &Down";
			this.cmdToolbarTraceDown.Tooltip = "Select Downstream Items";
			// 
			// cmdToolbarTraceCustom
			// 
			this.cmdToolbarTraceCustom.Description = "Upstream or downstream connectivity tracing from/between selected node(s)";
			this.cmdToolbarTraceCustom.GlobalName = "cmdToolbarTraceCustom";
			this.cmdToolbarTraceCustom.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToolbarTraceCustom.Icon")));
			this.cmdToolbarTraceCustom.Name = "cmdToolbarTraceCustom";
			this.cmdToolbarTraceCustom.Text = "Custom &Trace...";
			this.cmdToolbarTraceCustom.Tooltip = "Custom Trace";
			// 
			// cmdMapSelect
			// 
			this.cmdMapSelect.BeginGroup = true;
			this.cmdMapSelect.Checked = true;
			this.cmdMapSelect.Description = "Select tool. Add to selection with Ctrl. Delete from selection with Shift.";
			this.cmdMapSelect.GlobalName = "cmdMapSelect";
			this.cmdMapSelect.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMapSelect.Icon")));
			this.cmdMapSelect.Name = "cmdMapSelect";
			this.cmdMapSelect.OptionGroup = "MapTool";
			this.cmdMapSelect.Text = "Select";
			this.cmdMapSelect.Tooltip = "Select Tool";
			// 
			// cmdMapRectSelect
			// 
			this.cmdMapRectSelect.Description = "Rectangle select tool. Select nodes and lines on current layer within a rectangle" +
				"";
			this.cmdMapRectSelect.GlobalName = "cmdMapRectSelect";
			this.cmdMapRectSelect.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMapRectSelect.Icon")));
			this.cmdMapRectSelect.Name = "cmdMapRectSelect";
			this.cmdMapRectSelect.OptionGroup = "MapTool";
			this.cmdMapRectSelect.Text = "Rectangle Select";
			this.cmdMapRectSelect.Tooltip = "Rectangle Select Tool";
			// 
			// cmdMapPolySelect
			// 
			this.cmdMapPolySelect.Description = "Polygon select tool. Select nodes and lines on the current layer within a custom" +
				" polygon";
			this.cmdMapPolySelect.GlobalName = "cmdMapPolySelect";
			this.cmdMapPolySelect.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMapPolySelect.Icon")));
			this.cmdMapPolySelect.Name = "cmdMapPolySelect";
			this.cmdMapPolySelect.OptionGroup = "MapTool";
			this.cmdMapPolySelect.Text = "Polygon Select";
			this.cmdMapPolySelect.Tooltip = "Polygon Select Tool";
			// 
			// cmdMapNode
			// 
			this.cmdMapNode.Description = "New node tool. Create a new node on the current layer";
			this.cmdMapNode.GlobalName = "cmdMapNode";
			this.cmdMapNode.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMapNode.Icon")));
			this.cmdMapNode.Name = "cmdMapNode";
			this.cmdMapNode.OptionGroup = "MapTool";
			this.cmdMapNode.Text = "New Node";
			this.cmdMapNode.Tooltip = "New Node Tool";
			// 
			// cmdMapLine
			// 
			this.cmdMapLine.Description = "New line tool. Create a new line on current layer. Click on start node and middl" +
				"e points. Double-click on end node";
			this.cmdMapLine.GlobalName = "cmdMapLine";
			this.cmdMapLine.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMapLine.Icon")));
			this.cmdMapLine.Name = "cmdMapLine";
			this.cmdMapLine.OptionGroup = "MapTool";
			this.cmdMapLine.Text = "New Line";
			this.cmdMapLine.Tooltip = "New Line Tool";
			// 
			// cmdMapDrag
			// 
			this.cmdMapDrag.Description = "Drag tool. Click and drag to recenter map";
			this.cmdMapDrag.GlobalName = "cmdMapDrag";
			this.cmdMapDrag.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMapDrag.Icon")));
			this.cmdMapDrag.Name = "cmdMapDrag";
			this.cmdMapDrag.OptionGroup = "MapTool";
			this.cmdMapDrag.Text = "Drag Map";
			this.cmdMapDrag.Tooltip = "Drag Map Tool";
			// 
			// cmdMapZoomIn
			// 
			this.cmdMapZoomIn.Description = "Zoom in tool. Mouse wheel can also be used to zoom";
			this.cmdMapZoomIn.GlobalName = "cmdMapZoomIn";
			this.cmdMapZoomIn.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMapZoomIn.Icon")));
			this.cmdMapZoomIn.Name = "cmdMapZoomIn";
			this.cmdMapZoomIn.OptionGroup = "MapTool";
			this.cmdMapZoomIn.Text = "Zoom In";
			this.cmdMapZoomIn.Tooltip = "Zoom In Tool";
			// 
			// cmdMapZoomOut
			// 
			this.cmdMapZoomOut.Description = "Zoom out tool. Mouse wheel can also be used to zoom.";
			this.cmdMapZoomOut.GlobalName = "cmdMapZoomOut";
			this.cmdMapZoomOut.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMapZoomOut.Icon")));
			this.cmdMapZoomOut.Name = "cmdMapZoomOut";
			this.cmdMapZoomOut.OptionGroup = "MapTool";
			this.cmdMapZoomOut.Text = "Zoom Out";
			this.cmdMapZoomOut.Tooltip = "Zoom Out Tool";
			// 
			// cmdMapMoveNode
			// 
			this.cmdMapMoveNode.Description = "Move node or line tool. Click on node or line vertex on current layer and drag t" +
				"o new position";
			this.cmdMapMoveNode.GlobalName = "cmdMapMoveNode";
			this.cmdMapMoveNode.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMapMoveNode.Icon")));
			this.cmdMapMoveNode.Name = "cmdMapMoveNode";
			this.cmdMapMoveNode.OptionGroup = "MapTool";
			this.cmdMapMoveNode.Text = "Move Node or Line";
			this.cmdMapMoveNode.Tooltip = "Move Node Tool";
			// 
			// cmdMapCurrentLayer
			// 
			this.cmdMapCurrentLayer.BeginGroup = true;
			this.cmdMapCurrentLayer.ComboWidth = 100;
			this.cmdMapCurrentLayer.Description = "Current layer for adding and editing nodes and lines";
			this.cmdMapCurrentLayer.GlobalName = "cmdMapCurrentLayer";
			this.cmdMapCurrentLayer.ItemHeight = 18;
			this.cmdMapCurrentLayer.Name = "cmdMapCurrentLayer";
			this.cmdMapCurrentLayer.Text = "Current Layer";
			this.cmdMapCurrentLayer.Tooltip = "Current Map Layer";
			// 
			// cmdToolbarFindNode
			// 
			this.cmdToolbarFindNode.Description = "Show the Find Node dialog for finding nodes by ID, name or description";
			this.cmdToolbarFindNode.GlobalName = "cmdToolbarFindNode";
			this.cmdToolbarFindNode.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdToolbarFindNode.Icon")));
			this.cmdToolbarFindNode.Name = "cmdToolbarFindNode";
			this.cmdToolbarFindNode.Text = "Find &Node...";
			this.cmdToolbarFindNode.Tooltip = "Find Node";
			// 
			// barTopDockSite
			// 
			this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
			this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.barTopDockSite.Location = new System.Drawing.Point(0, 55);
			this.barTopDockSite.Name = "barTopDockSite";
			this.barTopDockSite.Size = new System.Drawing.Size(696, 0);
			this.barTopDockSite.TabIndex = 53;
			this.barTopDockSite.TabStop = false;
			// 
			// FrmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(696, 526);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.barLeftDockSite);
			this.Controls.Add(this.barRightDockSite);
			this.Controls.Add(this.barTopDockSite);
			this.Controls.Add(this.barBottomDockSite);
			this.Controls.Add(this.dockSite1);
			this.Controls.Add(this.dockSite2);
			this.Controls.Add(this.dockSite3);
			this.Controls.Add(this.dockSite4);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "FrmMain";
			this.Text = "DESS";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMain_Closing);
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.panelMain.ResumeLayout(false);
			this.barBottomDockSite.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dockBottom)).EndInit();
			this.dockBottom.ResumeLayout(false);
			this.panelDockContainer1.ResumeLayout(false);
			this.barLeftDockSite.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dockSide)).EndInit();
			this.dockSide.ResumeLayout(false);
			this.panelDockContainer2.ResumeLayout(false);
			this.panelDockContainer3.ResumeLayout(false);
			this.panelDockContainer4.ResumeLayout(false);
			this.dockSite4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barStatus)).EndInit();
			this.barStatus.ResumeLayout(false);
			this.dockSite3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mnuMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barMain)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
