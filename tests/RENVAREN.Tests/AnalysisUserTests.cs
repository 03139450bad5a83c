using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RENVAREN;
using RENVAREN.Analysis;
using RENVAREN.Analysis.User;
using RENVAREN.Analysis.User.ArcFlash;
using RENVAREN.BaseUI;
using RENVAREN.Detailed;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;
using Xunit;

namespace RENVAREN.Tests
{
	/// <summary>The Analysis menu's analyses of part 003, run as the main form runs them.</summary>
	public class AnalysisUserTests
	{
		// 11 kV feeder n1 (source) - n2 (a motor for motor starting) - n3 (load), 1 km lines.
		private UserSystem mSys;
		private DessLayer mLayer;
		private Conductor mCond;
		private DessNode n1, n2, n3;
		private DetailedLoad mLoad;

		private void Build()
		{
			mSys = new UserSystem();
			mLayer = (DessLayer)Add(mSys.NewReference(ReferenceType.Layer));
			mLayer.Voltage = 11000;
			mCond = (Conductor)Add(mSys.NewReference(ReferenceType.Conductor));
			mCond.PositiveImp = new Complex(0.3, 0.4);
			mCond.ZeroImp = new Complex(0.9, 1.2);
			((Week)Add(mSys.NewReference(ReferenceType.Week))).Days = DayType.Foreach;
			((Season)Add(mSys.NewReference(ReferenceType.Season))).Months = MonthType.All;
			n1 = AddNode(1); n2 = AddNode(2); n3 = AddNode(3);
			AddLine(n1, n2);
			AddLine(n2, n3);
			((Source)AddElement(ElementType.Source, n1)).Voltage = 11000;
			mLoad = (DetailedLoad)AddElement(ElementType.Load, n3);
			mLoad.IsDetailed = false;
			Complex s = new Complex(100, 50);
			mLoad.Loading = new ComplexSet(s, s, s);
		}

		private Reference Add(Reference r) { mSys.References.Add(r); return r; }

		private DessNode AddNode(double x)
		{
			DessNode n = (DessNode)mSys.NewNode();
			n.LayerRef = mLayer;
			n.MapPoint = new MapPoint(new DPoint(x, 0));
			mSys.Nodes.Add(n);
			return n;
		}

		private DessLine AddLine(DessNode a, DessNode b)
		{
			DessLine l = (DessLine)mSys.NewLine();
			l.Node1 = a;
			l.Node2 = b;
			l.Length = 1000;
			l.PhLine = PhaseType.ABC;
			l.ConductorRef = mCond;
			DPointCollection pts = new DPointCollection();
			pts.Add(a.MapPoint.Point);
			pts.Add(b.MapPoint.Point);
			l.MapLine = new MapLine(pts);
			mSys.Lines.Add(l);
			return l;
		}

		/// <summary>A phase A spur off n3 with a 150 kW phase A load.</summary>
		private void AddSpur(double x)
		{
			DessNode spur = AddNode(x);
			AddLine(n3, spur).PhLine = PhaseType.A;
			DetailedLoad load = (DetailedLoad)AddElement(ElementType.Load, spur);
			load.IsDetailed = false;
			load.Loading = new ComplexSet(new Complex(150, 0), Complex.Zero, Complex.Zero);
			load.PhElement = Phasing.A;
		}

		private Element AddElement(ElementType type, Node node)
		{
			Element e = mSys.NewElement(type);
			e.ParentNode = node;
			mSys.Elements.Add(e);
			return e;
		}

		/// <summary>The analysis types in menu order, found as Manager.AddAnalysisMenus finds them.</summary>
		private static Type[] MenuTypes()
		{
			ArrayList classes = new ArrayList();
			foreach (Type t in Assembly.GetAssembly(typeof(UserAnalysis)).GetTypes())
				if (t.IsPublic && t.IsClass && t.IsSubclassOf(typeof(UserAnalysis)))
					classes.Add(t);
			classes.Sort(new AnalysisTypeComparer());
			return (Type[])classes.ToArray(typeof(Type));
		}

		[Fact]
		public void MenuListsEveryAnalysisWithLoadFlowFirst()
		{
			Type[] types = MenuTypes();
			Assert.Equal(typeof(UserLoadFlowAnalysis), types[0]);
			Assert.Equal(10, types.Length);
			foreach (Type t in types)
			{
				Assert.Single(t.GetCustomAttributes(typeof(AnalysisAttribute), false));
				Assert.NotNull(t.GetConstructor(new Type[] { typeof(UserSystem) }));
			}
		}

		[Fact]
		public void EveryAnalysisRunsThroughItsWizardToReportsAndThemes()
		{
			XmlIni ini = new XmlIni();
			// The unit preferences the main form's Manager sets from the options file.
			DialogManager manager = new UserDialogManager(null, false);
			manager.UnitPreferences[ConversionType.Length] = ConversionUnit.Length_m_m;
			manager.UnitPreferences[ConversionType.Temperature] = ConversionUnit.Temp_C_C;
			foreach (ConversionType t in new[] { ConversionType.Loss, ConversionType.ELECTRIC, ConversionType.Distance })
				if (!manager.UnitPreferences.ContainsKey(t))
					manager.UnitPreferences[t] = ConversionUnit.None;
			foreach (Type type in MenuTypes())
			{
				// Each on a fresh feeder, with what its analysis needs added.
				Build();
				ini.SaveSetting("Analysis.LoadLoss.LossNode", n2.ID.ToString());
				ini.SaveSetting("Analysis.SingleFault.Node", n2.ID.ToString());
				ini.Save();
				if (type == typeof(UserMotorStartingAnalysis))
				{
					MotorGenerator motor = (MotorGenerator)AddElement(ElementType.MotorGenerator, n2);
					ini.SaveSetting("Analysis.MotorStarting.MotorIDs", motor.ID.ToString());
					ini.Save();
				}
				// A phase B spur off n3 (its phase A voltage is 0), and a 1000 kVA transformer at n3
				// carrying 150 kW on each phase: 45 % loaded.
				DessNode spurB = null;
				if (type == typeof(UserLoadFlowAnalysis))
				{
					AddLine(n3, spurB = AddNode(4)).PhLine = PhaseType.B;
					DessLayer low = (DessLayer)Add(mSys.NewReference(ReferenceType.Layer));
					low.Voltage = 400;
					DessNode sec = AddNode(6);
					sec.LayerRef = low;
					PowerTransformer trans = (PowerTransformer)AddElement(ElementType.PowerTransformer, n3);
					trans.SecondaryNode = sec;
					trans.Winding = WindingType.YgYg;
					DetailedLoad secLoad = (DetailedLoad)AddElement(ElementType.Load, sec);
					secLoad.IsDetailed = false;
					secLoad.Loading = new ComplexSet(new Complex(150, 0), new Complex(150, 0), new Complex(150, 0));
				}
				if (type == typeof(UserPhaseBalancingAnalysis))
				{
					// Two spurs on phase A: moving one off it cuts the losses.
					AddSpur(4);
					AddSpur(5);
				}
				if (type == typeof(UserOptimizationAnalysis))
				{
					// A ring n1 - n6 - n7 - n3 with the tie open at n2: n3 is fed the long way round.
					DessNode n6 = AddNode(6), n7 = AddNode(7);
					AddLine(n7, n3);
					AddLine(n6, n7);
					AddLine(n1, n6);
					((Switch)AddElement(ElementType.Switch, n2)).PhOpen = Phasing.All;
					Complex s = new Complex(1000, 0);
					mLoad.Loading = new ComplexSet(s, s, s);
					mSys.SetRadialConnectivity();
					ini.SaveSetting("Analysis.Optimization.ExistingOnly", "False");
					ini.SaveSetting("Analysis.Optimization.Algorithm", "HillClimbing");
					ini.Save();
				}
				UserAnalysis analysis = (UserAnalysis)type.GetConstructor(new Type[] { typeof(UserSystem) }).Invoke(new object[] { mSys });
				if (analysis.BaseAnalysis is ScadaLoadFlowAnalysis scada)
				{
					MeasureSet set = new MeasureSet();
					set.NodeID = n1.ID;
					set.Unit = MeasureUnit.kW_kVAr;
					for (int i = 0; i < 3; i++)
						set[i].SetMeasuredPower(200, 60);
					scada.MeasureSets.Add(set);
				}
				List<Type> pages = new List<Type>();
				Assert.True(RunWizard(analysis, manager, pages), type.Name + " wizard");
				// Every page of the analysis in order, except the single-hour load page of a full-year
				// capacitor optimisation (its default), which that analysis' first page turns off.
				Assert.Equal(analysis.PageTypes.Where(p => type != typeof(UserCapacitorOptimizationAnalysis) || p != typeof(PageLoadModeling)), pages.Distinct());

				UserResults results = analysis.Run(new ProgressTracker());
				Assert.True(results != null, type.Name + ": " + string.Join("; ", analysis.BaseAnalysis.Errors.Cast<Error>().Select(e => e.Description + (e.Data != null && e.Data.Length > 0 ? " " + e.Data[0] : ""))));
				if (spurB != null)
				{
					// Its minimum phase voltage is its one phase's, the same as its maximum.
					Assert.NotNull(results.TextLabel("Min Phase-Neutral Voltage", spurB));
					Assert.Equal(results.TextLabel("Max Phase-Neutral Voltage", spurB), results.TextLabel("Min Phase-Neutral Voltage", spurB));
				}
				foreach (string name in results.ReportNames())
				{
					// As UserResults.ShowReport hands the report its manager.
					BaseReport report = results.GetReport(name);
					report.Manager = manager;
					Assert.Contains("<tr", report.ReportBody());
					if (spurB != null && report is ReportLoadFlowTransformer)
						Assert.InRange(((ReportLoadFlowTransformer.PowerTransChartData)report.GetBindingData(false).DataSet1.Single()).Loading, 40, 50);
					// A comma-decimal culture splits no number of a CSV row into extra fields.
					CultureInfo culture = CultureInfo.CurrentCulture;
					CultureInfo.CurrentCulture = new CultureInfo("de-DE");
					try
					{
						BaseReport.BindingDataSet data = report.GetBindingData(false);
						if (data != null && data.CSVHeaders != null)
							foreach (BaseReport.BindingDataItem item in data.DataSet1)
								Assert.True(data.CSVHeaders.Count(c => c == ',') == item.ToCsvRow().Count(c => c == ','), name + ": " + item.ToCsvRow());
					}
					finally { CultureInfo.CurrentCulture = culture; }
				}

				// The results' first theme styles some of the map's nodes or lines (the others keep the system's style).
				Theme theme = results.GetTheme(results.InitialTheme() ?? results.ThemeNames()[0]);
				int styled = 0;
				foreach (DessNode node in mSys.Nodes.Values)
					if ((theme.ThemeType & ThemeType.Node) != 0 && theme.NodeStyle(node) != null)
						styled++;
				foreach (DessLine line in mSys.Lines.Values)
					if ((theme.ThemeType & ThemeType.Line) != 0 && theme.LineStyle(line) != null)
						styled++;
				Assert.True(styled > 0, type.Name + " theme " + theme.GetType().Name);
			}
		}

		[Fact]
		public void ArcFlashKeepsTheEnteredGapAndHoldsItToTheIeeeRange()
		{
			Build();
			// A fuse at n2 clears the arc at n3.
			ProtectionRef fuseRef = (ProtectionRef)Add(mSys.NewReference(ReferenceType.ProtectionRef));
			TCElement melt = new TCElement { Name = "Melt", Type = TCElementType.Single };
			melt.Curves.Add(new TCCurve());
			melt.Curves[0].Points.AddRange(new[] { new System.Drawing.PointF(100, 100), new System.Drawing.PointF(100000, 0.01f) });
			fuseRef.CurveElements.Add(melt);
			Protection fuse = (Protection)AddElement(ElementType.Protection, n2);
			fuse.ProtectionRef = fuseRef;
			fuse.Settings.Add(new TCElementSetting("Melt"));
			mSys.Select(new DessObjectCollection { n3 }, false);
			using (FrmArcFlash form = new FrmArcFlash(mSys, null))
			{
				Func<string, Control> box = name => form.Controls.Find(name, true)[0];
				// The node's faults are fetched through FrmDessData, as its Get Data button does.
				EventHandler idle = (s, e) =>
				{
					FrmDessData data = Application.OpenForms.OfType<FrmDessData>().FirstOrDefault(f => f.Visible);
					foreach (string name in new[] { "btnGetData", "btnOK" })
						if (data != null)
							((Button)data.Controls.Find(name, true)[0]).PerformClick();
				};
				Application.Idle += idle;
				try
				{
					form.Show();
					((Button)box("btnGetData")).PerformClick();
				}
				finally { Application.Idle -= idle; }

				// 11 kV open air: IEEE 1584 gap 13 to 153mm. A new voltage in that band keeps the gap entered.
				box("txtDistance").Text = "100";
				box("txtVoltage").Text = "12000";
				Assert.Equal("100", box("txtDistance").Text);
				// A gap beyond 153mm is refused: the node is left out of the report.
				((CheckBox)box("chkIgnoreWarnings")).Checked = true;
				box("txtDistance").Text = "200";
				((Button)box("btnOK")).PerformClick();
				Assert.Empty(form.Report.Data.Tables["ArcFlash"].Rows);
			}
		}

		/// <summary>Presses Next on every page with its defaults; any other window (a refusal) fails the run.</summary>
		private bool RunWizard(UserAnalysis analysis, DialogManager manager, List<Type> pages)
		{
			string refused = null;
			EventHandler idle = (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
					if (f is FrmAnalysisWizard)
					{
						if (refused == null)
						{
							pages.AddRange(f.Controls.OfType<PageBaseAnalysisWizard>().Select(p => p.GetType()));
							((Button)f.AcceptButton).PerformClick();
						}
					}
					else
					{
						refused = f.Text;
						f.Close();
						foreach (Form w in Application.OpenForms.OfType<FrmAnalysisWizard>().ToList())
							w.DialogResult = DialogResult.Cancel;
					}
			};
			Application.Idle += idle;
			try
			{
				using (FrmAnalysisWizard wizard = new FrmAnalysisWizard())
				{
					bool ok = wizard.ShowWizard(null, mSys, manager, analysis);
					Assert.True(refused == null, analysis.Name + " page refused: " + refused);
					return ok;
				}
			}
			finally
			{
				Application.Idle -= idle;
			}
		}
	}
}
