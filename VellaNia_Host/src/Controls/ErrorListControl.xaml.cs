/*
 * Shows a set of errors as rows in a grid and lets a double-click lead the user to the map objects
 * each error refers to. Setting Errors turns each error into an ErrorData row whose data string
 * lists the nodes, lines and references attached to it, then binds the rows to ErrorsGrid. On
 * double-click, the selected row's original error data is looked up in the current system held by
 * the Manager. The matching map objects are then selected and brought into view, the first
 * reference is opened for editing, and any attached exception is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using RENVAREN.User;
using Telerik.Windows.Controls;

namespace VellaNia_Host.Controls
{
    /// <summary>
    /// Interaction logic for ErrorListControl.xaml
    /// </summary>
    public partial class ErrorListControl : UserControl
    {
        /// <summary>
        /// Sets Errors.
        /// </summary>
        public RENVAREN.ErrorCollection Errors
        {
            set
            {
                // Assigning null clears the list, and ItemsSource is still set below, so the grid
                // ends up empty.
                this.errorList = (IList<ErrorListControl.ErrorData>) null;
                if (value != null)
                {
                    this.errorList = (IList<ErrorListControl.ErrorData>) new List<ErrorListControl.ErrorData>();
                    foreach (RENVAREN.Error err in (CollectionBase) value)
                    {
                        string dataDesc = "";
                        // The tables act as sets keyed by ID. Repeated objects appear once, and an
                        // element is listed under its parent node's ID, so a node and one of its
                        // elements give a single entry.
                        Hashtable hashtable1 = new Hashtable();
                        Hashtable hashtable2 = new Hashtable();
                        Hashtable hashtable3 = new Hashtable();
                        foreach (object d in err.Data)
                        {
                            if (d is DessNode)
                                hashtable1[(object) (d as DessNode).ID] = d;
                            else if (d is DessLine)
                                hashtable2[(object) (d as DessLine).ID] = d;
                            else if (d is RENVAREN.Element)
                                hashtable1[(object) (d as RENVAREN.Element).ParentNode.ID] = d;
                            else if (d is RENVAREN.Reference)
                                hashtable3[d] = d;
                        }
                        if (hashtable1.Count > 0)
                        {
                            // Each ID is appended with a trailing comma, which Substring then
                            // removes: nodes 3 and 5 give " Nodes:3,5". Hashtable key order is not
                            // defined, so the IDs may appear in any order.
                            dataDesc += hashtable1.Count > 1 ? " Nodes:" : " Node:";
                            // Keys are unboxed to int here, so node IDs must be ints for this loop
                            // to succeed.
                            foreach (int key in (IEnumerable) hashtable1.Keys)
                                dataDesc = dataDesc + key.ToString() + ",";
                            dataDesc = dataDesc.Substring(0, dataDesc.Length - 1);
                        }
                        if (hashtable2.Count > 0)
                        {
                            dataDesc += hashtable2.Count > 1 ? " Lines:" : " Line:";
                            foreach (int key in (IEnumerable) hashtable2.Keys)
                                dataDesc = dataDesc + key.ToString() + ",";
                            dataDesc = dataDesc.Substring(0, dataDesc.Length - 1);
                        }
                        if (hashtable3.Count > 0)
                        {
                            dataDesc += " ";
                            // Each reference is written as its descriptor name and ID followed by
                            // ", ", and both trailing characters are removed after the loop,
                            // giving text such as " Name: 4, Name: 9".
                            foreach (RENVAREN.Reference key in (IEnumerable) hashtable3.Keys)
                                dataDesc = dataDesc + this.Manager.System.Descriptor.GetDescriptor(key.SubType, false).Name + ": " + key.ID.ToString() + ", ";
                            dataDesc = dataDesc.Substring(0, dataDesc.Length - 2);
                        }
                        this.errorList.Add(new ErrorListControl.ErrorData(err, dataDesc));
                    }
                }
                // The rows are rebuilt on every assignment rather than updated in place.
                this.ErrorsGrid.ItemsSource = (object) this.errorList;
            }
        }

        /// <summary>
        /// Gets the manager.
        /// </summary>
        public RENVAREN.UI.Manager Manager
        {
            get
            {
                // Read from the running App on every access instead of being stored, so it returns
                // whatever manager the view model currently holds.
                return (Application.Current as App).DessViewModel.Dess.DESSManager;
            }
        }

        /// <summary>
        /// Initializes a new instance of the ErrorListControl class.
        /// </summary>
        public ErrorListControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The rows bound to ErrorsGrid; null until Errors is set with a non-null collection.
        /// </summary>
        private IList<ErrorListControl.ErrorData> errorList;

        private void RadGridView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                RENVAREN.Display.MapObjectCollection objects = new RENVAREN.Display.MapObjectCollection();
                Hashtable hashtable = new Hashtable();
                // Starts empty so that CombineEnvelopes below can grow it from the first object's
                // envelope.
                RENVAREN.Display.DRectangle r = RENVAREN.Display.DRectangle.Empty;
                ErrorListControl.ErrorData selectedItem = this.ErrorsGrid.SelectedItem as ErrorListControl.ErrorData;
                // Nothing happens unless a row is selected and both a manager and a system are
                // available.
                if (!(selectedItem != null && this.Manager != null) || this.Manager.System == null)
                    return;
                foreach (object d in selectedItem.Error.Data)
                {
                    if (d is RENVAREN.Node)
                    {
                        // The node is found again in the current system by ID rather than taken
                        // from the error, and IDs no longer present there are skipped.
                        DessNode dessNode = this.Manager.System.Nodes[(d as DessNode).ID] as DessNode;
                        if (dessNode != null)
                        {
                            objects.Add((RENVAREN.Display.MapObject) dessNode.MapPoint);
                            hashtable[(object) dessNode.LayerRef] = (object) true;
                        }
                    }
                    else if (d is RENVAREN.Line)
                    {
                        DessLine dessLine = this.Manager.System.Lines[(d as RENVAREN.Line).ID] as DessLine;
                        if (dessLine != null && dessLine.MapLine != null)
                        {
                            objects.Add((RENVAREN.Display.MapObject) dessLine.MapLine);
                            hashtable[(object) dessLine.DetermineLayer()] = (object) true;
                        }
                    }
                    else if (d is RENVAREN.Element)
                    {
                        DessNode dessNode = this.Manager.System.Nodes[(d as RENVAREN.Element).ParentNode.ID] as DessNode;
                        if (dessNode != null)
                        {
                            objects.Add((RENVAREN.Display.MapObject) dessNode.MapPoint);
                            hashtable[(object) dessNode.LayerRef] = (object) true;
                        }
                    }
                }
                if (objects.Count > 0)
                {
                    foreach (RENVAREN.Display.MapObject current in objects)
                        r = RENVAREN.Display.DRectangle.CombineEnvelopes(r, current.Envelope);
                    // The active layer is switched only when every collected object lies on one
                    // layer; in that case the loop runs exactly once.
                    if (hashtable.Count == 1)
                    {
                        IDictionaryEnumerator enumerator = hashtable.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            DessLayer key = (DessLayer) enumerator.Key;
                            this.Manager.System.ActiveLayer = key;
                        }
                    }
                    this.Manager.Map.ClearSelection();
                    this.Manager.Map.Select(objects);
                    // With a single object or an empty envelope there is no extent to fit, so the
                    // map is only recentred; otherwise the view is set to the combined envelope.
                    if (objects.Count == 1 || r.IsEmpty)
                        this.Manager.Map.Center = r.Center;
                    else
                        this.Manager.Map.SetView(r);
                }
                // Only the first reference is opened for editing; the break skips any later ones.
                foreach (object d in selectedItem.Error.Data)
                {
                    if (d is RENVAREN.Reference)
                    {
                        this.Manager.EditObject(d, true);
                        break;
                    }
                }
                // Every exception attached to the error opens its own message box, one after
                // another.
                foreach (object d in selectedItem.Error.Data)
                {
                    if (d is Exception)
                    {
                        string str = RENVAREN.UI.UnhandledExceptionHandler.ErrorInfo(d as Exception);
                        MessageBox.Show((Window) Application.Current.MainWindow, str, "Exception information");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while navigating is passed to the manager's error reporting before
                // the user sees a generic message.
                this.Manager.ReportError(ex);
                MessageBox.Show("An Error has occurred!");
            }
        }

        /// <summary>
        /// One grid row: it flattens an Error into display strings for the columns and keeps the
        /// original Error so the double-click handler can reach its data.
        /// </summary>
        private class ErrorData
        {
            public string Severity { get; set; }

            public string Description { get; set; }

            public string DataString { get; set; }

            public RENVAREN.Error Error { get; set; }

            public ErrorData(RENVAREN.Error error, string dataDesc)
            {
                this.Error = error;
                this.Severity = error.Severity.ToString();
                this.Description = error.Description;
                this.DataString = dataDesc;
            }
        }
    }
}
