/*
 * Lists the objects selected in a RENVAREN manager's system as a tree split into nodes and lines,
 * and lets the user copy a group to the clipboard or edit or focus a single object. Setting
 * Manager subscribes to system open and close and to map selection changes, and each of these runs
 * UpdateUI to reset the tree and the button states. The tree is only filled when the user presses
 * cmdGetSelect, which runs RefreshList to split, sort and publish the objects through the
 * TreeModelView bound to treeSel. Button enabling is recomputed in treeSel_SelectionChanged after
 * each refresh.
 */
using RENVAREN;
using RENVAREN.User;
using RENVAREN.UI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Collections;
using System.Windows.Input;
using System.ComponentModel;

namespace VellaNia_Host.Controls
{
    public partial class DessSelectedControl : UserControl
    {
        private Image lineIcon = new Image() { Source = new BitmapImage(new Uri("Images/Line.png", UriKind.Relative)) };

        /// <summary>
        /// Data context of treeSel; the tree binds to its Nodes and Lines lists.
        /// </summary>
        private class TreeModelView : INotifyPropertyChanged
        {
            public ArrayList Nodes { get; set; }
            public ArrayList Lines { get; set; }
            public TreeModelView()
            {
                Nodes = new ArrayList();
                Lines = new ArrayList();
            }

            /// <summary>
            /// Replaces both lists together and raises PropertyChanged with an empty property name,
            /// which WPF treats as every property having changed, so the bindings on both lists
            /// read them again. Passing null for both empties the tree.
            /// </summary>
            public void SetLists(ArrayList nodes, ArrayList lines)
            {
                Nodes = nodes;
                Lines = lines;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(""));
            }
        #region INotifyPropertyChanged Members
            public event PropertyChangedEventHandler PropertyChanged;
#endregion
        }



        /// <summary>
        /// One instance serves the whole life of the control; RefreshList and UpdateUI swap its
        /// lists rather than the object, so the DataContext set in the constructor stays valid.
        /// </summary>
        TreeModelView treeModelView = new TreeModelView();

        RENVAREN.UI.Manager mManager;


        public DessSelectedControl()
        {
            InitializeComponent();
            
            treeSel.DataContext = treeModelView;
        }

        void SelectedControl_Load(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// A null value is ignored and any earlier manager is kept. A non-null manager gets
        /// data_Changed on SystemClosed, SystemOpened and the map's SelectionChanged, so each of
        /// these events resets the control through UpdateUI.
        /// </summary>
        public RENVAREN.UI.Manager Manager
        {
            get { return mManager; }
            set
            {
                if (value == null)
                  return;
                mManager = value;
                mManager.SystemClosed += new EventHandler(data_Changed);
                mManager.SystemOpened += new EventHandler(data_Changed);
                mManager.Map.SelectionChanged += new EventHandler(data_Changed);
            }
        }

        private void data_Changed(object sender, EventArgs e)
        {
            UpdateUI();
        }
        
		/// <summary>
		/// Copy is enabled only when the selected item is not a DessObject, which is the group item
		/// whose children CopyToClipboard lists; edit is enabled only for a single DessObject while
		/// a system is open.
		/// </summary>
		private void treeSel_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try {
				cmdClipboard.IsEnabled = treeSel.SelectedItem != null && !(treeSel.SelectedItem is DessObject);
				cmdEditObject.IsEnabled = mManager != null && mManager.System != null && treeSel.SelectedItem is DessObject;
			}
			catch (Exception er) {
                Log(er);
            }
		}

        /// <summary>
        /// One handler serves all three buttons and dispatches on the button's Name, so renaming a
        /// button in XAML stops its case from matching.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button))
                    return;

                switch ((sender as Button).Name)
                {
                    case "cmdGetSelect":
                        RefreshList();
                        break;
                    case "cmdClipboard":
                        CopyToClipboard();
                        break;
                    case "cmdEditObject":
                        DessObject editObject = treeSel.SelectedItem as DessObject;
                        // Nodes are edited in a FrmNode dialog opened here, lines through the
                        // manager's EditObject; an object of any other type falls through and
                        // nothing happens.
                        if (editObject is Node) // if Node, edits within this manager (SelectedControl)
                        {
                            FrmNode frm = new FrmNode();
                            frm.ShowEditNode(mManager, editObject  as DessNode);

                        }
                        else if (editObject is Line)
                        {
                            // if Line, call editObject
                            mManager.EditObject(editObject, true);// this is the only way it gets update properly.
                        }
                        break;
                }
            }
            catch (Exception er)
            {
                Log(er);
            }
        }

        /// <summary>
        /// Does not rebuild the list: with no manager or system it clears and hides the tree,
        /// otherwise it keeps the current list and only updates the buttons. This is also where
        /// cmdGetSelect becomes enabled again after RefreshList disabled it.
        /// </summary>
        private void UpdateUI()
        {
            try
            {
                if (mManager == null || mManager.System == null) // if no system  clean up
                {
					treeModelView.SetLists(null, null);
					treeSel.Visibility = Visibility.Hidden;
                    treeSel.CollapseAll(); 
				}
                cmdGetSelect.IsEnabled = mManager != null && mManager.System != null;
                cmdEditObject.IsEnabled = mManager != null && mManager.System != null && treeSel.SelectedItem is DessObject;
                // Passes null event args; the handler does not read them, so this just refreshes
                // the copy and edit buttons.
                treeSel_SelectionChanged(this, null);
            }
            catch (Exception er)
            {
                Log(er);
            }
        }

        private void RefreshList()
        {
            try
            {
                if (mManager == null || mManager.System == null)
                    return;

                // The old tree is cleared and hidden before the new lists are built, so stale
                // contents are not shown while the selection is read.
                treeModelView.SetLists(null, null);
                treeSel.Visibility = Visibility.Hidden;
                treeSel.CollapseAll();
  
                ArrayList nodes = new ArrayList();
                ArrayList lines = new ArrayList();
                foreach (DessObject dObj in mManager.System.SelectedObjects)
                    if (dObj is Node)
                        nodes.Add(dObj);
                    else
                        lines.Add(dObj);

                nodes.Sort(new DessObjectIDComparer());
                lines.Sort(new DessObjectIDComparer());

                treeModelView.SetLists(nodes, lines);
                treeSel.Visibility = Visibility.Visible;

				// The button stays disabled until the next manager event runs UpdateUI; the null
				// arguments are never read by treeSel_SelectionChanged.
				cmdGetSelect.IsEnabled = false;
                treeSel_SelectionChanged(null, null);
            }
            catch (Exception er)
            {
                Log(er);
            }
        }

        /// <summary>
        /// Builds a tab-separated table, a header row followed by one row per child of the selected
        /// group item; a Tag of "Nodes" chooses the node columns and any other tag the line
        /// columns.
        /// </summary>
        private void CopyToClipboard()
        {
            try
            {
                if (treeSel.SelectedItem == null || treeSel.SelectedItem is DessObject)
                    return;

                // Create a string containing the data from the every item of the selected tree view.
                string copiedData = "";

                if ((string)(treeSel.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Tag == "Nodes")
                {
                    // Create header string.
                    copiedData = "ID\tName\tDescription" + Environment.NewLine;

                    // Append every item in the dressed list.
                    foreach (DessNode node in (treeSel.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Items)
                    {
                        // Example: a node with ID 7, Name "Pump" and Description "Main" adds the
                        // row "7\tPump\tMain" followed by a newline.
                        copiedData = copiedData + string.Format("{0}\t{1}\t{2}", node.ID, node.Name, node.Description) + Environment.NewLine;
                    }
                }
                else // Selected Lines
                {
                    // Create header string.
                    copiedData = "ID\tName\tNode1\tNode2" + Environment.NewLine;

                    // Append every item in the dressed list.
                    foreach (DessLine line in (treeSel.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Items)
                    {
                        // Each line row gives the IDs of its two end nodes, not their names.
                        copiedData = copiedData + string.Format("{0}\t{1}\t{2}\t{3}", line.ID, line.Name, line.Node1.ID, line.Node2.ID) + Environment.NewLine;
                    }
                }

                // Send it to the clipboard twice, once as a Comma Seperated Value file, and once as a unicode text file.
                DataObject data = new DataObject(DataFormats.CommaSeparatedValue, copiedData);
                Clipboard.SetDataObject(data);
                DataObject data2 = new DataObject(DataFormats.UnicodeText, copiedData);
                Clipboard.SetDataObject(data2);
            }
            catch (Exception er)
            {
                Log(er);
            }
        }

        // Users double click a text object name to select it and bring the main window to focus
        private void TreeViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only a left double-click on a DessObject acts; the object is wrapped in a
                // one-item DessObjectCollection because SelectAndShow takes a collection.
                if (e.ChangedButton == MouseButton.Left)
                {
                    DessObject selected_item = treeSel.SelectedItem as DessObject;
                    if (selected_item != null)
                        Manager.MainForm.SelectAndShow(new DessObjectCollection() { selected_item });
                }
            }
            catch (Exception er)
            {
                Log(er);
            }
        }

        private void Log(Exception ex)
        {
        }
    }
}
