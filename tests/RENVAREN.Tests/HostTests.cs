using System;
using System.Linq;
using System.Windows.Forms;
using RENVAREN.Display;
using RENVAREN.UI;
using RENVAREN.User;
using VellaNia_Host.Switching;
using Xunit;

namespace RENVAREN.Tests
{
	/// <summary>
	/// Part 010, the WPF host: only its WinForms Operations plug-in runs here (WPF does not run under
	/// Mono), connected to a Manager as the editor's plug-in manager connects it.
	/// </summary>
	public class HostTests : IDisposable
	{
		private Manager mManager;
		private OperationsPlugins mPlugin = new OperationsPlugins();

		public HostTests()
		{
			mManager = new Manager(false);
			// The Manager's exit request (no licence timer running) is taken off the queue, as in MainWindowTests.
			Application.DoEvents();
		}

		public void Dispose()
		{
			if (mManager.UserCommands["cmdToolsSwitchingOrder"] != null)
				mPlugin.OnDisconnect();
			mManager.CloseSystemNoPrompt();
			mManager.MainForm.Dispose();
		}

		private static ToolStripItem Find(Control parent, string name)
		{
			foreach (Control c in parent.Controls)
			{
				ToolStripItem found = c is ToolStrip strip ? Find(strip.Items, name) : Find(c, name);
				if (found != null)
					return found;
			}
			return null;
		}

		private static ToolStripItem Find(ToolStripItemCollection items, string name)
		{
			foreach (ToolStripItem item in items)
			{
				ToolStripItem found = item.Name == name ? item : item is ToolStripDropDownItem d ? Find(d.DropDownItems, name) : null;
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>The caption of the first window that 'run' shows besides the main window (closed), or null.</summary>
		private string FirstWindowShownBy(Action run)
		{
			string caption = null;
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += delegate
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f != mManager.MainForm);
					if (box == null)
						return;
					timer.Stop();
					caption = box.Text;
					box.Close();
				};
				timer.Start();
				run();
			}
			return caption;
		}

		[Fact]
		public void SwitchingOrderIsRefusedOnceTheBetaHasExpired()
		{
			mPlugin.OnConnect(mManager);
			mManager.NewSystem();
			mManager.UserCommands["cmdToolsSwitchingOrder"].Enabled = mManager.System != null;
			ToolStripItem item = Find(mManager.MainForm, "cmdToolsSwitchingOrder");
			Assert.Equal("mnuTools", item.OwnerItem.Name);

			Assert.Equal("Operations Plugin", FirstWindowShownBy(item.PerformClick));
			Assert.Empty(Application.OpenForms.OfType<FrmSwitchingOrder>());
		}

		/// <summary>The host's Operations command (cmdModuleOperations) runs RunOperations: refused the same way.</summary>
		[Fact]
		public void OperationsModuleIsRefusedOnceTheBetaHasExpired()
		{
			mManager.NewSystem();
			Assert.Equal("Operations Plugin", FirstWindowShownBy(() => OperationsPlugins.RunOperations(mManager)));
			Assert.Empty(Application.OpenForms.OfType<FrmSwitchingOrder>());
		}

		/// <summary>
		/// Behind the expiry check, the switching-order window opens (its designer reads its icon resource).
		/// A switch at the end of a single line, chosen on the map, offers no operation.
		/// </summary>
		[Fact]
		public void SwitchingOrderWindowOpensOnTheSystem()
		{
			mManager.NewSystem();
			UserSystem sys = mManager.System;
			DessLayer layer = (DessLayer)sys.NewReference(ReferenceType.Layer);
			sys.References.Add(layer);
			DessNode[] n = new DessNode[2];
			for (int i = 0; i < 2; i++)
			{
				n[i] = (DessNode)sys.NewNode();
				n[i].LayerRef = layer;
				n[i].MapPoint = new MapPoint(new DPoint(10 * i, 0));
				sys.Nodes.Add(n[i]);
			}
			Element sw = sys.NewElement(ElementType.Switch);
			sw.ParentNode = n[1];
			sys.Elements.Add(sw);
			DessLine line = (DessLine)sys.NewLine();
			line.Node1 = n[0];
			line.Node2 = n[1];
			line.PhLine = PhaseType.ABC;
			line.MapLine = new MapLine(new DPointCollection(n[0].MapPoint.Point, n[1].MapPoint.Point));
			sys.Lines.Add(line);
			using (FrmSwitchingOrder window = new FrmSwitchingOrder(mManager))
			{
				window.Show(mManager.MainForm);
				Assert.True(window.Visible);
				Assert.NotNull(window.Icon);
				sys.Select(new DessObjectCollection { n[1] }, false);
				Assert.False(window.Controls.Find("btnOperate", true)[0].Enabled);
			}
		}

		[Fact]
		public void DisconnectingRemovesTheCommandAndItsUpdate()
		{
			mPlugin.OnConnect(mManager);
			mPlugin.OnDisconnect();
			Assert.Null(mManager.UserCommands["cmdToolsSwitchingOrder"]);
			// the update handler no longer runs (it would read the removed command)
			Application.RaiseIdle(EventArgs.Empty);
		}
	}
}
