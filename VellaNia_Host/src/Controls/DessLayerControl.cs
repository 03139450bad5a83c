/*
 * A WPF user control that shows the open system's layers as a tree with three fixed groups:
 * electrical layers, background layers and node-type visibility specs. Setting Manager subscribes
 * to the manager's system open and close events. Opening a system hooks its layer, object,
 * property, active-layer and unit events, and each of these calls RefreshTree, which rebuilds the
 * groups' children from Map.Layers and PointVisibilitySpecs. Toolbar buttons, context-menu items
 * and double-clicks all pass a command string to DoCommand, which acts on the selected item's Tag
 * and sends most edits through the manager's CommandManager. The isRefreshing flag stops
 * RefreshTree from running inside itself.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVAREN;
using RENVAREN.Display;
using System.Windows.Media;
using RENVAREN.User;
using RENVAREN.UI;
using VellaNia_Host;
using System.Windows.Media.Imaging;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace VellaNia_Host.Controls
{
   public partial class DessLayerControl : UserControl
   {
      private RENVAREN.UI.Manager mManager;
      public RENVAREN.UI.Manager Manager
      {
         get { return mManager; }
         // Null is ignored, so a manager that has been set cannot be cleared through this
         // property. If the manager already holds an open system, the opened handler is called
         // directly so the tree fills without waiting for a SystemOpened event.
         set
         {
            if (value == null)
               return;
            mManager = value;
            mManager.SystemClosing += mManager_SystemClosing;
            mManager.SystemClosed += mManager_SystemClosed;
            mManager.SystemOpened += mManager_SystemOpened;
            if (mManager.System != null)
               mManager_SystemOpened(null, null);
         }
      }

      /// <summary>
      /// These are the three group roots. A null mElecRoot tells RefreshTree to create all three
      /// again; otherwise it keeps them and only rebuilds their children, so their expansion state
      /// survives a refresh.
      /// </summary>
      private RadTreeViewItem mElecRoot = null;
      private RadTreeViewItem mBackRoot = null;
      private RadTreeViewItem mNTRoot = null;
      public DessLayerControl()
      {
         InitializeComponent();
      }

      private void add(StackPanel p)
      {
         TextBlock t = new TextBlock();

         p.Children.Add(t);
      }

      /// <summary>
      /// If no manager or system is set yet, this refresh only clears the tree.
      /// </summary>
      private void Control_Loaded(object sender, RoutedEventArgs e)
      {
         RefreshTree();
      }

      void mManager_SystemClosing(object sender, EventArgs e)
      {
         treeLayers.Items.Clear();
         if (mManager == null || mManager.System == null) return;
         // Removing a newly constructed delegate works because delegate equality compares target
         // and method. These lines undo the subscriptions made in mManager_SystemOpened.
         mManager.System.BackLayerAdded -= new EventHandler(System_BackLayer);
         mManager.System.BackLayerChanged -= new EventHandler(System_BackLayer);
         mManager.System.BackLayerRemoved -= new EventHandler(System_BackLayer);
         ((PowerSystem)mManager.System).ObjectAdded -= new DessObjectEventHandler(System_Object);
         ((PowerSystem)mManager.System).ObjectRemoved -= new DessObjectEventHandler(System_Object);
         ((PowerSystem)mManager.System).ObjectPropertyChanged -= new DessObjectPropertyEventHandler(System_ObjectPropertyChanged);
         mManager.System.ActiveLayerChanged -= new EventHandler(System_ActiveLayerChanged);
         mManager.System.PointVisibilitySpecs.OnPropertyChanged -= new EventHandler(System_ObjectPropertyChanged);
         mManager.System.CoordinateUnitChanged -= new EventHandler(System_CoordinateUnitChanged);

         // The roots are nulled so that the next RefreshTree creates fresh ones for whatever
         // system opens next.
         mElecRoot = null;
         mBackRoot = null;
         mNTRoot = null;
         treeLayers.Items.Clear();
      }
      void mManager_SystemOpened(object sender, EventArgs e)
      {
         if (mManager == null || mManager.System == null) return;
         mManager.System.BackLayerAdded += new EventHandler(System_BackLayer);
         mManager.System.BackLayerChanged += new EventHandler(System_BackLayer);
         mManager.System.BackLayerRemoved += new EventHandler(System_BackLayer);
         ((PowerSystem)mManager.System).ObjectAdded += new DessObjectEventHandler(System_Object);
         ((PowerSystem)mManager.System).ObjectRemoved += new DessObjectEventHandler(System_Object);
         ((PowerSystem)mManager.System).ObjectPropertyChanged += new DessObjectPropertyEventHandler(System_ObjectPropertyChanged);
         mManager.System.ActiveLayerChanged += new EventHandler(System_ActiveLayerChanged);
         mManager.System.PointVisibilitySpecs.OnPropertyChanged += new EventHandler(System_ObjectPropertyChanged);
         mManager.System.CoordinateUnitChanged += new EventHandler(System_CoordinateUnitChanged);

         // The roots are discarded before the refresh so it builds new ones, and the following
         // lines expand them once they exist.
         mElecRoot = null;
         mBackRoot = null;
         mNTRoot = null;
         treeLayers.Items.Clear();
         RefreshTree();
         mElecRoot.IsExpanded = true;
         mBackRoot.IsExpanded = true;
         mNTRoot.IsExpanded = true;
      }
      void System_CoordinateUnitChanged(object sender, EventArgs e)
      {
         try
         {
            // The whole tree is rebuilt rather than only its children. The background root's
            // context menu (bg_root or bg_root2) is chosen only when the roots are created, so a
            // full rebuild is the only way that choice is made again.
            mElecRoot = null;
            mBackRoot = null;
            mNTRoot = null;
            treeLayers.Items.Clear();
            RefreshTree();
            mElecRoot.IsExpanded = true;
            mBackRoot.IsExpanded = true;
            mNTRoot.IsExpanded = true;
         }
         catch (System.Exception ex)
         {
            Log(ex);
         }
      }
      void mManager_SystemClosed(object sender, EventArgs e)
      {
         // If System is null by this point, the refresh clears the tree and the stored roots.
         RefreshTree();
      }
      void System_BackLayer(object sender, EventArgs e)
      {
         RefreshTree();
      }

      void System_Object(object sender, DessObjectEventArgs e)
      {
         // Only additions and removals of layer objects trigger a rebuild; all other object events
         // are ignored.
         if (e.DessObject is DessLayer)
            RefreshTree();
      }
      void System_ObjectPropertyChanged(object sender, DessObjectPropArgs e)
      {
         if (e.DessObject is DessLayer)
            RefreshTree();
      }
      /// <summary>
      /// This overload handles PointVisibilitySpecs.OnPropertyChanged, which uses a plain
      /// EventHandler. Besides rebuilding, it reapplies node visibility on the map and marks the
      /// system dirty so the change counts as unsaved.
      /// </summary>
      void System_ObjectPropertyChanged(object sender, EventArgs e)
      {
         RefreshTree();
         mManager.SetNodeVisibility();
         mManager.System.IsDirty = true;
      }
      void System_ActiveLayerChanged(object sender, EventArgs e)
      {
         RefreshTree();
      }
      /// <summary>
      /// Delete and Properties need a layer item and edit mode. The add buttons need an open system
      /// and edit mode. Node-type items enable Delete and Properties without checking edit mode.
      /// </summary>
      private void EnableButtons()
      {
         try
         {
            bool isLayer = treeLayers.SelectedItem != null && ((treeLayers.SelectedItem as RadTreeViewItem).Tag is BackgroundLayer || (treeLayers.SelectedItem as RadTreeViewItem).Tag is DessLayer);
            bool isEditMode = (mManager != null && mManager.Editable);
            cmdDelete.IsEnabled = isLayer && isEditMode;
            cmdProperties.IsEnabled = isLayer && isEditMode;

            cmdAddElectrical.IsEnabled = (mManager != null && mManager.System != null) && isEditMode;
            cmdAddBackground.IsEnabled = (mManager != null && mManager.System != null) && isEditMode;
            // For example, selecting a node-type item in read-only mode first sets both buttons to
            // false, then this branch turns them back on.
            if (!isLayer && treeLayers.SelectedItem != null && (treeLayers.SelectedItem as RadTreeViewItem).Tag is PointVisibilitySpec)
            {
               cmdDelete.IsEnabled = true;
               cmdProperties.IsEnabled = true;
            }
         }
         catch (System.Exception ex)
         {
            Log(ex);
         }

      }
      private StackPanel ImageHeader(string header, string imagepath)
      {
         // The icon gets a 5-unit right margin to separate it from the text. The image path is a
         // relative URI, so the icons are looked up relative to the application.
         StackPanel s = new StackPanel();
         s.Orientation = System.Windows.Controls.Orientation.Horizontal;
         s.Children.Add(new Image() { Margin = new Thickness(0, 0, 5, 0), Source = new BitmapImage(new Uri(imagepath, UriKind.Relative)) });
         s.Children.Add(new TextBlock() { Text = header });
         return s;
      }
      private void TreeViewItem_DoubleClick(object sender, EventArgs e)
      {
         // CommandParameter is set by RefreshTree: "cmdProperties" for layer items and
         // "cmdEditNodeTypes" for node-type items. The root items get no double-click handler.
         string p = (sender as RadTreeViewItem).CommandParameter.ToString();
         DoCommand(p);
      }
      private bool isRefreshing = false;
      private void RefreshTree()
      {
         // A nested call returns at once. This covers handlers that fire while this method clears
         // items, changes the selection or loads backgrounds and then call back into it.
         if (isRefreshing) return;
         isRefreshing = true;
         try
         {
            // With no system open, the tree is emptied and the roots are dropped, so a later
            // refresh recreates them.
            if (mManager == null || mManager.System == null)
            {
               mElecRoot = null;
               mBackRoot = null;
               mNTRoot = null;
               treeLayers.Items.Clear();
            }
            else
            {
               if (mElecRoot == null)
               {
                  // Get the updated root nodes
                  mElecRoot = new RadTreeViewItem();
                  mElecRoot.Header = ImageHeader("Electrical Layers", "Images/Electrical.png");
                  RadContextMenu c = (RadContextMenu)treeLayers.Resources["elec_root"];
                  RadContextMenu.SetContextMenu(mElecRoot, c);
                  treeLayers.Items.Add(mElecRoot);
                  mBackRoot = new RadTreeViewItem();
                  mBackRoot.Header = ImageHeader("Background Layers", "Images/Background-icon.png");
                  // A lat/long map gives the background root the bg_root2 menu; any other map
                  // gives it bg_root.
                  if (mManager != null && mManager.System != null && mManager.Map != null && mManager.Map.IsLatLongVersion)
                  {
                     c = (RadContextMenu)treeLayers.Resources["bg_root2"];
                  }
                  else
                  {
                     c = (RadContextMenu)treeLayers.Resources["bg_root"];
                  }
                  RadContextMenu.SetContextMenu(mBackRoot, c);
                  treeLayers.Items.Add(mBackRoot);
                  mNTRoot = new RadTreeViewItem();
                  mNTRoot.Header = "Node Types";
                  c = (RadContextMenu)treeLayers.Resources["node_root"];
                  RadContextMenu.SetContextMenu(mNTRoot, c);
                  treeLayers.Items.Add(mNTRoot);


               }

               // The selected item's Tag is kept before the children are cleared, so the same node
               // type can be selected again afterwards. An empty string stands in for no
               // selection, and it matches no spec.
               object conn = treeLayers.SelectedItem == null ? "" : (treeLayers.SelectedItem as RadTreeViewItem).Tag;

               // Clear the root nodes
               mElecRoot.Items.Clear();
               mBackRoot.Items.Clear();
               mNTRoot.Items.Clear();

               // Clearing the selection lets the check after the loops tell whether anything was
               // selected again.
               treeLayers.SelectedItem = null;
               RadTreeViewItem rtvi;
               DessLayer layer;
               BackgroundLayer back;
               // Every map layer whose Tag is not a DessLayer goes into the background branch and
               // is read as a BackgroundLayer.
               foreach (MapLayer ml in mManager.Map.Layers)
               {
                  if (ml.Tag is DessLayer)
                  {
                     layer = ml.Tag as DessLayer;
                     rtvi = new RadTreeViewItem();
                     RadContextMenu c = (RadContextMenu)treeLayers.Resources["elec_layer"];

                     RadContextMenu.SetContextMenu(rtvi, c);
                     rtvi.Tag = layer;

                     rtvi.CommandParameter = "cmdProperties";
                     // The visibility picks the icon: Full shows glasses, Hidden shows glasses
                     // off, and ZoomOnly shows glasses with zoom. Any other value leaves the item
                     // without a header.
                     switch (layer.Visibility)
                     {
                        case LayerVisibility.Full:
                           rtvi.Header = ImageHeader(layer.VoltageText, "Images/Glasses.png");

                           break;
                        case LayerVisibility.Hidden:
                           rtvi.Header = ImageHeader(layer.VoltageText, "Images/GlassesOff.png");
                           break;
                        case LayerVisibility.ZoomOnly:
                           rtvi.Header = ImageHeader(layer.VoltageText, "Images/GlassesZoom.png");
                           break;
                     }

                     // The bold font is set by comparing references, while the selection below is
                     // set by comparing IDs.
                     if (mManager.ActiveLayer == layer)
                        rtvi.FontWeight = FontWeights.Bold;
                     rtvi.MouseDoubleClick += TreeViewItem_DoubleClick;

                     mElecRoot.Items.Add(rtvi);
                     if (mManager.ActiveLayer != null && (rtvi.Tag as DessLayer).ID == mManager.ActiveLayer.ID)
                        rtvi.IsSelected = true;
                  }
                  else
                  {
                     back = ml.Tag as BackgroundLayer;
                     rtvi = new RadTreeViewItem();
                     RadContextMenu c = (RadContextMenu)treeLayers.Resources["bg_layer"];
                     RadContextMenu.SetContextMenu(rtvi, c);
                     rtvi.CommandParameter = "cmdProperties";
                     // The header is the file name without folder or extension. For example, a
                     // path "maps/city.tif" shows as "city", or as plain text "city - invalid"
                     // with no icon when the layer failed to load.
                     string sFile = System.IO.Path.GetFileNameWithoutExtension(back.Path);
                     rtvi.Tag = back;
                     if (back.Status == BackgroundLayerStatus.Invalid)
                     {
                        rtvi.Header = sFile + " - invalid";
                     }
                     else
                     {
                        switch (back.Visibility)
                        {
                           case LayerVisibility.Full:
                              rtvi.Header = ImageHeader(sFile, "Images/Glasses.png");
                              break;
                           case LayerVisibility.Hidden:
                              rtvi.Header = ImageHeader(sFile, "Images/GlassesOff.png");
                              break;
                           case LayerVisibility.ZoomOnly:
                              rtvi.Header = ImageHeader(sFile, "Images/GlassesZoom.png");
                              break;
                        }
                     }

                     rtvi.MouseDoubleClick += TreeViewItem_DoubleClick;
                     mBackRoot.Items.Add(rtvi);
                  }
               }

               // Each visibility spec becomes one item under Node Types, and its header text comes
               // from the spec's ToString.
               foreach (PointVisibilitySpec s in mManager.System.PointVisibilitySpecs)
               {
                  rtvi = new RadTreeViewItem();
                  RadContextMenu c = (RadContextMenu)treeLayers.Resources["node_type"];
                  RadContextMenu.SetContextMenu(rtvi, c);
                  rtvi.CommandParameter = "cmdEditNodeTypes";
                  rtvi.Tag = s;
                  switch (s.PointVisibility.Visibility)
                  {
                     case LayerVisibility.Full:
                        rtvi.Header = ImageHeader(s.ToString(), "Images/Glasses.png");

                        break;
                     case LayerVisibility.Hidden:
                        rtvi.Header = ImageHeader(s.ToString(), "Images/GlassesOff.png");
                        break;
                     case LayerVisibility.ZoomOnly:
                        rtvi.Header = ImageHeader(s.ToString(), "Images/GlassesZoom.png");
                        break;
                  }
                  rtvi.MouseDoubleClick += TreeViewItem_DoubleClick;
                  mNTRoot.Items.Add(rtvi);
                  // This is a reference comparison on object, so only the exact spec instance that
                  // was selected before the refresh is selected again.
                  if (rtvi.Tag == conn)
                     rtvi.IsSelected = true;
               }
               // When neither the active layer nor a node type was selected again, the electrical
               // root takes the selection so buttons and commands have a target.
               if (treeLayers.SelectedItem == null && mElecRoot != null)
                  mElecRoot.IsSelected = true;

               // Runs on every refresh and reloads each Loaded background with a non-empty path.
               // Redraw is suppressed during each load and restored afterwards.
               foreach (BackgroundLayer b in mManager.System.BackgroundMaps)
                  if (b.Status == BackgroundLayerStatus.Loaded && b.Path.Length > 0)
                  {
                     mManager.Map.SupressRedraw = true;
                     try
                     {
                        // The progress object from StartProgress is handed to Load, and
                        // EndProgress in the finally block pairs with it even if Load throws.
                        b.Load(mManager.StartProgress());
                     }
                     finally
                     {
                        mManager.EndProgress();
                        mManager.Map.SupressRedraw = false;
                     }
                  }
            }
               // Buttons are re-evaluated after both branches, so an empty tree also disables the
               // layer buttons.
               EnableButtons();
         }
         catch (Exception ex)
         {
            Log(ex);
         }
         finally
         {
            // The flag is reset in finally so an exception does not leave every later refresh
            // blocked.
            isRefreshing = false;
         }
      }
      private void DoCommand(string command)
      {
         try
         {
            RadTreeViewItem r;
            ObjectDescriptor desc = null;
            // Every command, including the add commands, requires a selected item. A root item has
            // no Tag, so o is null for roots.
            if (treeLayers.SelectedItem == null) return;
            r = (RadTreeViewItem)treeLayers.SelectedItem;
            object o = r.Tag;
            bool isLayer = false;
            // The descriptor matches the selected kind: "Layer" for electrical layers and their
            // root, "BackgroundLayer" for backgrounds and their root, and "PointVisibility" for
            // node types. isLayer decides which type the Selectable and Visibility commands cast
            // to.
            if (r.Tag is DessLayer || r == mElecRoot)
            {
               isLayer = true;
               desc = ((PowerSystem)mManager.System).Descriptor.GetDescriptor("Layer");
            }
            else if (r.Tag is BackgroundLayer || r == mBackRoot)
            {
               desc = ((PowerSystem)mManager.System).Descriptor.GetDescriptor("BackgroundLayer");
            }
            else if (r.Tag is PointVisibilitySpec)
               desc = ((PowerSystem)mManager.System).Descriptor.GetDescriptor("PointVisibility");
            ArrayList props, oldValues, newValues;
            switch (command)
            {

               case "cmdAddBackground":
               case "cmdBackAddBackground":
               case "cmdLayerAddBackground":
                  // The new layer is edited first. If it ends up Invalid, a warning is shown and
                  // the editor opens again. The map then zooms to the layer's extent only when it
                  // has content, is the only background map, and the system has no nodes. A first
                  // map on an empty system therefore moves the view, but later maps do not.
                  o = new BackgroundLayer();
                  if (mManager.EditNewObject(o, true))
                  {
                     if ((o as BackgroundLayer).Status == BackgroundLayerStatus.Invalid)
                     {
                        MessageBox.Show("Could not load the background layer. Please check that the map filename is valid and the map is readable", "Background Layer Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                        mManager.EditObject(o, true);
                     }
                     if ((o as BackgroundLayer).Status != BackgroundLayerStatus.Invalid && (o as BackgroundLayer).MapLayer.Count > 0 && mManager.System.BackgroundMaps.Count == 1 && ((PowerSystem)mManager.System).Nodes.Count == 0)
                        mManager.Map.SetView((o as BackgroundLayer).MapLayer.Envelope);
                  }

                  break;
               case "cmdAddElectrical":
               case "cmdElecAddElectrical":
               case "cmdLayerAddElectrical":
                  // After a confirmed edit, the new object becomes the active layer only when
                  // References.Count(1) is exactly one.
                  o = ((PowerSystem)mManager.System).NewReference(1);
                  if (mManager.EditNewObject(o, true) && ((PowerSystem)mManager.System).References.Count(1) == 1)
                     mManager.System.ActiveLayer = o as DessLayer;
                  break;
               case "cmdEditNodeTypes":
               case "cmdEditTypes":
                  // The dialog starts on the selected spec when there is one. The tree is
                  // refreshed after the modal dialog returns so Node Types shows its changes.
                  using (RENVAREN.UI.FrmNodeType f = new RENVAREN.UI.FrmNodeType(o is PointVisibilitySpec ? o : null))
                  {
                     f.Manager = mManager;
                     f.ShowDialog();
                     RefreshTree();
                  }
                  break;
               case "cmdDelete":
                  // Node types are removed with DeleteNodeTypeCommand; anything else is treated as
                  // a layer and passed to AddRemoveLayerCommand with false, the same argument used
                  // by the cmdLayerDelete case.
                  if (o is PointVisibilitySpec)
                     mManager.CommandManager.Do(new DeleteNodeTypeCommand(o, mManager));

                  else
                     mManager.CommandManager.Do(new AddRemoveLayerCommand(o, mManager, false));
                  
                  
                  break;
               case "cmdLayerDelete":
                  mManager.CommandManager.Do(new AddRemoveLayerCommand(o, mManager, false));

                  break;
               case "cmdProperties":
                  // For node types, Properties opens the same dialog as cmdEditNodeTypes. Layers
                  // open the manager's object editor, which is also what double-clicking a layer
                  // does.
                  if (o is PointVisibilitySpec)
                  {
                     using (RENVAREN.UI.FrmNodeType f2 = new RENVAREN.UI.FrmNodeType(o is PointVisibilitySpec ? o : null))
                     {
                        f2.Manager = mManager;
                        f2.ShowDialog();
                        RefreshTree();
                     }
                  }
                  else
                     mManager.EditObject(o, true);
                  break;
               case "cmdLayerProperties":
                  mManager.EditObject(o, true);
                  break;
               case "cmdLayerSetActive":
                  // The direct cast throws for anything that is not a DessLayer, and the catch at
                  // the end of this method handles that.
                  mManager.System.ActiveLayer = (DessLayer)o;
                  break;
               case "cmdLayerLabels":
                  ((DessLayer)(o)).ShowLabels = !((DessLayer)o).ShowLabels;
                  break;
               case "cmdLayerSelectable":
                  // The current flag is boxed and then inverted, for example true becomes false.
                  // The edit is recorded as an EditObjectCommand whose property, old-value and
                  // new-value lists each hold one entry at matching positions.
                  object oldV = isLayer ? (o as DessLayer).Selectable : (o as BackgroundLayer).Selectable;
                  object newV = true != ((bool)oldV);
                  props = new System.Collections.ArrayList();
                  props.Add(desc.GetProperty("Selectable"));
                  oldValues = new System.Collections.ArrayList();
                  oldValues.Add(oldV);
                  newValues = new System.Collections.ArrayList();
                  newValues.Add(newV);
                  mManager.CommandManager.Do(new EditObjectCommand(o, desc, props, oldValues, newValues));
                  break;

               case "cmdLayerVisibilityOn":
               case "cmdLayerVisibilityOff":
               case "cmdLayerVisibilityZoom":
                  // The On command maps to Full, Off maps to Hidden, and any other command here
                  // maps to ZoomOnly. After the command is applied, the map is rendered again.
                  oldV = isLayer ? (o as DessLayer).Visibility : (o as BackgroundLayer).Visibility;
                  switch (command)
                  {
                     case "cmdLayerVisibilityOn":
                        newV = LayerVisibility.Full;
                        break;
                     case "cmdLayerVisibilityOff":
                        newV = LayerVisibility.Hidden;
                        break;
                     default:
                        newV = LayerVisibility.ZoomOnly;
                        break;
                  }

                  props = new System.Collections.ArrayList();
                  props.Add(desc.GetProperty("Visibility"));
                  oldValues = new System.Collections.ArrayList();
                  oldValues.Add(oldV);
                  newValues = new System.Collections.ArrayList();
                  newValues.Add(newV);
                  mManager.CommandManager.Do(new EditObjectCommand(o, desc, props, oldValues, newValues));
                  if (mManager != null && mManager.System != null && mManager.Map != null)
                  {
                     mManager.Map.RenderMap(true);
                  }
                  break;

               case "cmdNodeVisibilityOn":
               case "cmdNodeVisibilityOff":
               case "cmdNodeVisibilityZoom":
                  // This edit targets the spec's PointVisibility object, not the spec, and uses
                  // the PointVisibility descriptor chosen above.
                  oldV = (o as PointVisibilitySpec).PointVisibility.Visibility;
                  switch (command)
                  {
                     case "cmdNodeVisibilityOn":
                        newV = LayerVisibility.Full;
                        break;
                     case "cmdNodeVisibilityOff":
                        newV = LayerVisibility.Hidden;
                        break;
                     default:
                        newV = LayerVisibility.ZoomOnly;
                        break;
                  }
                  props = new System.Collections.ArrayList();
                  props.Add(desc.GetProperty("Visibility"));
                  oldValues = new System.Collections.ArrayList();
                  oldValues.Add(oldV);
                  newValues = new System.Collections.ArrayList();
                  newValues.Add(newV);
                  mManager.CommandManager.Do(new EditObjectCommand((o as PointVisibilitySpec).PointVisibility, desc, props, oldValues, newValues));
                  break;
               case "cmdNodeDelete":
                  // Selections that are not node types are ignored here, so this command never
                  // removes a layer.
                  if (o is PointVisibilitySpec)
                  {
                     mManager.CommandManager.Do(new DeleteNodeTypeCommand(o, mManager));
                  }

                  break;
               case "cmdBackOSMBackground":
                  mManager.OSMBackgroundEdit();
                  break;
               default: break;
            }
         }
         catch (Exception ex)
         {
            // Command failures go to the application's recoverable-exception handler, not to Log.
            UnhandledExceptionHandler.RecoverableException(ex);
         }
      }
      private void ToolbarButton_Click(object sender, RoutedEventArgs e)
      {
         // A toolbar button's Name is the command string; for example, a button named cmdDelete
         // runs the "cmdDelete" case.
         DoCommand((sender as Button).Name);
      }
      private void ContextMenuItem_Click(object sender, RadRoutedEventArgs e)
      {
         try
         {
            // Each context-menu item stores its command string in Tag.
            string cmd = (sender as RadMenuItem).Tag.ToString();
            DoCommand(cmd);
         }
         catch (Exception ex)
         {
            Log(ex);
         }
      }

      private void treeLayers_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         try
         {

            RadTreeViewItem item = (RadTreeViewItem)treeLayers.SelectedItem;
            if (item != null && item.Tag is DessLayer)
            {
               DessLayer selectedLayer = (DessLayer)item.Tag;
               // Selecting a layer item makes that layer active through the application's view
               // model manager rather than mManager. The layer is only set when it differs from
               // the current active layer.
               if (selectedLayer != null && selectedLayer != (App.Current as App).DessViewModel.Dess.DESSManager.ActiveLayer )
               {
                  (App.Current as App).DessViewModel.Dess.DESSManager.SetActiveLayer(selectedLayer);
               }
            }
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message);
         }
      }

      private void treeLayers_RightMouseDown(object sender, MouseButtonEventArgs e)
      {

         try
         {
            RadTreeViewItem newTreeViewItem = new RadTreeViewItem();
            // The walk goes up the visual tree from the clicked element to the nearest tree item,
            // stopping at the tree itself. Selecting and focusing that item makes the context-menu
            // commands act on the clicked row, because DoCommand reads SelectedItem.
            UIElement  parentItem= System.Windows.Media.VisualTreeHelper.GetParent(e.OriginalSource as UIElement) as UIElement;
            while (parentItem != null
                && (!(parentItem is RadTreeViewItem))
                && (!(parentItem is RadTreeView)))
            {
                parentItem = System.Windows.Media.VisualTreeHelper.GetParent(parentItem)
                as UIElement;
            }
            if (parentItem is RadTreeViewItem)
            {
               newTreeViewItem = parentItem as RadTreeViewItem;
               newTreeViewItem.IsSelected = true;
               newTreeViewItem.Focus();
            }
         }
         catch (Exception ex)
         {
            Log(ex);
         }
      }
      /// <summary>
      /// This receives the exceptions caught by the refresh, button-enabling, unit-change,
      /// context-menu and right-click handlers. Its body is empty, so those handlers end quietly
      /// after a failure.
      /// </summary>
      private void Log(Exception ex)
      {
      }
   }
}
