/*
 * Tests the editor's main window against a real Manager and its form. The constructor makes a
 * fresh Manager and its own folder for every test, and SampleFile saves small systems there. Each
 * test then drives the window through DoCommand, through private methods reached by reflection, or
 * by calling map tools directly. A command that shows a modal dialog only returns once the dialog
 * closes, so the dialog is answered ahead of time by a WinForms timer (WhenShown); its Tick runs
 * inside that dialog's own message loop. Checks of what is drawn read the map through DrawToBitmap
 * and test the brightness or colour of pixels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using RENVAREN;
using RENVAREN.Analysis.User.ArcFlash;
using RENVAREN.Detailed;
using RENVAREN.Display;
using RENVAREN.UI;
using RENVAREN.User;
using Xunit;

namespace RENVAREN.Tests
{
	/// <summary>
	/// Part 007: the main window and its Manager, created as EditorApp creates them once the licence
	/// check has passed; the File menu's jobs, the recent-files list, the Analysis menu, plug-ins.
	/// </summary>
	public class MainWindowTests : IDisposable
	{
		// Not under the temp folder: the recent-files list leaves out files kept there.
		private string mDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
			"RENVAREN.Tests", Guid.NewGuid().ToString());
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own Manager and main
		/// form, and every helper works on that one.
		/// </summary>
		private Manager mManager;

		public MainWindowTests()
		{
			// The folder has to exist before SampleFile saves into it or a test writes a .dsx,
			// .dxf or .png file there.
			Directory.CreateDirectory(mDir);
			// As EditorApp builds it, but without the splash screen (it stays modal for its three seconds).
			mManager = new Manager(false);
			// Built without the hourly licence re-check running (only a licensed start sets it going), the
			// Manager asks the application to exit; the quit request that leaves in this thread's queue
			// would end the next dialog at once, so it is taken off here.
			Application.DoEvents();
		}

		public void Dispose()
		{
			// The system is closed without a prompt before the window is disposed; the folder,
			// holding every file the test wrote, is deleted last and with its contents.
			mManager.CloseSystemNoPrompt();
			mManager.MainForm.Dispose();
			Directory.Delete(mDir, true);
		}

		/// <summary>A system file with one layer and two nodes joined by a line.</summary>
		private string SampleFile(string name, CoordinateUnit unit = CoordinateUnit.Meters)
		{
			// The system is built apart from the Manager and only reaches it when a test opens the
			// saved file.
			UserSystem sys = new UserSystem();
			sys.CoordinateUnit = unit;
			DessLayer layer = (DessLayer)sys.NewReference(ReferenceType.Layer);
			sys.References.Add(layer);
			// The conductor reference is added but never set on the line;
			// LinesWithoutAConductorAreSelected relies on the line having none.
			sys.References.Add(sys.NewReference(ReferenceType.Conductor));
			DessNode[] nodes = new DessNode[2];
			for (int i = 0; i < 2; i++)
			{
				nodes[i] = (DessNode)sys.NewNode();
				nodes[i].LayerRef = layer;
				// The nodes land at (0, 5) and (10, 5), so a later test finds the second node with
				// X > 5.
				nodes[i].MapPoint = new MapPoint(new DPoint(10 * i, 5));
				sys.Nodes.Add(nodes[i]);
			}
			DessLine line = (DessLine)sys.NewLine();
			line.Node1 = nodes[0];
			line.Node2 = nodes[1];
			line.PhLine = PhaseType.ABC;
			// The map line runs between the two node points, so it is horizontal at Y = 5.
			line.MapLine = new MapLine(new DPointCollection { new DPoint(0, 5), new DPoint(10, 5) });
			sys.Lines.Add(line);
			// For example, name "open" gives mDir/open.dsx.
			string path = Path.Combine(mDir, name + ".dsx");
			sys.Save(path);
			return path;
		}

		/// <summary>Once a dialog of type T shows, 'answer' deals with it (the dialog's own loop runs the timer).</summary>
		private static Timer WhenShown<T>(Action<T> answer) where T : Form
		{
			// A Windows Forms timer ticks on the UI thread, so it fires inside whichever message
			// loop is running, including a modal dialog's.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				// Only a visible dialog counts; while none of type T shows, the tick returns and
				// polling goes on every 100 ms.
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (dialog == null)
					return;
				// The timer stops before 'answer' runs, so each dialog is answered once; a dialog
				// that shows again needs a new WhenShown.
				timer.Stop();
				answer(dialog);
			};
			timer.Start();
			// The timer is returned still running, and the caller's using block disposes it once
			// the command returns.
			return timer;
		}

		/// <summary>Runs a command of the Layers pane by its item's name, as a click on its toolbar or menu does.</summary>
		private void LayersPane(string command)
		{
			// Find searches child controls recursively, and indexing [0] throws if no Layers pane
			// is present.
			Control pane = mManager.MainForm.Controls.Find("ctrlLayer", true)[0];
			// DoCommand is a private instance method of the pane, so it is invoked by reflection
			// with the command name as its only argument.
			pane.GetType().GetMethod("DoCommand", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pane, new object[] { command });
		}

		/// <summary>The map as it shows on the screen.</summary>
		private Bitmap OnScreen()
		{
			Map map = mManager.Map;
			// The bitmap matches the map control's size; the caller owns it and disposes it.
			Bitmap bmp = new Bitmap(map.Width, map.Height);
			map.DrawToBitmap(bmp, new Rectangle(0, 0, map.Width, map.Height));
			return bmp;
		}

		/// <summary>Whether the map on the screen shows a node's symbol at 'at': dark pixels above and below its line.</summary>
		private bool NodeDrawn(Point at)
		{
			// Thirteen columns (dx from -6 to 6) are scanned on rows 3 to 5 pixels above and below
			// the point; the rows from -2 to 2 are skipped so the horizontal line through the node
			// is not counted. Any pixel with brightness below 0.5 counts as dark.
			using (Bitmap bmp = OnScreen())
				return Enumerable.Range(-6, 13).Any(dx => new[] { -5, -4, -3, 3, 4, 5 }
					.Any(dy => bmp.GetPixel(at.X + dx, at.Y + dy).GetBrightness() < 0.5f));
		}

		[Fact]
		public void MainWindowShowsMapMenusAndPanes()
		{
			FrmMain main = mManager.MainForm;
			// The Manager shows its main window as soon as it is built.
			Assert.True(main.Visible && main.Enabled);
			Assert.Same(mManager.Map, main.Map);
			Assert.True(main.Map.Parent != null && main.mnuMain.Visible && main.barMain.Visible && main.dockSide.Visible);
			Assert.True(main.barStatus.Visible);
			// Every top-level menu is registered as a user command under its item name.
			foreach (string menu in new[] { "mnuFile", "mnuEdit", "mnuQuery", "mnuView", "mnuAnalysis", "mnuTools", "mnuTheme", "mnuReport", "mnuHelp" })
				Assert.NotNull(mManager.UserCommands[menu]);
			foreach (string tool in new[] { "Node", "CreateLine", "RectSelect", "PolySelect", "MoveNodeVertex" })
			{
				// Each tool name set on the map must read back unchanged.
				main.Map.CurrentToolName = tool;
				Assert.Equal(tool, main.Map.CurrentToolName);
			}
		}

		[Fact]
		public void FileNewStartsASystemWithTheSettingsEntered()
		{
			// Before OK is pressed, the dialog's unit list is set to Feet.
			using (WhenShown<FrmSystemProperties>(d =>
			{
				((ComboBox)d.Controls["cboUnit"]).SelectedItem = CoordinateUnit.Feet;
				((Button)d.AcceptButton).PerformClick();
			}))
				mManager.MainForm.DoCommand("cmdFileNew");

			Assert.NotNull(mManager.System);
			Assert.Equal(CoordinateUnit.Feet, mManager.System.CoordinateUnit);
			// Applying the settings of a new system leaves one undoable step with this
			// description.
			Assert.Equal("Change system settings", mManager.CommandManager.NextUndo.Description);
		}

		[Fact]
		public void SystemPropertiesStayOpenUntilEachPhaseHasANameOfItsOwn()
		{
			mManager.OpenSystem(SampleFile("phases"));
			int messages = 0;
			// Two timers are used. 'boxes' answers every message box every 50 ms and counts it;
			// 'valid' is only made inside the first dialog's answer, once the refusal has been
			// dealt with.
			Timer boxes = new Timer { Interval = 50 }, valid = null;
			boxes.Tick += delegate
			{
				// A form counts as a message box when its type name contains "MessageBox". The
				// list is copied first because setting DialogResult closes the box and changes
				// OpenForms.
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToArray())
				{
					messages++;
					box.DialogResult = DialogResult.OK;
				}
			};
			boxes.Start();
			using (boxes)
			using (WhenShown<FrmSystemProperties>(d =>
			{
				// The text boxes come in control order; copying the first name into the second
				// gives two phases the same name, which OK has to refuse.
				TextBox[] names = d.Controls.OfType<TextBox>().ToArray();
				names[1].Text = names[0].Text;
				((Button)d.AcceptButton).PerformClick();
				// Still open once the refusal is handled: the names are put right and OK pressed again.
				valid = WhenShown<FrmSystemProperties>(d2 =>
				{
					// A name that differs from the first lets the second OK succeed.
					names[1].Text = "y";
					((Button)d2.AcceptButton).PerformClick();
				});
			}))
				mManager.MainForm.DoCommand("cmdEditSystemProperties");
			// 'valid' stays null if the first answer never ran, hence the null-conditional
			// Dispose.
			valid?.Dispose();

			// Exactly one refusal is shown: the one for the duplicate name.
			Assert.Equal(1, messages);
			Assert.NotNull(mManager.System);
			Assert.Equal("y", mManager.System.PhaseB);
		}

		[Fact]
		public void FileOpenLoadsTheSystemOntoTheMap()
		{
			string path = SampleFile("open");
			// FileOpenSM takes the path directly, so no file dialog shows.
			mManager.MainForm.FileOpenSM(path);

			Assert.Equal(2, mManager.System.Nodes.Count);
			Assert.Equal(path, mManager.System.FileName);
			Assert.False(mManager.System.IsDirty);
			// The single layer of the sample file becomes the map's only layer, and the Select
			// tool is made current.
			Assert.Single(mManager.Map.Layers.Cast<object>());
			Assert.Equal("Select", mManager.Map.CurrentToolName);
		}

		[Fact]
		public void LatLongMapStillTracksThePointerWhenOpenIsCancelled()
		{
			mManager.MainForm.FileOpenSM(SampleFile("latlong", CoordinateUnit.LatLong));
			using (Timer cancel = new Timer { Interval = 100 })
			{
				// The timer closes the Open System dialog as soon as it shows, which cancels the
				// open; the null-conditional Close covers ticks where no such dialog is shown.
				cancel.Tick += delegate { Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Open System")?.Close(); };
				cancel.Start();
				mManager.MainForm.DoCommand("cmdFileOpen");
			}

			// The pointer moves to a corner of the map, clear of the line.
			Map map = mManager.Map;
			// OnMouseMove is protected on Control, so it is invoked by reflection on the map with
			// a button-less event at the given pixel.
			Action<int, int> pointTo = (x, y) => typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(map, new object[] { new MouseEventArgs(MouseButtons.None, 0, x, y, 0) });
			pointTo(2, 2);
			// Over the lat-long map the status bar still shows its zoom text, which begins with a
			// space.
			Assert.StartsWith(" Zoom Level:", mManager.MainForm.StatusBarViewModel.WidthOrZoom);

			// Over the line, which has no conductor, the tip is built without the error window.
			bool error = false;
			// The middle of the line from (0, 5) to (10, 5) is (5, 5), converted to map pixels.
			PointF mid = map.CoordinateTransform.ToDevice(new DPoint(5, 5));
			using (WhenShown<FrmExceptionInfo>(d => { error = true; d.Close(); }))
				pointTo((int)mid.X, (int)mid.Y);
			Assert.False(error);
		}

		[Fact]
		public void CommandLineFileIsOpenedBeforeTheWindowRuns()
		{
			string path = SampleFile("cmdline");
			MethodInfo parse = Type.GetType("RENVAREN.Editor.EditorApp, RENVAREN.Editor")
				.GetMethod("ParseCommandLine", BindingFlags.NonPublic | BindingFlags.Static);
			// The "/O" switch followed by a path is parsed as it would be on the editor's command
			// line.
			parse.Invoke(null, new object[] { mManager, new[] { "/O", path } });

			Assert.Equal(path, mManager.System.FileName);
		}

		[Fact]
		public void FileSaveWritesTheSystemAndClearsTheChangedFlag()
		{
			string path = SampleFile("save");
			mManager.OpenSystem(path);
			// Deleting the file means the load that follows can only read what cmdFileSave wrote.
			File.Delete(path);
			// The system is marked changed so the save has a flag to clear.
			mManager.System.IsDirty = true;
			mManager.MainForm.DoCommand("cmdFileSave");

			Assert.False(mManager.System.IsDirty);
			// The file is read back into a separate system, away from the Manager's.
			UserSystem saved = new UserSystem();
			saved.Load(path);
			Assert.Equal(2, saved.Nodes.Count);
		}

		[Fact]
		public void FileCloseEmptiesTheMap()
		{
			mManager.OpenSystem(SampleFile("close"));
			mManager.MainForm.DoCommand("cmdFileClose");

			Assert.Null(mManager.System);
			// Closing removes every map layer as well as the system.
			Assert.Empty(mManager.Map.Layers.Cast<object>());
		}

		/// <summary>The WPF host's ribbon names for editor jobs, through DoCommand: each opens its job's dialog.</summary>
		[Theory]
		[InlineData("cmdToolbarOpenAs", "Open System")]
		[InlineData("cmdToolbarSaveAs", "Save System")]
		[InlineData("cmdModuleEsriImport", "Select ESRI Database")]
		[InlineData("cmdModuleLoadImport", "Interval Load Import")]
		public void RibbonCommandsOpenTheDialogsOfTheirJobs(string command, string title)
		{
			// A system is open first, so each command finds one to work on.
			mManager.OpenSystem(SampleFile("ribbon"));
			string shown = null;
			// This is the WhenShown pattern, but for any visible form other than the main window;
			// its caption is kept and the form is closed.
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += delegate
				{
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f != mManager.MainForm);
					if (dialog == null)
						return;
					timer.Stop();
					shown = dialog.Text;
					dialog.Close();
				};
				timer.Start();
				mManager.MainForm.DoCommand(command);
			}
			// 'shown' stays null if the command opened no window.
			Assert.Equal(title, shown);
		}

		[Fact]
		public void OnlyPrintTakesCtrlP()
		{
			// Direct sub-items of all nine top menus are gathered, and the names of those bound to
			// Ctrl+P are kept; nested sub-menus are not searched.
			string[] withCtrlP = new[] { "mnuFile", "mnuEdit", "mnuQuery", "mnuView", "mnuAnalysis", "mnuTools", "mnuTheme", "mnuReport", "mnuHelp" }
				.SelectMany(m => mManager.UserCommands[m].ButtonItem.SubItems.OfType<ButtonItem>())
				.Where(i => i.Shortcuts.Contains(eShortcut.CtrlP)).Select(i => i.Name).ToArray();
			Assert.Equal(new[] { "cmdFilePrint" }, withCtrlP);
		}

		[Fact]
		public void LinesWithoutAConductorAreSelected()
		{
			mManager.OpenSystem(SampleFile("noref"));
			// The sample system holds exactly one line.
			DessLine line = mManager.System.Lines.Values.Cast<DessLine>().Single();
			mManager.MainForm.DoCommand("cmdToolsShowLinesNoReferences");
			// A line with no conductor becomes the whole selection.
			Assert.Equal(new DessObject[] { line }, mManager.System.SelectedObjects.Cast<DessObject>());

			// Once the first conductor reference is set on the line, the same command selects
			// nothing.
			line.ConductorRef = mManager.System.References.Values(ReferenceType.Conductor).Cast<Conductor>().First();
			mManager.MainForm.DoCommand("cmdToolsShowLinesNoReferences");
			Assert.Empty(mManager.System.SelectedObjects);
		}

		[Fact]
		public void RecentFilesListTheLatestFirstAndReopen()
		{
			string first = SampleFile("first"), second = SampleFile("second");
			mManager.OpenSystem(first);
			mManager.OpenSystem(second);
			mManager.CloseSystem();
			// Raising Idle runs the idle update that shows the recent-file items before they are
			// checked.
			Application.RaiseIdle(EventArgs.Empty);

			// The latest file opened is listed first.
			Assert.Equal(second, mManager.MRU.Path(0));
			Assert.Equal(first, mManager.MRU.Path(1));
			Assert.True(mManager.UserCommands["cmdFileMRU1"].Visible);
			// Per these assertions, cmdFileMRU1 reopens the entry at Path(1), here 'first'.
			mManager.MainForm.DoCommand("cmdFileMRU1");
			Assert.Equal(first, mManager.System.FileName);

			// A copy kept in the temp folder is opened and closed; the list leaves such files out,
			// so 'first', now at the head after its reopen, stays there.
			string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dsx");
			File.Copy(first, temp);
			mManager.OpenSystem(temp);
			mManager.CloseSystem();
			File.Delete(temp);
			Assert.Equal(first, mManager.MRU.Path(0));
		}

		[Fact]
		public void NodeStyleRulesEditedInTheDialogApplyUndoably()
		{
			mManager.OpenSystem(SampleFile("styles"));
			// The count is taken first because Undo must bring it back to this value.
			int before = mManager.System.NodeStyleRules.Count;
			using (WhenShown<FrmStyleRules>(d =>
			{
				((Button)d.Controls["btnAdd"]).PerformClick();
				((Button)d.AcceptButton).PerformClick();
			}))
				mManager.MainForm.DoCommand("cmdThemeNodeStyles");

			Assert.Equal(before + 1, mManager.System.NodeStyleRules.Count);
			// The rule added by btnAdd goes in at index 0 and matches DessNode objects.
			Assert.Equal(typeof(DessNode), mManager.System.NodeStyleRules[0].Match.ObjectTypeVal);
			mManager.CommandManager.Undo();
			Assert.Equal(before, mManager.System.NodeStyleRules.Count);
		}

		[Fact]
		public void NodeTypeSetOffInTheLayersPaneHidesTheNodeAtOnce()
		{
			mManager.OpenSystem(SampleFile("nodetype"));
			// The second sample node, at X = 10.
			DessNode node = mManager.System.Nodes.Values.Cast<DessNode>().First(n => n.MapPoint.Point.X > 5);
			Point at = mManager.Map.GetLocationForCoordinates(node.MapPoint.Point);
			// The node must be drawn before its type is set off, or the final check proves
			// nothing.
			Assert.True(NodeDrawn(at));

			using (WhenShown<FrmNodeType>(d =>
			{
				// The row added by Add is filled with property "ID", the node's ID as the value,
				// and visibility Off.
				d.Controls.OfType<Button>().First(b => b.Text == "Add").PerformClick();
				TextBox[] boxes = d.Controls.OfType<TextBox>().ToArray();
				boxes[0].Text = "ID";
				boxes[1].Text = node.ID.ToString();
				d.Controls.OfType<ComboBox>().First().SelectedItem = LayerVisibility.Off;
				((Button)d.AcceptButton).PerformClick();
			}))
				LayersPane("cmdEditTypes");

			// One visibility spec is stored, and the node vanishes from the map without any
			// further refresh.
			Assert.Single(mManager.System.PointVisibilitySpecs);
			Assert.False(NodeDrawn(at));
		}

		[Fact]
		public void NodeTypeOffAndOnInTheLayersPaneShowOnTheMapAndUndo()
		{
			mManager.OpenSystem(SampleFile("nodetype"));
			DessNode node = mManager.System.Nodes.Values.Cast<DessNode>().First(n => n.MapPoint.Point.X > 5);
			Point at = mManager.Map.GetLocationForCoordinates(node.MapPoint.Point);
			// The spec is added directly rather than through the dialog, and it matches the node
			// by its ID.
			PointVisibilitySpec spec = new PointVisibilitySpec();
			spec.Match.PropertyName = "ID";
			spec.Match.Value = node.ID.ToString();
			mManager.System.PointVisibilitySpecs.Add(spec);
			TreeView tree = (TreeView)mManager.MainForm.Controls.Find("treeLayers", true)[0];
			// The Node Types entry is looked up again before each use rather than held between
			// commands.
			Func<TreeNode> type = () => tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Node Types").Nodes[0];
			// The flag is cleared so that the later assertion shows the command itself marks the
			// system changed.
			mManager.System.IsDirty = false;
			Assert.True(NodeDrawn(at));

			tree.SelectedNode = type();
			LayersPane("cmdNodeVisibilityOff");
			Assert.False(NodeDrawn(at));
			// Per these assertions, an entry set off shows image index 4 and one set on shows
			// index 2.
			Assert.Equal(4, type().ImageIndex);
			Assert.True(mManager.System.IsDirty);

			// Undo redraws the node; after that, turning the type off and then on shows it again.
			mManager.CommandManager.Undo();
			Assert.True(NodeDrawn(at));
			tree.SelectedNode = type();
			LayersPane("cmdNodeVisibilityOff");
			tree.SelectedNode = type();
			LayersPane("cmdNodeVisibilityOn");
			Assert.True(NodeDrawn(at));
			Assert.Equal(2, type().ImageIndex);
		}

		[Fact]
		public void LayersPaneListsANodeTypeByWhatItMatches()
		{
			mManager.OpenSystem(SampleFile("nodetypes"));
			PointVisibilitySpec spec = new PointVisibilitySpec();
			spec.Match.PropertyName = "Name";
			spec.Match.Value = "Pole 5";
			mManager.System.PointVisibilitySpecs.Add(spec);

			TreeView tree = (TreeView)mManager.MainForm.Controls.Find("treeLayers", true)[0];
			TreeNode types = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Node Types");
			// The tree labels the spec with its property and value, joined by " = ".
			Assert.Equal("Name = Pole 5", Assert.Single(types.Nodes.Cast<TreeNode>()).Text);
		}

		[Fact]
		public void MapToolsDrawALineAndDragANodeUndoably()
		{
			mManager.OpenSystem(SampleFile("tools"));
			UserSystem sys = mManager.System;
			// The first layer reference is made active, and the line drawn below goes on it.
			sys.ActiveLayer = (DessLayer)sys.References.Values(ReferenceType.Layer).Cast<object>().First();
			DessNode[] nodes = sys.Nodes.Values.Cast<DessNode>().ToArray();
			Map map = mManager.Map;
			// Builds a left-button event at the node's pixel on the map, moved 'dx' pixels to the
			// right.
			Func<DessNode, int, MouseEventArgs> at = (n, dx) =>
			{
				PointF p = map.CoordinateTransform.ToDevice(n.MapPoint.Point);
				return new MouseEventArgs(MouseButtons.Left, 1, (int)p.X + dx, (int)p.Y, 0);
			};

			CreateLineTool draw = new CreateLineTool(map, mManager);
			draw.OnActivate();
			draw.OnMouseMove(at(nodes[0], 0));
			draw.OnMouseMove(at(nodes[0], 0));
			draw.OnMouseDown(at(nodes[0], 0));
			draw.OnMouseMove(at(nodes[1], 0));
			draw.OnMouseMove(at(nodes[1], 0));
			// Double-clicking ends the line and opens its edit form, whose OK button is pressed.
			using (WhenShown<RENVAREN.BaseUI.FrmBaseEdit>(d => ((Button)d.Controls.Find("okButton", true)[0]).PerformClick()))
				draw.OnMouseDoubleClick(EventArgs.Empty);
			// The drawn line joins the one from the sample file.
			Assert.Equal(2, sys.Lines.Count);

			DPoint before = nodes[0].MapPoint.Point;
			MoveNodeVertexTool move = new MoveNodeVertexTool(map, mManager);
			move.OnActivate();
			move.OnMouseMove(at(nodes[0], 0));
			move.OnMouseDown(at(nodes[0], 0));
			// The node is dragged 40 pixels to the right and released there.
			move.OnMouseMove(at(nodes[0], 40));
			move.OnMouseUp(at(nodes[0], 40));
			Assert.True(nodes[0].MapPoint.Point.X > before.X);

			// The first Undo reverses the drag, with X compared to 6 decimal places; the second
			// removes the drawn line.
			mManager.CommandManager.Undo();
			Assert.Equal(before.X, nodes[0].MapPoint.Point.X, 6);
			mManager.CommandManager.Undo();
			Assert.Equal(1, sys.Lines.Count);
		}

		[Fact]
		public void AnalysisMenuListsTheAnalyses()
		{
			// Analysis entries are the items whose names begin with "cmdAnalysis_"; their captions
			// are collected.
			string[] items = mManager.UserCommands["mnuAnalysis"].ButtonItem.SubItems.Cast<BaseItem>()
				.Where(i => i.Name.StartsWith("cmdAnalysis_")).Select(i => ((ButtonItem)i).Text).ToArray();
			Assert.Contains("Load Flow...", items);
			Assert.True(items.Length > 5);
		}

		[Fact]
		public void ArcFlashOpensItsReportWhenTheFormCompletes()
		{
			// 11 kV: source n1 - 1 km - n2 (fuse) - 1 km - n3, the node chosen for the study.
			mManager.NewSystem();
			UserSystem sys = mManager.System;
			DessLayer layer = (DessLayer)sys.NewReference(ReferenceType.Layer);
			// Every node sits on this 11 kV layer.
			layer.Voltage = 11000;
			sys.References.Add(layer);
			Conductor cond = (Conductor)sys.NewReference(ReferenceType.Conductor);
			// The positive- and zero-sequence impedances are both set to 0.3 + 0.4j.
			cond.PositiveImp = cond.ZeroImp = new Complex(0.3, 0.4);
			sys.References.Add(cond);
			DessNode[] n = new DessNode[3];
			for (int i = 0; i < 3; i++)
			{
				n[i] = (DessNode)sys.NewNode();
				n[i].LayerRef = layer;
				n[i].MapPoint = new MapPoint(new DPoint(10 * i, 0));
				sys.Nodes.Add(n[i]);
				if (i == 0)
					continue;
				DessLine line = (DessLine)sys.NewLine();
				line.Node1 = n[i - 1];
				line.Node2 = n[i];
				// Each of the two lines is 1000 long and uses the one conductor.
				line.Length = 1000;
				line.PhLine = PhaseType.ABC;
				line.ConductorRef = cond;
				line.MapLine = new MapLine(new DPointCollection(n[i - 1].MapPoint.Point, n[i].MapPoint.Point));
				sys.Lines.Add(line);
			}
			Element source = sys.NewElement(ElementType.Source);
			source.ParentNode = n[0];
			((Source)source).Voltage = 11000;
			sys.Elements.Add(source);
			ProtectionRef fuseRef = (ProtectionRef)sys.NewReference(ReferenceType.ProtectionRef);
			TCElement melt = new TCElement { Name = "Melt", Type = TCElementType.Single };
			melt.Curves.Add(new TCCurve());
			// The fuse's "Melt" element gets a single two-point curve.
			melt.Curves[0].Points.AddRange(new[] { new PointF(100, 100), new PointF(100000, 0.01f) });
			fuseRef.CurveElements.Add(melt);
			sys.References.Add(fuseRef);
			Protection fuse = (Protection)sys.NewElement(ElementType.Protection);
			fuse.ParentNode = n[1];
			fuse.ProtectionRef = fuseRef;
			// The setting names the curve element "Melt", as defined on the reference.
			fuse.Settings.Add(new TCElementSetting("Melt"));
			sys.Elements.Add(fuse);
			// n3 is selected, so it is the node the study is run for.
			sys.Select(new DessObjectCollection { n[2] }, false);

			// Finds a Telerik RadButton by name anywhere in the form's control tree.
			Func<Form, string, Telerik.WinControls.UI.RadButton> button = (f, name) => (Telerik.WinControls.UI.RadButton)f.Controls.Find(name, true)[0];
			// An error building the report shows in the exception window: closed, so the test ends.
			using (WhenShown<FrmExceptionInfo>(d => d.Close()))
			using (WhenShown<FrmDessData>(d =>
			{
				// Each form fetches its data and is then confirmed with OK.
				button(d, "btnGetData").PerformClick();
				button(d, "btnOK").PerformClick();
			}))
			using (WhenShown<FrmArcFlash>(d =>
			{
				button(d, "btnGetData").PerformClick();
				button(d, "btnOK").PerformClick();
			}))
				mManager.MainForm.DoCommand("cmdArcFlash");

			// The report's window (its HTML built and written), as the analyses' reports are shown.
			Form report = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Arc Flash Report");
			// The report window is found by its caption among the open forms after the command
			// returns.
			Assert.NotNull(report);
			report.Close();
		}

		[Fact]
		public void OptionsShowTheirPageWholeBesideTheTree()
		{
			// Counts the pages, out of the two chosen, that are shown whole.
			int whole = 0;
			using (WhenShown<FrmOptions>(d =>
			{
				// The first page, then one chosen in the tree once the form is laid out.
				TreeView tree = (TreeView)d.Controls["tvOptions"];
				// A recursive flattening of the tree; it is declared null first so the lambda can
				// call itself.
				Func<TreeNodeCollection, System.Collections.Generic.IEnumerable<TreeNode>> all = null;
				all = nodes => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(all(n.Nodes)));
				try
				{
					foreach (string text in new[] { "Legend", "Voltage Drop" })
					{
						tree.SelectedNode = all(tree.Nodes).First(n => n.Text == text);
						// The last options page among the dialog's controls is taken as the one
						// now on show.
						BaseOptionsPage page = d.Controls.OfType<BaseOptionsPage>().Last();
						// A page is whole when it starts to the right of the tree and every
						// child's bounds lie within its client area.
						if (page.Left >= tree.Right && page.Controls.Cast<Control>().All(c => page.ClientRectangle.Contains(c.Bounds)))
							whole++;
					}
				}
				finally { d.Close(); }
			}))
				mManager.MainForm.DoCommand("cmdToolsOptions");
			// Both pages must pass.
			Assert.Equal(2, whole);
		}

		[Fact]
		public void BackgroundMapAddedInTheLayersPaneIsDrawn()
		{
			mManager.OpenSystem(SampleFile("background"));
			// A minimal DXF file holding one LINE entity on layer "0" in colour 1, running from
			// (-100, -100) to (100, 100).
			string dxf = Path.Combine(mDir, "plan.dxf");
			File.WriteAllLines(dxf, new[] { "0", "SECTION", "2", "ENTITIES", "0", "LINE", "8", "0", "62", "1",
				"10", "-100", "20", "-100", "11", "100", "21", "100", "0", "ENDSEC", "0", "EOF" });   // a red line across the view
			using (WhenShown<RENVAREN.BaseUI.FrmBaseEdit>(d =>
			{
				// The file path is typed into the form before OK is pressed.
				d.Controls.Find("txtPath", true)[0].Text = dxf;
				((Telerik.WinControls.UI.RadButton)d.Controls.Find("okButton", true)[0]).PerformClick();
			}))
				LayersPane("cmdAddBackground");

			// The first background map reports itself loaded.
			Assert.Equal(BackgroundLayerStatus.Loaded, mManager.System.BackgroundMaps[0].Status);
			using (Bitmap bmp = OnScreen())
				Assert.Contains(Enumerable.Range(0, bmp.Width * bmp.Height), i =>
				{
					// Index i maps to x = i % width and y = i / width; a pixel counts as red when
					// R > 200 while G and B are each below 80.
					Color c = bmp.GetPixel(i % bmp.Width, i / bmp.Width);
					return c.R > 200 && c.G < 80 && c.B < 80;
				});
		}

		[Fact]
		public void SaveMapWritesTheViewOfACartesianSystem()
		{
			mManager.OpenSystem(SampleFile("map"));
			string png = Path.Combine(mDir, "map.png");
			// The image is saved at 200 by 100 pixels, without the form being shown.
			using (FrmSaveMap f = new FrmSaveMap(mManager))
				f.SaveImage(png, 200, 100);
			// At least one dark pixel means the line was drawn into the file.
			using (Bitmap bmp = new Bitmap(png))
				Assert.Contains(Enumerable.Range(0, 200 * 100), i => bmp.GetPixel(i % 200, i / 200).GetBrightness() < 0.5f);
		}

		[Fact]
		public void PlugInCommandsAppearInTheMenus()
		{
			// The load-import command sits directly in the Tools menu.
			UserCommand load = mManager.UserCommands["cmdToolsIntervalLoadImport"];
			Assert.NotNull(load);
			Assert.Contains(load.ButtonItem, mManager.UserCommands["mnuTools"].ButtonItem.SubItems.Cast<BaseItem>());
			Assert.NotNull(mManager.UserCommands["cmdFileImportESRI"]);
			// The types of the loaded modules must include all three plug-ins.
			Type[] plugIns = mManager.ModuleManager.Modules.Values.Cast<object>().Select(p => p.GetType()).ToArray();
			Assert.Contains(typeof(RENVAREN.UI.LoadImport.LoadImportPlugin), plugIns);
			Assert.Contains(typeof(RENVAREN.UI.ESRI_Import.ImportESRI), plugIns);
			Assert.Contains(typeof(ProtectionAssistant), plugIns);
		}
	}
}
