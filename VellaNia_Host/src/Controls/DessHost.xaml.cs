/*
 * Hosts the main DESS tab and any number of extra map view tabs in a Telerik docking layout,
 * keeping an add-tab pane as the last item of the tab strip so that clicking it opens a new view.
 * New views copy the zoom of the active pane and are tracked in a list that is emptied when the
 * DESS system changes. The docking layout is saved to isolated storage after every layout change
 * and on application exit. LoadLayout restores it at most once, and only if the stored XML names
 * all the expected panes. The control also shows or hides the error pane from an error collection
 * and relays tab actions, including requests for a new application instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using RENVAREN;
using RENVAREN.UI;
using POC_DESS_UC;
using VellaNia_Host.Helper;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;
using Application = System.Windows.Application;

namespace VellaNia_Host.Controls
{
    /// <summary>
    /// Interaction logic for DessHost.xaml
    /// </summary>
    public partial class DessHost
    {
        /// <summary>
        /// Set once LoadLayout has run. Later LoadLayout calls return at once, and DessHost_Loaded
        /// subscribes its exit and layout handlers only while this is still false.
        /// </summary>
        private bool mLoaded = false;
        public event EventHandler NewInstanceRequested;

        private DessTab desstab;
        private AddTabPane addTab;

        /// <summary>
        /// View tabs opened by NewDessTab, not including the main DESS tab. Entries leave on Close
        /// or when the system changes.
        /// </summary>
        private List<DessViewTab> views = new List<DessViewTab>();
        /// <summary>
        /// Passed to SetRealtimeBorder for each new view tab.
        /// </summary>
        private bool RealtimeEnabled = false;
        #region Members
        public DessTab DessTab { get { return desstab; } }
        public AddTabPane AddTab { get { return addTab; } }
        /// <summary>
        /// Casts the main tab's hosted WinForms child to DESSUC, so it can only be read after
        /// desstab has been created in the constructor.
        /// </summary>
        public DESSUC DESS { get { return (DESSUC)desstab.WinFormsHost.Child; } }
        /// <summary>
        /// Null when the selected item does not implement IDessViewTab.
        /// </summary>
        public IDessViewTab ActivePane { get { return docHostSplitContainer.SelectedItem as IDessViewTab; } }
        #endregion
        public DessHost()
        {
            try
            {
                InitializeComponent();
                dockingMain.PaneStateChange += dockingMain_PaneStateChange;
                dockingMain.ActivePaneChanged += dockingMain_ActivePaneChanged;
                desstab = new DessTab();
                desstab.ActionRequested += desstab_ActionRequested;
                desstab.SystemChanged += desstab_SystemChanged;
                desstab.CanUserClose = false;
                docHostSplitContainer.Items.Add(desstab);
                // The main tab is added first and the add pane second, so the add pane starts as
                // the last item and NewDessTab can insert before it.
                addTab = new AddTabPane();
                addTab.Clicked += addTab_Clicked;
                docHostSplitContainer.Items.Add(addTab);
                // Layers, References and Selected all share the main tab's DESS manager; DESS is
                // read here only after desstab exists.
                Layers.Manager = this.DESS.DESSManager;
                References.Manager = this.DESS.DESSManager;
                Selected.Manager = this.DESS.DESSManager;
                this.Loaded += DessHost_Loaded;
            }
            catch (Exception ex)
            {
                // A failure during setup is reported through ExceptionHandler instead of being
                // thrown to the caller.
                ExceptionHandler.Handle(ex);
            }
        }

        private void DessHost_Exit(object sender, EventArgs e)
        {
            SaveLayout();
        }
        private void DessHost_Loaded(object sender, EventArgs e)
        {
            try
            {
                if (!mLoaded)
                {
                    // Saves the layout when the application exits; the cast assumes the running
                    // application is App.
                    if (Application.Current != null) ((App)Application.Current).Exit += DessHost_Exit;
                    dockingMain.LayoutChangeEnded += dockingMain_LayoutChangeEnded;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Redraws the docking control and persists the new layout after each drag or dock change
        /// ends.
        /// </summary>
        private void dockingMain_LayoutChangeEnded(object sender, EventArgs e)
        {
            dockingMain.InvalidateVisual();
            SaveLayout();
        }

        /// <summary>
        /// Creates or truncates RadDocking_Layout.xml in the user's isolated store and writes the
        /// docking layout to it. It then rewinds and reads the file back, so the same XML is
        /// returned. On any error the exception is handled and an empty string is returned.
        /// </summary>
        public string SaveLayout()
        {
            var retVal = "";
            try
            {
                using (var storage = IsolatedStorageFile.GetUserStoreForAssembly())
                {
                    using (var stream = storage.OpenFile("RadDocking_Layout.xml", FileMode.Create))
                    {
                        dockingMain.SaveLayout(stream);
                        stream.Seek(0, SeekOrigin.Begin);
                        var sr = new StreamReader(stream);
                        retVal = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
            }
            return retVal;
        }

        public void LoadLayout()
        {
            // Only the first call can restore a layout. mLoaded is set afterwards even when no
            // file exists or loading fails, because those errors are swallowed.
            if (mLoaded) return;
            //Check for the existence of the layout
            using (var storage = IsolatedStorageFile.GetUserStoreForAssembly())
            {
                try
                {
                    if (storage.FileExists("RadDocking_Layout.xml"))
                    {
                        using (var stream = storage.OpenFile("RadDocking_Layout.xml",
                                                                FileMode.Open))
                        {
                            // A stored layout that lacks any expected pane name is ignored,
                            // leaving the default layout in place.
                            if (checkLayoutStream(stream))
                            {
                                // checkLayoutStream has read the whole stream, so the position is
                                // reset to the start before the docking control parses it.
                                stream.Seek(0, SeekOrigin.Begin);
                                dockingMain.LoadLayout(stream);
                            }
                        }
                    }
                }
                catch { }
            }
            mLoaded = true;
        }
        /// <summary>
        /// Returns true only if the layout text contains all five names: layerpane, desspane,
        /// refpane, selpane and meterpane. Matching is an ordinal, case-sensitive search, and order
        /// does not matter. The first missing name returns false.
        /// </summary>
        private bool checkLayoutStream(IsolatedStorageFileStream iso)
        {
            var sr = new StreamReader(iso);
            var str = sr.ReadToEnd();
            var lastindex = str.IndexOf("layerpane", StringComparison.Ordinal);
            if (lastindex < 0) return false;
            lastindex = str.IndexOf("desspane", StringComparison.Ordinal);
            if (lastindex < 0) return false;
            lastindex = str.IndexOf("refpane", StringComparison.Ordinal);
            if (lastindex < 0) return false;
            lastindex = str.IndexOf("selpane", StringComparison.Ordinal);
            if (lastindex < 0) return false;
            lastindex = str.IndexOf("meterpane", StringComparison.Ordinal);
            return lastindex > -1;
        }

        public void ShowAllPanes()
        {
        }

        public void ShowPane(ref RadPane p)
        {
            p.IsHidden = false;
        }
        public void HidePane(ref RadPane p)
        {
            p.IsHidden = true;
        }

        public void MainForm_ErrorsUpdated(bool show, ErrorCollection errors)
        {
            ShowErrors(show, errors);
        }
        /// <summary>
        /// The show argument is replaced. A null collection hides the pane; otherwise the pane
        /// shows exactly when there is at least one error. ErrorList receives the collection even
        /// when it is null.
        /// </summary>
        public void ShowErrors(bool show, ErrorCollection errors)
        {
            ErrorList.Errors = errors;
            if (errors == null) show = false;
            else
            {
                show = errors.Count > 0;
                // For example, 1 error gives "Errors: 1 Item" and 3 errors give "Errors: 3 Items".
                // With 0 errors the header keeps its previous text.
                if (errors.Count > 0) errorpane.Header = $"Errors: {errors.Count} Item{((errors.Count > 1) ? "s" : "")}";
            }
            if (show) ShowPane(ref errorpane);
            else HidePane(ref errorpane);
        }

        #region Pane/ViewTab management

        private void dockingMain_PaneStateChange(object sender, RadRoutedEventArgs e)
        {
            // keep "Add Tab" on the right side of the tabs
            if (docHostSplitContainer.Items[docHostSplitContainer.Items.Count - 1] == addTab) return;
            // The reorder is queued on the dispatcher, so it runs after this state-change handler
            // returns.
            Dispatcher.BeginInvoke((Action)(refreshTabOrder));
        }

        private void refreshTabOrder()
        {
            try
            {
                // Removing and re-adding the add pane moves it to the end. The tab just before it
                // is then selected, so the add pane is not left selected.
                docHostSplitContainer.Items.Remove(addTab);
                docHostSplitContainer.Items.Add(addTab);
                docHostSplitContainer.SelectedItem = docHostSplitContainer.Items[docHostSplitContainer.Items.Count - 2];
            }
            catch (Exception)
            {
                // If that selection throws, for example with fewer than two items, the first item
                // is selected instead.
                docHostSplitContainer.SelectedItem = docHostSplitContainer.Items[0];
            }
        }

        private void dockingMain_ActivePaneChanged(object sender, ActivePangeChangedEventArgs e)
        {
            // Selecting the add pane redirects the selection to the tab before it, so the add pane
            // does not stay the active tab.
            if (e.NewPane == addTab)
            {
                docHostSplitContainer.SelectedItem = docHostSplitContainer.Items[docHostSplitContainer.Items.Count - 2];
            }
        }

        private void dockingMain_PreviewShowCompass(object sender, PreviewShowCompassEventArgs e)
        {
            var draggedToSplit = false;
            if (e.DraggedElement is RadSplitContainer)
                draggedToSplit = ContainsDessViewTab((e.DraggedElement as RadSplitContainer).ChildrenOfType<RadPane>());
            var targetIsSplit = ContainsDessViewTab(e.TargetGroup);
            // Hides the compass when a split container holding a view tab is dragged onto no group
            // or onto a group without view tabs. It is also hidden when a drag without view tabs
            // targets a group that has one. Every other combination shows it. Only a dragged split
            // container can count as carrying view tabs; any other dragged element leaves
            // draggedToSplit false.
            if (draggedToSplit && (e.TargetGroup == null || !targetIsSplit))
            {
                e.Compass.Visibility = Visibility.Hidden;
            }
            else if (!draggedToSplit & targetIsSplit)
            {
                e.Compass.Visibility = Visibility.Hidden;
            }
            else
                e.Compass.Visibility = Visibility.Visible;
        }

        private bool ContainsDessViewTab(RadPaneGroup target)
        {
            if (target == null) return false;
            return target.HasItems && ContainsDessViewTab(target.Items.OfType<RadPane>());
        }

        private bool ContainsDessViewTab(IEnumerable<RadPane> panes)
        {
            // True when at least one pane implements IDessViewTab.
            return panes.FirstOrDefault(x => x is IDessViewTab) != null;
        }

        /// <summary>
        /// When the loaded system changes, every tracked view tab is hidden and detached from its
        /// parent, and the list is cleared.
        /// </summary>
        private void desstab_SystemChanged(object sender, EventArgs e)
        {
            foreach (var v in views)
            {
                v.IsHidden = true;
                v.RemoveFromParent();
            }
            views.Clear();
        }

        public void NewDessTab()
        {
            // Zoom is read before the new tab exists, so it copies the currently active pane's
            // zoom, or 15 if none can be read.
            var zoom = GetZoomFromActivePane();
            var v = new DessViewTab();
            // The header is the system file name without folder or extension; for example,
            // plant.xml gives plant.
            v.Header = Path.GetFileNameWithoutExtension(desstab.DESSManager.System.FileName);
            v.SetContent(desstab.DESSManager.NextMap());
            v.SetRealtimeBorder(RealtimeEnabled);
            ((v.WinFormsHost.Child as FrmMain)).Map.Zoom = zoom;
            v.ActionRequested += ViewPane_ActionRequested;
            v.DockClicked += ViewPane_DockClicked;
            views.Add(v);
            // Inserting at Count - 1 keeps the add pane last: [main, add] becomes [main, new,
            // add].
            docHostSplitContainer.Items.Insert(docHostSplitContainer.Items.Count - 1, v);
        }

        /// <summary>
        /// Returns the zoom of the active pane's hosted map, whether that is the main DESSUC or a
        /// FrmMain view. Any other child keeps 15, and an exception, such as having no active view
        /// pane, also gives 15.
        /// </summary>
        private double GetZoomFromActivePane()
        {
            try
            {
                double zoom = 15;
                WindowsFormsHost p = ActivePane.GetFormsHost();
                if (p.Child is DESSUC) zoom = (p.Child as DESSUC).DESSManager.Map.Zoom;
                else if (p.Child is FrmMain) zoom = ((FrmMain)p.Child).Map.Zoom;
                return zoom;
            }
            catch (Exception)
            {
                return 15;
            }
        }

        private void desstab_ActionRequested(DessTab sender, DessTab.Actions requested)
        {
            // NewTab opens a view tab, and NewInstance is passed on to NewInstanceRequested
            // listeners; any other action is ignored.
            switch (requested)
            {
                case DessTab.Actions.NewTab:
                    NewDessTab();
                    break;
                case DessTab.Actions.NewInstance:
                    if (NewInstanceRequested != null) NewInstanceRequested(this, new EventArgs());
                    break;
            }
        }

        private void ViewPane_ActionRequested(DessViewTab sender, DessViewTab.Actions requested)
        {
            switch (requested)
            {
                case DessViewTab.Actions.NewTab:
                    NewDessTab();
                    break;
                // Close drops the tab from the tracked list before detaching and hiding it.
                case DessViewTab.Actions.Close:
                    views.Remove(sender);
                    sender.RemoveFromParent();
                    sender.IsHidden = true;
                    break;
                case DessViewTab.Actions.NewInstance:
                    if (NewInstanceRequested != null) NewInstanceRequested(this, new EventArgs());
                    break;
            }
        }

        private void ViewPane_DockClicked(object sender, EventArgs e)
        {
            // Called when a view asks to dock: it is detached from wherever it sits and put back
            // into the tab strip just before the add pane.
            var pane = (DessViewTab)sender;
            // move the tab back
            pane.RemoveFromParent();
            docHostSplitContainer.Items.Insert(docHostSplitContainer.Items.Count - 1, pane);
        }

        private void radPaneContextMenu_ItemClicked(object sender, RadRoutedEventArgs e)
        {
            NewDessTab();
        }

        private void addTab_Clicked(object sender, EventArgs e)
        {
            NewDessTab();
        }

        #endregion

        public void SetCursorForAllTabs(string cursor)
        {
            // The tool is applied through the main tab's manager to all of its forms.
            desstab.DESSManager.SetCurrentToolForAllForms(cursor);
        }

        public void SetTabHeaders(string path, bool parse)
        {
            // parseFileName is skipped for paths of length 0 or 1. The main tab and every tracked
            // view then get the same header.
            if (parse && path.Length > 1) path = DessTab.parseFileName(path);
            desstab.Header = path;
            foreach (var v in views) v.Header = path;
        }
    }
}
