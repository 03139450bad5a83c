/*
 * These tests build a small system in the constructor and then check it end to end: saving and
 * reopening, merging a second file, finding a node by name, node themes, background maps, the
 * lookup dialog and loading an old file. The system has one layer, one conductor, and two nodes on
 * that layer joined by a three-phase line whose map line runs between the node points. xUnit makes
 * a new instance for each test, so each test starts from this same system. Tests that open dialogs
 * fill and close them from the form's Shown event or from Application.Idle. Temporary files get
 * Guid names and are deleted in finally blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RENVAREN;
using RENVAREN.Display;
using RENVAREN.User;
using Xunit;

// WinForms under Mono is not safe with dialogs open on several threads at once, and the tests' dialog closers see
// every open form: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RENVAREN.Tests
{
	/// <summary>Part 008: the user system on the map, Find Node, themes, the version-5.5 loader.</summary>
	public class UserTests
	{
		private UserSystem mSys = new UserSystem();
		private DessLayer mLayer;
		private DessNode n1, n2;

		public UserTests()
		{
			// The new layer and conductor are each added to References; AddNode points every
			// node's LayerRef at this layer.
			mLayer = (DessLayer)mSys.NewReference(ReferenceType.Layer);
			mSys.References.Add(mLayer);
			Conductor cond = (Conductor)mSys.NewReference(ReferenceType.Conductor);
			mSys.References.Add(cond);
			n1 = AddNode("Pump", 1, 2);
			n2 = AddNode("Well", 5, 2);
			// The line joins Pump to Well, and its two map points equal the node points (1,2) and
			// (5,2).
			DessLine line = (DessLine)mSys.NewLine();
			line.Node1 = n1;
			line.Node2 = n2;
			line.PhLine = PhaseType.ABC;
			line.ConductorRef = cond;
			DPointCollection pts = new DPointCollection();
			pts.Add(new DPoint(1, 2));
			pts.Add(new DPoint(5, 2));
			line.MapLine = new MapLine(pts);
			mSys.Lines.Add(line);
		}

		/// <summary>
		/// Builds a node on mLayer with a map point at (x, y) and adds it to mSys.Nodes.
		/// </summary>
		private DessNode AddNode(string name, double x, double y)
		{
			DessNode n = (DessNode)mSys.NewNode();
			n.Name = name;
			n.LayerRef = mLayer;
			n.MapPoint = new MapPoint(new DPoint(x, y));
			mSys.Nodes.Add(n);
			return n;
		}

		[Fact]
		public void OpenedSystemPutsNodesAndLinesOnTheLayers()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dss.xml");
			try
			{
				mSys.Save(file);
				UserSystem opened = new UserSystem();
				ErrorCollection errors = opened.Load(file);
				Assert.NotEqual(ErrorType.FatalError, errors.MaxSeverity);

				DessLayer layer = (DessLayer)opened.References[ReferenceType.Layer, mLayer.ID];
				MapObjectCollection objs = layer.MapLayer.MapObjects();
				// Three map objects: two node points and one line.
				Assert.Equal(3, objs.Count);
				DessNode pump = (DessNode)opened.Nodes[n1.ID];
				Assert.Contains(pump.MapPoint, objs);
				// The Tag ties the map point back to its node.
				Assert.Same(pump, pump.MapPoint.Tag);
				Assert.Equal(new DPoint(1, 2), pump.MapPoint.Point);
				Assert.Contains(((DessLine)opened.Lines.Values.Cast<object>().First()).MapLine, objs);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ImportXmlMergesASecondFileIntoTheOpenSystem()
		{
			// The file holds the two nodes, the bent line between them and a load; the open system
			// has its own file. The line is drawn from Node2's end, its ends a little off the nodes.
			DessLine line = (DessLine)mSys.Lines.Values.Cast<Line>().First();
			// The points run from near Well (5.5,2), bend through (3,4) and end near Pump (0.5,2);
			// the merged line is expected back as (1,2),(3,4),(5,2), turned to start at Node1 with
			// its ends on the node points.
			line.MapLine.Points = new DPointCollection(new[] { new DPoint(5.5, 2), new DPoint(3, 4), new DPoint(0.5, 2) });
			Element load = mSys.NewElement(ElementType.Load);
			load.ParentNode = n1;
			mSys.Elements.Add(load);
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			try
			{
				mSys.Save(file);
				// The name is set after saving, so the later check shows that importing leaves the
				// open system's file name in place.
				mSys.FileName = "open.dss.xml";
				new ImportXml().SystemFromXml(file, mSys);
				// Two nodes of our own plus the two from the file, and one line from each.
				Assert.Equal(4, mSys.Nodes.Count);
				Assert.Equal(2, mSys.Lines.Count);
				DessNode parent = (DessNode)mSys.Elements.Values(ElementType.Load).Cast<Element>().Last().ParentNode;
				Assert.Equal("Pump", parent.Name);
				// The imported Pump is a new node and is not merged into n1.
				Assert.NotSame(n1, parent);
				Assert.Equal(new DPoint(1, 2), parent.MapPoint.Point);
				DessLine merged = mSys.Lines.Values.Cast<DessLine>().Single(l => l != line);
				Assert.Same(parent, merged.Node1);
				Assert.Equal(new[] { new DPoint(1, 2), new DPoint(3, 4), new DPoint(5, 2) }, merged.MapLine.Points);
				Assert.Equal(new DPoint(5, 2), ((DessNode)merged.Node2).MapPoint.Point);
				Assert.Equal("open.dss.xml", mSys.FileName);
				Assert.Equal(2, mSys.References.Count(ReferenceType.Layer));	// the file's layer, no placeholder for the node's link
				Assert.Same(mSys.References[ReferenceType.Layer, parent.LayerRef.ID], parent.LayerRef);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void FindNodeFindsANodeByName()
		{
			// "pu" must find only "Pump", and in a different case.
			FindNodeByName("pu");
			// Text that is no valid pattern, such as an unclosed bracket, is matched as it stands.
			n1.Name = "Pump (main)";
			// "pump (" has an unclosed parenthesis.
			FindNodeByName("pump (");
		}

		private void FindNodeByName(string text)
		{
			// Shown fires once FindNode displays the form, so the handler fills it in while the
			// dialog is open.
			using (FrmFindNode f = new FrmFindNode())
			{
				f.Shown += (s, e) =>
				{
					Control tabs = f.Controls.Find("tabControl", true)[0];
					((Telerik.WinControls.UI.RadPageView)tabs).SelectedPage = (Telerik.WinControls.UI.RadPageViewPage)f.Controls.Find("pageText", true)[0];
					f.Controls.Find("txtTextName", true)[0].Text = text;
					Control ok = f.Controls.Find("btnOk", true)[0];
					((Telerik.WinControls.UI.RadButton)ok).PerformClick();   // searches; the one hit is preselected
					((Telerik.WinControls.UI.RadButton)ok).PerformClick();   // accepts it
				};
				DessObjectCollection found = f.FindNode(mSys, false);
				Assert.Single(found);
				Assert.Same(n1, found[0]);
			}
		}

		/// <summary>
		/// A theme for nodes only, so node styles resolve and asking for a line style throws.
		/// </summary>
		private class NodeTheme : Theme
		{
			public NodeTheme(UserSystem system) : base(system) { }
			public override ThemeType ThemeType { get { return ThemeType.Nodes; } }
		}

		[Fact]
		public void ThemeColoursNodesByTheirValues()
		{
			NodeStyleRule rule = new NodeStyleRule();
			rule.Match.PropertyName = "Name";
			rule.Match.Value = "pump";
			rule.Style = new PointStyle("Arial", 10, 65, Color.Red);
			mSys.NodeStyleRules.Add(rule);

			Theme theme = new NodeTheme(mSys);
			// ToArgb compares only the colour value, because Color equality also looks at whether
			// a colour is named.
			Assert.Equal(Color.Red.ToArgb(), theme.NodeStyle(n1).Color.ToArgb());
			// Well matches no rule, so it gets no style.
			Assert.Null(theme.NodeStyle(n2));
			Assert.Throws<InvalidOperationException>(() => theme.LineStyle(null));
		}

		[Fact]
		public void BackgroundLayerReadsItsMapFileAndAMissingOneIsInvalid()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dxf");
			// A minimal DXF file that holds a single LINE entity.
			File.WriteAllLines(file, new[] { "0", "SECTION", "2", "ENTITIES", "0", "LINE", "8", "0", "10", "0", "20", "0", "11", "10", "21", "5", "0", "ENDSEC", "0", "EOF" });
			int added = 0;
			mSys.BackLayerAdded += (s, e) => added++;
			BackgroundLayer back = new BackgroundLayer();
			back.Path = file;
			mSys.BackgroundMaps.Add(back);
			// The file is deleted before the checks, so a Loaded status shows that the map was
			// read when the layer was added.
			File.Delete(file);

			Assert.Equal(BackgroundLayerStatus.Loaded, back.Status);
			Assert.Single(back.MapLayer.MapObjects());
			Assert.Equal(1, added);
			// Reloading once the file is gone makes the layer invalid and empties it.
			back.Load(null);   // the file is gone now
			Assert.Equal(BackgroundLayerStatus.Invalid, back.Status);
			Assert.Empty(back.MapLayer.MapObjects());
		}

		[Fact]
		public void LookupKeepsAMatchedTermForTheNextImport()
		{
			Conductor cond = (Conductor)mSys.References.Values(ReferenceType.Conductor).Cast<object>().First();
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			Lookup lookup = new Lookup(mSys);
			lookup.LookupPath = file;
			lookup.SetImportTerms(ReferenceType.Conductor, new[] { "ACSR 4/0" });
			// The handler starts as null so the lambda can refer to itself and unhook.
			EventHandler match = null;
			// Idle fires again and again while the dialog's loop waits; the handler runs once a
			// visible FrmLookup exists, pairs the first term with the conductor and closes the
			// dialog.
			match = (s, e) =>
			{
				Form f = Application.OpenForms.OfType<FrmLookup>().FirstOrDefault(x => x.Visible);
				if (f == null)
					return;
				Application.Idle -= match;
				ListView terms = FindAll<ListView>(f).First(v => v.Items.Count > 0);
				terms.Items[0].Selected = true;
				FindAll<ListBox>(f).First(b => b.Items.Count > 0).SelectedItem = cond;
				f.Close();
			};
			Application.Idle += match;
			try
			{
				// Returns once the handler has closed the dialog.
				lookup.ShowLookupDialog(null);
				// A fresh Lookup on the same file must already know the chosen conductor for the
				// term.
				Lookup next = new Lookup(mSys);
				next.LookupPath = file;
				next.SetImportTerms(ReferenceType.Conductor, new[] { "ACSR 4/0" });
				Assert.Equal(cond.ID, next.GetLookup(ReferenceType.Conductor)["ACSR 4/0"]);
			}
			finally
			{
				// Unhooks again in case the dialog never became visible.
				Application.Idle -= match;
				File.Delete(file);
			}
		}

		/// <summary>
		/// Walks every nested control depth first and yields each one of type T before the controls
		/// inside it.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<T> FindAll<T>(Control c) where T : Control
		{
			foreach (Control x in c.Controls)
			{
				if (x is T)
					yield return (T)x;
				foreach (T y in FindAll<T>(x))
					yield return y;
			}
		}

		[Fact]
		public void OldFileThatCannotBeOpenedIsAFatalError()
		{
			ErrorCollection errors = new UserSystem().Load(Path.Combine(Path.GetTempPath(), "missing.dss"));
			GC.Collect();		// what the failed open left is finalized, and the program goes on
			GC.WaitForPendingFinalizers();
			Assert.Equal(ErrorType.FatalError, errors.MaxSeverity);
		}
	}
}
