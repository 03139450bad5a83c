/*
 * Exercises two plug-in paths through a Manager's window. The first test finds the transform
 * command by walking the main form's tool strips, fills the transform form's private text boxes by
 * reflection and checks where the node moved. The second saves a one-node system to a temporary
 * file and opens it through a DESSUC's manager. Each test ends with Release, which unhooks the
 * command update handler from Application.Idle and disposes the window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using POC_DESS_UC;
using RENVAREN;
using RENVAREN.Display;
using RENVAREN.UI;
using RENVAREN.UI.AffineTransform;
using RENVAREN.User;
using Xunit;

namespace RENVAREN.Tests
{
	/// <summary>
	/// 011 (the transform plug-in, loaded from the Modules folder) and 013 (DESSUC, a Manager hosted in a
	/// user control). The Modules folder is found through MONO_IOMAP=all, as the README's test command sets.
	/// </summary>
	public class PluginTests
	{
		/// <summary>
		/// Sets the node's layer and position before adding it to the system's node list.
		/// </summary>
		private static DessNode AddNode(UserSystem sys, DessLayer layer, double x, double y)
		{
			DessNode node = (DessNode)sys.NewNode();
			node.LayerRef = layer;
			node.MapPoint = new MapPoint(new DPoint(x, y));
			sys.Nodes.Add(node);
			return node;
		}

		private static ToolStripMenuItem MenuItem(Control parent, string name)
		{
			// Depth-first search: a child's tool strip is searched before that child's own
			// children, and the first match in control order wins. Returns null when nothing
			// matches.
			foreach (Control c in parent.Controls)
			{
				ToolStripItem found = c is ToolStrip strip ? Find(strip.Items, name) : null;
				if (found != null)
					return (ToolStripMenuItem)found;
				ToolStripMenuItem inner = MenuItem(c, name);
				if (inner != null)
					return inner;
			}
			return null;
		}

		private static ToolStripItem Find(ToolStripItemCollection items, string name)
		{
			foreach (ToolStripItem item in items)
			{
				if (item.Name == name)
					return item;
				// Drop-down items are searched recursively, so a command nested under a menu such
				// as Tools is found.
				ToolStripItem found = item is ToolStripDropDownItem d ? Find(d.DropDownItems, name) : null;
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void TransformMapFromTheToolsMenuMovesTheSystemByControlPoints()
		{
			Manager manager = new Manager(false);
			try
			{
				Assert.NotNull(manager.ModuleManager.Modules["Transform plugin"]);
				manager.NewSystem();
				UserSystem sys = manager.System;
				DessLayer layer = (DessLayer)sys.NewReference(ReferenceType.Layer);
				sys.References.Add(layer);
				DessNode node = AddNode(sys, layer, 5, 5);

				ToolStripMenuItem item = MenuItem(manager.MainForm, "cmdToolsTransformMap");
				Assert.Equal("mnuTools", item.OwnerItem.Name);
				item.PerformClick();
				// Single fails unless the click opened exactly one transform form.
				FrmTransformCoordinates frm = Application.OpenForms.OfType<FrmTransformCoordinates>().Single();

				// (0,0)->(100,100), (10,0)->(100,120), (0,10)->(80,100): a quarter turn, doubled, moved
				double[][] pairs = { new double[] { 0, 0, 100, 100 }, new double[] { 10, 0, 100, 120 }, new double[] { 0, 10, 80, 100 } };
				// Solving x'=ax+by+c and y'=dx+ey+f from the three pairs gives x'=100-2y and
				// y'=100+2x, so the node at (5,5) lands at (90,110).
				foreach (double[] p in pairs)
				{
					// The box order matches each pair: current X, current Y, new X, new Y. The add
					// button records one pair per pass.
					string[] boxes = { "textCurrentX", "textCurrentY", "textNewX", "textNewY" };
					for (int i = 0; i < 4; i++)
						((Control)Field(frm, boxes[i])).Text = p[i].ToString();
					((Telerik.WinControls.UI.RadButton)Field(frm, "addButton")).PerformClick();
				}
				((Telerik.WinControls.UI.RadButton)Field(frm, "okButton")).PerformClick();

				// The comparison is to six decimal places, since the transform works in doubles.
				Assert.Equal(90, node.MapPoint.Point.X, 6);
				Assert.Equal(110, node.MapPoint.Point.Y, 6);
				Assert.True(frm.IsDisposed);

				// Disconnected, the plug-in's commands go and its update handler (which reads them) no longer runs.
				((IDessPlugIn)manager.ModuleManager.Modules["Transform plugin"]).OnDisconnect();
				Assert.Null(manager.UserCommands["cmdToolsTransformMap"]);
				Application.RaiseIdle(EventArgs.Empty);
			}
			finally
			{
				// Release runs in finally, so a failed assertion still unhooks the idle handler
				// and disposes the window before other tests run.
				Release(manager);
			}
		}

		[Fact]
		public void DessUcShowsTheSystemItsManagerOpened()
		{
			// A fresh GUID-named directory keeps the saved file apart from other runs, and it is
			// removed at the end.
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, "uc.dsx");
			UserSystem file = new UserSystem();
			DessLayer fileLayer = (DessLayer)file.NewReference(ReferenceType.Layer);
			file.References.Add(fileLayer);
			AddNode(file, fileLayer, 1, 2);
			file.Save(path);

			DESSUC uc = new DESSUC();
			object opened = null;
			uc.SystemOpened += (s, e) => opened = s;
			uc.DESSManager.OpenSystem(path);
			// SystemOpened is raised with the user control as sender, not the manager.
			Assert.Same(uc, opened);
			Assert.Same(uc, uc.DESSManager.MainForm.Parent);
			DessLayer layer = uc.DESSManager.System.References.Values(1).Cast<DessLayer>().Single();
			Assert.Contains(layer.MapLayer, uc.DESSManager.MainForm.Map.Layers);
			// The layer's map layer holds the one node saved above.
			Assert.Equal(1, layer.MapLayer.Count);
			Release(uc.DESSManager);
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Closes the manager's system and window, and takes its command updates (which need the
		/// window's menus) off Application.Idle.
		/// </summary>
		private static void Release(Manager manager)
		{
			manager.CloseSystemNoPrompt();
			// A delegate built from the same instance and private method compares equal to the
			// subscribed one, so -= removes it.
			Application.Idle -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), manager.UserCommands,
				typeof(UserCommands).GetMethod("Application_Idle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
			manager.MainForm.Dispose();
		}

		private static object Field(object o, string name)
		{
			// Reads a non-public instance field by name, here one of the form's controls.
			return o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
		}
	}
}
