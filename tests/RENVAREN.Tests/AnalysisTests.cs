using System;
using System.Data;
using RENVAREN;
using RENVAREN.Analysis;
using RENVAREN.Detailed;
using Xunit;

namespace RENVAREN.Tests
{
	/// <summary>The engines of part 002 on small feeders built through the model's factories.</summary>
	public class AnalysisTests
	{
		// 11 kV feeder: n1 (source) - 1 km - n2 - 1 km - n3, conductor Z1 = Z0 = 0.3 + j0.4 ohm/km.
		private const int Volts = 11000;
		private static readonly double PhaseVolts = Volts / Math.Sqrt(3);
		private DetailedSystem mSys = new DetailedSystem();
		private Layer mLayer;
		private Conductor mCond;
		private Week mWeek;
		private Season mSeason;
		private Node n1, n2, n3;
		private Line mLine23;

		public AnalysisTests()
		{
			mLayer = (Layer)Add(mSys.NewReference(ReferenceType.Layer));
			mLayer.Voltage = Volts;
			mCond = (Conductor)Add(mSys.NewReference(ReferenceType.Conductor));
			mCond.PositiveImp = new Complex(0.3, 0.4);
			mCond.ZeroImp = mCond.PositiveImp;
			mWeek = (Week)Add(mSys.NewReference(ReferenceType.Week));
			mSeason = (Season)Add(mSys.NewReference(ReferenceType.Season));
			mWeek.Days = DayType.Foreach;
			mSeason.Months = MonthType.All;
			n1 = AddNode(); n2 = AddNode(); n3 = AddNode();
			AddLine(n1, n2);
			mLine23 = AddLine(n2, n3);
			((Source)AddElement(ElementType.Source, n1)).Voltage = Volts;
		}

		private Reference Add(Reference r) { mSys.References.Add(r); return r; }

		private Node AddNode()
		{
			Node n = mSys.NewNode();
			n.LayerRef = mLayer;
			mSys.Nodes.Add(n);
			return n;
		}

		private Line AddLine(Node a, Node b)
		{
			Line l = mSys.NewLine();
			l.Node1 = a;
			l.Node2 = b;
			l.Length = 1000;
			l.ConductorRef = mCond;
			mSys.Lines.Add(l);
			return l;
		}

		private Element AddElement(ElementType type, Node node)
		{
			Element e = mSys.NewElement(type);
			e.ParentNode = node;
			mSys.Elements.Add(e);
			return e;
		}

		/// <summary>A balanced constant-power load of kW + j kVAr on each phase, given directly.</summary>
		private Load AddLoad(Node node, double kw, double kvar)
		{
			DetailedLoad load = (DetailedLoad)AddElement(ElementType.Load, node);
			load.IsDetailed = false;
			Complex s = new Complex(kw, kvar);
			load.Loading = new ComplexSet(s, s, s);
			return load;
		}

		/// <summary>A 1000 kVA, 11 kV / 400 V YgYg transformer at n3, Z = 0.01 + j0.06 pu; gives its secondary.</summary>
		private Node AddTransformer()
		{
			Layer low = (Layer)Add(mSys.NewReference(ReferenceType.Layer));
			low.Voltage = 400;
			Node sec = mSys.NewNode();
			sec.LayerRef = low;
			mSys.Nodes.Add(sec);
			PowerTransformer trans = (PowerTransformer)mSys.NewElement(ElementType.PowerTransformer);
			trans.ParentNode = n3;
			trans.SecondaryNode = sec;
			trans.Winding = WindingType.YgYg;
			mSys.Elements.Add(trans);
			return sec;
		}

		private T Setup<T>(T analysis) where T : LoadFlowAnalysis
		{
			analysis.System = mSys;
			analysis.Week = mWeek;
			analysis.Season = mSeason;
			return analysis;
		}

		private static DataRow Row(Results res, string table, int id)
		{
			return res.Data.Tables[table].Select("ID = " + id)[0];
		}

		private static float F(DataRow row, string column) { return (float)row[column]; }

		[Fact]
		public void LoadFlowGivesTheHandCalculatedDropAndLosses()
		{
			AddLoad(n3, 100, 50);
			LoadFlowAnalysis lf = Setup(new LoadFlowAnalysis());
			Results res = lf.Run();
			Assert.NotNull(res);

			// By hand: I = |S| / V = 111.8 kVA / 6350.9 V per phase; over 2 km of 0.3 + j0.4 ohm/km the
			// drop is (P R + Q X) / V = (100000 * 0.6 + 50000 * 0.8) / 6350.9 and the losses 3 I^2 R.
			double current = Math.Sqrt(100 * 100 + 50 * 50) * 1000 / PhaseVolts;
			double drop = (100000 * 0.6 + 50000 * 0.8) / PhaseVolts;
			DataRow node = Row(res, "Node", n3.ID);
			Assert.Equal(PhaseVolts - drop, F(node, "VoltA"), 0);
			Assert.Equal(PhaseVolts - drop, F(node, "VoltC"), 0);
			double losses = 0;
			foreach (DataRow line in res.Data.Tables["Line"].Rows)
				losses += F(line, "LossPA") + F(line, "LossPB") + F(line, "LossPC");
			Assert.Equal(3 * current * current * 0.6 / 1000, losses, 2);
			Assert.Equal(current, F(Row(res, "Line", mLine23.ID), "CurrB"), 1);
			Assert.Equal(typeof(LoadFlowAnalysis), res.AnalysisType);

			// Given the system again, the same analysis solves the new copy from its own source.
			lf.System = mSys;
			Assert.Equal(PhaseVolts - drop, F(Row(lf.Run(), "Node", n3.ID), "VoltA"), 0);
		}

		[Fact]
		public void LoadFlowWithoutWeekReportsTheErrorAndReturnsNull()
		{
			LoadFlowAnalysis lf = new LoadFlowAnalysis();
			lf.System = mSys;
			Assert.Null(lf.Run());
			Assert.Equal(ErrorType.Internal, lf.Errors.MaxSeverity);
		}

		[Fact]
		public void PhasesBesideASinglePhaseReactorPassItBy()
		{
			AddLoad(n3, 100, 50);
			Reactor reactor = (Reactor)AddElement(ElementType.Reactor, n2);
			reactor.PhElement = Phasing.A;
			reactor.PositiveImp = reactor.ZeroImp = new Complex(0, 0.01);
			Results res = Setup(new LoadFlowAnalysis()).Run();

			// B and C do not go through the reactor, but still reach the load at n3.
			double drop = (100000 * 0.6 + 50000 * 0.8) / PhaseVolts;
			Assert.Equal(PhaseVolts - drop, F(Row(res, "Node", n3.ID), "VoltB"), 0);
		}

		[Fact]
		public void TransformerBranchCarriesTheLoadToTheSecondary()
		{
			// 100 kW a phase on the 400 V side.
			Node sec = AddTransformer();
			AddLoad(sec, 100, 0);
			Results res = Setup(new LoadFlowAnalysis()).Run();

			// By hand, on the 11 kV side: I = 300 kW / (sqrt3 11 kV) through the lines (0.6 + j0.8 ohm) and
			// the transformer (0.01 + j0.06 pu of 121 ohm), seen at 400 / 11000.
			double current = 300000 / (Math.Sqrt(3) * Volts);
			double re = PhaseVolts - current * (0.6 + 1.21), im = current * (0.8 + 7.26);
			double expected = Math.Sqrt(re * re + im * im) * 400 / Volts;
			float vsec = F(Row(res, "Node", sec.ID), "VoltA");
			Assert.InRange(vsec, expected - 0.15, expected + 0.15);
			// The 11 kV line carries the constant-power load's current at that voltage, times the ratio.
			Assert.Equal(100000 / vsec * 400 / Volts, F(Row(res, "Line", mLine23.ID), "CurrA"), 2);
		}

		[Fact]
		public void ShortCircuitGivesTheFaultCurrentAtTheEndOfTheLine()
		{
			mCond.ZeroImp = new Complex(0.9, 1.2);
			((DistributionTransformer)AddElement(ElementType.DistributionTransformer, n2)).TransRef =
				(TransformerRef)Add(mSys.NewReference(ReferenceType.Transformer));
			ShortCircuitAnalysis sc = new ShortCircuitAnalysis();
			sc.System = mSys;
			sc.MinVoltage = 0.9f;
			Results res = sc.Run();
			DataRow end = Row(res, "Node", n3.ID);

			// Infinite source, Z0 = 3 Z1: I3 = V / (sqrt3 |2 Z1|) and I1 = 3 V / (sqrt3 |2 (Z0 + 2 Z1)|).
			Assert.Equal(PhaseVolts / 1.0, F(end, "MaxThreePhaseCurr"), 0);
			Assert.Equal(3 * PhaseVolts / 5.0, F(end, "MaxPhaseGroundCurr"), 0);
			Assert.Equal(PhaseVolts * Math.Sqrt(3) / 2, F(end, "MaxPhasePhaseCurr"), 0);
			Assert.Equal(PhaseVolts / 0.5, F(Row(res, "Node", n2.ID), "MaxThreePhaseCurr"), 0);
			// The distribution transformer's low-voltage side uses the set minimum voltage too.
			DataRow lv = Row(res, "NodeLV", n2.ID);
			Assert.Equal(0.9f, F(lv, "MinVoltFactor"));
			Assert.Equal(0.9 * F(lv, "MaxThreePhaseCurr"), F(lv, "MinThreePhaseCurr"), 0);

			// A failure during a run (here a log entry that is not a node ID) gives no results and an error.
			sc.SetProperty("Log File", System.IO.Path.GetTempFileName());
			sc.SetProperty("Log Nodes", "end");
			Assert.Null(sc.Run());
			Assert.Equal(ErrorType.Internal, sc.Errors.MaxSeverity);
		}

		[Fact]
		public void MinimumFaultTakesInAMotorOnASpurWhenAsked()
		{
			// A motor on a spur n3 - n4 that is not a result node.
			Node n4 = AddNode();
			AddLine(n3, n4);
			AddElement(ElementType.MotorGenerator, n4);
			ShortCircuitAnalysis sc = new ShortCircuitAnalysis();
			sc.System = mSys;
			sc.ResultNodes = new DessObjectCollection { n3 };
			sc.MinFaultIncludeMotorGen = true;
			DataRow end = Row(sc.Run(), "Node", n3.ID);

			// With the same source at both levels, the motor feeds the minimum fault as it does the maximum.
			Assert.True(F(end, "MaxThreePhaseCurr") > PhaseVolts + 100);
			Assert.Equal(F(end, "MaxThreePhaseCurr"), F(end, "MinThreePhaseCurr"), 0);
		}

		[Fact]
		public void ShortCircuitBehindATransformerAddsItsImpedance()
		{
			Node sec = AddTransformer();
			ShortCircuitAnalysis sc = new ShortCircuitAnalysis();
			sc.System = mSys;
			Results res = sc.Run();

			// On 100 MVA: transformer (0.01 + j0.06) * 100, lines (0.6 + j0.8) * 1e8 / 11000^2; the
			// 400 V base current is 1e8 / (sqrt3 400).
			double re = 1 + 0.6 * 1e8 / ((double)Volts * Volts), im = 6 + 0.8 * 1e8 / ((double)Volts * Volts);
			double expected = 1e8 / (Math.Sqrt(3) * 400) / Math.Sqrt(re * re + im * im);
			Assert.Equal(expected, F(Row(res, "Node", sec.ID), "MaxThreePhaseCurr"), 0);
		}

		[Fact]
		public void ShortCircuitAt66kVTakesTheLinesAndTheNeutralOnTheirBase()
		{
			// The feeder at 66 kV, the transformer grounded through 43.56 ohm on the primary: 1 pu on 100 MVA.
			mLayer.Voltage = 66000;
			Node sec = AddTransformer();
			PowerTransformer trans = (PowerTransformer)n3.ContainsElmt(ElementType.PowerTransformer);
			trans.Winding = WindingType.GroundedWye_GroundedWye;
			trans.PrimaryNeutralImp = new Complex(43.56, 0);
			ShortCircuitAnalysis sc = new ShortCircuitAnalysis();
			sc.System = mSys;
			Results res = sc.Run();

			// Three-phase at n3: V / (sqrt3 |2 Z1|). At the secondary, Z1 = Z2 = lines + transformer and
			// Z0 = Z1 + 3 * 1 pu; the lines are (0.6 + j0.8) * 1e8 / 66000^2.
			Assert.Equal(66000 / Math.Sqrt(3), F(Row(res, "Node", n3.ID), "MaxThreePhaseCurr"), 0);
			double base66 = 1e8 / (66000.0 * 66000), re = 3 * (1 + 0.6 * base66) + 3, im = 3 * (6 + 0.8 * base66);
			double expected = 3 * 1e8 / (Math.Sqrt(3) * 400) / Math.Sqrt(re * re + im * im);
			Assert.InRange(F(Row(res, "Node", sec.ID), "MaxPhaseGroundCurr"), expected - 1, expected + 1);
		}

		[Fact]
		public void OpenSwitchSplitsTheFeeder()
		{
			AddLoad(n3, 100, 0);
			((Switch)AddElement(ElementType.Switch, n2)).PhOpen = Phasing.All;
			Results res = Setup(new LoadFlowAnalysis()).Run();

			// Nothing flows past the open switch, so the source line carries no current.
			foreach (DataRow line in res.Data.Tables["Line"].Rows)
				Assert.Equal(0, F(line, "CurrA"), 3);
		}

		[Fact]
		public void LoopIsOpenedAndFedFromBothSides()
		{
			// A second, equal path n1 - n3: the load current splits evenly over the two paths.
			Line tie = AddLine(n1, n3);
			tie.Length = 2000;
			AddLoad(n3, 100, 0);
			LoadFlowAnalysis lf = Setup(new LoadFlowAnalysis());
			// The loop current builds up over the iterations, so they are not cut short.
			lf.MaxIterations = 100;
			lf.MinIterations = 50;
			Results res = lf.Run();

			double half = 100000 / PhaseVolts / 2;
			Assert.Equal(half, F(Row(res, "Line", tie.ID), "CurrA"), 0);
		}

		[Fact]
		public void ScadaLoadFlowScalesLoadsToTheMeasurement()
		{
			AddLoad(n3, 100, 50);
			ScadaLoadFlowAnalysis scada = Setup(new ScadaLoadFlowAnalysis());
			MeasureSet set = new MeasureSet();
			set.NodeID = n1.ID;
			set.Unit = MeasureUnit.kW_kVAr;
			for (int i = 0; i < 3; i++)
				set[i].SetMeasuredPower(200, 60);
			scada.MeasureSets.Add(set);
			Results res = scada.Run();

			// The flow out of the source node matches 200 kW + j60 kVAr once line losses are added.
			DataRow source = res.Data.Tables["Line"].Select("Node1 = " + n1.ID)[0];
			Assert.Equal(200, F(source, "FlowPA"), 0);
			Assert.Equal(60, F(source, "FlowQA"), 0);
			DataRow scaling = res.Data.Tables["Scaling"].Rows[0];
			Assert.True(F(scaling, "ScalingPA") > 1.9 && F(scaling, "ScalingPA") < 2.0);
		}

		[Fact]
		public void MeasurementsLoadFromXmlByNameOrNumber()
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml("<Measurements><Measurement Node='Feeder' Unit='kW_PF' A='100;0.9' B='100;0.9' C='100;1.5'/>" +
				"<Measurement Node='7' Unit='Amps' A='10' B='10' C='x'/></Measurements>");
			System.Collections.Hashtable ids = new System.Collections.Hashtable();
			ids["Feeder"] = 3;
			MeasureSetCollection sets = MeasureSetCollection.LoadMeasurements(doc.DocumentElement, ids);

			Assert.Equal(3, sets[0].NodeID);
			Assert.Equal(MeasureStatus.OK, sets[0][0].Status);
			Assert.Equal(MeasureStatus.BadInputValue, sets[0][2].Status);
			Assert.Equal(7, sets[1].NodeID);
			Assert.Equal(MeasureStatus.BadInputValue, sets[1][0].Status);
		}

		[Fact]
		public void MotorStartingDropGrowsAlongTheFeeder()
		{
			MotorGenerator motor = (MotorGenerator)AddElement(ElementType.MotorGenerator, n3);
			MotorStartingAnalysis ms = Setup(new MotorStartingAnalysis());
			ms.AddStartMotorID(motor.ID);
			Results res = ms.Run();

			// The inrush flows through both equal lines: the drop at the end is twice the one half way.
			float drop2 = F(Row(res, "Node", n2.ID), "VoltDropA"), drop3 = F(Row(res, "Node", n3.ID), "VoltDropA");
			Assert.True(drop2 > 0.1);
			Assert.Equal(2 * drop2, drop3, 1);
			Assert.Equal(0, F(Row(res, "Node", n1.ID), "VoltDropA"), 3);
		}

		[Fact]
		public void LoadLossGivesTheMarginalLossRate()
		{
			AddLoad(n2, 100, 0);
			LoadLossAnalysis ll = Setup(new LoadLossAnalysis());
			ll.LossNodeID = n3.ID;
			Results res = ll.Run();

			// The test load is kV(ph) kW a phase; by hand the loss rises by (R (2 P + dP) + R dP) / V^2 per
			// unit of added power, R = 0.3 ohm a line, P = 100 kW on the first line only, dP = 6.35 kW.
			double rate = 0.3 * (2 * 100000 + 2 * PhaseVolts) / (PhaseVolts * PhaseVolts);
			DataRow loss = res.Data.Tables["Loss"].Rows[0];
			Assert.Equal(n3.ID, (int)loss["ID"]);
			Assert.Equal(rate, F(loss, "RealLossRate"), 4);
		}

		[Fact]
		public void SingleFaultGivesTheLineCurrentsOfTheFault()
		{
			mCond.ZeroImp = new Complex(0.9, 1.2);
			SingleFaultAnalysis sf = new SingleFaultAnalysis();
			sf.System = mSys;
			sf.ResultNodeID = n3.ID;
			sf.FaultType = FaultType.PhaseGround;
			sf.FaultPhasing = Phasing.A;
			Results res = sf.Run();

			// Phase A to ground at the end: 3 V / |Z0 + Z1 + Z2| over both lines, nothing on B and C.
			DataRow line = Row(res, "Line", mLine23.ID);
			Assert.Equal(3 * PhaseVolts / 5.0, F(line, "MaxCurrent_A"), 0);
			Assert.Equal(0, F(line, "MaxCurrent_B"), 1);

			// At 66 kV with 1 ohm in the fault: 3 V / |Z0 + Z1 + Z2 + 3 Rf| = 3 V / |6 + j4|.
			mLayer.Voltage = 66000;
			sf.System = mSys;
			sf.FaultResistance = 1;
			Assert.Equal(3 * 66000 / Math.Sqrt(3) / Math.Sqrt(52), F(Row(sf.Run(), "Line", mLine23.ID), "MaxCurrent_A"), 0);
		}

		[Fact]
		public void CapacitorOptimizationPlacesTheBankAtTheReactiveLoad()
		{
			AddLoad(n3, 100, 100);
			CapacitorOptimizationAnalysis co = Setup(new CapacitorOptimizationAnalysis());
			co.FullYear = false;
			co.SizePerPhase = 50;
			co.MaxBanks = 1;
			Results res = co.Run();

			DataRow bank = res.Data.Tables["NewCapacitor"].Select("Order = 1")[0];
			Assert.Equal(n3.ID, (int)bank["NodeID"]);
			Assert.True(F(bank, "IncrRealSavings") > 0);
		}

		[Fact]
		public void YearlyLoadFlowSumsTheLoadOverTheYear()
		{
			// A detailed load of 100 kW peak a phase, flat over the day (a category without curves).
			DetailedLoad load = (DetailedLoad)AddElement(ElementType.Load, n3);
			load.Category = (LoadCategory)Add(mSys.NewReference(ReferenceType.LoadCategory));
			LoadSet set = new LoadSet();
			set.Season = mSeason;
			set.LoadUnit = LoadUnit.PeakKW;
			set.Loading = new FloatSet(100, 100, 100);
			set.Scaling = 1;
			load.Loads.Add(set);
			Results res = Setup(new YearlyLoadFlowAnalysis()).Run();

			DataRow node = Row(res, "Node", n3.ID);
			Assert.Equal(100, F(node, "AvgRealLoadA"), 1);
			Assert.InRange(F(node, "LoadEnergyA"), 100 * 8760 * 0.999, 100 * 8760 * 1.001);
			Assert.Equal(F(node, "MaxVoltA"), F(node, "MinVoltA"), 1);
			Assert.True(F(node, "MinVoltA") < PhaseVolts - 5);
		}

		[Fact]
		public void PhaseBalancingMovesSpursOffTheLoadedPhase()
		{
			// Trunk n1 - n2 - n3 - n4 (Z0 = 3 Z1) with a phase A spur of 150 + j50 kW at n2, n3 and n4,
			// run on the system as it is built (no connectivity set by hand).
			mCond.ZeroImp = new Complex(0.9, 1.2);
			Node n4 = AddNode();
			AddLine(n3, n4);
			foreach (Node at in new[] { n2, n3, n4 })
			{
				Node spur = AddNode();
				AddLine(at, spur).PhLine = Phasing.A;
				Load load = AddLoad(spur, 150, 50);
				load.Loading = new ComplexSet(new Complex(150, 50), Complex.Zero, Complex.Zero);
				load.PhElement = Phasing.A;
			}
			PhaseBalancingAnalysis pb = Setup(new PhaseBalancingAnalysis());
			Results res = pb.Run();

			// The farthest spurs move first: n4's to B, then n3's to C; the n2 spur stays on A.
			DataTable changes = res.Data.Tables["PhasingChange"];
			Assert.Equal(2, changes.Rows.Count);
			Assert.Equal(new object[] { n4.ID, "B" }, new[] { changes.Rows[0]["NodeID"], changes.Rows[0]["NewPhaseA"] });
			Assert.Equal(new object[] { n3.ID, "C" }, new[] { changes.Rows[1]["NodeID"], changes.Rows[1]["NewPhaseA"] });
			Assert.True((bool)changes.Rows[0]["IsSpur"]);
			float saved = Convert.ToSingle(changes.Rows[1]["TotalRealSavings"]);
			float left = Convert.ToSingle(changes.Rows[1]["RealLosses"]);
			Assert.InRange(saved, 2.4, 2.8);
			Assert.InRange(saved + left, 4.5, 5.5);
		}

		[Fact]
		public void OptimizationMovesTheOpenPointToCutLosses()
		{
			// Ring n1 - n2 - n3 - n4 - n5 - n1 with a tie switch open at n2, so the load on n3 is fed the
			// long way round (3 km) instead of through n2 (2 km).
			Node n4 = AddNode(), n5 = AddNode();
			AddLine(n4, n3);
			AddLine(n5, n4);
			AddLine(n1, n5);
			AddLoad(n3, 1000, 0);
			((Switch)AddElement(ElementType.Switch, n2)).PhOpen = Phasing.All;
			mSys.SetRadialConnectivity();
			OptimizationAnalysis opt = Setup(new OptimizationAnalysis());
			opt.Algorithm = OptimizationAlgorithm.HillClimbing;
			opt.ExistingSwitchesOnly = false;
			Results res = opt.Run();

			// The tie closes and a new switch opens on a line (NodeID 0, LineID set).
			DataTable changes = res.Data.Tables["SwitchChange"];
			Assert.Single(changes.Select("Opened = false AND NodeID = " + n2.ID));
			Assert.Single(changes.Select("Opened = true AND LineID > 0"));

			// Run again on a fresh copy, the same analysis finds the same change.
			opt.System = mSys;
			changes = opt.Run().Data.Tables["SwitchChange"];
			Assert.Single(changes.Select("Opened = false AND NodeID = " + n2.ID));
		}

		[Fact]
		public void LineConstantsReduceCableNeutralsAndChargeAtThePositiveSequence()
		{
			Calculations calc = new Calculations();
			// Three concentric-neutral cables 0.3 m apart: their neutrals are reduced out, leaving 3x3.
			InstUGCondInfo[] cables = new InstUGCondInfo[3];
			for (int i = 0; i < 3; i++)
				cables[i] = new InstUGCondInfo
				{
					Conductor = new SimpleCondInfo { GMR = 0.005f, Resistance = 0.2f, Radius = 0.006f },
					X = 0.3f * i, Y = -1,
					Neutral = new ConcentricNeutral { Radius = 0.02f, Permittivity = 2.3f, NumStrands = 13 },
				};
			Assert.Equal(3, calc.UndergroundLineProperties(cables[0], cables[1], cables[2], null).Zabc.Rows);

			// Wires of radius 1 cm on a 1 m triangle, high enough for the ground to drop out:
			// C1 = 2 pi eps / ln(d / r) per metre, and the charging is w C1 V^2 / 3 per phase.
			InstCondInfo[] wires = new InstCondInfo[3];
			float[] x = { 0, 1, 0.5f }, y = { 1000, 1000, 1000.866f };
			for (int i = 0; i < 3; i++)
				wires[i] = new InstCondInfo { Conductor = new SimpleCondInfo { Radius = 0.01f }, X = x[i], Y = y[i] };
			LineProperties oh = calc.OverheadLineProperties(wires[0], wires[1], wires[2], null);
			double c1 = 2 * Math.PI * 8.85e-12 / Math.Log(1 / 0.01) * 1000;
			Assert.InRange(oh.ShuntPower / (2 * Math.PI * 60 * c1 * 44000.0 * 44000 / 3 / 1000), 0.99, 1.01);
		}

		[Fact]
		public void DetailedFaultDrawsTheFaultCurrentThroughTheLines()
		{
			DetailedFaultAnalysis df = Setup(new DetailedFaultAnalysis());
			df.SetProperty("Fault Node", n3.ID.ToString());
			df.SetProperty("Fault Type", "0");
			df.SetProperty("Fault Phasing", ((int)PhaseType.A).ToString());
			Results res = df.Run();

			// A bolted fault on A at the end: the voltage there falls to zero and the line carries
			// V / |2 Z1| on A only.
			Assert.Equal(0, F(Row(res, "Node", n3.ID), "VoltA"), 0);
			DataRow line = Row(res, "Line", mLine23.ID);
			Assert.Equal(PhaseVolts, F(line, "CurrA"), 0);
			Assert.Equal(0, F(line, "CurrB"), 1);
		}
	}
}
