/*
 * Tests the MultiSpeak 3 connectivity export on a small feeder that the constructor builds afresh
 * for each test. Export calls the private ExportMultispeakModel by reflection, writing a temporary
 * XML file. Each child of the MultiSpeak element is then read back with XmlSerializer, into the
 * type named after the element, so the tests check the objects' order, their parent links and
 * their values. A test may change the switch or add nodes before calling Export.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using MultispeakConnectivityModelExport;
using RENVAREN;
using RENVAREN.Display;
using RENVAREN.UI.Multispeak3;
using RENVAREN.User;
using Xunit;

namespace RENVAREN.Tests
{
	/// <summary>Part 007: the MultiSpeak 3 connectivity export (cmdExportToMultispeak3).</summary>
	public class MultiSpeakTests
	{
		// Source n1 - line - switch n2 - line - transformer n3 - underground line - capacitor n4. A line takes the
		// layer of the node the export reaches it from.
		private UserSystem mSys = new UserSystem();
		/// <summary>
		/// The layers are kept in fields so a test can add nodes to them later.
		/// </summary>
		private DessLayer mOverhead, mUnderground;
		private Conductor mCond;
		private RENVAREN.Switch mSwitch;

		public MultiSpeakTests()
		{
			// Both layers are 11 kV: n1 and n2 go on the primary layer, n3 and n4 on the
			// underground one.
			mOverhead = AddLayer(LayerType.Primary);
			mUnderground = AddLayer(LayerType.Underground);
			mCond = (Conductor)mSys.NewReference(ReferenceType.Conductor);
			mSys.References.Add(mCond);
			TransformerRef tr = (TransformerRef)mSys.NewReference(ReferenceType.Transformer);
			mSys.References.Add(tr);
			// The nodes sit at X = 1 to 4 on Y = 0.
			DessNode n1 = AddNode(1, mOverhead), n2 = AddNode(2, mOverhead), n3 = AddNode(3, mUnderground), n4 = AddNode(4, mUnderground);
			AddLine(n1, n2);
			AddLine(n2, n3);
			AddLine(n3, n4);
			AddElement(ElementType.Source, n1);
			mSwitch = (RENVAREN.Switch)AddElement(ElementType.Switch, n2);
			((DistributionTransformer)AddElement(ElementType.DistributionTransformer, n3)).TransRef = tr;
			AddElement(ElementType.Capacitor, n4);
		}

		private DessLayer AddLayer(LayerType type)
		{
			DessLayer layer = (DessLayer)mSys.NewReference(ReferenceType.Layer);
			layer.Voltage = 11000;
			layer.Type = type;
			mSys.References.Add(layer);
			return layer;
		}

		private DessNode AddNode(double x, DessLayer layer)
		{
			DessNode n = (DessNode)mSys.NewNode();
			n.LayerRef = layer;
			n.MapPoint = new MapPoint(new DPoint(x, 0));
			mSys.Nodes.Add(n);
			return n;
		}

		private void AddLine(DessNode a, DessNode b)
		{
			DessLine l = (DessLine)mSys.NewLine();
			l.Node1 = a;
			l.Node2 = b;
			l.PhLine = PhaseType.ABC;
			l.ConductorRef = mCond;
			// The map line is drawn straight between the two node points.
			DPointCollection pts = new DPointCollection();
			pts.Add(a.MapPoint.Point);
			pts.Add(b.MapPoint.Point);
			l.MapLine = new MapLine(pts);
			mSys.Lines.Add(l);
		}

		private Element AddElement(ElementType type, Node node)
		{
			Element e = mSys.NewElement(type);
			e.ParentNode = node;
			mSys.Elements.Add(e);
			return e;
		}

		/// <summary>Exports as the command does after its file dialog, and reads every object back with XmlSerializer.</summary>
		private mspObject[] Export()
		{
			// A unique temp file is used, and the finally block deletes it even if the read fails.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			try
			{
				typeof(MultiSpeakEngine).GetMethod("ExportMultispeakModel", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(new MultiSpeakEngine(mSys), new object[] { file });
				XmlDocument doc = new XmlDocument();
				doc.Load(file);
				// The MultiSpeak element must be the first child of the document element.
				XmlElement multiSpeak = (XmlElement)doc.DocumentElement.FirstChild;
				Assert.Equal("MultiSpeak", multiSpeak.LocalName);
				// Each element's local name is resolved to the type of the same name in
				// RENVAREN.UI.Multispeak3.
				return multiSpeak.ChildNodes.Cast<XmlElement>().Select(item => (mspObject)new XmlSerializer(
					typeof(mspObject).Assembly.GetType("RENVAREN.UI.Multispeak3." + item.LocalName)).Deserialize(new XmlNodeReader(item))).ToArray();
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ExportWritesNodesLinesAndElementsThatReadBack()
		{
			mspObject[] items = Export();
			Assert.Equal(new[] { "substation", "ohPrimaryLine", "switchDeviceBank", "ohPrimaryLine", "transformerBank", "ugPrimaryLine", "capacitorBank", "capacitor" },
				items.Select(i => i.GetType().Name));
			substation ss = (substation)items[0];
			// The substation's X is n1's X, 1; anything other than a CoordType gives 0.
			Assert.Equal(1m, ss.mapLocation.Item is CoordType c ? c.X : 0);
			// Each object names the one before it as its parent section.
			for (int i = 1; i < 7; i++)
			{
				// The first item of each line or point must be an objectRef to the object exported
				// before it.
				object[] section = items[i] is mspElectricLine line ? line.Items : ((mspConnectivityPoint)items[i]).Items;
				Assert.Equal(items[i - 1].objectID, ((objectRef)section[0]).objectID);
			}
			Assert.Equal(2, ((ohPrimaryLine)items[3]).complexLine.Items.Length);
			Assert.Equal(3, ((transformerBank)items[4]).transformerList[0].phases);
			// The transformer's parent reference names the noun ohPrimaryLine.
			Assert.Equal("ohPrimaryLine", ((objectRef)((mspConnectivityPoint)items[4]).Items[0]).noun.Name);
		}

		[Fact]
		public void OpenSwitchPhaseExportsTheSwitchOpen()
		{
			// Opening just phase A is enough to export the whole switch as open.
			mSwitch.PhOpenValue = PhaseType.A;
			switchDeviceBank bank = Export().OfType<switchDeviceBank>().Single();
			Assert.Equal(position.Open, bank.mspSwitchDeviceList.Items[0].position);
		}

		[Fact]
		public void MotorGeneratorExportsItsRealPowerAsKwOut()
		{
			// n5 goes on the overhead layer at X = 5 and is joined to the switch node.
			DessNode n5 = AddNode(5, mOverhead);
			AddLine((DessNode)mSwitch.ParentNode, n5);
			MotorGenerator mg = (MotorGenerator)AddElement(ElementType.MotorGenerator, n5);
			// Power 500 + 200j must export as kwOut 500 and kvarLag 200.
			mg.Power = new Complex(500, 200);
			generator gen = Export().OfType<generator>().Single();
			Assert.Equal(500f, gen.kwOut);
			Assert.Equal(200f, gen.kvarLag);
		}
	}
}
