/*
 * Builds a small radial feeder of the detailed network model in the constructor and checks the
 * model against it. xUnit makes a new instance for each test, so every test starts from the same
 * five nodes, three lines, source, switch, power transformer and load, and changes or reads only
 * its own copy. The tests follow what the system derives from that network: phase connectivity and
 * traces, loops, copies into a plain PowerSystem, cascading removal, add rules, seasonal loading,
 * file and byte round trips, property descriptors, relay settings and time-current curves.
 */
using System;
using RENVAREN;
using RENVAREN.Detailed;
using Xunit;

namespace RENVAREN.Tests
{
	/// <summary>The network model of part 001: building, connectivity, traces, copy, removal, loading.</summary>
	public class ModelTests
	{
		// n1 (source) - n2 (switch) - n3 - n4 (power transformer to n5, load on n5)
		private DetailedSystem mSys = new DetailedSystem();
		/// <summary>
		/// n1 to n4 sit on the 12470 V layer and n5 alone on the 480 V layer; no Line reaches n5,
		/// only the transformer.
		/// </summary>
		private Node n1, n2, n3, n4, n5;
		private Switch mSwitch;
		private PowerTransformer mTrans;
		private DetailedLoad mLoad;

		/// <summary>
		/// The transformer is not made through AddElement because its SecondaryNode has to be set
		/// before it is added to Elements.
		/// </summary>
		public ModelTests()
		{
			Layer primary = (Layer)mSys.NewReference(ReferenceType.Layer);
			primary.Voltage = 12470;
			mSys.References.Add(primary);
			Layer secondary = (Layer)mSys.NewReference(ReferenceType.Layer);
			secondary.Voltage = 480;
			mSys.References.Add(secondary);
			// n5's layer voltage of 480 is the one the amps conversion in
			// SetLoadingTakesTheSeasonsSetAndConvertsAmps is checked against.
			n1 = AddNode(primary); n2 = AddNode(primary); n3 = AddNode(primary); n4 = AddNode(primary); n5 = AddNode(secondary);
			AddLine(n1, n2); AddLine(n2, n3); AddLine(n3, n4);
			AddElement(ElementType.Source, n1);
			mSwitch = (Switch)AddElement(ElementType.Switch, n2);
			mTrans = (PowerTransformer)mSys.NewElement(ElementType.PowerTransformer);
			mTrans.ParentNode = n4;
			mTrans.SecondaryNode = n5;
			mSys.Elements.Add(mTrans);
			mLoad = (DetailedLoad)AddElement(ElementType.Load, n5);
		}

		private Node AddNode(Layer layer)
		{
			Node n = mSys.NewNode();
			n.LayerRef = layer;
			mSys.Nodes.Add(n);
			return n;
		}

		private Line AddLine(Node a, Node b)
		{
			Line l = mSys.NewLine();
			l.Node1 = a;
			l.Node2 = b;
			mSys.Lines.Add(l);
			return l;
		}

		/// <summary>
		/// Elements.Add enforces the node's element rules, so this throws ArgumentException when
		/// the node already has a switch.
		/// </summary>
		private Element AddElement(ElementType type, Node node)
		{
			Element e = mSys.NewElement(type);
			e.ParentNode = node;
			mSys.Elements.Add(e);
			return e;
		}

		[Fact]
		public void ConnectivityOrientsFromSourceAndTracesFollowIt()
		{
			// SetRadialConnectivity orients every line from the source at n1; PhConnected, UpNode
			// and the traces below read the result.
			mSys.SetRadialConnectivity();

			// The transformer's winding shows up as a Line of type PowerTrans from n4 to n5, which
			// is why the traces and the removal test count four lines.
			Line branch = mTrans.GetBranch(n5);
			Assert.Equal(LineType.PowerTrans, branch.Type);
			Assert.Equal(PhaseType.ABC, (PhaseType)n5.PhConnected);
			Assert.Same(n4, branch.UpNode());
			DessObjectCollection nodes = new DessObjectCollection(), lines = new DessObjectCollection();
			// Crossing layers from n1 reaches all five nodes and the four lines: n1-n2, n2-n3,
			// n3-n4 and the winding to n5.
			mSys.DirectedTrace(n1, null, true, true, PhaseType.ABC, nodes, lines);
			Assert.Equal(5, nodes.Count);
			Assert.Equal(4, lines.Count);
			Assert.True(mSys.IsUpstream(n2, n5, PhaseType.ABC));
			Assert.False(mSys.IsUpstream(n5, n2, PhaseType.ABC));
			Assert.Same(n3, mSys.CommonUpNode(n3, n5, PhaseType.ABC));

			// Same-layer trace stops at the transformer; an end node stops the trace.
			nodes.Clear();
			// With the fourth argument false the trace stays on n1's layer, so it collects n1 to
			// n4 and not n5.
			mSys.DirectedTrace(n1, null, true, false, PhaseType.ABC, nodes);
			Assert.Equal(4, nodes.Count);
			nodes.Clear();
			// The end node n3 is itself collected but not passed, giving n1, n2 and n3.
			mSys.DirectedTrace(n1, new Node[] { n3 }, true, true, PhaseType.ABC, nodes);
			Assert.Equal(3, nodes.Count);
		}

		[Fact]
		public void OpenSwitchPhaseStopsAtTheSwitch()
		{
			// Phase A opens at the switch on n2: n2 keeps ABC while n3 and everything below it are
			// fed only BC.
			mSwitch.PhOpen = PhaseType.A;
			mSys.SetRadialConnectivity();

			Assert.Equal(PhaseType.ABC, (PhaseType)n2.PhConnected);
			Assert.Equal(PhaseType.BC, (PhaseType)n3.PhConnected);
			// Only the second flag differs: with it true nothing counts as disconnected, with it
			// false three items do once phase A is lost below the switch.
			Assert.Empty(mSys.DisconnectedItems(true, true));
			Assert.Equal(3, mSys.DisconnectedItems(true, false).Count);
		}

		[Fact]
		public void ClosingALoopShowsLoopNodeAndItems()
		{
			// The extra line n1-n4 closes the ring n1-n2-n3-n4, which has four nodes and four
			// lines, so both LoopedItems calls return four.
			AddLine(n1, n4);
			mSys.SetRadialConnectivity();

			DessObjectCollection loops = mSys.LoopNodes();
			Assert.Single(loops);
			Node loopNode = (Node)loops[0];
			Assert.Equal(PhaseType.ABC, (PhaseType)loopNode.LoopPhasing());
			DessObjectCollection loopNodes = mSys.LoopedItems(true, loopNode);
			Assert.Equal(4, loopNodes.Count);
			Assert.Equal(4, mSys.LoopedItems(false, loopNode).Count);
		}

		[Fact]
		public void CopyRebindsLinksInTheDestination()
		{
			// The plain PowerSystem does not make ProtectionRef references, so this one is
			// expected to be dropped from the copy.
			mSys.References.Add(mSys.NewReference(ReferenceType.ProtectionRef));
			PowerSystem copy = new PowerSystem();
			// CopyTo rebuilds links inside the destination: the Assert.Same checks look objects up
			// by their original IDs in the copy and expect links to point there, not back to mSys.
			mSys.CopyTo(copy);

			Assert.Equal(5, copy.Nodes.Count);
			Assert.Equal(4, copy.Lines.Count);
			PowerTransformer pt = (PowerTransformer)copy.Elements[ElementType.PowerTransformer, mTrans.ID];
			Assert.Same(copy.Nodes[n5.ID], pt.SecondaryNode);
			Assert.Same(copy.References[ReferenceType.Layer, n5.LayerRef.ID], pt.SecondaryNode.LayerRef);
			Assert.NotNull(pt.GetBranch(pt.SecondaryNode));
			// A plain system makes a plain load of the detailed one.
			Assert.IsType<Load>(copy.Elements[ElementType.Load, mLoad.ID]);
			// A reference type the plain system does not make is left out.
			Assert.Equal(0, copy.References.Count(ReferenceType.ProtectionRef));
		}

		[Fact]
		public void RemovingANodeRemovesItsLinesAndElements()
		{
			int removed = 0;
			mSys.ObjectRemoved += (s, e) => removed++;
			// Removing n4 takes line n3-n4, the transformer and its winding line with it, so Lines
			// falls from four to two and ObjectRemoved fires four times.
			mSys.Nodes.Remove(n4.ID);

			Assert.Equal(2, mSys.Lines.Count);
			Assert.Single(n3.Lines);
			Assert.Equal(0, mSys.Elements.Count(ElementType.PowerTransformer));
			Assert.Empty(n5.Lines);
			Assert.Equal(4, removed); // line n3-n4, winding line, transformer, node
		}

		[Fact]
		public void AddRulesAndSuppressedEvents()
		{
			int added = 0;
			mSys.ObjectAdded += (s, e) => added++;
			// n2 already holds a switch, so a second one is refused.
			Assert.Throws<ArgumentException>(() => AddElement(ElementType.Switch, n2));
			Node extra = mSys.NewNode();
			extra.ID = n1.ID;
			// A node whose ID is already in the collection is refused.
			Assert.Throws<ArgumentException>(() => mSys.Nodes.Add(extra));
			mSys.SuppressChangeEvents = true;
			// With ID 0 the collection assigns one, here 6 after the five nodes; with
			// SuppressChangeEvents set, ObjectAdded does not fire at all.
			extra.ID = 0;
			mSys.Nodes.Add(extra);
			Assert.Equal(6, extra.ID);
			Assert.Equal(0, added);
		}

		[Fact]
		public void SetLoadingFollowsLoadSetCategoryCurveAndPowerFactor()
		{
			Season summer = (Season)mSys.NewReference(ReferenceType.Season);
			summer.Months = MonthType.June | MonthType.July;
			summer.DayTemperature = 20;
			mSys.References.Add(summer);
			Week week = (Week)mSys.NewReference(ReferenceType.Week);
			week.Days = DayType.Foreach;
			mSys.References.Add(week);
			LoadCategory cat = (LoadCategory)mSys.NewReference(ReferenceType.LoadCategory);
			CurveInfoSet curve = new CurveInfoSet();
			curve.Season = summer;
			// The curve is 1 at every hour except 2 at hour 18, so hour 12 is half the curve's
			// peak.
			for (int h = 0; h < 24; h++)
				curve.RealCurve[h] = h == 18 ? 2 : 1;
			cat.Curves.Add(curve);
			CharacteristicsInfoSet ch = new CharacteristicsInfoSet();
			ch.PowerFactor = 0.8f;
			ch.PV = 1;
			ch.QV = 2;
			ch.DayFactor = 1;
			cat.Characteristics.Add(ch);
			mSys.References.Add(cat);
			mLoad.Category = cat;
			LoadSet set = new LoadSet();
			set.Season = summer;
			set.LoadUnit = LoadUnit.PeakKW;
			set.LoadingA = 100;
			mLoad.Loads.Add(set);

			// Worked case: 100 peak kW times 1/2 at hour 12 gives 50 kW; at power factor 0.8 the
			// reactive part is 50 × 0.6 / 0.8 = 37.5. PvQv comes from the category's PV and QV,
			// and phase B stays zero because only LoadingA is set.
			mSys.SetLoading(12, week.ID, summer.ID, 20, 1);

			Assert.Equal(50, mLoad.Loading[0].Re, 3);
			Assert.Equal(37.5, mLoad.Loading[0].Im, 3);
			Assert.Equal(new Complex(1, 2), mLoad.PvQv[0]);
			Assert.Equal(Complex.Zero, mLoad.Loading[1]);

			// 10° above the season's day temperature, at a day factor of 1 % a degree.
			mSys.SetLoading(12, week.ID, summer.ID, 30, 1);
			// 30° against the season's 20° day temperature is 10° at a DayFactor of 1 % a degree:
			// 50 × 1.10 = 55.
			Assert.Equal(55, mLoad.Loading[0].Re, 3);
			// A set with no season has no base temperature: no correction.
			set.Season = null;
			mSys.SetLoading(12, week.ID, summer.ID, 30, 1);
			Assert.Equal(50, mLoad.Loading[0].Re, 3);
		}

		[Fact]
		public void SaveAndLoadKeepObjectsAndLinks()
		{
			Conductor cond = (Conductor)mSys.NewReference(ReferenceType.Conductor);
			cond.PositiveImp = new Complex(0.25, 0.5);
			mSys.References.Add(cond);
			// n2's second line is n2-n3, added after n1-n2, so the loaded copy's Node1 is expected
			// to be n2.
			Line line = (Line)n2.Lines[1];
			line.ConductorRef = cond;
			line.Length = 125.5f;
			mSwitch.PhOpen = PhaseType.B;
			Season summer = (Season)mSys.NewReference(ReferenceType.Season);
			mSys.References.Add(summer);
			LoadSet set = new LoadSet();
			set.Season = summer;
			set.LoadingC = 42;
			mLoad.Loads.Add(set);
			// ReferencesUsed maps each reference to the objects that use it; the summer season is
			// found through the load's LoadSet, and a reference nothing uses is absent.
			Assert.Same(mLoad, mSys.ReferencesUsed()[summer][0]);
			Reference unused = mSys.NewReference(ReferenceType.Week);
			mSys.References.Add(unused);
			Assert.False(mSys.ReferencesUsed().ContainsKey(unused));
			string path = System.IO.Path.GetTempFileName();
			try
			{
				Assert.Empty(mSys.Save(path));
				DetailedSystem loaded = new DetailedSystem();
				ErrorCollection errors = loaded.Load(path);

				// Warnings are allowed; only errors fail the load.
				Assert.True(errors.MaxSeverity < ErrorType.Error);
				Assert.Equal(mSys.Nodes.Count, loaded.Nodes.Count);
				Assert.Equal(mSys.Lines.Count, loaded.Lines.Count);
				Line l2 = loaded.Lines[line.ID];
				Assert.Equal(125.5f, l2.Length);
				Assert.Equal(0.5, l2.ConductorRef.PositiveImp.Im, 6);
				Assert.Same(loaded.Nodes[n2.ID], l2.Node1);
				// PhOpenValue is the descriptor-visible twin of PhOpen and carries the saved
				// value.
				Assert.Equal(PhaseType.B, ((Switch)loaded.Elements[ElementType.Switch, mSwitch.ID]).PhOpenValue);
				PowerTransformer pt = (PowerTransformer)loaded.Elements[ElementType.PowerTransformer, mTrans.ID];
				Assert.Same(loaded.Nodes[n5.ID], pt.SecondaryNode);
				LoadSet set2 = ((DetailedLoad)loaded.Elements[ElementType.Load, mLoad.ID]).Loads[0];
				Assert.Equal(42, set2.LoadingC);
				Assert.Same(loaded.References[ReferenceType.Season, summer.ID], set2.Season);

				DetailedSystem fromBytes = new DetailedSystem();
				// The byte overload takes a name for the source in place of a path.
				fromBytes.Load(mSys.ToCompressedByteArray(new ErrorCollection()), "memory");
				Assert.Equal(mSys.Elements.Count(ElementType.Load), fromBytes.Elements.Count(ElementType.Load));
			}
			finally
			{
				System.IO.File.Delete(path);
			}
		}

		[Fact]
		public void LoadingAnUnreadableFileIsFatal()
		{
			// Unreadable input is reported in the returned ErrorCollection as FatalError instead
			// of being thrown.
			ErrorCollection errors = new DetailedSystem().Load(System.Text.Encoding.UTF8.GetBytes("not xml"), "memory");
			Assert.Equal(ErrorType.FatalError, errors.MaxSeverity);
		}

		[Fact]
		public void DescriptorsNameModelTypesAndLeaveOutHiddenProperties()
		{
			SystemDescriptor d = mSys.Descriptor;

			ObjectDescriptor load = d.GetDescriptor((int)ElementType.Load, true);
			Assert.Equal("DetailedLoad", load.Name);
			Assert.Equal(DescObjType.Element | DescObjType.DessObject, load.InternalType);
			Assert.Equal("LoadSet", load.GetProperty("Loads").ObjectDescriptor.CollectionObjectType.Name);
			Assert.NotNull(d.GetDescriptor("LoadSet"));
			ObjectDescriptor line = d.GetDescriptor(n1.Lines[0]);
			Assert.Same(d.GetDescriptor("Line"), line);
			Assert.NotNull(line.GetProperty("PhLineValue"));
			// Properties hidden from COM or computed from other data get no descriptor, so
			// GetProperty returns null for them.
			Assert.Null(line.GetProperty("PhLine"));      // ComVisible(false): written through its twin
			Assert.Null(line.GetProperty("NomVoltage"));  // computed
			Assert.Equal(DescPropType.DessObject, line.GetProperty("Node1").InternalType);
		}

		[Fact]
		public void SecondaryTraceAndMeterFindTheirTransformer()
		{
			DistributionTransformer dt = (DistributionTransformer)AddElement(ElementType.DistributionTransformer, n3);
			Node service = AddNode(n5.LayerRef);
			// The service node is on the 480 V layer and hangs from n3, where the distribution
			// transformer sits; the secondary trace returns just that node and the drop line, and
			// the meter resolves its transformer through them.
			Line drop = AddLine(n3, service);
			Meter meter = (Meter)AddElement(ElementType.Meter, service);

			DessObjectCollection secondary = dt.DownstreamSecondaryTrace();
			Assert.Equal(2, secondary.Count);
			Assert.True(secondary.Contains(service) && secondary.Contains(drop));
			Assert.Same(dt, meter.Transformer);
		}

		[Fact]
		public void SetLoadingTakesTheSeasonsSetAndConvertsAmps()
		{
			Season winter = (Season)mSys.NewReference(ReferenceType.Season);
			winter.Months = MonthType.January;
			mSys.References.Add(winter);
			Season summer = (Season)mSys.NewReference(ReferenceType.Season);
			summer.Months = MonthType.July;
			mSys.References.Add(summer);
			LoadSet set = new LoadSet();
			set.Season = winter;
			set.LoadUnit = LoadUnit.PeakAmps;
			set.LoadingA = 10;
			mLoad.Loads.Add(set);

			// The only LoadSet is for winter, so a summer call leaves the load at zero.
			mSys.SetLoading(12, 0, summer.ID, 20, 1);
			Assert.Equal(Complex.Zero, mLoad.Loading[0]);

			// 10 A at 480 V / sqrt(3) without a category: 0.9 power factor.
			mSys.SetLoading(12, 0, winter.ID, 20, 2);
			// Worked case: 2 × 10 A × 480 / √3 / 1000 ≈ 5.543 kVA; with no category the power
			// factor is 0.9, giving about 4.988 kW and 5.543 × √0.19 ≈ 2.416 kvar. The last
			// SetLoading argument of 2 doubles the result.
			double kva = 2 * 10 * 480 / Math.Sqrt(3) / 1000;
			Assert.Equal(kva * 0.9, mLoad.Loading[0].Re, 3);
			Assert.Equal(kva * Math.Sqrt(1 - 0.81), mLoad.Loading[0].Im, 3);
		}

		[Fact]
		public void LoadsShareANodeButNotASwitchsAndKeepTheirLoadingWithoutSets()
		{
			DetailedLoad added = (DetailedLoad)AddElement(ElementType.Load, n5);
			// A load may share n5 with another load, but n2, which holds a switch, takes none.
			Assert.False(n2.CanAddElement(ElementType.Load, false));
			added.Loading = new ComplexSet(new Complex(5, 1), Complex.Zero, Complex.Zero);
			// The added load has no LoadSets, so SetLoading leaves the Loading assigned by hand.
			mSys.SetLoading(12, 0, 0, 20, 1);
			Assert.Equal(new Complex(5, 1), added.Loading[0]);
		}

		[Fact]
		public void ALoadSetDirectlyKeepsItsLoadingInTheFile()
		{
			// With IsDetailed false the Loading and PvQv given directly are what is written and
			// read back.
			mLoad.IsDetailed = false;
			mLoad.Loading = new ComplexSet(new Complex(5, 1.5), Complex.Zero, new Complex(2, 0.25));
			mLoad.PvQv = new ComplexSet(new Complex(1, 2), new Complex(1, 2), new Complex(1, 2));
			DetailedSystem read = new DetailedSystem();
			read.Load(mSys.ToCompressedByteArray(new ErrorCollection()), "memory");
			DetailedLoad load = (DetailedLoad)read.Elements[ElementType.Load, mLoad.ID];
			Assert.Equal(mLoad.Loading, load.Loading);
			Assert.Equal(mLoad.PvQv, load.PvQv);
		}

		[Fact]
		public void TheNoneProtectionComesLastAndIsNeitherSavedNorCopied()
		{
			mSys.References.Add(mSys.NewReference(ReferenceType.ProtectionRef));
			System.Collections.ArrayList refs = new System.Collections.ArrayList(mSys.References.Values(ReferenceType.ProtectionRef));
			// The built-in none protection has ID 0 and is listed after the one added here; the
			// copy and the loaded system each end with two, the added reference plus their own
			// none protection.
			Assert.Equal(0, ((Reference)refs[1]).ID);
			DetailedSystem copy = new DetailedSystem(), read = new DetailedSystem();
			mSys.CopyTo(copy);
			read.Load(mSys.ToCompressedByteArray(new ErrorCollection()), "memory");
			Assert.Equal(2, copy.References.Count(ReferenceType.ProtectionRef));
			Assert.Equal(2, read.References.Count(ReferenceType.ProtectionRef));
		}

		[Fact]
		public void ARelaySettingKeepsItsConditionsInTheFile()
		{
			ProtectionRef relayRef = (ProtectionRef)mSys.NewReference(ReferenceType.ProtectionRef);
			relayRef.Type = ProtectionType.Relay;
			mSys.References.Add(relayRef);
			Protection relay = (Protection)AddElement(ElementType.Protection, n3);
			relay.ProtectionRef = relayRef;
			// As the relay setting dialog (004 FrmRelaySetting) sets a phase lockout curve.
			TCElementSetting setting = new TCElementSetting("Inverse");
			setting.SetCondition("Phasing", "Phase");
			setting.SetCondition("Type", "Inverse Time");
			setting.SetCondition("Operation", "Lockout");
			relay.Settings.Add(setting);
			DetailedSystem read = new DetailedSystem();
			read.Load(mSys.ToCompressedByteArray(new ErrorCollection()), "memory");

			// FrmCoordination draws a relay's curves from its settings filtered so.
			Protection p = (Protection)read.Elements[ElementType.Protection, relay.ID];
			// Conditions survive the round trip, and Filter can be chained to narrow the settings
			// to phase lockout curves.
			TCElementSettingCollection drawn = p.Settings.Filter("Phasing", "Phase").Filter("Operation", "Lockout");
			Assert.Single(drawn);
			Assert.Equal("Inverse Time", drawn[0].GetCondition("Type"));
		}

		[Fact]
		public void DescriptorsListBaseDataFirstAndFillReadOnlyCollectionsInPlace()
		{
			ObjectDescriptor d = mSys.Descriptor.GetDescriptor(mLoad);
			System.Collections.Generic.List<PropertyDescriptor> props = d.GetProperties();
			// ID comes first and the base PhElementValue before the load's own Loads.
			Assert.Equal("ID", props[0].Name);
			Assert.True(props.FindIndex(p => p.Name == "PhElementValue") < props.FindIndex(p => p.Name == "Loads"));

			LoadSetCollection before = mLoad.Loads, edited = (LoadSetCollection)before.Clone();
			edited.Add(new LoadSet());
			// Loads is read-only, so SetValue fills the existing collection from the edited clone
			// instead of replacing it: same instance, now one set.
			d.GetProperty("Loads").SetValue(mLoad, edited);
			Assert.Same(before, mLoad.Loads);
			Assert.Single(mLoad.Loads);
		}

		[Fact]
		public void AnEquationCurveIsEvaluatedAtTheTimeDial()
		{
			TCElement el = new TCElement { Type = TCElementType.EquationSet };
			el.Curves.Add(new TCCurve { Equation = "TD * (0.14 / (I^0.02 - 1))" });
			PointFCollection pts = el.Points(2);
			System.Drawing.PointF p = pts[pts.Count - 1];
			// The last point's Y is the equation evaluated at time dial 2 for that point's current
			// X.
			Assert.Equal(2 * 0.14 / (Math.Pow(p.X, 0.02) - 1), p.Y, 2);
		}

		[Fact]
		public void ADiscreteSetOutsideItsDialsDrawsTheNearestCurve()
		{
			// Curves at dials 1 and 3; a relay without a setting draws at dial 0 (Protection.Curve).
			TCElement el = new TCElement { Type = TCElementType.DiscreteSet };
			foreach (float dial in new[] { 1f, 3f })
			{
				TCCurve c = new TCCurve { TimeDial = dial };
				c.Points.Add(new System.Drawing.PointF(10, dial));
				c.Points.Add(new System.Drawing.PointF(100, dial / 10));
				el.Curves.Add(c);
			}
			// Each curve's first point has Y equal to its dial, so dial 0 draws the dial 1 curve
			// and dial 5 draws the dial 3 curve.
			Assert.Equal(1f, el.Points()[0].Y);
			Assert.Equal(3f, el.Points(5)[0].Y);
		}
	}
}
