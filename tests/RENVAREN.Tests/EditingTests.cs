/*
 * Exercises editing, query, import and tool features against a small feeder that the constructor
 * rebuilds for every test. Dispose closes that system without prompting. Tests drive the code the
 * way the menus do: through the command manager, FrmMain.DoCommand, static worker methods on the
 * forms, or private form members reached by reflection through Field and Invoke. Modal dialogs and
 * message boxes are closed by WinForms timers that poll the open forms, and AnswerMessageBoxes
 * also records the box texts for assertions. Undoable edits are checked by calling
 * CommandManager.Undo and asserting that the same object instances come back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVAREN;
using RENVAREN.Analysis;
using RENVAREN.Detailed;
using RENVAREN.Display;
using RENVAREN.UI;
using RENVAREN.UI.AffineTransform;
using RENVAREN.UI.Cleanup;
using RENVAREN.User;
using Xunit;
using ObjectMatch = RENVAREN.UI.ObjectMatch;

namespace RENVAREN.Tests
{
	/// <summary>
	/// Part 007 editing jobs on a small feeder: n1 (source) - n2 (switch) - n3 (transformer), 100 m lines,
	/// through the Manager, its command manager and FrmMain.DoCommand as the menus run them.
	/// </summary>
	public class EditingTests : IDisposable
	{
		/// <summary>
		/// Shared fixture state. xUnit creates a new instance of the class for each test, so every
		/// test starts from a fresh system and its edits cannot leak into another test.
		/// </summary>
		private Manager mManager;
		private UserSystem mSys;
		private DessLayer mLayer;
		private Conductor mCond;
		private DessNode n1, n2, n3;
		private DessLine l12, l23;
		private UserTransformerRef mTr;

		public EditingTests()
		{
			// The system and the map are both set to meters, so coordinates and line lengths use
			// one unit. The three nodes sit on the x axis at 0, 100 and 200.
			mManager = new Manager(false);
			// Lets the Manager's exit request pass before any dialog is shown (see MainWindowTests).
			System.Windows.Forms.Application.DoEvents();
			mManager.NewSystem();
			mSys = mManager.System;
			mSys.CoordinateUnit = CoordinateUnit.Meters;
			mManager.Map.MapCoordinate = CoordinateUnit.Meters;
			// Each reference must be created by the system and then added to its References
			// through Add. Only then can nodes, lines and elements point at it, and only then can
			// the organizer and remapper tests find it.
			mLayer = (DessLayer)Add(mSys.NewReference(ReferenceType.Layer));
			mSys.ActiveLayer = mLayer;
			mCond = (Conductor)Add(mSys.NewReference(ReferenceType.Conductor));
			n1 = AddNode("Sub", 0); n2 = AddNode("Feeder: F1", 100); n3 = AddNode("Pole 3", 200);
			l12 = AddLine(n1, n2);
			l23 = AddLine(n2, n3);
			AddElement(ElementType.Source, n1);
			AddElement(ElementType.Switch, n2);
			// The transformer only gets a size through its TransRef, so the 50 set on mTr is what
			// later tests read back as its kVA.
			DistributionTransformer tx = (DistributionTransformer)AddElement(ElementType.DistributionTransformer, n3);
			mTr = (UserTransformerRef)Add(mSys.NewReference(ReferenceType.Transformer));
			mTr.Size = 50;
			tx.TransRef = mTr;
		}

		/// <summary>
		/// Closing without a prompt avoids a save dialog that would block the test run. The main
		/// form is disposed so its window does not outlive the test instance.
		/// </summary>
		public void Dispose()
		{
			mManager.CloseSystemNoPrompt();
			mManager.MainForm.Dispose();
		}

		/// <summary>
		/// Registers a reference created by NewReference with the system and hands the same
		/// instance back, so callers can cast and keep it in one expression.
		/// </summary>
		private Reference Add(Reference r) { mSys.References.Add(r); return r; }

		/// <summary>
		/// Builds a node on the test layer at (x, y), with y defaulting to 0 so most nodes lie on
		/// the feeder axis, and adds it to the system's node collection.
		/// </summary>
		private DessNode AddNode(string name, double x, double y = 0)
		{
			DessNode n = (DessNode)mSys.NewNode();
			n.Name = name;
			n.LayerRef = mLayer;
			n.MapPoint = new MapPoint(new DPoint(x, y));
			mSys.Nodes.Add(n);
			return n;
		}

		/// <summary>
		/// Every line gets a length of 100, three phases and the shared conductor, whatever the
		/// distance between its nodes. Callers that need another length or phasing overwrite the
		/// property on the returned line, as the spur and bank tests do. The map geometry is a
		/// straight two-point segment between the node positions.
		/// </summary>
		private DessLine AddLine(DessNode a, DessNode b)
		{
			DessLine l = (DessLine)mSys.NewLine();
			l.Node1 = a;
			l.Node2 = b;
			l.Length = 100;
			l.PhLine = PhaseType.ABC;
			l.ConductorRef = mCond;
			l.MapLine = new MapLine(new DPointCollection(a.MapPoint.Point, b.MapPoint.Point));
			mSys.Lines.Add(l);
			return l;
		}

		/// <summary>
		/// Creates an element of the given type, attaches it to the node through ParentNode and
		/// registers it. The caller casts the result to the concrete element class.
		/// </summary>
		private Element AddElement(ElementType type, Node node)
		{
			Element e = mSys.NewElement(type);
			e.ParentNode = node;
			mSys.Elements.Add(e);
			return e;
		}

		/// <summary>
		/// Replaces the system's selection with the given objects, which is what the menu commands
		/// and forms under test read.
		/// </summary>
		private void Select(params DessObject[] objs)
		{
			DessObjectCollection coll = new DessObjectCollection();
			foreach (DessObject o in objs) coll.Add(o);
			mSys.Select(coll, false);
		}

		/// <summary>
		/// A node placed at x = 25 on the 100 m line from n1 (x = 0) to n2 (x = 100) splits it into
		/// 25 m and 75 m lines, and the original line leaves the system. Undo removes the new node
		/// and re-registers the very same line instance under its ID.
		/// </summary>
		[Fact]
		public void NewNodeInALineSplitsItAndUndoPutsTheLineBack()
		{
			DessNode node = (DessNode)mSys.NewNode();
			node.LayerRef = mLayer;
			node.MapPoint = new MapPoint(new DPoint(25, 0));
			mManager.CommandManager.Do(new AddNodeCommand(node, l12, mSys));

			Assert.Equal(4, mSys.Nodes.Count);
			Assert.Null(mSys.Lines[l12.ID]);
			Assert.Equal(new[] { 25f, 75f }, node.Lines.Cast<Line>().Select(l => l.Length).OrderBy(v => v).ToArray());

			mManager.CommandManager.Undo();
			Assert.Equal(3, mSys.Nodes.Count);
			Assert.Same(l12, mSys.Lines[l12.ID]);
		}

		/// <summary>
		/// ShowNewNode shows the dialog modally, so the Shown handler fills in the name and clicks
		/// OK from inside the dialog's own message loop. The node it adds goes onto the layer
		/// passed in, and one Undo removes it again.
		/// </summary>
		[Fact]
		public void NodeDialogAddsANamedNodeOnTheActiveLayerUndoably()
		{
			using (FrmNode f = new FrmNode())
			{
				f.Shown += (s, e) =>
				{
					((System.Windows.Forms.TextBox)Field(f, "txtName")).Text = "New";
					((System.Windows.Forms.Button)Field(f, "btnOK")).PerformClick();
				};
				f.ShowNewNode(mManager, new DPoint(50, 10), null, mLayer);
			}
			DessNode added = mSys.Nodes.Values.Cast<DessNode>().Single(n => n.Name == "New");
			Assert.Same(mLayer, added.LayerRef);
			mManager.CommandManager.Undo();
			Assert.Null(mSys.Nodes[added.ID]);
		}

		/// <summary>
		/// Deleting n3 takes the line l23 and the transformer on n3 with it. Undo must bring back
		/// the same node and line instances and reattach the transformer to n3.
		/// </summary>
		[Fact]
		public void DeleteRemovesANodeWithItsLinesAndElementsAndUndoRestoresThem()
		{
			mManager.CommandManager.Do(new DeleteNodesLinesCommand(new DessObjectCollection { n3 }, mManager));
			Assert.Null(mSys.Nodes[n3.ID]);
			Assert.Null(mSys.Lines[l23.ID]);
			Assert.Equal(0, mSys.Elements.Count(ElementType.DistributionTransformer));

			mManager.CommandManager.Undo();
			Assert.Same(n3, mSys.Nodes[n3.ID]);
			Assert.Same(l23, mSys.Lines[l23.ID]);
			Assert.NotNull(n3.ContainsElmt(ElementType.DistributionTransformer));
		}

		/// <summary>
		/// With n2 selected, the menu command opens the switch on all of its phases, so PhOpenValue
		/// equals PhElementValue. Undo returns it to PhaseType.None, that is, closed on every
		/// phase.
		/// </summary>
		[Fact]
		public void ChangeSwitchStatusOpensTheSelectedSwitchUndoably()
		{
			Switch sw = (Switch)n2.ContainsElmt(ElementType.Switch);
			Select(n2);
			mManager.MainForm.DoCommand("cmdEditChangeSwitch");
			Assert.Equal(sw.PhElementValue, sw.PhOpenValue);

			mManager.CommandManager.Undo();
			Assert.Equal(PhaseType.None, sw.PhOpenValue);
		}

		/// <summary>
		/// Tracing down from n2 selects the part of the feeder away from the source: n3 and l23,
		/// but not n1 on the source side.
		/// </summary>
		[Fact]
		public void TraceDownSelectsTheNetworkBelowTheNode()
		{
			Select(n2);
			mManager.MainForm.DoCommand("cmdQueryTraceDown");
			DessObjectCollection sel = mSys.SelectedObjects;
			Assert.Contains(n3, sel.Cast<DessObject>());
			Assert.Contains(l23, sel.Cast<DessObject>());
			Assert.DoesNotContain(n1, sel.Cast<DessObject>());
		}

		/// <summary>
		/// The first match is a case-insensitive substring test on Name, so "pole" picks only "Pole
		/// 3". The second nests a Switch match under the node's Elements property, so it matches a
		/// node when one of its elements is a switch, which here is only n2.
		/// </summary>
		[Fact]
		public void PropertyQueryMatchesByValueAndByElementOnTheNode()
		{
			ObjectMatch byName = new ObjectMatch(typeof(DessNode));
			MatchProperty name = new MatchProperty { PropertyName = "Name", Comparison = CompareType.ctContainsStringNoCase };
			name.ComparisonValues.Add("pole");
			byName.MatchProperties.Add(name);
			Assert.Equal(new[] { n3 }, new[] { n1, n2, n3 }.Where(n => byName.Match(n)).ToArray());

			ObjectMatch bySwitch = new ObjectMatch(typeof(DessNode));
			bySwitch.ObjectMatches.Add(new ObjectMatch(typeof(Switch)) { PropertyName = "Elements" });
			Assert.Equal(new[] { n2 }, new[] { n1, n2, n3 }.Where(n => bySwitch.Match(n)).ToArray());
		}

		/// <summary>
		/// l12 is 100 m long. Compared as numbers, 100 &gt; 90 is true and 100 &lt; 90 is false.
		/// Compared as text, "100" sorts before "90", which would flip both results.
		/// </summary>
		[Fact]
		public void NumericQueryComparesNumbersNotText()
		{
			MatchProperty len = new MatchProperty { PropertyName = "Length", Comparison = CompareType.ctGreaterThan };
			len.ComparisonValues.Add("90");
			Assert.True(len.Match(l12));
			len.Comparison = CompareType.ctLessThan;
			Assert.False(len.Match(l12));
		}

		/// <summary>
		/// With a loading percentage of 60, the phase loads on n3 must add up to 0.6 times the
		/// transformer's kVA. Only n3 carries a transformer, so one load is created. A second run
		/// creates none, because n3 already has a load.
		/// </summary>
		[Fact]
		public void CreateLoadsPutsAShareOfTheTransformerOnEachPhase()
		{
			LoadCategory cat = (LoadCategory)Add(mSys.NewReference(ReferenceType.LoadCategory));
			float tx3kVA = ((DistributionTransformer)n3.ContainsElmt(ElementType.DistributionTransformer)).TotalKVA;
			Assert.Equal(1, FrmCreateLoads.CreateLoads(mSys, mSys.Nodes.Values, cat, null, 60));
			DetailedLoad load = (DetailedLoad)n3.ContainsElmt(ElementType.Load);
			LoadSet set = load.Loads[0];
			Assert.Equal(0.6f * tx3kVA, set.LoadingA + set.LoadingB + set.LoadingC, 3);
			Assert.Equal(0, FrmCreateLoads.CreateLoads(mSys, mSys.Nodes.Values, cat, null, 60));
		}

		/// <summary>
		/// DoCommand shows the create-loads dialog modally and blocks, so this timer waits until
		/// that form is visible and clicks its accept button. It stops first so it cannot click a
		/// second dialog.
		/// </summary>
		[Fact]
		public void CombineLoadsTakesTheLoadsCreateLoadsMadeWithItsDefaultSeason()
		{
			Add(mSys.NewReference(ReferenceType.LoadCategory));
			List<string> messages = new List<string>();
			System.Windows.Forms.Timer create = new System.Windows.Forms.Timer { Interval = 100 };
			create.Tick += delegate
			{
				FrmCreateLoads f = System.Windows.Forms.Application.OpenForms.OfType<FrmCreateLoads>().FirstOrDefault(o => o.Visible);
				if (f == null)
					return;
				create.Stop();
				((System.Windows.Forms.Button)f.AcceptButton).PerformClick();
			};
			// Message boxes and the exception-info dialog are answered OK while both commands run,
			// and their texts are kept for the assertion below.
			using (create)
			using (AnswerMessageBoxes(System.Windows.Forms.DialogResult.OK, messages, "FrmExceptionInfo"))
			{
				create.Start();
				mManager.MainForm.DoCommand("cmdToolsCreateLoad");
				mManager.MainForm.DoCommand("cmdToolsExtraCombineLoads");
			}
			// The combine command reports that it replaced nothing. The load left on n3 still has
			// the default season set by create-loads, which spans all 12 months.
			Assert.Equal("Replaced 0 loads with 0 combined loads.", messages.Last());
			Assert.Equal(12, ((DetailedLoad)n3.ContainsElmt(ElementType.Load)).Loads[0].Season.NumMonths());
		}

		[Fact]
		public void MoveLayerMovesSelectedNodesAndUndoMovesThemBack()
		{
			// Of the three objects passed, only the two nodes count, so the result is 2. The line
			// l23 is passed over.
			DessLayer other = (DessLayer)Add(mSys.NewReference(ReferenceType.Layer));
			Assert.Equal(2, FrmMoveLayer.MoveNodes(mManager, new ArrayList { n2, n3, l23 }, other));
			Assert.Same(other, n3.LayerRef);
			mManager.CommandManager.Undo();
			Assert.Same(mLayer, n3.LayerRef);
			Assert.Same(other, n2.LayerRef);
		}

		[Fact]
		public void OrganizerRemovesOnlyUnusedReferences()
		{
			// The new conductor is used by no line and is removed, giving a count of 1. mCond is
			// kept because both feeder lines point at it.
			Conductor unused = (Conductor)Add(mSys.NewReference(ReferenceType.Conductor));
			Assert.Equal(1, FrmOrganizer.RemoveUnused(mManager, ReferenceType.Conductor));
			Assert.Null(mSys.References[ReferenceType.Conductor, unused.ID]);
			Assert.NotNull(mSys.References[ReferenceType.Conductor, mCond.ID]);
		}

		[Fact]
		public void FeederNamesNameTheLinesBelowTheFeederNode()
		{
			// The node named "Feeder: F1" has the prefix "Feeder:", so the lines below it are
			// named with the rest of the name, "F1". That is one line, l23. l12, which lies above
			// the feeder node, keeps an empty name.
			Assert.Equal(1, FrmFeederNames.SetLineNames(mSys, "Feeder:", true, false));
			Assert.Equal("F1", l23.Name);
			Assert.Equal("", l12.Name);
		}

		[Fact]
		public void MeasurementFileWrittenIsReadBack()
		{
			// A unique file name in the temp folder keeps parallel or repeated runs from
			// colliding.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			using (FrmEditMeasurements f = new FrmEditMeasurements(mManager))
			{
				MeasureSet set = new MeasureSet { NodeID = n2.ID, Unit = MeasureUnit.kW_PF };
				// All three phases of the set are given 100 kW at 0.9 power factor. The read-back
				// checks the last phase, index 2, to show that every phase was written.
				for (int i = 0; i < 3; i++) set[i].SetMeasuredPower(100, 0.9f);
				f.MeasureSets.Add(set);
				f.WriteFile(file);
			}
			using (FrmEditMeasurements f = new FrmEditMeasurements(mManager))
			{
				f.ReadFile(file);
				// The file is deleted before the assertions, so a failing assertion still leaves
				// no temp file behind.
				File.Delete(file);
				Assert.Equal(n2.ID, f.MeasureSets[0].NodeID);
				Assert.Equal(MeasureUnit.kW_PF, f.MeasureSets[0].Unit);
				Assert.Equal(0.9f, f.MeasureSets[0][2].InputValue2);
			}
		}

		[Fact]
		public void CleanupRemovesShortEmptySpurs()
		{
			// A 5 m line to an empty node is shorter than the 10 m limit passed to RemoveTerminal,
			// so the spur node goes. n3, which carries the transformer, stays.
			DessNode spur = AddNode("Spur", 210);
			AddLine(n3, spur).Length = 5;
			CleanupTasks.RemoveTerminal(mManager, 10);
			Assert.Null(mSys.Nodes[spur.ID]);
			Assert.NotNull(mSys.Nodes[n3.ID]);
		}

		[Fact]
		public void ChangePhasingMovesSelectedLinesAndSplitsTheirLoadsOverTheNewPhases()
		{
			DetailedLoad load = (DetailedLoad)AddElement(ElementType.Load, n3);
			// The load is 30 on phase A and 30 on phase B, 60 in all, on a line set to AB. Moving
			// the selected line to ABC spreads the same 60 over three phases, giving 20 on each.
			LoadSet set = new LoadSet { LoadingA = 30, LoadingB = 30 };
			load.Loads.Add(set);
			l23.PhLine = PhaseType.AB;
			Select(l23, n3);
			using (FrmSwitchPhasing f = new FrmSwitchPhasing(mManager))
			{
				f.Show();
				// Choosing ABC in the combo and calling the OK handler directly does what the user
				// would do, without waiting for a click.
				Telerik.WinControls.UI.RadDropDownList combo = (Telerik.WinControls.UI.RadDropDownList)Field(f, "newPhasingCombo");
				combo.SelectedItem = combo.Items.First(i => (PhaseType)i.Value == PhaseType.ABC);
				Invoke(f, "okButton_Click", null, EventArgs.Empty);
			}
			Assert.Equal(PhaseType.ABC, (PhaseType)l23.PhLine);
			Assert.Equal(new[] { 20f, 20f, 20f }, new[] { set.LoadingA, set.LoadingB, set.LoadingC });
		}

		[Fact]
		public void ScaleLoadsWizardMultipliesEachPhaseOfASimpleLoad()
		{
			DetailedLoad load = (DetailedLoad)AddElement(ElementType.Load, n3);
			load.IsDetailed = false;
			// The simple load has 10, 20 and 30 on its three phases. Scaling by 2, 1 and 0.5 gives
			// 20, 20 and 15, which is what the final assertion expects.
			load.Loading = new ComplexSet(new Complex(10, 0), new Complex(20, 0), new Complex(30, 0));
			using (FrmScaleLoads f = new FrmScaleLoads(mManager))
			{
				f.Show();
				Gui.Wizard.Wizard wiz = (Gui.Wizard.Wizard)Field(f, "wizMain");
				wiz.Next();		// simple loads only: straight to the per-phase values
				((Telerik.WinControls.UI.RadTextBox)Field(f, "txtScaleA")).Text = "2";
				((Telerik.WinControls.UI.RadTextBox)Field(f, "txtScaleB")).Text = "1";
				((Telerik.WinControls.UI.RadTextBox)Field(f, "txtScaleC")).Text = "0.5";
				wiz.Next();
				wiz.Next();		// finish
			}
			Assert.Equal(new[] { 20.0, 20.0, 15.0 }, new[] { load.Loading[0].Re, load.Loading[1].Re, load.Loading[2].Re });
		}

		[Fact]
		public void ScaleLoadsWizardLeavesSimpleLoadsAloneWhenOnlyDetailedOnesAreChosen()
		{
			DetailedLoad simple = (DetailedLoad)AddElement(ElementType.Load, n3);
			simple.IsDetailed = false;
			simple.Loading = new ComplexSet(new Complex(10, 0), new Complex(20, 0), new Complex(30, 0));
			// The detailed load sits on a new node and has a category and a season. Those are what
			// the category and season lists offer, so checking their first items selects this
			// load.
			DetailedLoad detailed = (DetailedLoad)AddElement(ElementType.Load, AddNode("Pole 4", 300));
			detailed.Category = (LoadCategory)Add(mSys.NewReference(ReferenceType.LoadCategory));
			LoadSet set = new LoadSet { Season = (Season)Add(mSys.NewReference(ReferenceType.Season)), LoadingA = 10 };
			detailed.Loads.Add(set);
			using (FrmScaleLoads f = new FrmScaleLoads(mManager))
			{
				f.Show();
				Gui.Wizard.Wizard wiz = (Gui.Wizard.Wizard)Field(f, "wizMain");
				wiz.Next();		// categories and seasons: detailed loads only, as the page starts
				foreach (string list in new[] { "lstCategories", "lstSeasons" })
					((System.Windows.Forms.CheckedListBox)Field(f, list)).SetItemChecked(0, true);
				wiz.Next();
				wiz.Next();		// load values
				((Telerik.WinControls.UI.RadTextBox)Field(f, "txtScaleA")).Text = "2";
				wiz.Next();
				wiz.Next();		// finish
			}
			// Only the detailed load is scaled: phase A goes from 10 to 20. The simple load's
			// phase A stays at 10 because simple loads were not chosen.
			Assert.Equal(20f, set.LoadingA);
			Assert.Equal(10.0, simple.Loading[0].Re);
		}

		/// <summary>
		/// Reads a private instance field by name. Only fields declared on the object's runtime
		/// type are found, and an unknown name ends in a NullReferenceException on the null
		/// FieldInfo.
		/// </summary>
		private static object Field(object o, string name)
		{
			return o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
		}

		[Fact]
		public void XYCreateMakesANodeForEachRowOnTheLayerOfTheNearestLine()
		{
			// One row at (150, 5) lies 5 m off the line l23, which runs from x = 100 to x = 200.
			// That makes l23 the nearest line, and the new node takes its layer.
			System.Data.DataTable table = new System.Data.DataTable("Poles");
			table.Columns.Add("East", typeof(double));
			table.Columns.Add("North", typeof(double));
			table.Columns.Add("Name");
			table.Columns.Add("Description");
			table.Rows.Add(150.0, 5.0, "XY1", "from table");
			CreateLoads.Create(table, mSys);
			DessNode node = mSys.Nodes.Values.Cast<DessNode>().Single(n => n.Name == "XY1");
			Assert.Equal(150, node.MapPoint.Point.X);
			Assert.Same(mLayer, node.LayerRef);
		}

		[Fact]
		public void SelectBanksFindsThreeSinglePhaseTransformersOnDifferentPhases()
		{
			// Three nodes at x = 102 and y = -2, 0 and 2 are each fed from n2 by a single-phase
			// line on A, B or C. Each holds a transformer with the shared TransRef on the same
			// phase as its line, which makes them a bank.
			DessNode[] bank = new DessNode[3];
			PhaseType[] phases = { PhaseType.A, PhaseType.B, PhaseType.C };
			for (int i = 0; i < 3; i++)
			{
				bank[i] = AddNode("T" + i, 102, i * 2 - 2);
				AddLine(n2, bank[i]).PhLine = phases[i];
				DistributionTransformer tx = (DistributionTransformer)AddElement(ElementType.DistributionTransformer, bank[i]);
				tx.TransRef = mTr;
				tx.PhElement = phases[i];
			}
			mManager.MainForm.DoCommand("cmdToolsBanksSelect");
			// Both sides are sorted by ID, so the comparison ignores the order in which the
			// command selected the nodes.
			Assert.Equal(bank.OrderBy(n => n.ID), mSys.SelectedObjects.Cast<DessNode>().OrderBy(n => n.ID));
		}

		[Fact]
		public void RemapperPointsTheSelectedLinesAtTheNewConductor()
		{
			Conductor other = (Conductor)Add(mSys.NewReference(ReferenceType.Conductor));
			Select(l12);
			using (FrmRemapper f = new FrmRemapper(mManager))
			{
				((Hashtable)((Hashtable)Field(f, "mChanges"))[ReferenceType.Conductor])[mCond] = other;
				Invoke(f, "btnOk_Click", null, EventArgs.Empty);
			}
			Assert.Same(other, l12.ConductorRef);
			Assert.Same(mCond, l23.ConductorRef);
		}

		[Fact]
		public void TranslateSystemPlacesTheFileAroundTheNewLatLongCenter()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dss.xml");
			// The system is saved to a file because the translate form works on a saved file,
			// which ReadXmlFile loads.
			mSys.Save(file);
			using (RENVAREN.UI.AffineTransform.TranslateMap.FrmTranslateMap f = new RENVAREN.UI.AffineTransform.TranslateMap.FrmTranslateMap())
			{
				Invoke(f, "ReadXmlFile", file);
				File.Delete(file);
				((Telerik.WinControls.UI.RadTextBox)Field(f, "textBoxOldX")).Text = "0";
				((Telerik.WinControls.UI.RadTextBox)Field(f, "textBoxOldY")).Text = "0";
				((Telerik.WinControls.UI.RadTextBox)Field(f, "textBoxNewX")).Text = "-80";
				((Telerik.WinControls.UI.RadTextBox)Field(f, "textBoxNewY")).Text = "45";
				Invoke(f, "buttonConvert_Click", null, EventArgs.Empty);
				// The viewer's items are looked up by the node ID as a string. n1 was at the old
				// centre (0, 0), so it lands exactly on the new centre (-80, 45).
				System.Drawing.PointF sub = f.Viewer.GetItem(n1.ID.ToString()).Coord, pole = f.Viewer.GetItem(n3.ID.ToString()).Coord;
				Assert.Equal(new System.Drawing.PointF(-80, 45), sub);
				// 200 m east at 45 degrees north is about 0.0025 degrees of longitude
				Assert.Equal(0.0025, pole.X + 80, 4);
				Assert.Equal(45, pole.Y, 4);
			}
		}

		/// <summary>
		/// Calls a private instance method by name with the given arguments. A call such as
		/// Invoke(f, "btnOK_Click", null, EventArgs.Empty) passes a null sender and empty event
		/// args, just as a handler would receive them.
		/// </summary>
		private static void Invoke(object o, string method, params object[] args)
		{
			o.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(o, args);
		}

		[Fact]
		public void CopyConductorDataTakesTheOtherSystemsValuesUndoably()
		{
			// The conductors are matched across systems by description, which here differs only in
			// case ("Raven" and "RAVEN"). One conductor is counted as copied, and Undo restores
			// the old impedance 1 + 1i.
			mCond.Description = "Raven";
			mCond.PositiveImp = new Complex(1, 1);
			UserSystem other = new UserSystem();
			Conductor src = (Conductor)other.NewReference(ReferenceType.Conductor);
			src.Description = "RAVEN";
			src.PositiveImp = new Complex(0.5, 0.4);
			other.References.Add(src);
			Assert.Equal(1, FrmCopyConductorData.CopyConductors(mManager, other));
			Assert.Equal(new Complex(0.5, 0.4), mCond.PositiveImp);
			mManager.CommandManager.Undo();
			Assert.Equal(new Complex(1, 1), mCond.PositiveImp);
		}

		[Fact]
		public void CopySubstationInfoKeepsTheSourceItCopiedOntoTheTransformersNode()
		{
			// The other system's layer takes the open system's voltage, so its nodes can be copied
			// onto the open system's layer.
			UserSystem other = new UserSystem();
			DessLayer layer = (DessLayer)other.NewReference(ReferenceType.Layer);
			layer.Voltage = mLayer.Voltage;
			other.References.Add(layer);
			// The substation's two nodes, and a node where the open system's n1 stands.
			DessNode[] sub = new DessNode[3];
			for (int i = 0; i < 3; i++)
			{
				sub[i] = (DessNode)other.NewNode();
				sub[i].LayerRef = layer;
				// sub[0] and sub[1] are at x = 500 and x = 600. sub[2] is at x = 0, where n1
				// stands, so the feeder line from sub[0] reaches the open system's source node.
				sub[i].MapPoint = new MapPoint(new DPoint(i < 2 ? 500 + 100 * i : 0, 0));
				other.Nodes.Add(sub[i]);
			}
			DessLine feeder = (DessLine)other.NewLine();	// with no conductor
			feeder.Node1 = sub[0];
			feeder.Node2 = sub[2];
			feeder.PhLine = PhaseType.ABC;
			feeder.MapLine = new MapLine(new DPointCollection(sub[0].MapPoint.Point, sub[2].MapPoint.Point));
			other.Lines.Add(feeder);
			Element source = other.NewElement(ElementType.Source);
			source.ID = 2;	// the open system's source is 1
			source.ParentNode = sub[0];
			other.Elements.Add(source);
			// The power transformer joins sub[0] to sub[1]. The copied source and transformer are
			// expected on the open system's node at x = 500, in that order.
			PowerTransformer trans = (PowerTransformer)other.NewElement(ElementType.PowerTransformer);
			trans.ParentNode = sub[0];
			trans.SecondaryNode = sub[1];
			other.Elements.Add(trans);
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dss.xml");
			other.Save(file);
			List<string> messages = new List<string>();
			using (FrmCopySubstationInfo f = new FrmCopySubstationInfo(mManager))
			using (AnswerMessageBoxes(System.Windows.Forms.DialogResult.OK, messages))
			{
				((Telerik.WinControls.UI.RadTextBox)Field(f, "txtPath")).Text = file;
				Invoke(f, "btnOK_Click", null, EventArgs.Empty);
			}
			File.Delete(file);
			Node hv = mSys.Nodes.Values.Cast<DessNode>().Single(n => n.MapPoint.Point.X == 500);
			Assert.Equal(new[] { ElementType.Source, ElementType.PowerTransformer }, hv.Elements.Cast<Element>().Select(e => (ElementType)e.SubType).ToArray());
			Assert.Equal(new[] { "Copied 1 sources and 1 power transformers." }, messages);
			// The copied line from the substation node to n1 keeps its missing conductor rather
			// than being given one.
			Assert.Null(hv.Lines.Cast<DessLine>().Single(l => l.OtherNode(hv) == n1).ConductorRef);
		}

		[Fact]
		public void CreateReferencesResetsAHeightThatIsNoNumberWhenTheBoxIsLeft()
		{
			List<string> messages = new List<string>();
			using (RENVAREN.UI.ReferenceManager.frmCreateReferences f = new RENVAREN.UI.ReferenceManager.frmCreateReferences(mManager))
			using (AnswerMessageBoxes(System.Windows.Forms.DialogResult.OK, messages))
			{
				Telerik.WinControls.UI.RadTextBox height = (Telerik.WinControls.UI.RadTextBox)Field(f, "txtHeight");
				// Calling the protected OnLeave stands in for the focus leaving the box. For a
				// value that is not a number this shows "You must enter a number" and resets the
				// height, and the cable added next still gets a positive reactance.
				height.Text = "six";	// then the box is left for Add To List
				typeof(System.Windows.Forms.Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(height, new object[] { EventArgs.Empty });
				Invoke(f, "btnAddCable_Click", null, EventArgs.Empty);
				Invoke(f, "btnOK_Click", null, EventArgs.Empty);
			}
			Assert.Equal(new[] { "You must enter a number" }, messages);
			Conductor line = mSys.References.Values(ReferenceType.Conductor).Cast<Conductor>().Single(c => c != mCond);
			Assert.True(line.PositiveImp.Im > 0);
		}

		[Fact]
		public void NodeTypeDialogReplacesTheVisibilityRulesAsOneUndoableStep()
		{
			// FrmNodeType is built with a null argument and the manager set afterwards. The rule
			// added through AddType hides nodes whose Name is "Sub", so n1 is not visible at level
			// 1. n2 either has no rule or a visible one.
			using (FrmNodeType f = new FrmNodeType(null))
			{
				f.Manager = mManager;
				Invoke(f, "AddType");
				((System.Windows.Forms.TextBox)Field(f, "txtProperty")).Text = "Name";
				((System.Windows.Forms.TextBox)Field(f, "txtValue")).Text = "Sub";
				((System.Windows.Forms.ComboBox)Field(f, "cmbVisibility")).SelectedItem = LayerVisibility.Off;
				Invoke(f, "btnOK_Click", null, EventArgs.Empty);
			}
			Assert.Single(mSys.PointVisibilitySpecs);
			Assert.False(mSys.NodeVisibility(n1).IsVisible(1));
			Assert.True(mSys.NodeVisibility(n2) == null || mSys.NodeVisibility(n2).IsVisible(1));
			mManager.CommandManager.Undo();
			Assert.Empty(mSys.PointVisibilitySpecs);
		}

		[Fact]
		public void NodeTypeDialogOffersEachVisibilityOnce()
		{
			using (FrmNodeType f = new FrmNodeType(null))
			{
				f.Manager = mManager;
				System.Windows.Forms.ComboBox visibility = (System.Windows.Forms.ComboBox)Field(f, "cmbVisibility");
				// The visibility combo must list On, Off and Zoom once each, in that order, as the
				// combo's displayed text.
				Assert.Equal(new[] { "On", "Off", "Zoom" }, visibility.Items.Cast<object>().Select(visibility.GetItemText));
			}
		}

		[Fact]
		public void ShowLoopsSelectsTheNodesAndLinesOfALoop()
		{
			// The tie line from n1 to n3 closes the loop n1, n2, n3. Selecting the first listed
			// loop selects its lines, including the tie and l23.
			DessLine tie = AddLine(n1, n3);
			using (FrmShowLoops f = new FrmShowLoops(mManager))
			{
				((System.Windows.Forms.ListBox)Field(f, "lstLoops")).SelectedIndex = 0;
			}
			Assert.Contains(tie, mSys.SelectedObjects.Cast<DessObject>());
			Assert.Contains(l23, mSys.SelectedObjects.Cast<DessObject>());
		}

		[Fact]
		public void SaveResultCopiesTheNodeTableOfALoadFlowAsText()
		{
			// An 11 kV layer and source, line impedances and a balanced load of 100 + 50i per
			// phase give the load flow a solvable network.
			mLayer.Voltage = 11000;
			mCond.PositiveImp = new Complex(0.3, 0.4);
			mCond.ZeroImp = new Complex(0.9, 1.2);
			((Source)n1.ContainsElmt(ElementType.Source)).Voltage = 11000;
			Week week = (Week)Add(mSys.NewReference(ReferenceType.Week));
			week.Days = DayType.Foreach;
			Season season = (Season)Add(mSys.NewReference(ReferenceType.Season));
			season.Months = MonthType.All;
			DetailedLoad load = (DetailedLoad)AddElement(ElementType.Load, n3);
			load.IsDetailed = false;
			load.Loading = new ComplexSet(new Complex(100, 50), new Complex(100, 50), new Complex(100, 50));
			RENVAREN.Analysis.User.UserLoadFlowAnalysis lf = new RENVAREN.Analysis.User.UserLoadFlowAnalysis(mSys);
			((LoadFlowAnalysis)lf.BaseAnalysis).Week = week;	// as the load page of the wizard sets them
			((LoadFlowAnalysis)lf.BaseAnalysis).Season = season;
			// The result opened here is the one the save dialog lists its tables from.
			mManager.OpenResult(lf.Run(new RENVAREN.Util.ProgressTracker()));
			using (FrmSaveResult f = new FrmSaveResult(mManager))
			{
				Telerik.WinControls.UI.RadListControl formats = (Telerik.WinControls.UI.RadListControl)Field(f, "listBoxFormat");
				formats.SelectedItem = formats.Items.First(i => (RENVAREN.Util.TextFormat)i.Value == RENVAREN.Util.TextFormat.CSV);
				Telerik.WinControls.UI.RadListControl tables = (Telerik.WinControls.UI.RadListControl)Field(f, "listBoxTable");
				tables.SelectedItem = tables.Items.First(i => i.Value is System.Data.DataTable && ((System.Data.DataTable)i.Value).TableName == "Node");
				((Telerik.WinControls.UI.RadRadioButton)Field(f, "radioClipboard")).IsChecked = true;
				Invoke(f, "buttonOK_Click", null, EventArgs.Empty);
			}
			string text = System.Windows.Forms.Clipboard.GetText();
			// Four non-empty lines are expected for the three-node feeder's CSV node table. Empty
			// entries are removed, so a trailing newline adds no line.
			Assert.Equal(4, text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
		}

		[Fact]
		public void ImportReferencesCopiesTheCheckedConductorFromAnotherFile()
		{
			UserSystem other = new UserSystem();
			Conductor drake = (Conductor)other.NewReference(ReferenceType.Conductor);
			drake.Description = "Drake";
			other.References.Add(drake);
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dss.xml");
			other.Save(file);
			using (FrmImportReferences f = new FrmImportReferences(mManager))
			{
				Invoke(f, "LoadTree", file);
				File.Delete(file);
				// The tree has a top level of groups with items below. Only items tagged with a
				// Conductor are checked, so only "Drake" is imported.
				foreach (System.Windows.Forms.TreeNode top in ((System.Windows.Forms.TreeView)Field(f, "tvRefItems")).Nodes)
					foreach (System.Windows.Forms.TreeNode item in top.Nodes)
						item.Checked = item.Tag is Conductor;
				Invoke(f, "btnOK_Click", null, EventArgs.Empty);
			}
			Assert.Contains("Drake", mSys.References.Values(ReferenceType.Conductor).Cast<Conductor>().Select(c => c.Description));
		}

		[Fact]
		public void ImportLoadPutsATableRowsLoadOnTheNodeOfTheSameName()
		{
			LoadCategory cat = (LoadCategory)Add(mSys.NewReference(ReferenceType.LoadCategory));
			Season season = (Season)Add(mSys.NewReference(ReferenceType.Season));
			System.Data.DataTable table = new System.Data.DataTable("Loads");
			table.Columns.Add("Pole");
			table.Columns.Add("kWh", typeof(float));
			// "POLE 3" matches the node "Pole 3" even though the case differs. "Nowhere" matches
			// no node and adds nothing.
			table.Rows.Add("POLE 3", 3000f);
			table.Rows.Add("Nowhere", 10f);
			ImportLoads(table, season, null);
			DetailedLoad load = (DetailedLoad)n3.ContainsElmt(ElementType.Load);
			Assert.Same(cat, load.Category);
			Assert.Same(season, load.Loads[0].Season);
			// The 3000 kWh of the matching row is spread over the phases, so the three phase
			// loadings add up to 3000.
			Assert.Equal(3000f, load.Loads[0].LoadingA + load.Loads[0].LoadingB + load.Loads[0].LoadingC, 2);
		}

		[Fact]
		public void ImportLoadTakesTheDefaultUnitForAUnitTheLookupLacks()
		{
			Add(mSys.NewReference(ReferenceType.LoadCategory));
			Season season = (Season)Add(mSys.NewReference(ReferenceType.Season));
			System.Data.DataTable table = new System.Data.DataTable("Loads");
			table.Columns.Add("Pole");
			table.Columns.Add("kWh", typeof(float));
			table.Columns.Add("Units");
			table.Rows.Add("POLE 3", 3000f, "kW");
			// The unit is read from the default-unit combo inside the callback, after the lookup
			// has been cleared. That way the expected value is whatever the form shows as its
			// default.
			LoadUnit unit = default(LoadUnit);
			ImportLoads(table, season, (f, fields, fieldType) =>
			{
				// Field types as kept from an earlier import, whose unit lookup lacks this table's unit.
				fields["Units"] = Enum.Parse(fieldType, "Unit");
				((Hashtable)Field(f, "mUnitLookup")).Clear();
				unit = (LoadUnit)((Telerik.WinControls.UI.RadDropDownList)Field(f, "comboDefUnit")).SelectedValue;
			});
			DetailedLoad load = (DetailedLoad)n3.ContainsElmt(ElementType.Load);
			Assert.Equal(unit, load.Loads[0].LoadUnit);
		}

		/// <summary>Imports the table's loads with Pole as the link field and kWh as the season's load field.</summary>
		private void ImportLoads(System.Data.DataTable table, Season season, Action<FrmImportLoad, Hashtable, Type> more)
		{
			// Every message box the import raises is answered No while the form is used.
			using (FrmImportLoad f = new FrmImportLoad(table, "loads.mdb", mManager))
			using (AnswerMessageBoxes(System.Windows.Forms.DialogResult.No))
			{
				// FieldType is a private nested enum, so its values are made by Enum.Parse from
				// their names and stored boxed in the form's field-type table.
				Type fieldType = typeof(FrmImportLoad).GetNestedType("FieldType", System.Reflection.BindingFlags.NonPublic);
				Hashtable fields = (Hashtable)Field(f, "mFieldTypes");
				fields["Pole"] = Enum.Parse(fieldType, "Link");
				fields["kWh"] = Enum.Parse(fieldType, "Load");
				((Hashtable)Field(f, "mLoadFields"))["kWh"] = season;
				// The optional callback can change the field setup after the standard entries are
				// made and before OK is pressed.
				if (more != null)
					more(f, fields, fieldType);
				Invoke(f, "buttonOK_Click", null, EventArgs.Empty);
			}
		}

		[Fact]
		public void IntervalImportReportsADataFileItCannotOpenAndSkipsIt()
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			// The empty file sits where the settings point the import, so opening it as an Access
			// database fails instead of the file being missing.
			File.WriteAllText(dir + "\\meters.mdb", "");	// the path the import builds
			File.WriteAllText(Path.Combine(dir, "settings.xml"), "<LoadImport><PV>1</PV><QV>2</QV><PF>0.9</PF><Table>" +
				"<Date><Format>DateData</Format><Column1>0</Column1></Date><Time><Format>hh0_23</Format><Column>1</Column></Time>" +
				"<Load><Format>kW</Format><Column1>2</Column1></Load></Table><File><Name>meters.mdb</Name><Type>Access</Type></File></LoadImport>");
			List<string> messages = new List<string>();
			using (AnswerMessageBoxes(System.Windows.Forms.DialogResult.OK, messages))
				new RENVAREN.UI.LoadImport.ImportIntervalLoads().ImportLoadData(mSys, Path.Combine(dir, "settings.xml"), dir, new RENVAREN.Util.ProgressTracker());
			GC.Collect();		// what the failed open left is finalized, and the program goes on
			GC.WaitForPendingFinalizers();
			File.Delete(dir + "\\meters.mdb");
			Directory.Delete(dir, true);
			// The failure is reported in a message box, and the file is skipped, so no load is
			// added.
			Assert.Contains(messages, m => m.StartsWith("Could not open data in file"));
			Assert.Equal(0, mSys.Elements.Count(ElementType.Load));
		}

		[Fact]
		public void EsriImportReportsTheDatabaseItCannotOpen()
		{
			List<string> messages = new List<string>();
			// Pending window messages are processed first, so the select-database dialog is the
			// one the timer answers.
			System.Windows.Forms.Application.DoEvents();
			using (AnswerMessageBoxes(System.Windows.Forms.DialogResult.OK, messages, "FrmSelectDatabase"))
				RENVAREN.UI.ESRI_Import.ImportESRI.ImportData(mManager);
			GC.Collect();
			GC.WaitForPendingFinalizers();
			Assert.Contains(messages, m => m.StartsWith("Could not open database"));
			// The failed open leaves the three original nodes unchanged.
			Assert.Equal(3, mSys.Nodes.Count);
		}

		[Fact]
		public void TablePickerReportsATableItCannotReadAndGivesNone()
		{
			List<string> messages = new List<string>();
			using (FrmSelectTable f = new FrmSelectTable())
			using (AnswerMessageBoxes(System.Windows.Forms.DialogResult.OK, messages))
			{
				((System.Windows.Forms.TextBox)Field(f, "txtPath")).Text = Path.Combine(Path.GetTempPath(), "poles.mdb");
				System.Windows.Forms.ListBox tables = (System.Windows.Forms.ListBox)Field(f, "lstTables");
				// "Poles" is added to the list and selected in one step. Items.Add returns the new
				// item's index.
				tables.SelectedIndex = tables.Items.Add("Poles");
				Invoke(f, "btnOK_Click", null, EventArgs.Empty);
				GC.Collect();
				GC.WaitForPendingFinalizers();
				// When the table cannot be read, the form gives no table and reports the failure.
				Assert.Null(f.Table);
			}
			Assert.Contains(messages, m => m.StartsWith("Could not read the table"));
		}

		[Fact]
		public void StreetSearchSelectsTheNodeOfATransformerOnTheStreet()
		{
			((DistributionTransformer)n3.ContainsElmt(ElementType.DistributionTransformer)).Address = "12 Harbour Rd";
			using (StreetSearch f = new StreetSearch(mManager))
			{
				((System.Windows.Forms.TextBox)Field(f, "txtStreet")).Text = "harbour";
				Invoke(f, "btnFind_Click", null, EventArgs.Empty);
				((System.Windows.Forms.ListBox)Field(f, "lstMatches")).SelectedIndex = 0;
			}
			Assert.Equal(new DessObject[] { n3 }, mSys.SelectedObjects.Cast<DessObject>());
		}

		[Fact]
		public void ResetLinesGivesShortLinesTheConductorAndPhasingOfTheirNeighbour()
		{
			Conductor jumper = (Conductor)Add(mSys.NewReference(ReferenceType.Conductor));
			// The 5 m tap line with the jumper conductor on phase A is shorter than the 10 m set
			// below, so it is reset from a neighbour. That neighbour is l23, with mCond on ABC.
			DessLine shortLine = AddLine(n3, AddNode("Tap", 205));
			shortLine.Length = 5;
			shortLine.ConductorRef = jumper;
			shortLine.PhLine = PhaseType.A;
			AddLine(n3, AddNode("Service", 210)).ConductorRef = null;	// a neighbour with no conductor is passed over
			using (FrmSetLines f = new FrmSetLines(mManager))
			using (AnswerMessageBoxes(System.Windows.Forms.DialogResult.Yes))
			{
				System.Windows.Forms.ListBox types = (System.Windows.Forms.ListBox)Field(f, "lstTypes");
				// Picking the jumper in the type list limits the reset to lines that use that
				// conductor.
				types.SelectedItem = types.Items.Cast<RENVAREN.Util.ListItem>().Single(i => i.Value == jumper);
				((System.Windows.Forms.RadioButton)Field(f, "radComplete")).Checked = true;
				((System.Windows.Forms.CheckBox)Field(f, "chkPhasing")).Checked = true;
				((System.Windows.Forms.CheckBox)Field(f, "chkConductor")).Checked = true;
				((System.Windows.Forms.TextBox)Field(f, "txtLength")).Text = "10";
				Invoke(f, "btnOK_Click", null, EventArgs.Empty);
			}
			Assert.Same(mCond, shortLine.ConductorRef);
			Assert.Equal(PhaseType.ABC, (PhaseType)shortLine.PhLine);
		}

		/// <summary>Answers every message box (and the named dialog) shown while it lives, noting the boxes' texts.</summary>
		private static IDisposable AnswerMessageBoxes(System.Windows.Forms.DialogResult answer, List<string> messages = null, string dialog = "MessageBox")
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
					if ((form.GetType().Name.Contains("MessageBox") || form.GetType().Name == dialog) && form.DialogResult != answer)
					{
						if (messages != null)	// the text field of Mono's message box form
							messages.Add(form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(form) as string ?? form.Text);
						form.DialogResult = answer;
					}
			};
			timer.Start();
			return timer;
		}

		[Fact]
		public void TransformByControlPointsMapsEachPointOntoItsTarget()
		{
			// The first three pairs define the map x' = 100 - 2y and y' = 100 + 2x, so (5, 5) goes
			// to (90, 110). Working it through: (0, 0) gives (100, 100), (10, 0) gives (100, 120),
			// and (-1, 10) gives (80, 98).
			DPoint[] src = { new DPoint(0, 0), new DPoint(10, 0), new DPoint(-1, 10), new DPoint(12, 13), new DPoint(4, 3) };
			DPoint[] dst = { new DPoint(100, 100), new DPoint(100, 120), new DPoint(80, 98), new DPoint(75, 125), new DPoint(93, 108) };
			AffineTransform three = new AffineTransform(src[0], dst[0], src[1], dst[1], src[2], dst[2]);
			DPoint p = three.Transform(new DPoint(5, 5));
			Assert.Equal(90, p.X, 6);
			Assert.Equal(110, p.Y, 6);
			// A horizontal chord has a vertical bisector (slope 1e20); the circle through the points is centred at (1, 1).
			Assert.Equal(1, new Circle(new DPoint(0, 0), new DPoint(2, 0), new DPoint(0, 2)).Center.Y, 6);

			DPointCollection pts = new DPointCollection(src);
			// Each Delaunay triangle of the five source points defines its own affine map, which
			// must send the triangle's three vertices exactly onto their targets.
			foreach (Triangle t in DelauneyTriangulation.FindTriangles(pts))
			{
				AffineTransform tt = new AffineTransform(src[t.Vertices[0]], dst[t.Vertices[0]], src[t.Vertices[1]], dst[t.Vertices[1]], src[t.Vertices[2]], dst[t.Vertices[2]]);
				foreach (int v in t.Vertices)
					Assert.Equal(0, DPoint.Distance(dst[v], tt.Transform(src[v])), 6);
			}
		}
	}
}
