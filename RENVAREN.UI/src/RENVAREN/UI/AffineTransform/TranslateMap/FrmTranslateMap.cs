/*
 * Converts a saved system from a planar coordinate unit into longitude/latitude and lets the user
 * reposition it on a map before saving. Loading reads the XML file into newDoc and takes its unit
 * and center from SystemData. Preview checks the typed new center into centerPoint, reloads the
 * file if it was already converted, and projects every node and line coordinate's offset from the
 * old center onto a sphere around centerPoint. The result is drawn as viewer overlays that mouse
 * drags can move. Save reloads the original file and writes each coordinate back from the overlay
 * found by its ID.
 */
namespace RENVAREN.UI.AffineTransform.TranslateMap
{
    using RENVAREN.Display;
    using RENVAREN.Util;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.XPath;
    using Telerik.WinControls.UI;

    public partial class FrmTranslateMap : RadForm
    {
        /// <summary>
        /// New center in degrees (X longitude, Y latitude). CheckTextBoxes and the right-drag
        /// handlers set it; ConvertPoint uses it as the origin of the projection and
        /// ConvertAndSaveSystem writes it as the saved center.
        /// </summary>
        private PointF centerPoint = new PointF(0f, 0f);
        /// <summary>
        /// Unit string read from SystemData/CoordinateUnit; ConvertPoint uses it to scale Yards,
        /// Millimeters, Feet or Centimeters to meters, and any other value is used unscaled.
        /// </summary>
        private string coordinateUnit = "";
        private IContainer components = null;
        private RadGroupBox groupBox1;
        private RadButton buttonConvert;
        private RadLabel label5;
        private RadLabel label4;
        private RadTextBox textBoxNewY;
        private RadTextBox textBoxNewX;
        private RadLabel label3;
        private RadLabel label2;
        private RadTextBox textBoxOldY;
        private RadTextBox textBoxOldX;
        private RadButton buttonLoadSystem;
        private RadLabel label1;
        /// <summary>
        /// Working copy of the loaded system: replaced on a failed or rejected load, rewritten in
        /// place by ConvertSystem, and reloaded from textBoxPath before saving.
        /// </summary>
        private XmlDocument newDoc;
        private RadButton buttonClose;
        private RadButton buttonSave;
        /// <summary>
        /// Anchor of a middle-button pan; (0,0) means no anchor has been taken yet, so a grab at
        /// exactly (0,0) is treated as a fresh one.
        /// </summary>
        private PointF oldCenter;
        /// <summary>
        /// True once newDoc holds converted coordinates; it makes Preview reload the file first,
        /// makes ReadXmlFile leave the text boxes alone, and makes Close ask for confirmation.
        /// </summary>
        private bool isConverted;
        private RadLabel label6;
        /// <summary>
        /// Companion window built with this form; Preview replaces it, so at most one is open from
        /// here at a time.
        /// </summary>
        private FrmTransformCoordinates trnsCoord;
        private OpenStreetMapViewer viewer;

        private RadTextBox textBoxPath;

        public OpenStreetMapViewer Viewer => viewer;

        public FrmTranslateMap()
        {
            // Preview stays disabled until ReadXmlFile accepts a file.
            InitializeComponent();
            buttonConvert.Enabled = false;
            newDoc = new XmlDocument();
            isConverted = false;
            TopMost = true;
            // The viewer's existing MouseDown and MouseUp handlers are removed before this form
            // subscribes its own, so only the handlers below respond to clicks; swapping the order
            // would strip these as well.
            RemoveMouseDownHandlers(viewer);
            RemoveMouseUpHandlers(viewer);
            viewer.MouseDown += viewer_MouseDown;
            viewer.MouseUp += viewer_MouseUp;
            viewer.CoordinateClicked += viewer_CoordinateClicked;
            viewer.MouseEnter += viewer_MouseEnter;
            // The map is hidden until a preview has been drawn.
            viewer.Visible = false;
        }
        private void buttonLoadSystem_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the current file and preview untouched.
            var openFileDialog = new OpenFileDialog
            {
                Title = "Open System",
                Filter = UserDirectoryConstants.AllDessFilesFilter
            };
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            // Every field and overlay is reset before reading, so a rejected file leaves the form
            // empty with Preview disabled.
            textBoxPath.Text = "";
            textBoxOldX.Text = "";
            textBoxOldY.Text = "";
            textBoxNewX.Text = "";
            textBoxNewY.Text = "";
            coordinateUnit = "";
            buttonConvert.Enabled = false;
            // Cleared before ReadXmlFile so its final branch fills in the path, old center and
            // unit for the new file.
            isConverted = false;
            viewer.Visible = false;
            viewer.ClearOverlayItems();
            viewer.ClearOverlayLines();
            Cursor = Cursors.WaitCursor;
            ReadXmlFile(openFileDialog.FileName);
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Loads path into newDoc and reads the unit and center; on success fills the form,
        /// otherwise shows a message and resets newDoc.
        /// </summary>
        private void ReadXmlFile(string path)
        {
            string unit = "";
            string x = "";
            string y = "";
            //read in system file
            XmlTextReader reader = new XmlTextReader(path);
            // With no resolver, DTDs and external entities referenced by the file are not fetched
            // while loading.
            reader.XmlResolver = null;
            try
            {
                newDoc.Load(reader);
            }
            catch (Exception ex)
            {
                // The form's fields keep the values set before the call, which after a fresh load
                // are all empty.
                MessageBox.Show(@"Unable to load the selected system: " + ex.Message, @"Load Error");
                newDoc = new XmlDocument();
                return;
            }
            finally
            {
                reader.Close();
            }

            //get the given parameters
            XPathNavigator nav = newDoc.CreateNavigator();
            XPathNodeIterator page = nav.Select("/System/SystemData");
            // If several SystemData elements or children match, the last value read wins.
            while (page.MoveNext())
            {
                XPathNodeIterator unitIter = page.Current.Select("CoordinateUnit");
                while (unitIter.MoveNext())
                {
                    unit = unitIter.Current.Value;
                }
                XPathNodeIterator xIter = page.Current.Select("CenterX");
                while (xIter.MoveNext())
                {
                    x = xIter.Current.Value;
                }
                XPathNodeIterator yIter = page.Current.Select("CenterY");
                while (yIter.MoveNext())
                {
                    y = yIter.Current.Value;
                }
            }
            //make sure the system is not already in lat/long
            if (unit == "LatLong")
            {
                MessageBox.Show("Selected system is already in the Latitude-Longitude format.",
                    @"Format Error");
                newDoc = new XmlDocument();
            }
            //make sure fields are not null
            else if (unit == "" || y == "" || x == "")
            {
                MessageBox.Show(
                    @"Unable to load required information. Please check that selected system is a proper DESS system",
                    @"Load Error");
                newDoc = new XmlDocument();
            }
            else
            {
                // When Preview reloads an already converted file, only newDoc is refreshed to the
                // original coordinates; the text boxes, including the typed new center, keep their
                // values.
                if (isConverted) return;
                textBoxPath.Text = path;
                textBoxOldX.Text = x;
                textBoxOldY.Text = y;
                coordinateUnit = unit;
                buttonConvert.Enabled = true;
            }
        }
        /// <summary>
        /// Preview: validates the new center, restores the original coordinates if needed, converts
        /// them, centers the map at zoom 10, draws the overlays and opens a fresh companion window.
        /// </summary>
        private void buttonConvert_Click(object sender, EventArgs e)
        {
            viewer.Visible = false;
            viewer.ClearOverlayItems();
            viewer.ClearOverlayLines();
            if (!CheckTextBoxes()) return;
            // Coordinates in newDoc are already converted after an earlier preview, so the file is
            // reread to convert from the original values again.
            if (isConverted)
            {
                Cursor = Cursors.WaitCursor;
                ReadXmlFile(textBoxPath.Text);
                Cursor = Cursors.Default;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                ConvertSystem();
                isConverted = true;
                viewer.Visible = true;
                viewer.CenterCoord = centerPoint;
                viewer.Zoom = 10;
                DrawMap();
                Cursor = Cursors.Default;
                if (trnsCoord != null)
                {
                    trnsCoord.Close();
                    trnsCoord = null;
                }
                trnsCoord = new FrmTransformCoordinates(this);
                trnsCoord.Show(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"An error has occurred: " + ex.Message, @"Error");
                // The file is reread so newDoc is not left half-converted, and isConverted stays
                // true so the next Preview reloads it again.
                ReadXmlFile(textBoxPath.Text);
                isConverted = true;
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Rewrites newDoc in place: each node coordinate ("x,y") and each line coordinate list
        /// ("x,y x,y ...") goes through ConvertPoint, then SystemData gets unit LatLong and the
        /// typed center. A throw from ConvertPoint part way through leaves some values converted.
        /// </summary>
        private void ConvertSystem()
        {
            try
            {
                XPathNavigator nav = newDoc.CreateNavigator();

                // change nodes
                XPathNodeIterator nodePage = nav.Select("/System/Node/MapPoint/MapPoint");
                while (nodePage.MoveNext())
                {
                    XPathNodeIterator coordsIter = nodePage.Current.Select("coordinate");
                    while (coordsIter.MoveNext())
                    {
                        string[] coordinates = coordsIter.Current.Value.Split(',');
                        coordsIter.Current.SetValue(ConvertPoint(coordinates));
                    }
                }

                //change lines
                XPathNodeIterator linePage = nav.Select("/System/Line/MapLine/MapLine");
                while (linePage.MoveNext())
                {
                    XPathNodeIterator coordsIter = linePage.Current.Select("coordinates");
                    while (coordsIter.MoveNext())
                    {
                        string[] coordinates = coordsIter.Current.Value.Split(' ');
                        coordsIter.Current.SetValue(ConvertLine(coordinates));
                    }
                }

                //change metadata
                XPathNodeIterator dataPage = nav.Select("/System/SystemData");
                while (dataPage.MoveNext())
                {
                    XPathNodeIterator unitIter = dataPage.Current.Select("CoordinateUnit");
                    while (unitIter.MoveNext())
                        unitIter.Current.SetValue("LatLong");
                    XPathNodeIterator xIter = dataPage.Current.Select("CenterX");
                    while (xIter.MoveNext())
                        xIter.Current.SetValue(textBoxNewX.Text);
                    XPathNodeIterator yIter = dataPage.Current.Select("CenterY");
                    while (yIter.MoveNext())
                        yIter.Current.SetValue(textBoxNewY.Text);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Splits a space-separated list into "x,y" pairs, converts each, and joins the results
        /// with single spaces; "0,0 3,4" becomes two converted pairs separated by one space.
        /// </summary>
        private string ConvertLine(string[] coords)
        {
            string newLine = "";
            for (int i = 0; i < coords.Length; i++)
            {
                string[] coordinates = coords[i].Split(',');
                newLine = newLine + ConvertPoint(coordinates) + " ";
            }
            newLine = newLine.TrimEnd(' ');
            return newLine;
        }
        /// <summary>
        /// Projects one planar point onto the sphere: its distance and bearing from the old center
        /// become a great-circle move of the same distance and bearing from centerPoint. It returns
        /// "lon,lat" in invariant culture and throws if the result reaches the latitude or
        /// longitude limits.
        /// </summary>
        private string ConvertPoint(string[] coordinates)
        {
            //convert coords to floats
            PointF old = new PointF((float)Convert.ToDouble(textBoxOldX.Text), (float)Convert.ToDouble(textBoxOldY.Text));
            // The text boxes and the file values are parsed with the current culture, while the
            // returned string uses invariant culture.
            PointF current = new PointF((float)Convert.ToDouble(coordinates[0]), (float)Convert.ToDouble(coordinates[1]));
            // A point at the old center maps exactly onto the typed new center, using the typed
            // values and skipping the trigonometry.
            if (old.X == current.X && old.Y == current.Y)
                return Convert.ToDouble(textBoxNewX.Text).ToString(CultureInfo.InvariantCulture) + "," + Convert.ToDouble(textBoxNewY.Text).ToString(CultureInfo.InvariantCulture);
            //if we are not working in meters already - convert to meters for calculations
            if (coordinateUnit == "Yards")
            {
                old.X = old.X * 0.9144f;
                old.Y = old.Y * 0.9144f;
                current.X = current.X * 0.9144f;
                current.Y = current.Y * 0.9144f;
            }
            else if (coordinateUnit == "Millimeters")
            {
                old.X = old.X * 0.001f;
                old.Y = old.Y * 0.001f;
                current.X = current.X * 0.001f;
                current.Y = current.Y * 0.001f;
            }
            else if (coordinateUnit == "Feet")
            {
                old.X = old.X * 0.3048f;
                old.Y = old.Y * 0.3048f;
                current.X = current.X * 0.3048f;
                current.Y = current.Y * 0.3048f;
            }
            else if (coordinateUnit == "Centimeters")
            {
                old.X = old.X * 0.01f;
                old.Y = old.Y * 0.01f;
                current.X = current.X * 0.01f;
                current.Y = current.Y * 0.01f;
            }
            //calculate dist and angle from first point
            double a = current.X - old.X;  //using dist to i as triangle
            double b = current.Y - old.Y;  //using dist to j as the other side
            double c = Math.Sqrt((a * a) + (b * b)); //distance to the selected point
            double angle = 0;
            // By the law of cosines with c²=a²+b², the numerator equals 2a², so the general case
            // is acos(a/c), the angle from the x-axis. When a is zero the numerator is zero, so
            // the division is skipped and acos(0) gives π/2.
            if (a == 0)
                angle = Math.Acos((c * c + a * a - b * b));//get the angle from the north direction
            else
                angle = Math.Acos((c * c + a * a - b * b) / (2 * c * a));//get the angle from the north direction
            // Each branch turns the angle from the x-axis into a clockwise bearing from north in
            // radians. For (3,4): acos(0.6)=53.13°, so 90−53.13 gives 36.87°. For (−3,−4):
            // acos(−0.6)=126.87°, and +90 gives 216.87°. For (−3,4): 90−126.87+360 gives 323.13°.
            // When a=0, 90° becomes 0° for b≥0 and 180° for b<0.
            if (a >= 0 && b >= 0)
            {
                angle = (angle * 180 / Math.PI);
                angle = 90 - angle;
                angle = (Math.PI * angle) / 180;
            }
            else if (a >= 0 && b < 0)
            {
                angle = (angle * 180 / Math.PI);
                angle = angle + 90;
                angle = (Math.PI * angle) / 180;
            }
            else if (a < 0 && b < 0)
            {
                angle = (angle * 180 / Math.PI);
                angle = angle + 90;
                angle = (Math.PI * angle) / 180;
            }
            else if (a < 0 && b >= 0)
            {
                angle = (angle * 180 / Math.PI);
                angle = 90 - angle + 360;
                angle = (Math.PI * angle) / 180;
            }
            //calculate distances to a new point
            double lat = (Math.PI * (centerPoint.Y)) / 180;
            double lon = (Math.PI * (centerPoint.X)) / 180;
            //assume earth's radius to be 6371 kilometers
            double latMod = Math.Asin(Math.Sin(lat) * Math.Cos(c / 6371000) +
                                        Math.Cos(lat) * Math.Sin(c / 6371000) * Math.Cos(angle));

            double lonMod = lon + Math.Atan2(Math.Sin(angle) * Math.Sin(c / 6371000) * Math.Cos(lat),
                                        Math.Cos(c / 6371000) - Math.Sin(lat) * Math.Sin(latMod));
            latMod = 180 * latMod / Math.PI;
            lonMod = 180 * lonMod / Math.PI;
            // The limits are exclusive, matching CheckTextBoxes; the exception goes up through
            // ConvertSystem to buttonConvert_Click, which shows its message.
            if (latMod <= -90 || latMod >= 90 ||
                lonMod <= -180 || lonMod >= 180)
            {
                throw new Exception("Your selected center will cause points to be rendered beyond the maximim or minimum lat/long parameters. Please enter a different center point");
            }
            return lonMod.ToString(CultureInfo.InvariantCulture) + "," + latMod.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Returns true only if both new-center boxes parse and lie strictly inside (−180,180) for
        /// X and (−90,90) for Y; 180 or "abc" is rejected. On success it also stores the pair in
        /// centerPoint.
        /// </summary>
        private bool CheckTextBoxes()
        {
            bool isCorrect = false;
            //check that textboxes for new location contain floats and are in the correct ranges
            try
            {
                double x = Convert.ToDouble(textBoxNewX.Text);
                double y = Convert.ToDouble(textBoxNewY.Text);
                if (x <= -180 || x >= 180)
                    throw new Exception();
                if (y <= -90 || y >= 90)
                    throw new Exception();
                isCorrect = true;
                centerPoint = new PointF((float)x, (float)y);
            }
            catch
            {
                MessageBox.Show(@"Please enter only decimal values. The x value must be between -180 and 180, and the y value must be between -90 and 90", @"Lat/Long Format Error");
                isCorrect = false;
            }
            return isCorrect;
        }
        /// <summary>
        /// Adds a red marker named by each node's ID, an overlay line named by each line's ID, and
        /// a blue "Center" marker from SystemData, then renders. It reads newDoc, so it must follow
        /// ConvertSystem.
        /// </summary>
        private void DrawMap()
        {
            try
            {
                XPathNavigator nav = newDoc.CreateNavigator();

                //get the nodes
                XPathNodeIterator nodePage = nav.Select("/System/Node");
                while (nodePage.MoveNext())
                {
                    string nodeName = "";
                    // If a node has several ID children, the last one names every marker it
                    // produces.
                    XPathNodeIterator node = nodePage.Current.Select("ID");
                    while (node.MoveNext())
                    {
                        nodeName = node.Current.Value;
                    }
                    XPathNodeIterator coordsIter = nodePage.Current.Select("MapPoint/MapPoint/coordinate");
                    while (coordsIter.MoveNext())
                    {
                        string[] coordinates = coordsIter.Current.Value.Split(',');
                        CreateOverlayItem(coordinates, nodeName);
                    }
                }

                //get the lines
                XPathNodeIterator linePage = nav.Select("/System/Line");
                while (linePage.MoveNext())
                {
                    string name = "";
                    XPathNodeIterator node = linePage.Current.Select("ID");
                    while (node.MoveNext())
                    {
                        name = node.Current.Value;
                    }
                    XPathNodeIterator coordsIter = linePage.Current.Select("MapLine/MapLine/coordinates");
                    while (coordsIter.MoveNext())
                    {
                        string[] coordinates = coordsIter.Current.Value.Split(' ');
                        CreateOverlayLine(coordinates, name);
                    }
                }
                //get the metadata
                try
                {
                    XPathNodeIterator dataPage = nav.Select("/System/SystemData");
                    while (dataPage.MoveNext())
                    {
                        var coordinates = new string[2];
                        XPathNodeIterator xIter = dataPage.Current.Select("CenterX");
                        while (xIter.MoveNext())
                        {
                            coordinates[0] = xIter.Current.Value;
                        }
                        XPathNodeIterator yIter = dataPage.Current.Select("CenterY");
                        while (yIter.MoveNext())
                        {
                            coordinates[1] = yIter.Current.Value;
                        }
                        CreateCenter(coordinates);
                    }
                }
                catch (OverflowException error)
                {
                    string message = error.Message;
                }
                viewer.RenderMap();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The "Center" name matters: the drag handlers and viewer_MouseUp look this item up by
        /// that name.
        /// </summary>
        private void CreateCenter(string[] coordinates)
        {
            var overlayItem = new OverlayItem
            {
                Coord = new PointF((float)Convert.ToDouble(coordinates[0]), (float)Convert.ToDouble(coordinates[1]))
            };
            // A 4x4 filled square drawn on a 6x6 bitmap serves as the marker icon.
            var img = new Bitmap(6, 6);
            Graphics g = Graphics.FromImage(img);
            g.FillRectangle(new SolidBrush(Color.Blue), 0, 0, 4, 4);
            g.Dispose();
            overlayItem.Icon = img;
            overlayItem.Offset = new Point(2, 2);
            overlayItem.Name = "Center";
            viewer.AddOverlayItem(overlayItem);
        }
        /// <summary>
        /// Marker for one node; its name is the node ID, which ConvertAndSaveSystem later uses to
        /// find its coordinate.
        /// </summary>
        private void CreateOverlayItem(string[] coordinates, string name)
        {
            var overlayItem = new OverlayItem
            {
                Coord = new PointF((float)Convert.ToDouble(coordinates[0], CultureInfo.InvariantCulture), (float)Convert.ToDouble(coordinates[1], CultureInfo.InvariantCulture))
            };
            var img = new Bitmap(6, 6);
            Graphics g = Graphics.FromImage(img);
            g.FillRectangle(new SolidBrush(Color.Red), 0, 0, 4, 4);
            g.Dispose();
            overlayItem.Icon = img;
            overlayItem.Offset = new Point(2, 2);
            overlayItem.Name = name;
            viewer.AddOverlayItem(overlayItem);
        }
        /// <summary>
        /// Parses each "x,y" entry into a point in order and adds them to the viewer as one named
        /// line.
        /// </summary>
        private void CreateOverlayLine(string[] coordinates, string name)
        {
            var points = new List<PointF>();
            for (int i = 0; i < coordinates.Length; i++)
            {
                string[] coords = coordinates[i].Split(',');
                //set point to be added
                var point = new PointF((float)Convert.ToDouble(coords[0], CultureInfo.InvariantCulture), (float)Convert.ToDouble(coords[1], CultureInfo.InvariantCulture));
                //add point
                points.Add(point);
            }
            var overlayLine = new OverlayLine {PointList = points, Name = name};
            viewer.AddOverlayLine(overlayLine);
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (isConverted)
            {
                // Only a previewed system asks for confirmation; Cancel keeps this form open.
                var confirmResult = MessageBox.Show("The system has been previewed, but not saved. Close without saving?", @"Close Without Saving?", MessageBoxButtons.OKCancel);
                if (confirmResult == DialogResult.OK)
                    Close();
            }
            else
                Close();
            if (trnsCoord != null)
                trnsCoord.Close();
        }
        private void viewer_CoordinateClicked(PointF coord)
        {
        }
        /// <summary>
        /// Uses reflection to read Control's static MouseDown event key (the field is named
        /// EventMouseDown, or MouseDownEvent on Mono) and the protected Events list. It then
        /// removes the delegate stored under that key, detaching every MouseDown handler attached
        /// so far.
        /// </summary>
        private void RemoveMouseDownHandlers(OpenStreetMapViewer osmv)
        {
            // Mono keeps the key under another name.
            FieldInfo fi1 = typeof(Control).GetField("EventMouseDown", BindingFlags.Static | BindingFlags.NonPublic) ?? typeof(Control).GetField("MouseDownEvent", BindingFlags.Static | BindingFlags.NonPublic);
            Object mouseDown = fi1.GetValue(osmv);
            // Events is looked up on this form's type but read from osmv; this works because both
            // inherit the property from Component.
            PropertyInfo pi = GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
            var ehList = (EventHandlerList)pi.GetValue(osmv, null);
            ehList.RemoveHandler(mouseDown, ehList[mouseDown]);
        }
        private void RemoveMouseUpHandlers(OpenStreetMapViewer osmv)
        {
            // Same as RemoveMouseDownHandlers, for the MouseUp key.
            FieldInfo fi = typeof(Control).GetField("EventMouseUp", BindingFlags.Static | BindingFlags.NonPublic) ?? typeof(Control).GetField("MouseUpEvent", BindingFlags.Static | BindingFlags.NonPublic);
            Object mouseUp = fi.GetValue(osmv);
            PropertyInfo pi = GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
            var ehList = (EventHandlerList)pi.GetValue(osmv, null);
            ehList.RemoveHandler(mouseUp, ehList[mouseUp]);
        }
        private void viewer_MouseUp(object sender, MouseEventArgs e)
        {
            // Ending a middle-button pan stops map moves and clears the anchor so the next pan
            // starts fresh.
            if (e.Button == MouseButtons.Middle)
            {
                viewer.CoordinatePointed -= viewer_CoordinatePointed;
                oldCenter = new PointF(0f, 0f);
            }
            // Ending a right-button drag stores the Center marker's final position as the new
            // center and shows it in the text boxes, formatted with the current culture.
            if (e.Button != MouseButtons.Right) return;
            viewer.CoordinatePointed -= viewer_CoordinatePointed2;
            var old = viewer.GetItem("Center");
            centerPoint = old.Coord;
            textBoxNewX.Text = old.Coord.X.ToString();
            textBoxNewY.Text = old.Coord.Y.ToString();
        }
        private void viewer_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                // Unsubscribing before subscribing keeps a single pan handler even if MouseUp was
                // missed.
                viewer.CoordinatePointed -= viewer_CoordinatePointed;
                viewer.CoordinatePointed += viewer_CoordinatePointed;
            }
            if (e.Button != MouseButtons.Right) return;
            viewer.CoordinatePointed -= viewer_CoordinatePointed2;
            viewer.CoordinatePointed += viewer_CoordinatePointed2;
            // Assumes DrawMap has added a "Center" item; GetItem is used without a null check.
            var old = viewer.GetItem("Center");
            centerPoint = old.Coord;
        }
        /// <summary>
        /// During a right drag, computes the offset from the Center marker to the pointer and
        /// passes it to RelocatePoints. With Center at (10,50) and the pointer at (10.5,50.2), it
        /// passes (0.5,0.2).
        /// </summary>
        private void viewer_CoordinatePointed2(PointF coord)
        {
            OverlayItem old = viewer.GetItem("Center");
            float xMod = coord.X - old.Coord.X;
            float yMod = coord.Y - old.Coord.Y;
            viewer.RelocatePoints(xMod, yMod);
            viewer.RenderMap();
        }
        /// <summary>
        /// Pans by moving CenterCoord by the anchor minus the pointer. The first call only records
        /// the anchor, so its shift is zero; with anchor (5,5) and pointer (5.1,5), CenterCoord.X
        /// drops by 0.1.
        /// </summary>
        private void viewer_CoordinatePointed(PointF coord)
        {
            if (oldCenter == new PointF(0f, 0f))
            {
                oldCenter = coord;
            }
            viewer.CenterCoord = new PointF(viewer.CenterCoord.X + (oldCenter.X - coord.X), viewer.CenterCoord.Y + (oldCenter.Y - coord.Y));
        }
        private void viewer_MouseEnter(object sender, EventArgs e)
        {
            // Focus moves to the viewer as soon as the pointer enters it.
            viewer.Focus();
        }
        /// <summary>
        /// Rereads the original file into newDoc, asks for a target path, and writes the overlay
        /// positions there. Coordinates come from the viewer, so drags and transforms after Preview
        /// are kept.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            var confirmResult = MessageBox.Show(
                @"Are you sure you wish to save the system in this new location?",
                @"Save", MessageBoxButtons.OKCancel);
            if (confirmResult != DialogResult.OK) return;
            try
            {
                //open up file
                XmlTextReader reader = new XmlTextReader(textBoxPath.Text);
                reader.XmlResolver = null;
                newDoc.Load(reader);
                reader.Close();
                var dialog = new SaveFileDialog
                {
                    Title = "Save System",
                    Filter = UserDirectoryConstants.DessFileFilter,
                    DefaultExt = "dsx"
                };
                // Cancelling the save dialog leaves this form and the companion window open.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                ConvertAndSaveSystem(dialog.FileName);
                if (trnsCoord != null)
                    trnsCoord.Close();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"An error has occurred: " + ex.Message, @"Error");
            }
        }
        /// <summary>
        /// For each node and line, the coordinates are replaced by the viewer overlay with the same
        /// ID. SystemData is set to LatLong and centerPoint, and the document is written as
        /// indented UTF-8.
        /// </summary>
        private void ConvertAndSaveSystem(string file)
        {
            try
            {
                XPathNavigator nav = newDoc.CreateNavigator();

                //get the nodes
                XPathNodeIterator nodePage = nav.Select("/System/Node");
                while (nodePage.MoveNext())
                {
                    string nodeName = "";
                    XPathNodeIterator node = nodePage.Current.Select("ID");
                    while (node.MoveNext())
                    {
                        nodeName = node.Current.Value;
                    }
                    XPathNodeIterator coordsIter = nodePage.Current.Select("MapPoint/MapPoint/coordinate");
                    while (coordsIter.MoveNext())
                    {
                        // Each coordinate under a node receives that node's single marker
                        // position, and a missing marker gives "0,0".
                        coordsIter.Current.SetValue(SaveItemPoint(viewer.GetItem(nodeName)));
                    }
                }

                //get the lines
                XPathNodeIterator linePage = nav.Select("/System/Line");
                while (linePage.MoveNext())
                {
                    string name = "";
                    XPathNodeIterator node = linePage.Current.Select("ID");
                    while (node.MoveNext())
                    {
                        name = node.Current.Value;
                    }
                    XPathNodeIterator coordsIter = linePage.Current.Select("MapLine/MapLine/coordinates");
                    while (coordsIter.MoveNext())
                    {
                        coordsIter.Current.SetValue(SaveLinePoints(viewer.GetLine(name)));
                    }
                }

                //get the metadata
                XPathNodeIterator dataPage = nav.Select("/System/SystemData");
                while (dataPage.MoveNext())
                {
                    XPathNodeIterator unitIter = dataPage.Current.Select("CoordinateUnit");
                    while (unitIter.MoveNext())
                    {
                        unitIter.Current.SetValue("LatLong");
                    }
                    XPathNodeIterator xIter = dataPage.Current.Select("CenterX");
                    while (xIter.MoveNext())
                    {
                        // centerPoint follows right-drag moves (set in viewer_MouseUp), so it
                        // may differ from the text boxes.
                        xIter.Current.SetValue(centerPoint.X.ToString(CultureInfo.InvariantCulture));
                    }
                    XPathNodeIterator yIter = dataPage.Current.Select("CenterY");
                    while (yIter.MoveNext())
                    {
                        yIter.Current.SetValue(centerPoint.Y.ToString(CultureInfo.InvariantCulture));
                    }
                }
                var writer = new XmlTextWriter(file, Encoding.UTF8)
                {
                    Formatting = System.Xml.Formatting.Indented
                };
                newDoc.Save(writer);
                writer.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Formats a marker as "x,y" in invariant culture; a null item gives "0,0".
        /// </summary>
        private string SaveItemPoint(OverlayItem item)
        {
            string newCoords = "0,0";
            if (item != null)
                newCoords = item.Coord.X.ToString(CultureInfo.InvariantCulture) + "," + item.Coord.Y.ToString(CultureInfo.InvariantCulture);
            return newCoords;
        }
        /// <summary>
        /// Formats a line's points as space-separated "x,y" pairs with no trailing space; a null
        /// line gives "0,0" and an empty point list gives "".
        /// </summary>
        private string SaveLinePoints(OverlayLine line)
        {
            string newCoords = "";
            if (line != null)
            {
                foreach (PointF point in line.PointList)
                {
                    newCoords = newCoords + point.X.ToString(CultureInfo.InvariantCulture) + "," + point.Y.ToString(CultureInfo.InvariantCulture) + " ";
                }

                newCoords = newCoords.TrimEnd(' ');
            }
            else
                newCoords = "0,0";
            return newCoords;
        }
        /// <summary>
        /// Closes the companion window with this form and clears the reference.
        /// </summary>
        private void FrmTranslateMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (trnsCoord == null) return;
            trnsCoord.Close();
            trnsCoord = null;
        }
    }
}
