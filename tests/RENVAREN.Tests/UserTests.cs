using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RENVAREN;
using RENVAREN.Display;
using RENVAREN.User;
using Xunit;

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
			mLayer = (DessLayer)mSys.NewReference(ReferenceType.Layer);
			mSys.References.Add(mLayer);
			Conductor cond = (Conductor)mSys.NewReference(ReferenceType.Conductor);
			mSys.References.Add(cond);
			n1 = AddNode("Pump", 1, 2);
			n2 = AddNode("Well", 5, 2);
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
				Assert.Equal(3, objs.Count);
				DessNode pump = (DessNode)opened.Nodes[n1.ID];
				Assert.Contains(pump.MapPoint, objs);
				Assert.Same(pump, pump.MapPoint.Tag);
				Assert.Contains(((DessLine)opened.Lines.Values.Cast<object>().First()).MapLine, objs);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void FindNodeFindsANodeByName()
		{
			using (FrmFindNode f = new FrmFindNode())
			{
				f.Shown += (s, e) =>
				{
					Control tabs = f.Controls.Find("tabControl", true)[0];
					((Telerik.WinControls.UI.RadPageView)tabs).SelectedPage = (Telerik.WinControls.UI.RadPageViewPage)f.Controls.Find("pageText", true)[0];
					f.Controls.Find("txtTextName", true)[0].Text = "pu";
					Control ok = f.Controls.Find("btnOk", true)[0];
					((Telerik.WinControls.UI.RadButton)ok).PerformClick();   // searches; the one hit is preselected
					((Telerik.WinControls.UI.RadButton)ok).PerformClick();   // accepts it
				};
				DessObjectCollection found = f.FindNode(mSys, false);
				Assert.Single(found);
				Assert.Same(n1, found[0]);
			}
		}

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
			Assert.Equal(Color.Red.ToArgb(), theme.NodeStyle(n1).Color.ToArgb());
			Assert.Null(theme.NodeStyle(n2));
			Assert.Throws<InvalidOperationException>(() => theme.LineStyle(null));
		}

		[Fact]
		public void OldFileThatCannotBeOpenedIsAFatalError()
		{
			ErrorCollection errors = new UserSystem().Load(Path.Combine(Path.GetTempPath(), "missing.dss"));
			Assert.Equal(ErrorType.FatalError, errors.MaxSeverity);
		}
	}
}
