#region Imports

using System;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;

#endregion

namespace RENVAREN.UI
{
    /// <summary>
    /// Handles the popup menu for the electrical model window of the UI
    /// </summary>
    public class ContextMenuManager : IDisposable
    {

        #region Fields
        ButtonItem nodeMenu;
        ButtonItem lineMenu;
        ButtonItem defaultMenu;

        ButtonItem cmdSecondaryTxTrace;
        ButtonItem cmdEditChangeSwitch;
        ButtonItem cmdAddNewNode;
        ButtonItem cmdAddNewNodeInLine;

        ContextMenuBar contextMenu;
        private object commandParam;

        #endregion

        #region Properties

        /// <summary>
        /// Current dessform
        /// </summary>
        private FrmMain MainForm { get; set; }

        /// <summary>
        /// Position of mouse
        /// </summary>
        public RENVAREN.Display.DPoint MapPoint { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public ContextMenuManager(FrmMain m)
        {
            MainForm = m;
            InitializeComponenets();
        }

        /// <summary>
        /// Creates all the menus
        /// </summary>
        void InitializeComponenets()
        {
            //Trace Secondary
            cmdSecondaryTxTrace = new ButtonItem("cmdSecondaryTxTrace", "Trace Secondary");

            //Change Switch Status
            cmdEditChangeSwitch = new ButtonItem("cmdEditChangeSwitch", "Change Switch Status");

            //Add Node
            cmdAddNewNode = new ButtonItem("cmdAddNewNode", "Add Node");

            //Insert Node in Line
            cmdAddNewNodeInLine = new ButtonItem("cmdAddNewNodeInLine", "Insert Node in Line");

            // Node and line menus each create their own trace items with the same names, so both
            // route to one command.
            nodeMenu = new ButtonItem();
            nodeMenu.SubItems.AddRange(new BaseItem[] {
                //Trace Upstream
                new ButtonItem("cmdQueryTraceUp", "Trace Upstream"),

                //Trace Downstream
                new ButtonItem("cmdQueryTraceDown", "Trace Downstream"),
                cmdSecondaryTxTrace,
                cmdEditChangeSwitch         
            });

            lineMenu = new ButtonItem();
            lineMenu.SubItems.AddRange(new BaseItem[] {
                //Trace Upstream
                new ButtonItem("cmdQueryTraceUp", "Trace Upstream"),

                //Trace Downstream
                new ButtonItem("cmdQueryTraceDown", "Trace Downstream"),
                cmdAddNewNodeInLine         
            });

            defaultMenu = new ButtonItem();
            defaultMenu.SubItems.AddRange(new BaseItem[] {
                cmdAddNewNode         
            });

            contextMenu = new ContextMenuBar();
            // The three items are never shown on a bar; each serves only as a popup container for
            // one selection case.
            contextMenu.Items.AddRange(new BaseItem[] { nodeMenu, lineMenu, defaultMenu });
            contextMenu.ItemClick += new EventHandler(contextMenu_ItemClick);
            MainForm.Controls.Add(contextMenu);
           
        }

        void contextMenu_ItemClick(object sender, EventArgs e)
        {
            // Every clickable item is a BaseItem whose Name is the command id.
            string cmd = (sender as BaseItem).Name;
            Point pp = lineMenu.PopupLocation;
            switch (cmd)
            {
                case "cmdAddNewNode"://Add Node
                    MainForm.ShowNewNode(this.MapPoint,null);
                    break;
                case "cmdAddNewNodeInLine"://Insert Node in Line
                    // If the stored object is not a DessLine, the "as" cast gives null and this
                    // behaves like a plain Add Node.
                    MainForm.ShowNewNode(this.MapPoint, commandParam as RENVAREN.User.DessLine);
                    break;
                default:
                    // Item names double as command ids, so the trace items are handled by the main
                    // form under the same names.
                    MainForm.DoCommand((sender as BaseItem).Name);
                    break;
            }
        }

        /// <summary>
        /// Based on current selection, selects the appropriate menu and popups at mouse location
        /// </summary>
        /// <param name="point"></param>
        internal void Popup(Point point)
        {
            // With no active layer no menu appears and commandParam keeps its last value.
            if (MainForm.Manager.System.ActiveLayer == null) return;
            // Cleared on every popup so a line saved by an earlier popup is never passed to Insert
            // Node in Line after a node or empty-space click.
            commandParam = null;
            if (MainForm.Manager.System.SelectedObjects.Count == 0)
            {
                defaultMenu.Popup(point);
            }
            else
            {
                // Only the first selected object picks the menu; a selection that is neither a
                // Node nor a Line shows no menu.
                RENVAREN.DessObject obj = MainForm.Manager.System.SelectedObjects[0];
                if (obj is RENVAREN.Node)
                {
                    RENVAREN.Node n = obj as RENVAREN.Node;

                    //These commands should be visible only if the proper connectivity
                    //exists(in this case transformer and switches respectively)
                    cmdSecondaryTxTrace.Visible = n.Elements.ContainsType(ElementType.DistributionTransformer);
                    // These items are reused on every popup, so visibility must be set each time
                    // from the clicked node's elements.
                    cmdEditChangeSwitch.Visible = n.Elements.ContainsType(ElementType.Switch);

                    nodeMenu.Popup(point);
                }
                else if (obj is RENVAREN.Line)
                {
                    // Kept until the click arrives, because ContextMenu_ItemClick has no other way
                    // to know which line was right-clicked.
                    commandParam = obj;
                    lineMenu.Popup(point);
                }
            }
        }

        /// <summary>
        /// Update enabled state based on the editable status of the layer
        /// </summary>
        /// <param name="isEditable"></param>
        public void UpdateStatus(bool isEditable)
        {
            //Set enabled for the various editing commands
            //If the layer is not editable then all should be disabled
            cmdAddNewNode.Enabled = cmdAddNewNodeInLine.Enabled = cmdEditChangeSwitch.Enabled = isEditable;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        bool mDisposed = false;
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing after the first.
            if (!mDisposed)
            {
                if (disposing)
                {
                    if (nodeMenu != null) nodeMenu.Dispose();
                    if (lineMenu != null) lineMenu.Dispose();
                    if (defaultMenu != null) defaultMenu.Dispose();

                    if (cmdSecondaryTxTrace != null) cmdSecondaryTxTrace.Dispose();
                    if (cmdEditChangeSwitch != null) cmdEditChangeSwitch.Dispose();
                    if (cmdAddNewNode != null) cmdAddNewNode.Dispose();
                    if (cmdAddNewNodeInLine != null) cmdAddNewNodeInLine.Dispose();

                    if (contextMenu != null) contextMenu.Dispose();
                }
                mDisposed = true;
            }
        }

        #endregion
    }
}
