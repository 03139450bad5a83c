/*
 * Exports the loaded electrical system as a MultiSpeak 3.0 sectional connectivity XML file by
 * walking the network depth-first from each source. SaveMultispeakFile asks for a path and runs
 * ExportMultispeakModel on a BackgroundWorker while a progress window first counts visited nodes
 * and then written items. NextOne visits each node once and turns the node's first element into a
 * MultiSpeak bank object through CreateObjects and one of the Create methods. It turns each line
 * not yet exported into a conductor through CreateLine before recursing to the far node. Each
 * Create call appends to mspList and returns a ParentDetails that becomes the parentSectionID
 * reference of the next object downstream. mspList, nodeIds and lineList are never cleared, so an
 * engine instance holds the state of one run.
 */
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Linq;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using RENVAREN;
using RENVAREN.UI.Multispeak3;
using RENVAREN.User;
using System.IO;

namespace MultispeakConnectivityModelExport
{
  public class MultiSpeakEngine
	{
		/// <summary>
		/// Gets the document settings and the item array only so the progress handler can read
		/// Items.Length; the file itself is written by hand from mspList.
		/// </summary>
		private MultiSpeak msObject;
		/// <summary>
		/// Every exported top-level object in traversal order, and the order in which the objects
		/// are serialized, so upstream objects come before the ones that reference them.
		/// </summary>
		private List<mspObject> mspList;
		private UserSystem usrSys;

		/// <summary>
		/// Prefixes for objectIDs, one per exported kind; the rest of each ID is the hash code of
		/// the new MultiSpeak object, e.g. a line object hashing to 4711 gets "1-4711".
		/// </summary>
		private const string LINESUFFIX = "1-";
		private const string CAPACITORSUFFIX = "2-";
		private const string MOTORSUFFIX = "3-";
		private const string POWERTXSUFFIX = "4-";
		private const string PROTECTIONSUFFIX = "5-";
		private const string REGULATORSUFFIX = "6-";
		private const string STATIONSUFFIX = "7-";
		private const string SWITCHSUFFIX = "8-";
		private const string DISTRIBUTIONTXSUFFIX = "9-";
		private const string SOURCESUFFIX = "10-";

		/// <summary>
		/// IDs of nodes already visited; NodeHasBeenProcessed reads and fills it so loops in the
		/// network do not make the walk recurse forever.
		/// </summary>
		private readonly List<int> nodeIds;
	  /// <summary>
	  /// IDs of lines already exported by CreateLine; NextOne skips these so a line met again from
	  /// its far end is written once.
	  /// </summary>
	  private readonly List<int> lineList;

		public MultiSpeakEngine(UserSystem system)
		{
			msObject = new MultiSpeak();
			mspList = new List<mspObject>();
			usrSys = system;
	    // The system's counts only set the initial capacity; both lists start empty.
	    nodeIds = new List<int>(usrSys.Nodes.Count);
	    lineList = new List<int>(usrSys.Lines.Count);
		}

		/// <summary>
		/// Returns as soon as the worker has started; cancelling the dialog exports nothing.
		/// </summary>
		public void SaveMultispeakFile()
		{
			var saveDialog = new SaveFileDialog();
			saveDialog.Title = "Save MultiSpeak Connectivity Model";
			saveDialog.Filter = "XML Files (*.xml)| *.xml";
			saveDialog.DefaultExt = ".xml";
			var result = saveDialog.ShowDialog();

			
			if (result == DialogResult.OK)
			{
				// Progress reporting must be enabled, or ReportProgress would throw
				// InvalidOperationException.
				worker = new BackgroundWorker
				{
					WorkerReportsProgress = true
				};
				worker.DoWork += worker_DoWork;
				worker.RunWorkerCompleted += worker_RunWorkerCompleted;
				worker.ProgressChanged += worker_ProgressChanged;

				// The bar first counts nodes; worker_ProgressChanged later resets its maximum for
				// the write phase.
				mProgressWindow = new MSExportProgressWindow { TopMost = true };
				mProgressWindow.Show();
				int nodeCount = usrSys.Nodes.Count;
				mProgressWindow.SetProgressBarMaximum(nodeCount);
				// The chosen path reaches worker_DoWork as e.Argument.
				worker.RunWorkerAsync(saveDialog.FileName);
			}
		}

	  /// <summary>
	  /// Runs on a background thread; all traversal and file writing happen inside this call.
	  /// </summary>
	  private void worker_DoWork(object sender, DoWorkEventArgs e)
	  {
	    var path = e.Argument.ToString();
      ExportMultispeakModel(path);
	  }

	  /// <summary>
	  /// Progress values act as codes, not percentages: 2 switches the window to the write phase
	  /// and resets the bar maximum to the item count, while any other code (1 per visited node, 3
	  /// per written item) moves the bar on by one.
	  /// </summary>
	  private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	  {
      if (e.ProgressPercentage == 2)
      {
        mProgressWindow.SetProgressDescription("Writing File...");
        mProgressWindow.SetProgressBarMaximum(msObject.Items.Length);
      }
      else mProgressWindow.IncrementProgress();
	  }

	  /// <summary>
	  /// ExportMultispeakModel catches its own errors, so this handler also runs normally after a
	  /// failure and shows the same completion message.
	  /// </summary>
	  private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	  {
	    mProgressWindow.Close();
      MessageBox.Show("Multispeak file export has been completed.", "Completed", MessageBoxButtons.OK);
	  }


	  private BackgroundWorker worker;
    private MSExportProgressWindow mProgressWindow;

	  /// <summary>
	  /// The null check lets ExportMultispeakModel report progress even when no worker was started.
	  /// </summary>
	  private void ReportProgress(int step)
	  {
      if (worker != null) worker.ReportProgress(step);
	  }

		/// <summary>
		/// Traversal fills mspList first, then the whole list is written in one pass; any exception
		/// ends the export and is shown in a message box rather than passed on.
		/// </summary>
		private void ExportMultispeakModel(string outputPath)
		{
			try
			{
				var timer = Stopwatch.StartNew();
				//First thing I need to do is figure out what the root of the model is.  I will assume that it is
				//a source and then go with it
				foreach (Source aSource in usrSys.Elements.Values(DessIconType.ICON_SOURCE))
				{
					// The ParentDetails built here become the parent reference of whatever the
					// source's node creates first.
					var mstype = GetSubType(DessIconType.ICON_SOURCE);

					var details = new ParentDetails("ROOT", mstype, SOURCESUFFIX + aSource.GetHashCode().ToString());
					// Starts the walk at the node holding the source; NextOne skips a node that an
					// earlier source already reached.
					NextOne(aSource.ParentNode, details);
				}

				msObject.connectivityModel = connectivityModel.Sectional;
				msObject.documentType = documentType.dump;
				// Set before code 2 is reported, so the progress handler reads the final item
				// count.
				msObject.Items = mspList.ToArray();
        ReportProgress(2);
			  
			  using (var textwriter = new XmlTextWriter(outputPath, Encoding.UTF8))
			  {
			    textwriter.Formatting = Formatting.Indented;
			    textwriter.WriteStartDocument();
			    // The envelope is written by hand; the MultiSpeak element repeats the dump and
			    // Sectional values set on msObject, and the two WriteEndElement calls below close
			    // MultiSpeak and then the header.
			    textwriter.WriteStartElement("MultiSpeakMsgHeader");
			    textwriter.WriteAttributeString("Version", "3.0");
			    textwriter.WriteAttributeString("ObjectsRemaining", "0");
			    textwriter.WriteAttributeString("Company", "Fenterix Corporation");
			    textwriter.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			    textwriter.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
			    textwriter.WriteStartElement("MultiSpeak");
			    textwriter.WriteAttributeString("documentType", "dump");
			    textwriter.WriteAttributeString("connectivityModel", "Sectional");
			    textwriter.WriteAttributeString("xmlns", "http://www.multispeak.org/Version_3.0");
			    textwriter.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			    textwriter.WriteAttributeString("xsi:schemaLocation", "http://www.multispeak.org/Version_3.0");
			    foreach (var item in mspList)
			    {
			      // A serializer is built for each item because items differ in runtime type; each
			      // one writes its own element inside the open MultiSpeak element.
			      var xmlser = new System.Xml.Serialization.XmlSerializer(item.GetType());
			      xmlser.Serialize(textwriter, item);
            ReportProgress(3);
			    }
			    textwriter.WriteEndElement();
			    textwriter.WriteEndElement();
			  }

			  timer.Stop();
				// The elapsed time goes only to the console.
				Console.WriteLine("Time: " + timer.ElapsedMilliseconds);
			}
			catch (Exception e)
			{
				MessageBox.Show("The following error occurred while trying to export the system to Multispeak: " + e.Message, "Error", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Maps an element subtype to the MultiSpeak noun used in parent references; both
		/// transformer kinds share transformerBank. Any other value yields a text with the number,
		/// which CreateObjects only logs.
		/// </summary>
		private string GetSubType(int subTypeNumber)
		{
			switch (subTypeNumber)
			{

				case DessIconType.CAPACITOR: return "capacitorBank";
				case DessIconType.DISTTRANSFORMER: return "transformerBank";
				case DessIconType.MOTORGEN: return "motor";
				case DessIconType.POWERTRANSFORMER: return "transformerBank";
				case DessIconType.PROTECTION: return "overcurrentDeviceBank";
				case DessIconType.REGULATOR: return "regulatorBank";
				case DessIconType.SOURCE: return "substation";
				case DessIconType.SWITCH: return "switchDeviceBank";
			}

			return "Unknown - number: " + subTypeNumber;
		}

		/// <summary>
		/// Direct phase mapping in which CA becomes AC; any value not listed gives Unknown.
		/// </summary>
		private phaseCd GetMSPhase(PhaseType dessPhase)
		{
			switch (dessPhase)
			{
				case PhaseType.A: return phaseCd.A;
				case PhaseType.AB: return phaseCd.AB;
				case PhaseType.ABC: return phaseCd.ABC;
				case PhaseType.CA: return phaseCd.AC;
				case PhaseType.B: return phaseCd.B;
				case PhaseType.BC: return phaseCd.BC;
				case PhaseType.C: return phaseCd.C;
			}

			return phaseCd.Unknown;
		}

		/// <summary>
		/// Uses only the phase count, not which phases: a two-phase B-C element still maps to AB,
		/// and a count of zero or above three gives Unknown.
		/// </summary>
		private phaseCd GetPhase(Phasing DessPhasing)
		{
			switch (DessPhasing.NumPhases())
			{
				case 1: return phaseCd.A;
				case 2: return phaseCd.AB;
				case 3: return phaseCd.ABC;
			}

			return phaseCd.Unknown;
		}

    /// <summary>
    /// Tests and marks in one call: the first call for an ID records it and returns false, and
    /// every later call returns true.
    /// </summary>
    private bool NodeHasBeenProcessed(int id)
    {
      if (nodeIds.Contains(id)) return true;
      nodeIds.Add(id);
      return false;
    }

    /// <summary>
    /// Recursive depth-first step: export the node's element, stop if the node holds an open
    /// switch, else export each unexported line and recurse into its far node. The ParentDetails
    /// passed down chain each object to the one upstream.
    /// </summary>
    private void NextOne(Node currentNode, ParentDetails parent)
    {
      if (NodeHasBeenProcessed(currentNode.ID)) return;

			// current holds the new object's details, or the incoming parent when nothing was
			// created, so lines keep pointing at the nearest upstream object.
			var current = CreateObjects(currentNode.Elements, parent);

			//If it is an open switch, then we are stopping in this direction
			if (currentNode.Elements.ContainsType((ElementType)DessIconType.SWITCH))
				foreach (Element anElement in currentNode.Elements)
					if (anElement.SubType == DessIconType.SWITCH)
						if (anElement.Description == "Open")
							return;

      // Counts toward the node-based bar maximum; nodes stopped at an open switch are not counted,
      // so the bar can finish below its maximum.
      ReportProgress(1);
	    foreach (Line aLine in currentNode.Lines)
	    {
        // Without this check the far node's own loop would export the line just walked a second
        // time.
        if (!lineList.Contains(aLine.ID))
        {
          var det = CreateLine(aLine, current, currentNode.LayerRef);

          var otherNode = aLine.OtherNode(currentNode);
          // Recursion depth grows with the longest path through the network.
          NextOne(otherNode, det);
        }
	    }
    }

		/// <summary>
		/// Only elements[0] decides what is created; an empty collection or an unhandled subtype
		/// returns the incoming parent unchanged.
		/// </summary>
		private ParentDetails CreateObjects(DessObjectCollection elements, ParentDetails parent)
		{
			if (elements.Count < 1) return parent;

			var element = (Element)elements[0];

			ParentDetails parentDetails = null;
			switch (element.SubType)
			{
				case DessIconType.SOURCE : parentDetails = CreateSubStation(element, parent);
					break;
				case DessIconType.CAPACITOR: parentDetails = CreateCapacitorBank(element, parent);
					break;
				case DessIconType.DISTTRANSFORMER: parentDetails = CreateTransformerBank(element, parent);
					break;
				case DessIconType.MOTORGEN: parentDetails = CreateMotorGenerator(element, parent);
					break;
				case DessIconType.POWERTRANSFORMER: parentDetails = CreatePowerTransformer(element, parent);
					break;
				case DessIconType.PROTECTION: parentDetails = CreateProtection(element, parent);
					break;
				case DessIconType.REGULATOR: parentDetails = CreateRegulatorBank(element, parent);
					break;
				case DessIconType.SWITCH: parentDetails = CreateSwitchBank(element, parent);
					break;
				default:
					// Unhandled subtypes are only logged to the console.
					Console.WriteLine("Unhandled sub type: " + GetSubType(element.SubType));
					break;
			}

			return parentDetails ?? parent;
		}
    
		/// <summary>
		/// Builds a substation holding a single feeder; the substation's sectionID and the feeder's
		/// objectID both use "SS-" plus the source ID.
		/// </summary>
		private ParentDetails CreateSubStation(Element anElement, ParentDetails parent)
		{
			var aSource = (Source) anElement;
			var ss = new substation();

			string objID = STATIONSUFFIX + ss.GetHashCode().ToString();
			ss.objectID = objID;
			ss.facilityID = "SS-" + aSource.ID.ToString();
			ss.verb = action.New;
			ss.phaseCode = GetMSPhase((PhaseType) aSource.PhElement);
			ss.phaseCodeSpecified = true;
			ss.zMin = aSource.MinImpedance.SumPhases().Im.ToString(); //I don't know if this is the right way or not
			ss.zMax = aSource.MaxImpedance.SumPhases().Im.ToString();
			// The sequence impedances use the source's maximum values, narrowed to float.
			var posZ = new complexNum();
			posZ.r = (float) aSource.MaxPositiveImpR;
			posZ.x = (float) aSource.MaxPositiveImpX;
			ss.posSeqZ = posZ;
			var negZ = new complexNum();
			negZ.r = (float) aSource.MaxNegativeImpR;
			negZ.x = (float)aSource.MaxNegativeImpX;
			ss.negSeqZ = negZ;
			var zeroZ = new complexNum();
			zeroZ.x = (float)aSource.MaxZeroImpX;
			zeroZ.r = (float) aSource.MaxZeroImpR;
			ss.zeroSeqZ = zeroZ;
			ss.busVolts = aSource.Voltage;
			// Nominal voltage is divided by 1000, so a node at 12470 gives 12.47; the other Create
			// methods scale their voltages the same way.
			ss.nomVolts = aSource.ParentNode.NomVoltage/1000.0f;
			ss.nomVoltsSpecified = true;
			ss.name = aSource.Description;

			// Items and ItemsElementName are parallel arrays: the first entry is written as
			// parentSectionID and the second as sectionID, so their order must match.
			ss.Items = new object[ ] { CreateParentSectionItem(parent), "SS-" + aSource.ID.ToString() };
			ss.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.parentSectionID, ItemsChoiceType.sectionID };

			//Create the MapLocation
			var location = new CoordType();
			// Map coordinates come from the parent node, which must be a DessNode for this cast.
			location.X = Convert.ToDecimal(((DessNode) aSource.ParentNode).MapPoint.Point.X);
			location.Y = Convert.ToDecimal(((DessNode)aSource.ParentNode).MapPoint.Point.Y);
			location.YSpecified = true;
			var point = new PointType();
			point.Item = location;
			ss.mapLocation = point;

			//Create the feeder that will go in this substation
			var feeder = new feederObject();
			feeder.objectID = "SS-" + aSource.ID.ToString();
			feeder.substationName = aSource.Description;
			feeder.feederName = aSource.Description;
			feeder.feederNo = aSource.ID.ToString();

			ss.feederList = new feederObject[]{feeder};

			//Add the new item
			mspList.Add(ss);

			//Create the ParentDetail Section for child items
			var dets = new ParentDetails(ss.facilityID, GetSubType(anElement.SubType), objID);
			return dets;
		}

		/// <summary>
		/// Writes a capacitorBank and a separate capacitor object, joined by the shared "CB-" ID
		/// that is the bank's sectionID and the capacitor's objectID.
		/// </summary>
		private ParentDetails CreateCapacitorBank(Element anElement, ParentDetails parent)
		{
			var capacitor = (Capacitor)anElement;
			var aCapacitor = new capacitorBank();

			string objID = CAPACITORSUFFIX + aCapacitor.GetHashCode().ToString();
			aCapacitor.objectID = objID;
			aCapacitor.facilityID = "CB-" + capacitor.ID.ToString();
			aCapacitor.verb = action.New;
			aCapacitor.phaseCode = GetMSPhase((PhaseType)capacitor.PhElement);
			aCapacitor.phaseCodeSpecified = true;

			// Open and Closed both map to Manual, and Power and Vars both map to ReactiveAmps; any
			// other control type leaves swType at its default.
			switch (capacitor.ControlType)
			{
				case CapacitorControlType.Current: aCapacitor.swType = swType.Current;
					break;
				case CapacitorControlType.Open: case CapacitorControlType.Closed: aCapacitor.swType = swType.Manual;
					break;
				case CapacitorControlType.Power: aCapacitor.swType = swType.ReactiveAmps;
					break;
				case CapacitorControlType.Time: aCapacitor.swType = swType.Time;
					break;
				case CapacitorControlType.Vars: aCapacitor.swType = swType.ReactiveAmps;
					break;
				case CapacitorControlType.Voltage: aCapacitor.swType = swType.Voltage;
					break;
			}

			var location = new CoordType();
			location.X = Convert.ToDecimal(((DessNode)capacitor.ParentNode).MapPoint.Point.X);
			location.Y = Convert.ToDecimal(((DessNode)capacitor.ParentNode).MapPoint.Point.Y);
			location.YSpecified = true;
			var point = new PointType();
			point.Item = location;
			aCapacitor.mapLocation = point;

			// The status is set to On whatever the control type.
			aCapacitor.swStatus = swStatus.On;
			aCapacitor.swOn = (float) capacitor.OnLimit;
			aCapacitor.swOff = (float) capacitor.OffLimit;
			// The bank kvar and the capacitor kvar both take only the A-phase value.
			aCapacitor.bankKvar = capacitor.Capacitance.A;
			aCapacitor.bankKvarSpecified = true;
			aCapacitor.volts = capacitor.ParentNode.NomVoltage/1000.0f;
			aCapacitor.voltsSpecified = true;
			aCapacitor.Items = new object[] { CreateParentSectionItem(parent), "CB-" + capacitor.ID.ToString() };
			aCapacitor.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.parentSectionID, ItemsChoiceType.sectionID };
			//Now I need to create the small guy that will go within this
			var smallCapacitor = new capacitor();
			smallCapacitor.objectID = "CB-" + capacitor.ID.ToString();
			smallCapacitor.phase = mspPhase.A;
			smallCapacitor.phaseSpecified = true;
			smallCapacitor.kvar = capacitor.Size.A;
			smallCapacitor.kvarSpecified = true;

			//add the small guy to the list
			mspList.Add(aCapacitor);
			// Unlike the transformer banks, the capacitor goes into the list as its own top-level
			// item, right after its bank.
			mspList.Add(smallCapacitor);

			//Need to return parent data
			var parentDets = new ParentDetails(aCapacitor.facilityID, GetSubType(anElement.SubType), objID);
			return parentDets;
		}

		/// <summary>
		/// Exports a distribution transformer as a pole-mounted transformerBank with one nested
		/// transformer; the winding code is fixed at DD.
		/// </summary>
		private ParentDetails CreateTransformerBank(Element anElement, ParentDetails parent)
		{
			var aTransformer = (DistributionTransformer) anElement;
			var transformer = new transformerBank();
			string objID = DISTRIBUTIONTXSUFFIX + transformer.GetHashCode().ToString();
			transformer.objectID = objID;
			transformer.facilityID = "TB-" + aTransformer.ID.ToString();
			transformer.verb = action.New;
			transformer.wdgCode = wdgCode.DD;
			transformer.transDescr = aTransformer.Description;
			transformer.mounting = mounting.Polemounted;

			transformer.Items = new object[] { CreateParentSectionItem(parent), "TB-" + aTransformer.ID.ToString() };
			transformer.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.parentSectionID, ItemsChoiceType.sectionID };

			var location = new CoordType();
			location.X = Convert.ToDecimal(((DessNode)aTransformer.ParentNode).MapPoint.Point.X);
			location.Y = Convert.ToDecimal(((DessNode)aTransformer.ParentNode).MapPoint.Point.Y);
			location.YSpecified = true;
			var point = new PointType();
			point.Item = location;
			transformer.mapLocation = point;

			transformer.phaseCode = GetMSPhase((PhaseType)aTransformer.PhElement);
			transformer.phaseCodeSpecified = true;
			// Input and output voltages come from the high and low sides of the referenced
			// transformer, each divided by 1000.
			transformer.vInput = aTransformer.TransRef.HighVoltage/1000.0f;
		  transformer.vInputSpecified = true;
      transformer.vOut = aTransformer.TransRef.LowVoltage/1000.0f;
		  transformer.vOutSpecified = true;

			var childTransformer = new RENVAREN.UI.Multispeak3.transformer();

			childTransformer.objectID = "TB-" + aTransformer.ID.ToString();
			childTransformer.facilityID = aTransformer.Description;
			childTransformer.kva = aTransformer.TransRef.Size;
			childTransformer.kvaSpecified = true;
			// The phase count is the number of phases contained in PhElement.
			childTransformer.phases = aTransformer.PhElement.NumPhases();
			childTransformer.phasesSpecified = true;
			// Only the imaginary part of the tapped impedance is kept.
			childTransformer.impedance = (float) aTransformer.TappedImpedance.Im;
			childTransformer.eaEquipment = aTransformer.TransRef.Description;

			// The nested transformer is serialized as part of the bank, so only the bank goes into
			// mspList.
			transformer.transformerList = new transformer[] { childTransformer };


			mspList.Add(transformer);

			var parentDets = new ParentDetails(transformer.facilityID, GetSubType(anElement.SubType), objID);
			return parentDets;
		}

		/// <summary>
		/// Exports a motor/generator as a generator object placed at its node, with its power
		/// output and source voltage.
		/// </summary>
		private ParentDetails CreateMotorGenerator(Element anElement, ParentDetails parent)
		{
			var genSource = (MotorGenerator) anElement;
			var generator = new generator();

			string objID = MOTORSUFFIX + generator.GetHashCode().ToString();
			generator.objectID = objID;
			generator.facilityID = "MG-" + genSource.ID.ToString();

			generator.Items = new object[] { CreateParentSectionItem(parent), "MG-" + genSource.ID.ToString() };
			generator.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.parentSectionID, ItemsChoiceType.sectionID };

			generator.phaseCode = GetMSPhase((PhaseType)genSource.PhElement);
			generator.phaseCodeSpecified = true;

			var location = new CoordType();
			location.X = Convert.ToDecimal(((DessNode)genSource.ParentNode).MapPoint.Point.X);
			location.Y = Convert.ToDecimal(((DessNode)genSource.ParentNode).MapPoint.Point.Y);
			location.YSpecified = true;
			var point = new PointType();
			point.Item = location;
			generator.mapLocation = point;

			// The real power P is written into kwOut and the reactive power Q into kvarLag.
			generator.kwOut = (float) genSource.PowerP;
			generator.kwOutSpecified = true;
			generator.kvarLag = (float) genSource.PowerQ;
			generator.kvarLagSpecified = true;

			generator.srcVolts = genSource.ParentNode.NomVoltage/1000.0f;
			
			mspList.Add(generator);

			var parentDets = new ParentDetails(generator.facilityID, GetSubType(anElement.SubType), objID);
			return parentDets;
		}

		/// <summary>
		/// Exports a power transformer as a vault-mounted transformerBank; its voltages come from
		/// the layers of the primary and secondary nodes rather than from a transformer reference.
		/// </summary>
		private ParentDetails CreatePowerTransformer(Element anElement, ParentDetails parent)
		{
			var powerTransformer = (PowerTransformer) anElement;
			var transformer = new transformerBank();
			transformer.wdgCode = wdgCode.DD;

			string objID = POWERTXSUFFIX + transformer.GetHashCode().ToString();
			transformer.objectID = objID;
			transformer.facilityID = "PT-" + powerTransformer.ID.ToString();
			transformer.verb = action.New;
			transformer.transDescr = powerTransformer.Description;
			transformer.mounting = mounting.Vaultmounted;

			transformer.Items = new object[] { CreateParentSectionItem(parent), "PT-" + powerTransformer.ID.ToString() };
			transformer.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.parentSectionID, ItemsChoiceType.sectionID };

			var location = new CoordType();
			location.X = Convert.ToDecimal(((DessNode)powerTransformer.ParentNode).MapPoint.Point.X);
			location.Y = Convert.ToDecimal(((DessNode)powerTransformer.ParentNode).MapPoint.Point.Y);
			location.YSpecified = true;
			var point = new PointType();
			point.Item = location;
			transformer.mapLocation = point;

			transformer.phaseCode = GetMSPhase((PhaseType)powerTransformer.PhElement);
			transformer.phaseCodeSpecified = true;
			transformer.vInput = powerTransformer.ParentNode.LayerRef.Voltage / 1000.0f;
			transformer.vInputSpecified = true;
			transformer.vOut = powerTransformer.SecondaryNode.LayerRef.Voltage / 1000.0f;
			transformer.vOutSpecified = true;

			var childTransformer = new transformer();

			childTransformer.objectID = "PT-" + powerTransformer.ID.ToString();
			childTransformer.facilityID = powerTransformer.Description;
			childTransformer.kva = powerTransformer.Size;
			childTransformer.kvaSpecified = true;
			childTransformer.phases = powerTransformer.PhElement.NumPhases();
			childTransformer.phasesSpecified = true;
			// Impedance takes the imaginary part of the primary neutral impedance, and no-load
			// loss takes the imaginary part of Losses.
			childTransformer.impedance = (float)powerTransformer.PrimaryNeutralImp.Im;
			childTransformer.nLLoss = (float) powerTransformer.Losses.Im;

			transformer.transformerList = new transformer[] { childTransformer };


			mspList.Add(transformer);

			var parentDets = new ParentDetails(transformer.facilityID, GetSubType(anElement.SubType), objID);
			return parentDets;
		}

		/// <summary>
		/// Exports a protection device as an overcurrentDeviceBank and nests a fuse, recloser or
		/// breaker in it according to the protection type.
		/// </summary>
		private ParentDetails CreateProtection(Element anElement, ParentDetails parent)
		{
			var protection = (RENVAREN.Detailed.Protection) anElement;
			var protectionBank = new overcurrentDeviceBank();

			string objID = PROTECTIONSUFFIX + protectionBank.GetHashCode().ToString();
			protectionBank.objectID = objID;
			protectionBank.facilityID = "Prot-" + protection.ID.ToString();
			protectionBank.verb = action.New;

			protectionBank.Items = new object[] { CreateParentSectionItem(parent), "Prot-" + protection.ID.ToString() };
			protectionBank.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.parentSectionID, ItemsChoiceType.sectionID };

			var location = new CoordType();
			location.X = Convert.ToDecimal(((DessNode)protection.ParentNode).MapPoint.Point.X);
			location.Y = Convert.ToDecimal(((DessNode)protection.ParentNode).MapPoint.Point.Y);
			location.YSpecified = true;
			var point = new PointType();
			point.Item = location;
			protectionBank.mapLocation = point;

			protectionBank.phaseCode = GetMSPhase((PhaseType)protection.PhElement);
			protectionBank.phaseCodeSpecified = true;

			//Not handled in this sending engine, as we do not record ganged or unganged
			//once it goes somewhere else, become available, we need to put it in
			protectionBank.isGanged = true;
			protectionBank.isGangedSpecified = true;

			mspOverCurrentDevice smallProtection = null;

			// A protection type other than fuse, recloser or breaker leaves smallProtection null.
			// The bank is then exported without a device list.
			if (protection.ProtectionRef.Type == RENVAREN.Detailed.ProtectionType.Fuse)
			{
				smallProtection = new fuse();
				smallProtection.facilityID = protection.Description;
			}
			else if (protection.ProtectionRef.Type == RENVAREN.Detailed.ProtectionType.Recloser)
			{
				smallProtection = new recloser();
			}
			else if (protection.ProtectionRef.Type == RENVAREN.Detailed.ProtectionType.Relay)
			{
				// Relay protection is represented as a breaker.
				smallProtection = new breaker();
				
			}

			// With no device the bank is still exported and still becomes the parent of downstream
			// objects.
			if (smallProtection == null)
			{
				mspList.Add(protectionBank);
				return new ParentDetails(protectionBank.facilityID, GetSubType(anElement.SubType), objID);
			}

			// Unlike the nested devices of the other banks, the objectID takes the description and
			// the facilityID takes the "Prot-" ID; for a fuse this replaces the facilityID set
			// above.
			smallProtection.objectID = protection.Description;
			smallProtection.facilityID = "Prot-" + protection.ID.ToString();
			// GetPhase looks only at the phase count.
			smallProtection.phase = GetPhase(protection.PhElement);
			smallProtection.phaseSpecified = true;
			// The operating voltage stays 0 unless the protection has at least one setting.
			float smallProtVolt = 0;
			if (protection.Settings.Count > 0)
			{
				smallProtVolt = protection.ParentNode.NomVoltage/1000.0f;
			}
			smallProtection.operVolt = smallProtVolt;
			smallProtection.operVoltSpecified = true;

			var protList = new mspOverCurrentDeviceList();

			protList.Items = new mspOverCurrentDevice[] { smallProtection };

			protectionBank.mspOverCurrentDeviceList = protList;

			mspList.Add(protectionBank);

			var parentDets = new ParentDetails(protectionBank.facilityID, GetSubType(anElement.SubType), objID);
			return parentDets;
		}

		/// <summary>
		/// Exports a regulatorBank with one nested regulator that carries only its objectID.
		/// </summary>
		private ParentDetails CreateRegulatorBank(Element anElement, ParentDetails parent)
		{
			var regulator = (Regulator)anElement;
			var regBank = new regulatorBank();

			string objID = REGULATORSUFFIX + regBank.GetHashCode().ToString();
			regBank.objectID = objID;
			regBank.facilityID = "RB-" + regulator.ID.ToString();
			regBank.verb = action.New;

			regBank.phaseCode = GetMSPhase((PhaseType)regulator.PhElement);
			regBank.phaseCodeSpecified = true;

			regBank.Items = new object[] { CreateParentSectionItem(parent), "RB-" + regulator.ID.ToString() };
			regBank.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.parentSectionID, ItemsChoiceType.sectionID };

			var location = new CoordType();
			location.X = Convert.ToDecimal(((DessNode)regulator.ParentNode).MapPoint.Point.X);
			location.Y = Convert.ToDecimal(((DessNode)regulator.ParentNode).MapPoint.Point.Y);
			location.YSpecified = true;
			var point = new PointType();
			point.Item = location;
			regBank.mapLocation = point;

			var smallRegulator = new regulator();

			smallRegulator.objectID = "RB-" + regulator.ID.ToString();

			regBank.regulatorList = new regulator[] { smallRegulator };

			mspList.Add(regBank);

			var parentDets = new ParentDetails(regBank.facilityID, GetSubType(anElement.SubType), objID);
			return parentDets;
		}

		/// <summary>
		/// Exports a switchDeviceBank with one nested switching device, which copies the bank's
		/// phase code.
		/// </summary>
		private ParentDetails CreateSwitchBank(Element anElement, ParentDetails parent)
		{
			var switchObject = (RENVAREN.Switch) anElement;
			var swBank = new switchDeviceBank();

			string objID = SWITCHSUFFIX + swBank.GetHashCode().ToString();
			swBank.objectID = objID;
			swBank.facilityID = "SB-" + switchObject.ID.ToString();
			swBank.verb = action.New;

			//Not handled in this sending engine, as we do not record ganged or unganged
			//once it goes somewhere else, become available, we need to put it in
			swBank.isGanged = false;
			swBank.isGangedSpecified = true;

			swBank.Items = new object[] { CreateParentSectionItem(parent), "SB-" + switchObject.ID.ToString() };
			swBank.ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.parentSectionID, ItemsChoiceType.sectionID };

			var location = new CoordType();
			location.X = Convert.ToDecimal(((DessNode)switchObject.ParentNode).MapPoint.Point.X);
			location.Y = Convert.ToDecimal(((DessNode)switchObject.ParentNode).MapPoint.Point.Y);
			location.YSpecified = true;
			var point = new PointType();
			point.Item = location;
			swBank.mapLocation = point;

			swBank.phaseCode = GetMSPhase((PhaseType) switchObject.PhElement);
			swBank.phaseCodeSpecified = true;

			var smallSwitch = new mspSwitchingDevice();
			smallSwitch.objectID = "SB-" + switchObject.ID.ToString();
			smallSwitch.facilityID = switchObject.Description;
			smallSwitch.phase = swBank.phaseCode;
			smallSwitch.phaseSpecified = true;
			// Any nonzero open value marks the switch Open; only 0 means Closed.
			smallSwitch.position = (switchObject.PhOpenValue == 0) ? position.Closed : position.Open;
			smallSwitch.positionSpecified = true;
			// The operating voltage comes from the node's layer voltage divided by 1000.
			smallSwitch.operVolt = (float)switchObject.ParentNode.LayerRef.Voltage/1000.0f;
			smallSwitch.operVoltSpecified = true;

			var swList = new mspSwitchDeviceList();
			swList.Items = new mspSwitchingDevice[] { smallSwitch };
			// The single-entry choice array tells the serializer to write the item as
			// mspSwitchingDevice.
			swList.ItemsElementName = new ItemsChoiceType1[] { ItemsChoiceType1.mspSwitchingDevice };
			swBank.mspSwitchDeviceList = swList;
			mspList.Add(swBank);
			var parentDets = new ParentDetails(swBank.facilityID, GetSubType(anElement.SubType), objID);
			return parentDets;
		}

		/// <summary>
		/// Exports a line as an underground or overhead primary conductor according to the layer
		/// NextOne passes in, which is the layer of the node the walk came from. It records the
		/// line in lineList and returns details that make the line the parent of the next node's
		/// objects.
		/// </summary>
		private ParentDetails CreateLine(Line aLine, ParentDetails parent, Layer aLayer)
		{
			var objID = "";
			ParentDetails lineParent;
			if (aLayer.Type == LayerType.Underground)
			{
				var aConductor = new ugPrimaryLine();
				string objectID = LINESUFFIX + aConductor.GetHashCode().ToString();
				aConductor.objectID = objectID;
				aConductor.verb = action.New;

				var complexLine = new LineStringType();
				CoordType coord = new CoordType();
				// Uses the drawn polyline when there is one, with one coordinate per point;
				// otherwise it uses a straight segment between the two end nodes.
				var line = (aLine as DessLine).MapLine;
				if (line != null)
				{
					complexLine.Items = new object[line.Points.Count];
					for (int i = 0; i < line.Points.Count; i++)
					{
						coord = new CoordType();
						coord.X = Convert.ToDecimal(line.Points[i].X);
						coord.Y = Convert.ToDecimal(line.Points[i].Y);
						coord.YSpecified = true;
						complexLine.Items[i] = coord;
					}
				}
				else
				{
					var pt1 = new CoordType();
					pt1.X = Convert.ToDecimal(((DessNode)aLine.Node1).MapPoint.Point.X);
					pt1.Y = Convert.ToDecimal(((DessNode)aLine.Node1).MapPoint.Point.Y);
					pt1.YSpecified = true;
					var pt2 = new CoordType();
					pt2.X = Convert.ToDecimal(((DessNode)aLine.Node2).MapPoint.Point.X);
					pt2.Y = Convert.ToDecimal(((DessNode)aLine.Node2).MapPoint.Point.Y);
					pt2.YSpecified = true;
					complexLine.Items = new object[] {pt1, pt2};
				}

				aConductor.complexLine = complexLine;
				// The sectionID, "Ln-" plus the line ID, is the same name returned below as this
				// line's ParentID.
				aConductor.Items = new object[] { CreateParentSectionItem(parent), "Ln-" + aLine.ID.ToString() };
				aConductor.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.parentSectionID, ItemsChoiceType2.sectionID };
				aConductor.phaseCode = GetMSPhase((PhaseType) aLine.PhLine);
				aConductor.phaseCodeSpecified = true;
				// operVolt is the line's Rating divided by 1000.
				aConductor.operVolt = (float)aLine.Rating/1000.0f;
				aConductor.operVoltSpecified = true;

				mspList.Add(aConductor);
				objID = objectID;
			}
			else
			{
				// Built the same way as the underground branch, but as ohPrimaryLine.
				var aConductor = new ohPrimaryLine();
				string objectID = LINESUFFIX + aConductor.GetHashCode().ToString();
				aConductor.objectID = objectID;
				aConductor.verb = action.New;

				var complexLine = new LineStringType();
				CoordType coord = new CoordType();
				var line = (aLine as DessLine).MapLine;
				if (line != null)
				{
					complexLine.Items = new object[line.Points.Count];
					for (int i = 0; i < line.Points.Count; i++)
					{
						coord = new CoordType();
						coord.X = Convert.ToDecimal(line.Points[i].X);
						coord.Y = Convert.ToDecimal(line.Points[i].Y);
						coord.YSpecified = true;
						complexLine.Items[i] = coord;
					}
				}
				else
				{
					var pt1 = new CoordType();
					pt1.X = Convert.ToDecimal(((DessNode)aLine.Node1).MapPoint.Point.X);
					pt1.Y = Convert.ToDecimal(((DessNode)aLine.Node1).MapPoint.Point.Y);
					pt1.YSpecified = true;
					var pt2 = new CoordType();
					pt2.X = Convert.ToDecimal(((DessNode)aLine.Node2).MapPoint.Point.X);
					pt2.Y = Convert.ToDecimal(((DessNode)aLine.Node2).MapPoint.Point.Y);
					pt2.YSpecified = true;
					complexLine.Items = new object[] { pt1, pt2 };
				}

				aConductor.complexLine = complexLine;
				aConductor.Items = new object[] { CreateParentSectionItem(parent), "Ln-" + aLine.ID.ToString() };
				aConductor.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.parentSectionID, ItemsChoiceType2.sectionID };
				aConductor.phaseCode = GetMSPhase((PhaseType) aLine.PhLine);
				aConductor.phaseCodeSpecified = true;
				aConductor.operVolt = (float)aLine.Rating/1000.0f;
				aConductor.operVoltSpecified = true;

				mspList.Add(aConductor);
				objID = objectID;
			}

      // Recorded here so NextOne's check skips this line when the walk meets it again from the far
      // node.
      lineList.Add(aLine.ID);

			lineParent = new ParentDetails();
			lineParent.ParentID = "Ln-" + aLine.ID.ToString();
			// ParentType must name the noun of the object actually created, since it becomes the
			// noun in the parent references of objects downstream.
			lineParent.ParentType = (aLayer.Type == LayerType.Underground) ? "ugPrimaryLine" : "ohPrimaryLine";
			lineParent.ParentObjectID = objID;

			return lineParent;
		}

		/// <summary>
		/// Turns a ParentDetails into the objectRef written as parentSectionID: name from ParentID,
		/// noun from ParentType and objectID from ParentObjectID.
		/// </summary>
		private objectRef CreateParentSectionItem(ParentDetails parent)
		{
			var objRef = new objectRef();
			objRef.name = parent.ParentID;
			var xml = new XmlQualifiedName(parent.ParentType);
			objRef.noun = xml;
			objRef.objectID = parent.ParentObjectID;
			return objRef;
		}
	}
}
