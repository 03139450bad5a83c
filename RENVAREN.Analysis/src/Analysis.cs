using System;
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.IO;
using RENVAREN;
using RENVAREN.Util;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Base class for analysis algorithms.
	/// Reference to the result is returned by Run method.
	/// Some of the analysis types needs additional memory only in first run, then
	/// they should be run with the result as a parameter.
	/// </summary>
	[ComVisible(true)]
	[Guid("15F2C1B5-06A0-441c-B339-60FA92175C86")]
	public abstract class Analysis 
	{
		protected PowerSystem mSystem = null;
		private StringDictionary mProperties = null;
		private TextWriter mLog = null;
		private ErrorCollection mErrors = null;
		private ArrayList mOpenedLoops = null;
		private Hashtable mOpenPointHash;

		public Analysis()
		{
			mProperties = new StringDictionary();
			mErrors = new ErrorCollection();
		}

		/// <summary>PowerSystem to analyze</summary>
		public virtual PowerSystem System 
		{
			get { return mSystem; }
			set 
			{ 
				mSystem = value;

				// Replacing the system discards loop and open-point records, since they hold nodes
				// of the previous network.
				mOpenedLoops = new ArrayList();
				mOpenPointHash = new Hashtable();
			}
		}

		/// <summary>Properties that derived clasess can hold</summary>
		[ComVisible(false)] 
		public StringDictionary Properties { get { return mProperties; } }

		/// <summary>Gets the value of a property</summary>
		public string GetProperty(string name) { return mProperties[name]; }

		/// <summary>Sets the value of a property</summary>
		public void SetProperty(string name, string val) { mProperties[name] = val; }
		
		/// <summary>Text log of the anylysis</summary>
		[ComVisible(false)] 
		public TextWriter Log { get { return mLog; } }

		/// <summary>Collection of error (and optionally warning) messages</summary>
		public ErrorCollection Errors { get { return mErrors; } }

		/// <summary>Loop insormation from last open loops operation</summary>
		protected internal ArrayList ClosedLoopInfo { get { return mOpenedLoops; } }

		/// <summary>Open point information from last split of open switches</summary>
		protected internal Hashtable OpenPointInfo { get { return mOpenPointHash; } }

		protected abstract Results RunAnalysis(ProgressTracker progress);

		/// <summary>Overloaded. Execute analysis</summary>
		public Results Run() { return Run(new ProgressTracker()); }

		/// <summary>Overloaded. Execute analysis</summary>
		public Results Run(ProgressTracker progress)
		{
			// Errors from an earlier run are dropped first, so the collection only reflects this
			// run.
			mErrors.Clear();
			try
			{
				// A "Log File" property turns logging on; the file is overwritten, not appended,
				// on every run.
				string logFile = mProperties["Log File"];
				if (logFile != null)
					mLog = new StreamWriter(logFile, false);

				// This throw is caught below like any other failure, so a missing system shows up
				// as an error entry and a null result.
				if (System == null)
					throw new NullReferenceException("System cannot be null");

				Results res = RunAnalysis(progress);
				// Results are stamped with the concrete analysis type, so callers can tell which
				// derived class produced them.
				res.AnalysisType = GetType();

				if (mLog != null)
				{
					mLog.Flush();
					mLog.Close();
				}

				mLog = null;

				return res;
			}
			catch (Exception e)
			{
				// Every failure, including one from RunAnalysis, is reported through Errors, and
				// the caller gets null instead of an exception.
				string mesg = string.Format("Unexpected error in analysis - {0}", e.Message);
				Errors.Add(new Error(ErrorCode.UnexpectedException, mesg, ErrorType.Internal, e));
				if (mLog != null)
					mLog.Close();
				mLog = null;
				return null;
			}
		}

		public struct OpenInfo 
		{
			public Node Node1, Node2;
			public Phasing PhOpen;

			public OpenInfo(Node node1, Node node2, Phasing phOpen) 
			{
				Node1 = node1; Node2 = node2; PhOpen = phOpen;
			}
		}

		/// <summary>
		/// Each loop node gets a twin node, and the one line that carries loop phases is moved onto
		/// it, breaking the loop there.
		/// </summary>
		protected void OpenUpLoops()
		{
			Phasing loopPh, phasing = 0, phNew;
			Node node, node2;
			Line modLine = mSystem.NewLine();
			Line line;
			// A queue is used because one split may leave a node still on another loop; such nodes
			// are queued again until no loop phasing remains.
			Queue nodes = new Queue(mSystem.LoopNodes());
			ArrayList pairs = new ArrayList();
			while (nodes.Count > 0) 
			{
				node = (Node)nodes.Dequeue();
				loopPh = node.LoopPhasing();
				node2 = mSystem.NewNode();
				node2.LayerRef = node.LayerRef;
				mSystem.Nodes.Add(node2);
				foreach (Line ln in node.Lines) 
				{
					phasing = ln.UpPhases(node);
					if ((phasing & loopPh)!=0) 
					{
						modLine = ln;
						break;
					}
				}
				// After the move, node2 keeps only the phases that reach it through the moved
				// line.
				modLine.SwitchEndNode(node, node2);
				// phasing from old node is now up-stream
				node2.PhConnected = node.PhConnected & phasing;
				// get phase that need to be connected with bypass line
				phNew = phasing & !loopPh;
				// create bypass line if needed
				if (phNew!=0) 
				{
					// The bypass keeps the phases that the moved line carried but that are not
					// part of the loop, so they stay connected across the split.
					line = mSystem.NewLine();
					line.Node1 = node;
					line.Node2 = node2;
					line.PhLine = phNew;
					line.Type = LineType.Bypass;
					line.PhConnected = phNew;
					phasing = 0;
					foreach (Line ln in node.Lines)
						phasing |= ln.UpPhases(node);
					line.PhDown = phasing & phNew;
					mSystem.Lines.Add(line);
				}
				// The recorded open phases are the loop phases minus those bridged by the bypass.
				mOpenedLoops.Add(new OpenInfo(node, node2, loopPh & !phNew));
				loopPh = node.LoopPhasing();
				if (loopPh!=0)
					nodes.Enqueue(node);
				loopPh = node2.LoopPhasing();
				if (loopPh!=0)
					nodes.Enqueue(node2);
			}
		}

		/// <summary>
		/// Only switches with an open, energized phase on a node of exactly two lines are split,
		/// because SplitOpenSwitch assumes two lines.
		/// </summary>
		protected void OpenSwitches()
		{
			foreach (Switch sw in mSystem.Elements.Values(ElementType.Switch)) 
			{
				if ((sw.PhOpen & sw.PhElement & sw.ParentNode.PhConnected) != 0
					&& sw.ParentNode.Lines.Count == 2) 
				{
					SplitOpenSwitch(sw);
				}
			}
		}

		protected OpenInfo SplitOpenSwitch(Switch sw)
		{
			Node node = sw.ParentNode, node2;
			Line line1, line2, line;
			Phasing phasing;
			if ((sw.PhOpen & sw.PhElement) == 0)
				throw new InvalidOperationException("Switch must be open to split");
			// Lines[0] moves to the new node and Lines[1] stays; JoinOpenSwitch relies on the
			// moved line being node2's first line.
			line2 = node.Lines[0] as Line;
			line1 = node.Lines[1] as Line;
			// Phases connected on both sides and not open on the switch still pass through, so
			// they get a bypass line.
			phasing = line2.PhConnected & line1.PhConnected & !sw.PhOpen;

			node2 = mSystem.NewNode();
			node2.LayerRef = node.LayerRef;
			mSystem.Nodes.Add(node2);
			line2.SwitchEndNode(node, node2);
			node2.PhConnected = line2.PhConnected;
			node.PhConnected = line1.PhConnected;

			if (phasing!=0) 
			{
				line = mSystem.NewLine();
				line.Node1 = node;
				line.Node2 = node2;
				line.PhLine = phasing;
				line.Type = LineType.Bypass;
				line.PhConnected = phasing;
				line.PhDown = line1.UpPhases(node);
				mSystem.Lines.Add(line);
			}

			OpenInfo info = new OpenInfo(node, node2, sw.PhOpen);
			// Keyed by the switch node, so a later JoinOpenSwitch can find and undo this split.
			mOpenPointHash[node] = info;

			return info;
		}

		/// <summary>
		/// Reverses SplitOpenSwitch: clears the recorded open phases on the switch and puts the
		/// moved line back on the original node.
		/// </summary>
		protected void JoinOpenSwitch(Node swNode)
		{
			OpenInfo info = (OpenInfo)mOpenPointHash[swNode];
			Line line = info.Node2.Lines[0] as Line;
			Switch sw = swNode.ContainsElmt(ElementType.Switch) as Switch;
			sw.PhOpen &= !info.PhOpen & sw.PhElement;
			line.SwitchEndNode(info.Node2, info.Node1);
			mSystem.Nodes.Remove(info.Node2.ID);
			mOpenPointHash.Remove(swNode);
		}

		protected void ExpandLineElements()
		{
			Node node, node2;
			Phasing ph;

			// regulator
			foreach (Regulator reg in mSystem.Elements.Values(ElementType.Regulator)) 
			{
				node = reg.ParentNode;

				// Expansion runs only once per element; a node already attached to a line of this
				// type is skipped.
				if (AttachedToLineType(node, LineType.Regulator))
					continue; // this regulator has already been expanded

				// Phases the node carries but the regulator does not are passed around it by a
				// bypass line.
				ph = !reg.PhElement & node.PhConnected;
				node2 = AddNodeLike(node, reg.PhElement);
				(node.Lines[0] as Line).SwitchEndNode(node, node2);
				AddNewLine(LineType.Regulator, node2, node, reg.PhElement);
				if (ph != 0)
					AddNewLine(LineType.Bypass, node2, node, ph);
			}

			// reactor
			foreach (Reactor reactor in mSystem.Elements.Values(ElementType.Reactor)) 
			{
				node = reactor.ParentNode;

				if (AttachedToLineType(node, LineType.Reactor))
					continue; // this reactor has already been expanded

				ph = !reactor.PhElement & node.PhConnected;
				node2 = AddNodeLike(node, reactor.PhElement);
				(node.Lines[0] as Line).SwitchEndNode(node, node2);
				AddNewLine(LineType.Reactor, node2, node, reactor.PhElement);
				if (ph != 0)
					AddNewLine(LineType.Bypass, node2, node, ph);
			}

			// center-tapped transformer with 2 secondaries
			ArrayList trans = new ArrayList();
			foreach (PowerTransformer tr in mSystem.Elements.Values(ElementType.PowerTransformer))
				if (tr.DoubleSecondary)
					trans.Add(tr);

			foreach (PowerTransformer tran in trans) 
			{
				node = tran.ParentNode;

				if (AttachedToLineType(node, LineType.CenterTapped))
					continue; // this transformer has already expanded

				node2 = AddNodeLike(node, tran.PhElement);

				// re-assign line connection, impedance etc.
				Line line2 = tran.GetBranch(tran.SecondaryNode);
				Line line3 = tran.GetBranch(tran.TertiaryNode);

				mSystem.Elements.Remove(ElementType.PowerTransformer, tran.ID);
				tran.ParentNode = node2;
				mSystem.Elements.Add(tran);

				Line newline2 = tran.GetBranch(tran.SecondaryNode);
				newline2.PhConnected = line2.PhConnected;
				newline2.PhDown = line2.PhDown;
				Line newline3 = tran.GetBranch(tran.TertiaryNode);
				newline3.PhConnected = line3.PhConnected;
				newline3.PhDown = line3.PhDown;

				AddNewLine(LineType.CenterTapped, node2, node, tran.PhElement);
			}
		}

		/// <summary>Checks if the node is attached to a line of given type</summary>
		private bool AttachedToLineType(Node node, LineType type)
		{
			foreach (Line line in node.Lines)
				if (line.Type == type)
					return true;
			return false;
		}

		/// <summary>Adds new node, same data as sibling, attached to sibling</summary>
		private Node AddNodeLike(Node node, Phasing connPhasing)
		{
			Node node2 = mSystem.NewNode();
			node2.LayerRef = node.LayerRef;
			node2.PhConnected = connPhasing;
			mSystem.Nodes.Add(node2);
			return node2;
		}

		/// <summary>Adds new line of given type attached to two nodes and to the system</summary>
		private Line AddNewLine(LineType type, Node node1, Node node2, Phasing phLine)
		{
			Line line = mSystem.NewLine();
			line.Node1 = node1;
			line.Node2 = node2;
			line.Type = type;
			line.PhLine = phLine;
			foreach (Line ln in node1.Lines)
				line.PhDown |= ln.UpPhases(node1);
			// PhDown holds only phases that flow down from node1 and that the new line carries.
			line.PhDown &= phLine;
			line.PhConnected = line.PhDown;
			foreach (Line ln in node2.Lines)
				line.PhConnected |= ln.UpPhases(node2);
			// PhConnected holds the down phases plus the phases that reach node2 from upstream,
			// both limited to the line's phases.
			line.PhConnected &= phLine;
			mSystem.Lines.Add(line);
			return line;
		}
	}
}
