/*
 * Tests the edit dialogs by building a detailed system with one 11 kV node, hanging elements or
 * references on it, and opening each through DialogManager.EditObject as a modal dialog. Edit
 * drives that modal loop from a WinForms timer. Its first tick that finds a new FrmBaseEdit lets
 * the test read and change controls by name, then queues an OK click. Later ticks close and count
 * any other new window, and cancel the dialog if it is still up. Each test then checks what was
 * shown, what EditObject returned, how many message boxes appeared and what was written back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RENVAREN;
using RENVAREN.BaseUI;
using RENVAREN.Detailed;
using Xunit;

namespace RENVAREN.Tests
{
	/// <summary>Edit dialogs of part 004, opened through DialogManager.EditObject as the program does.</summary>
	public class BaseUITests
	{
		private DetailedSystem mSys = new DetailedSystem();
		private DialogManager mDlg;
		private Node mNode;

		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts with its own system,
		/// layer and node.
		/// </summary>
		public BaseUITests()
		{
			Layer layer = (Layer)mSys.NewReference(ReferenceType.Layer);
			layer.Voltage = 11000;
			mSys.References.Add(layer);
			mNode = mSys.NewNode();
			mNode.LayerRef = layer;
			mSys.Nodes.Add(mNode);
			mDlg = new DialogManager(null, false);
			mDlg.System = mSys;
		}

		/// <summary>
		/// Attaches the element to the single node and registers it, so the dialogs see it as part
		/// of the system.
		/// </summary>
		private Element AddElement(ElementType type)
		{
			Element e = mSys.NewElement(type);
			e.ParentNode = mNode;
			mSys.Elements.Add(e);
			return e;
		}

		/// <summary>
		/// Opens the object's dialog; once shown, 'fill' reads and edits its controls (by name) and
		/// OK is pressed. A message box it raises is closed and counted, and the dialog cancelled.
		/// </summary>
		private bool Edit(object obj, Action<Func<string, Control>> fill, out int messages)
		{
			// step turns 1 once fill has run, so the edits and the OK click happen only once;
			// boxes counts the extra windows closed.
			int step = 0, boxes = 0;
			Form dialog = null;
			// Windows open before the call are ignored, so nothing left open elsewhere is taken
			// for the dialog or a message box.
			List<Form> before = Application.OpenForms.Cast<Form>().ToList();
			// A UI-thread timer is needed because EditObject blocks until the dialog closes; its
			// ticks still fire inside the dialog's modal message loop.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f)).ToArray();
				// The first FrmBaseEdit found is kept, so later ticks stay on the same dialog
				// after a message box opens over it.
				dialog = dialog ?? open.OfType<FrmBaseEdit>().FirstOrDefault();
				if (dialog == null)
					return;
				Func<string, Control> find = name => dialog.Controls.Find(name, true)[0];
				// Any other new visible window is taken to be a message box raised by the dialog.
				Form box = open.FirstOrDefault(f => f != dialog);
				if (step == 0)
				{
					step = 1;
					fill(find);
					// The click is posted rather than made in this handler, so it runs only after
					// the tick that made the edits has returned.
					dialog.BeginInvoke((Action)(() => ((Button)find("okButton")).PerformClick()));
				}
				else if (box != null)
				{
					boxes++;
					// After OK, a box means the dialog refused the input; the next tick then finds
					// no box, sees the dialog still visible and cancels it, so EditObject returns
					// false.
					box.Close();
				}
				else if (dialog.Visible)
					((Button)find("cancelButton")).PerformClick();
			};
			timer.Start();
			// messages is set in finally, so the count reaches the caller even when EditObject
			// throws.
			try { return mDlg.EditObject(obj, null, false); }
			finally { timer.Dispose(); messages = boxes; }
		}

		[Fact]
		public void SourceDialogShowsAndWritesBackValues()
		{
			Source src = (Source)AddElement(ElementType.Source);
			src.Name = "Main";
			src.Voltage = 11000;
			// The shown values are captured before fill overwrites the text boxes.
			string shownName = null, shownVoltage = null;
			int messages;
			bool ok = Edit(src, find =>
			{
				shownName = find("txtName").Text;
				shownVoltage = find("txtVoltage").Text;
				find("txtName").Text = "North";
				find("txtVoltage").Text = "12470";
			}, out messages);

			Assert.True(ok);
			Assert.Equal("Main", shownName);
			Assert.Equal("11000", shownVoltage);
			Assert.Equal("North", src.Name);
			Assert.Equal(12470, src.Voltage);
			Assert.Equal(0, messages);
		}

		[Fact]
		public void SourceDialogRefusesOutOfRangeVoltage()
		{
			Source src = (Source)AddElement(ElementType.Source);
			src.Voltage = 11000;
			int messages;
			// Voltage 0 is refused: one box is closed, the dialog is cancelled, EditObject returns
			// false and the source keeps 11000.
			bool ok = Edit(src, find => find("txtVoltage").Text = "0", out messages);

			Assert.False(ok);
			Assert.Equal(1, messages);
			Assert.Equal(11000, src.Voltage);
		}

		[Fact]
		public void SimpleLoadDialogShowsAndWritesBackThePerPhaseLoad()
		{
			DetailedLoad load = (DetailedLoad)AddElement(ElementType.Load);
			load.IsDetailed = false;
			load.PhElementValue = PhaseType.A;
			load.Loading = new ComplexSet(new Complex(10, 2), Complex.Zero, Complex.Zero);
			load.PvQv = new ComplexSet(new Complex(2, 2), new Complex(2, 2), new Complex(2, 2));
			string shownP = null, shownQ = null;
			int loadType = -1, messages;
			bool ok = Edit(load, find =>
			{
				shownP = find("txtPA").Text;
				shownQ = find("txtQA").Text;
				loadType = ((Telerik.WinControls.UI.RadDropDownList)find("cmbLoadType")).SelectedIndex;
				find("txtPA").Text = "45";
				find("txtQA").Text = "9";
			}, out messages);

			Assert.True(ok);
			Assert.Equal("10", shownP);
			Assert.Equal("2", shownQ);
			Assert.Equal(2, loadType);	// constant impedance: the six exponents read as 2
			Assert.Equal(new Complex(45, 9), load.Loading[0]);
		}

		[Fact]
		public void LoadDialogWithoutCategoriesOrSeasonsAddsALoadSet()
		{
			DetailedLoad load = (DetailedLoad)AddElement(ElementType.Load);
			load.PhElementValue = PhaseType.A;
			int messages;
			// fill starts the load set watcher and then clicks Add Load Set, which opens
			// FrmLoadSet modally; the watcher types 25 for phase A and presses that dialog's OK.
			bool ok = Edit(load, find => OnLoadSetDialog(f =>
			{
				f.Controls.Find("txtLoadingA", true)[0].Text = "25";
				((Button)f.Controls.Find("okButton", true)[0]).PerformClick();
			}, () => ((Button)find("btnAddLoadSet")).PerformClick()), out messages);

			Assert.True(ok);
			Assert.Equal(0, messages);
			Assert.Equal(25f, load.Loads.Cast<LoadSet>().Single().LoadingA);
		}

		[Fact]
		public void SimpleLoadDialogRefusesASecondUnmeteredLoad()
		{
			DetailedLoad other = (DetailedLoad)AddElement(ElementType.Load);
			other.IsUnmetered = true;
			DetailedLoad load = (DetailedLoad)AddElement(ElementType.Load);
			load.IsDetailed = false;
			int messages;
			// With another load already unmetered, ticking this one's box raises one message and a
			// cancel, so IsUnmetered stays false.
			bool ok = Edit(load, find => ((CheckBox)find("chkUnmetered")).Checked = true, out messages);

			Assert.False(ok);
			Assert.Equal(1, messages);
			Assert.False(load.IsUnmetered);
		}

		[Fact]
		public void LoadDialogKeepsAnUnbalancedLoadSet()
		{
			DetailedLoad load = (DetailedLoad)AddElement(ElementType.Load);
			load.PhElementValue = PhaseType.ABC;
			LoadSet set = new LoadSet { LoadingA = 30 };
			load.Loads.Add(set);
			int messages;
			// The existing set is selected and reopened, then OK is pressed unchanged; B and C
			// must stay 0 on a three-phase load.
			bool ok = Edit(load, find => OnLoadSetDialog(f => ((Button)f.Controls.Find("okButton", true)[0]).PerformClick(), () =>
			{
				((ListView)find("lvLoadSet")).Items[0].Selected = true;
				((Button)find("btnEditLoadSet")).PerformClick();
			}), out messages);

			Assert.True(ok);
			LoadSet saved = load.Loads.Cast<LoadSet>().Single();
			Assert.Equal(new[] { 30f, 0f, 0f }, new[] { saved.LoadingA, saved.LoadingB, saved.LoadingC });
		}

		/// <summary>Runs open, which shows the modal load set dialog, and acts on that dialog once it shows.</summary>
		private static void OnLoadSetDialog(Action<Form> act, Action open)
		{
			// The timer stops on its first hit, so act runs once; using disposes it after open
			// returns, when the modal dialog has closed.
			Timer loadSet = new Timer { Interval = 100 };
			loadSet.Tick += delegate
			{
				// The form is matched by its type name.
				Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && o.GetType().Name == "FrmLoadSet");
				if (f == null)
					return;
				loadSet.Stop();
				act(f);
			};
			using (loadSet)
			{
				loadSet.Start();
				open();
			}
		}

		[Fact]
		public void RelaySettingDialogOffersTheCurvesDiscreteTimeDials()
		{
			ProtectionRef relayRef = (ProtectionRef)mSys.NewReference(ReferenceType.ProtectionRef);
			TCElement curve = new TCElement { Name = "Inverse" };
			curve.TimeDial.DiscreteValues = true;
			curve.TimeDial.AllowedValues.Add(0.5f);
			curve.TimeDial.AllowedValues.Add(1f);
			relayRef.CurveElements.Add(curve);
			TCElementSetting setting = new TCElementSetting("Inverse");
			setting.TimeDial = 1;
			// The form is built but never shown; the asserts read the time dial list straight
			// after construction.
			using (FrmRelaySetting frm = new FrmRelaySetting(relayRef, setting, mDlg))
			{
				Telerik.WinControls.UI.RadDropDownList dial = (Telerik.WinControls.UI.RadDropDownList)frm.Controls.Find("timeDialCombo", true)[0];
				Assert.Equal(2, dial.Items.Count);
				Assert.Equal(1f, dial.SelectedValue);
			}
		}

		[Fact]
		public void TransformerDialogShowsAndWritesBackValues()
		{
			ProtectionRef damage = (ProtectionRef)mSys.NewReference(ReferenceType.ProtectionRef);
			damage.Type = ProtectionType.TransformerDamage;
			mSys.References.Add(damage);
			PowerTransformer pt = (PowerTransformer)AddElement(ElementType.PowerTransformer);
			pt.Size = 1000;
			pt.PrimarySecondaryImpX = 0.06;
			string shownSize = null;
			int messages;
			bool ok = Edit(pt, find =>
			{
				shownSize = find("txtSize").Text;
				find("txtSize").Text = "2500";
				find("txtPrimarySecondaryImpX").Text = "0.08";
			}, out messages);

			Assert.True(ok);
			Assert.Equal("1000", shownSize);
			Assert.Equal(2500f, pt.Size);
			// Compared to 6 decimal places, since the typed 0.08 is parsed into a double.
			Assert.Equal(0.08, pt.PrimarySecondaryImpX, 6);
		}

		[Fact]
		public void SeasonDialogEditsMonthsAsCheckBoxes()
		{
			Season winter = (Season)mSys.NewReference(ReferenceType.Season);
			winter.Description = "Winter";
			winter.Months = MonthType.January | MonthType.February | MonthType.December;
			mSys.References.Add(winter);
			// janShown starts false and marShown true, so each assertion can pass only if fill
			// actually read that checkbox.
			bool janShown = false, marShown = true;
			int messages;
			bool ok = Edit(winter, find =>
			{
				janShown = ((CheckBox)find("January")).Checked;
				marShown = ((CheckBox)find("March")).Checked;
				((CheckBox)find("March")).Checked = true;
				((CheckBox)find("December")).Checked = false;
			}, out messages);

			Assert.True(ok);
			Assert.True(janShown);
			Assert.False(marShown);
			// January and February stay on, March is added and December removed.
			Assert.Equal(MonthType.January | MonthType.February | MonthType.March, winter.Months);
		}
	}
}
