/*
 * Handles the main form's map, toolbar and status-bar events and the helpers they call. Map tool
 * events become node creation, node or line editing, a context menu, or a new selection limited to
 * the active layer. Mouse movement hit-tests the map to build hover tooltips and to write the
 * pointer coordinates to the status bar. Most handlers share mManager.System and return early
 * while it is null, and mMouseOverObject remembers the hovered object between moves. Window
 * settings are read in FrmMain_Load and written back by SaveIni when the form closes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;
using DevComponents.DotNetBar;
using RENVAREN.BaseUI;
using RENVAREN.Analysis.User;
using DevComponents.DotNetBar.Layout;


namespace RENVAREN.UI
{
    /// <summary>
    /// Summary description for FrmMain.
    /// </summary>
    //NOTE:  THIS IS NOT A DISPOSABLE FORM BECAUSE A MDI PARENT FORM SHOULD NEVER BE CLOSED
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region Variables 
        /// <summary>
        /// Matches the call that ReloadLayerComboList makes when it raises LayersGathered with the
        /// layer references it collected.
        /// </summary>
        public delegate void LayerListGatheredEventHandler(object sender, List<RENVAREN.User.DessLayer> layers);
        public delegate DessObjectCollection FrmFindNodeEventHandler(bool multiSelect, int type);
        /// <summary>
        /// Matches ErrorsUpdated(false, null) in mManager_SystemClosing, where show is false and no
        /// error collection is passed.
        /// </summary>
        public delegate void DessErrorsEventHandler(bool show, ErrorCollection errors);
        /// <summary>
        /// Matches MeterPinged(this, node) in OnPingMeter, which passes the first selected object
        /// as the node.
        /// </summary>
        public delegate void NodeEventHandler(object sender, Node node);
        #endregion

        #region Helper Methods
        /// <summary>
        /// Does nothing when the form is hosted as a user control. Otherwise it always stores the
        /// window state, but stores position and size only in the Normal state, because the bounds
        /// of a minimized or maximized window are not the ones to restore.
        /// </summary>
        private void SaveIni()
        {
            if (!_isUserControl)
            {
                XmlIni ini = new XmlIni();
                ini.SaveSetting("Form.State", this.WindowState.ToString());
                // If the window is flopping over, I don't care where it is...
                if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
                {
                    ini.SaveSetting("Form.Left", this.Left.ToString());
                    ini.SaveSetting("Form.Top", this.Top.ToString());
                    ini.SaveSetting("Form.Width", this.Width.ToString());
                    ini.SaveSetting("Form.Height", this.Height.ToString());
                }
                ini.Save();
            }
        }

        #endregion
        #region User Events
        /// <summary>
        /// Rebuilds the layer combo from the system's layer references, reselects the active layer,
        /// and then hands the same layers to LayersGathered subscribers. If an exception is thrown,
        /// the combo stays as far as it got and the event may not be raised.
        /// </summary>
        internal void ReloadLayerComboList()
        {
            try
            {
                List<RENVAREN.User.DessLayer> layers = new List<RENVAREN.User.DessLayer>();
                cmdMapCurrentLayer.Items.Clear();
                // The return comes after Clear, so with no system loaded the combo ends up empty
                // and LayersGathered is not raised.
                if (this.mManager.System == null) return;
                foreach (RENVAREN.User.DessLayer layer in this.mManager.System.References.Values(RENVAREN.ReferenceType.Layer))
                    cmdMapCurrentLayer.Items.Add(new ListItem(layer.Description, layer));
                (this.cmdMapCurrentLayer.ComboBoxEx as System.Windows.Forms.ComboBox).Sorted = true;
                // A second enumeration collects the layers for the event in the order Values
                // returns them, which is separate from the combo's sorted display order.
                foreach (RENVAREN.User.DessLayer layer in this.mManager.System.References.Values(RENVAREN.ReferenceType.Layer))
                    layers.Add(layer);
                // Finds the item whose layer is the current ActiveLayer using ==, so the combo
                // shows the active layer after the list is rebuilt.
                foreach (ListItem item in this.cmdMapCurrentLayer.Items)
                    if ((item.Value as RENVAREN.User.DessLayer) == this.mManager.System.ActiveLayer)
                    {
                        this.cmdMapCurrentLayer.SelectedItem = item;
                        break;
                    }

                // fire off the event that says we have the new "MapLayers", which is basically our references, so we can build the LayerControl properly
                if (LayersGathered != null) LayersGathered(this, layers);
                this.cmdMapCurrentLayer.Refresh();
            }
            catch (System.Exception )
            {

            }
        }
        /// <summary>
        /// Copies the combo's selection into System.ActiveLayer, the reverse of the selection step
        /// in ReloadLayerComboList. With no selected item the active layer stays unchanged. The map
        /// tool handlers below restrict hit tests and selections to this layer.
        /// </summary>
        public void ChangeActiveLayer()
        {
            if (this.mManager.System == null)
                return;

            if (this.cmdMapCurrentLayer.SelectedItem != null)
                this.mManager.System.ActiveLayer = (this.cmdMapCurrentLayer.SelectedItem as ListItem).Value as RENVAREN.User.DessLayer;
        }
        /// <summary>
        /// Pumps pending window messages with DoEvents so the form can repaint while a long
        /// operation runs.
        /// </summary>
        internal void SetProgress(float percent, string description)
        {
            System.Windows.Forms.Application.DoEvents();
        }

        #region Form Methods
        /// <summary>
        /// Settings are restored before the Select tool is set. Select is the tool name that the
        /// double-click and right-click handlers respond to.
        /// </summary>
        private void FrmMain_Load(object sender, System.EventArgs e)
        {
            ReadIni();
            map.CurrentToolName = "Select";
        }

        private void FrmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveIni();
        }
        #endregion

        #region Map
        /// <summary>
        /// Responds only to the "Node" tool and needs an active layer. It hit-tests for a line on
        /// the active layer's map layer. If a line is found and the user answers Yes, the new node
        /// goes into that line; otherwise line stays null and the node is created on its own.
        /// </summary>
        private void map_PointToolClicked(object sender, RENVAREN.Display.PointToolEventArgs e)
        {
            if (this.mManager.System == null || this.mManager.System.ActiveLayer == null)
                return;

            if (e.Name == "Node")
            {
                // search for an existing line
                RENVAREN.User.DessLine line = null;
                MapObject obj;

                // On lat/long maps the point comes from PointedCoordinate, which map_TrackPosition
                // sets, rather than from e.MapPoint. The same choice is repeated when the node is
                // created.
                if (map.IsLatLongVersion)
                {
                    DPoint mapP = new DPoint(map.PointedCoordinate.X, map.PointedCoordinate.Y);
                    obj = map.ObjectAtPoint(mapP, this.mManager.System.ActiveLayer.MapLayer, MapObjectType.Line);
                }
                else
                {
                    obj = map.ObjectAtPoint(e.MapPoint, this.mManager.System.ActiveLayer.MapLayer, MapObjectType.Line);
                }
                if (obj != null)
                {
                    if (MessageBox.Show(this, "Do you want to insert the new node into a line?", "New Node", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        line = obj.Tag as RENVAREN.User.DessLine;
                }
                this.ShowNewNode(map.IsLatLongVersion ? new DPoint(map.PointedCoordinate.X, map.PointedCoordinate.Y) : e.MapPoint, line);
            }
        }

        /// <summary>
        /// Opens FrmNode to create a node at mapPoint on the active layer, inside line when that is
        /// not null, and then re-renders the map. It reads mManager.System.ActiveLayer without
        /// checking it, so callers must make sure a system and an active layer exist, as
        /// map_PointToolClicked does.
        /// </summary>
        public void ShowNewNode(DPoint mapPoint, DessLine line)
        {
            using (FrmNode f = new FrmNode())
            {
                // Don't want to undo here. Undo will be taken care of later.
                f.ShowNewNode(mManager, mapPoint, line, mManager.System.ActiveLayer);
                Map.RenderMap(true);
            }
        }

        /// <summary>
        /// Acts only for the Select tool, and returns early when no system is loaded or Ctrl is
        /// held. When exactly one object is already selected, that object is edited without a hit
        /// test. Otherwise the object under the pointer is used.
        /// </summary>
        private void map_PointToolDoubleClicked(object sender, RENVAREN.Display.PointToolEventArgs e)
        {
            if (this.mManager.System == null)
                return;
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) != 0)
                return;
            if (e.Name == "Select")
            {
                MapObject obj;
                // don't search if only one object is selected (since we're editing it anyway)
                if (map.SelectedObjects.Count == 1)
                    obj = map.SelectedObjects.OfType<MapObject>().FirstOrDefault();
                else
                    obj = map.ObjectAtPoint(e.MapPoint, true, true);
                // Only objects whose map layer has a Layer as its Tag are edited. Points open the
                // node dialog, lines go to mManager.EditObject, and anything else is ignored.
                if ((obj is MapPoint) && (obj.Layer.Tag is Layer)) // a node
                {
                    using (FrmNode f = new FrmNode())
                    {
                        // Don't want to undo here. Undo will be taken care of later.
                        f.ShowEditNode(mManager, obj.Tag as DessNode);
                    }
                }
                else if ((obj is MapLine) && (obj.Layer.Tag is Layer)) // a line
                {
                    mManager.EditObject(obj.Tag, true);
                }
            }
        }

        /// <summary>
        /// Stores the clicked map point on the context menu so its commands know where the click
        /// happened. It then converts the map-control point to screen coordinates to place the
        /// popup.
        /// </summary>
        private void map_PointToolRightClicked(object sender, RENVAREN.Display.PointToolEventArgs e)
        {
            if (this.mManager.System == null)
                return;
            if (e.Name == "Select")
            {
                contextMenu.MapPoint = e.MapPoint;
                contextMenu.Popup(map.PointToScreen(e.ScreenPoint));
            }
        }

        /// <summary>
        /// For the "PolySelect" tool, replaces the current selection with every object inside the
        /// polygon on the active layer only.
        /// </summary>
        private void map_PolyToolComplete(object sender, RENVAREN.Display.PolyToolEventArgs e)
        {
            if (this.mManager.System == null || this.mManager.System.ActiveLayer == null)
                return;

            if (e.Name == "PolySelect")
            {
                MapObjectCollection pObjects = map.ObjectsInPolygon(e.MapPoints, this.mManager.System.ActiveLayer.MapLayer, MapObjectType.All);
                map.ClearSelection();
                map.Select(pObjects);
            }
        }

        #region Rectangle
        /// <summary>
        /// Unlike the polygon handler, this one does not check the tool name: any completed
        /// rectangle replaces the selection with the active layer's objects inside it.
        /// </summary>
        private void map_RectangleToolComplete(object sender, RENVAREN.Display.RectangleToolEventArgs e)
        {
            if (this.mManager.System == null || this.mManager.System.ActiveLayer == null)
                return;

            RENVAREN.Display.MapObjectCollection rectObjects = map.ObjectsInRect(e.MapRect, true, this.mManager.System.ActiveLayer.MapLayer, RENVAREN.Display.MapObjectType.All);
            map.ClearSelection();
            map.Select(rectObjects);
        }

        #endregion

        /// <summary>
        /// Runs on every mouse move. It finds the object under the pointer, rebuilds the tooltip
        /// only when that object changes, and then updates the status-bar coordinates. Exceptions
        /// go to RecoverableException instead of leaving the event handler.
        /// </summary>
        private void map_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                #region Object Tool Tips

                MapObject newMouseOverObject = null;
                DPoint mapPoint = Map.ToMapPoint(e.Location);
                string coordString = "";

                #region Normal
                if ((this.mManager.System != null))
                {
                    MapObject currentMouseOverObject = null;
                    MapObject currentNodeMouseOverObject = null;
                    // look for nodes in all the layers
                    for (int iPos = (this.map.Layers.Count - 1); iPos >= this.mManager.System.BackgroundMaps.Count; iPos--)
                    {
                        if (!this.map.Layers[iPos].IsVisible)
                            continue;
                        currentMouseOverObject = this.map.ObjectAtPoint(mapPoint, this.map.Layers[iPos], MapObjectType.MapPoint);
                        if (currentMouseOverObject != null)
                        {
                            break;
                        }
                        else if (currentNodeMouseOverObject == null)
                            currentNodeMouseOverObject = this.map.ObjectAtPoint(mapPoint, this.map.Layers[iPos], MapObjectType.Line);
                    }
                    newMouseOverObject = currentMouseOverObject ?? currentNodeMouseOverObject;
                }
                #endregion

                #endregion
                // Comparing with the cached object keeps the tooltip text from being rebuilt on
                // moves that stay over the same object.
                if (newMouseOverObject != this.mMouseOverObject)
                {
                    // Only objects tagged as DessNode or DessLine get a tooltip; anything else
                    // clears it.
                    if ((newMouseOverObject != null) && ((newMouseOverObject.Tag is DessNode) || (newMouseOverObject.Tag is DessLine)))
                    {
                        // don't allow the tooltip to follow the mouse (keep it on top and allow selection to "behind" it)
                        this.mapTip.Active = false;

                        if (newMouseOverObject.Tag is RENVAREN.User.DessNode)
                        {
                            RENVAREN.User.DessNode node = newMouseOverObject.Tag as RENVAREN.User.DessNode;
                            // Node text is the label, an optional description, the nominal
                            // voltage, and one line for each element, named by its descriptor.
                            coordString = "Node " + node.AltLabel;
                            if (node.Description.Length > 0)
                                coordString += "\nDescription: " + node.Description;
                            coordString += "\nLayer: " + node.NomVoltage.ToString() + "V";
                            foreach (Element element in node.Elements)
                            {
                                string subTypeValue = element.Description;
                                // Meters show their number, account, voltage, amps and phase name
                                // instead of their description.
                                if (element.SubType == (int)RENVAREN.ElementType.Meter)
                                {
                                    RENVAREN.Meter meter = (RENVAREN.Meter)element;
                                    subTypeValue = $"{meter.MeterNumber}, {meter.AccountNumber}, {meter.Voltage} V, {meter.Amps} A, {Manager.System.PhaseName(meter.PhElement)}";
                                }

                                else if (element.SubType == 2) // switch_
                                {
                                    // For subtype 2 the element is cast to Switch. It reads "Open"
                                    // when its open phases equal its own phasing or the parent
                                    // node's attached phasing, "Closed" when none are open, and
                                    // otherwise names the open phases.
                                    RENVAREN.Switch brake = element as RENVAREN.Switch;
                                    if (brake.PhOpen == brake.PhElement || brake.PhOpen == brake.ParentNode.AttachedPhasing())
                                        subTypeValue = "Open";
                                    else if (brake.PhOpen == PhaseType.None)
                                        subTypeValue = "Closed";
                                    else
                                        subTypeValue = this.Manager.System.PhaseName(brake.PhOpen) + " Open";
                                }
                                else if (element.SubType == (int)RENVAREN.ElementType.LoadGenerator)
                                {
                                    // In real-time mode a notice is put in front of the text built
                                    // so far.
                                    if (mManager.IsRealtime)
                                    {
                                        coordString = "Notice: Loads and generation are aggregated in real-time\n\n" + coordString;
                                    }
                                }
                                // The label for each element line comes from the system descriptor
                                // for the element's subtype, so the system is cast to PowerSystem
                                // here.
                                coordString += "\n" + ((RENVAREN.PowerSystem)this.mManager.System).Descriptor.GetDescriptor((int)element.SubType, true).DisplayName + ": " + subTypeValue;
                            }
                            // Result details are appended only after results exist. The true flag
                            // requests node info, and the line branch passes false.
                            if (this.mManager.Results != null) coordString += "\n\n" + mManager.Results.GetTooltipInfo(true, node.ID);
                        }
                        else if (newMouseOverObject.Tag is RENVAREN.User.DessLine)
                        {
                            RENVAREN.User.DessLine line = newMouseOverObject.Tag as RENVAREN.User.DessLine;
                            coordString = "Line " + line.Label;
                            // Each end node is shown by ID and, when its Name is not empty, by
                            // name as well. The casts assume both ends are DessNode.
                            coordString += "\nNodes: " + line.Node1.ID.ToString();
                            if ((line.Node1 as RENVAREN.User.DessNode).Name.Length > 0)
                                coordString += ": " + (line.Node1 as RENVAREN.User.DessNode).Name;
                            coordString += ", " + line.Node2.ID.ToString();
                            if ((line.Node2 as RENVAREN.User.DessNode).Name.Length > 0)
                                coordString += ": " + (line.Node2 as RENVAREN.User.DessNode).Name;
                            coordString += "\nLayer: " + line.DetermineLayer().Voltage.ToString() + "V";
                            coordString += "\nPhasing: " + this.mManager.System.PhaseName(line.PhLine);
                            if (line.ConductorRef != null) coordString += "\nConductor: " + line.ConductorRef.ID.ToString() + ": " + line.ConductorRef.Description;
                            if (this.mManager.Results != null) coordString += "\n\n" + mManager.Results.GetTooltipInfo(false, line.ID);
                        }
                        // The text is always put on the WinForms tooltip. With the experimental
                        // WPF tooltips it is also sent through RaiseExToolTipContentChanged, and
                        // the WinForms tooltip stays inactive.
                        mapTip.SetToolTip(map, coordString);
                        if (!Manager.UseExperimentalWPFToolTips)
                            mapTip.Active = true;
                        else
                            Manager.RaiseExToolTipContentChanged(coordString);
                    }
                    else
                    {
                        // Leaving an object deactivates the tooltip, or sends an empty string to
                        // the WPF path.
                        if (!Manager.UseExperimentalWPFToolTips)
                            mapTip.Active = false;
                        else
                            Manager.RaiseExToolTipContentChanged("");
                    }
                    // Updated only inside the change branch, so the cache always holds the object
                    // the current tooltip was built for.
                    this.mMouseOverObject = newMouseOverObject;
                }

                // recalculate status bar coordinates
                if (this.map.Layers.Count == 0)
                {
                    coordString = "";
                }
                else if (this.mManager.System.CoordinateUnit == RENVAREN.Display.CoordinateUnit.UTM)
                {
                    //calculated in mousecoord event...
                }
                else
                {
                    // Converts the decimal map coordinates to the system's unit. With the format
                    // #.0000, 12.345678 shows as 12.3457, and 0.5 shows as .5000 with no leading
                    // zero.
                    string unit = RENVAREN.Display.Transform.UnitShortName(this.mManager.System.CoordinateUnit);
                    coordString = $" X:{RENVAREN.Display.Transform.ConvertLength(mapPoint.X, RENVAREN.Display.CoordinateUnit.Decimal, this.mManager.System.CoordinateUnit):#.0000}{unit}, Y:{RENVAREN.Display.Transform.ConvertLength(mapPoint.Y, RENVAREN.Display.CoordinateUnit.Decimal, this.mManager.System.CoordinateUnit):#.0000}{unit} ";
                }

                // The status bar is written only when a system is loaded and the unit is not UTM.
                // With no layers this writes an empty string.
                if ((this.mManager.System != null) && (this.mManager.System.CoordinateUnit != RENVAREN.Display.CoordinateUnit.UTM))
                {
                    this.StatusBarViewModel.Coordinates = coordString ;
                    stbCoord.Text = coordString;
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionHandler.RecoverableException(ex);
            }
        }

        /// <summary>
        /// Shows the tracked position in degrees and the zoom level. It then stores the coordinate
        /// in PointedCoordinate, which map_PointToolClicked reads on lat/long maps.
        /// </summary>
        private void map_TrackPosition(RENVAREN.Display.DPoint coord)
        {
            string t = " X:" + coord.X.ToString() + "°, Y:" + coord.Y.ToString() + "°";

            this.StatusBarViewModel.Coordinates = t;
            stbCoord.Text = t;
            this.StatusBarViewModel.Coordinates = t;
            this.StatusBarViewModel.WidthOrZoom = " Zoom Level: " + map.Zoom;
            stbWidth.Text = " Zoom Level: " + map.Zoom;

            map.PointedCoordinate = coord;      //this normally set when mouse moves
        }

        /// <summary>
        /// Clears the coordinates so the status bar does not keep showing a position once the
        /// pointer is off the map.
        /// </summary>
        private void map_MouseLeave(object sender, System.EventArgs e)
        {
            this.StatusBarViewModel.Coordinates = "";
            stbCoord.Text = "";
        }

        /// <summary>
        /// Focusing on entry sends keyboard and mouse-wheel input to the map without a click first.
        /// </summary>
        private void map_MouseEnter(object sender, System.EventArgs e)
        {
            Map.Focus();
        }

        /// <summary>
        /// With no layers, the width is cleared only when a system is loaded and its unit is not
        /// UTM. Otherwise, for non-UTM units, map.Zoom is converted from decimal to the system unit
        /// with one decimal place, so 1234.56 shows as 1234.6.
        /// </summary>
        private void map_ViewChanged(object sender, System.EventArgs e)
        {
            if (this.map.Layers.Count == 0)
            {
                if ((this.mManager.System != null) && (this.mManager.System.CoordinateUnit != RENVAREN.Display.CoordinateUnit.UTM))
                {
                    this.StatusBarViewModel.WidthOrZoom = "";
                    stbWidth.Text = "";
                }
            }
            else
            {
                if (this.mManager.System.CoordinateUnit == RENVAREN.Display.CoordinateUnit.UTM) {/*do nothing*/}
                else
                {
                    this.StatusBarViewModel.WidthOrZoom = $" Width: {RENVAREN.Display.Transform.ConvertLength(map.Zoom, RENVAREN.Display.CoordinateUnit.Decimal, this.mManager.System.CoordinateUnit):#.0} {RENVAREN.Display.Transform.UnitShortName(this.mManager.System.CoordinateUnit)}";
                    stbWidth.Text = $" Width: {RENVAREN.Display.Transform.ConvertLength(map.Zoom, RENVAREN.Display.CoordinateUnit.Decimal, this.mManager.System.CoordinateUnit):#.0} {RENVAREN.Display.Transform.UnitShortName(this.mManager.System.CoordinateUnit)}";
                }
            }
        }

        #endregion

        #endregion
        #region Bar/Menu Events
        #region Menu

        /// <summary>
        /// Every bar item is sent to DoCommand by its Name, so item names act as the command
        /// identifiers.
        /// </summary>
        private void barManager_ItemClick(object sender, System.EventArgs e)
        {
            this.DoCommand((sender as DevComponents.DotNetBar.BaseItem).Name);
        }

        #endregion
        #region Side Bar
        private void barManager_DockTabChange(object sender, DevComponents.DotNetBar.DockTabChangeEventArgs e)
        {
            dockSide.Text = e.NewTab.Text;
        }

        #endregion
        #region Bottom Window
        /// <summary>
        /// Closing any bar is cancelled. Only the bottom dock is also hidden, so all other bars
        /// stay as they were.
        /// </summary>
        private void barManager_BarClosing(object sender, DevComponents.DotNetBar.BarClosingEventArgs e)
        {
            e.Cancel = true;
            if (this.dockBottom == sender) this.dockBottom.Visible = false;
        }

        #endregion
        #region Status Bar

        private void UserCommands_CommandUpdate(object sender, System.EventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// While mShowingProgress is set, the progress display owns stbText, so hover descriptions
        /// are not written.
        /// </summary>
        private void barManager_MouseEnter(object sender, System.EventArgs e)
        {
            if(!mShowingProgress)
                if (sender is DevComponents.DotNetBar.BaseItem) stbText.Text = " " + (sender as DevComponents.DotNetBar.BaseItem).Description;
        }

        /// <summary>
        /// Searches the top-level items of barMain, then mnuMain, then the sub-items of
        /// mnuAnalysis; the first item whose Name matches supplies its description. With no match,
        /// stbText is cleared.
        /// </summary>
        public void ShowDescriptionInTaskbar(string cmdName)
        {
            if (!mShowingProgress)
            {
                foreach (DevComponents.DotNetBar.BaseItem item in barMain.Items)
                    if (item.Name == cmdName)
                    {
                        stbText.Text = " " + item.Description;
                        return;
                    }
                foreach (DevComponents.DotNetBar.BaseItem item in mnuMain.Items)
                    if (item.Name == cmdName)
                    {
                        stbText.Text = " " + item.Description;
                        return;
                    }
                foreach (DevComponents.DotNetBar.ButtonItem item in mnuAnalysis.SubItems)
                    if (item.Name == cmdName)
                    {
                        stbText.Text = " " + item.Description;
                        return;
                    }
                stbText.Text = "";
            }
        }
        private void barManager_MouseLeave(object sender, System.EventArgs e)
        {
            if (!mShowingProgress)
            stbText.Text = "";
        }
        #endregion
        #region Tabs
        /// <summary>
        /// When hosted as a user control with an ErrorsUpdated subscriber, the subscriber is told
        /// to hide errors. In every other case the bottom dock is hidden directly.
        /// </summary>
        private void mManager_SystemClosing(object sender, System.EventArgs e)
        { 
            if (this._isUserControl && ErrorsUpdated != null)
                ErrorsUpdated(false, null);
            else
                dockBottom.Visible = false;
        }

        #endregion
        #endregion
        #region Command Add in Points
        private void mnuTheme_Click(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// The tool name chosen here is what the map handlers compare against, such as "Select",
        /// "Node" and "PolySelect".
        /// </summary>
        public void SetCurrentTool(string tool)
        {
            map.CurrentToolName = tool;
        }

        public string GetCurrentTool()
        {
            return map.CurrentToolName;
        }
        #region Double Click Events
        /// <summary>
        /// Subscribes only when the map reports no handler attached, so repeated calls do not add
        /// map_PointToolDoubleClicked twice.
        /// </summary>
        public void SetPointToolDoubleClick()
        {
            // sometimes we get select events before the tool window is opened.
            if (map.IsPointToolDoubleClickedNull())
                map.PointToolDoubleClicked += new RENVAREN.Display.PointToolEventHandler(map_PointToolDoubleClicked);
        }

        /// <summary>
        /// Unsubscribes only when a handler is attached, the counterpart of
        /// SetPointToolDoubleClick.
        /// </summary>
        public void RemovePointToolDoubleClick()
        {
            if (!map.IsPointToolDoubleClickedNull())
                map.PointToolDoubleClicked -= new RENVAREN.Display.PointToolEventHandler(map_PointToolDoubleClicked);
        }

        #endregion

        #region Others
        /// <summary>
        /// Raises MeterPinged only when there is a subscriber and the first selected object is a
        /// Node. Any other selected objects are ignored.
        /// </summary>
        public void OnPingMeter()
        {
            if (MeterPinged != null && this.Manager.System.SelectedObjects.Count > 0 && this.Manager.System.SelectedObjects[0] is Node)
                MeterPinged(this, (Node)this.Manager.System.SelectedObjects[0]);
        }

        /// <summary>
        /// Uses the first selected object when it is a Node, looks for a DistributionTransformer
        /// element on it, and selects and shows the nodes that DownstreamSecondaryTrace returns. If
        /// no transformer is found, nothing happens.
        /// </summary>
        private void TraceSecondaryTransformers()
        {
            if (this.Manager.System.SelectedObjects.Count > 0 && this.Manager.System.SelectedObjects[0] is Node)
            {
                DistributionTransformer xfmr = (this.Manager.System.SelectedObjects[0] as Node).ContainsElmt((int)ElementType.DistributionTransformer) as DistributionTransformer;
                if (xfmr != null)
                {
                    DessObjectCollection allDownSecNodes = xfmr.DownstreamSecondaryTrace();
                    SelectAndShow(allDownSecNodes);
                }
            }
        }


        #endregion
        #endregion
    }
}
