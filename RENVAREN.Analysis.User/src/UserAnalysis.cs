using System;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
	/// <summary>
	/// An analysis as the program offers it: the engine analysis of part 002 on a copy of the
	/// user's system, the wizard pages that set it up, and the results wrapper that reports and
	/// themes it. Subclasses carry [Analysis(id, name)] and a public constructor taking the
	/// UserSystem; the Analysis menu lists them by id.
	/// </summary>
	public abstract class UserAnalysis
	{
		private Analysis mAnalysis;
		protected UserSystem mSystem;

		protected UserAnalysis(UserSystem system, Analysis analysis)
		{
			mSystem = system;
			mAnalysis = analysis;
			// The pages read the system's references and elements through the analysis.
			mAnalysis.System = system;
		}

		public Analysis BaseAnalysis { get { return mAnalysis; } }

		/// <summary>The menu name of the analysis.</summary>
		public string Name
		{
			get
			{
				object[] attr = GetType().GetCustomAttributes(typeof(AnalysisAttribute), false);
				return attr.Length > 0 ? ((AnalysisAttribute)attr[0]).Name : GetType().Name;
			}
		}

		/// <summary>The wizard pages, in order; the last one starts the run.</summary>
		public abstract Type[] PageTypes { get; }

		/// <summary>Runs the analysis; null when it failed (BaseAnalysis.Errors tells why).</summary>
		public UserResults Run(ProgressTracker progress)
		{
			Results results = mAnalysis.Run(progress);
			return results == null ? null : CreateResults(results);
		}

		protected abstract UserResults CreateResults(Results results);
	}

	[Analysis(1, "Load Flow")]
	public class UserLoadFlowAnalysis : UserAnalysis
	{
		public UserLoadFlowAnalysis(UserSystem system) : base(system, new LoadFlowAnalysis()) { }
		public override Type[] PageTypes { get { return new Type[] { typeof(PageLoadModeling), typeof(PageLoadFlow), typeof(PageRun) }; } }
		protected override UserResults CreateResults(Results results) { return new UserLoadFlowResults(results, mSystem); }
	}

	[Analysis(2, "SCADA Load Flow")]
	public class UserSCADALoadFlowAnalysis : UserAnalysis
	{
		public UserSCADALoadFlowAnalysis(UserSystem system) : base(system, new ScadaLoadFlowAnalysis()) { }
		public override Type[] PageTypes { get { return new Type[] { typeof(PageSCADAData), typeof(PageLoadModeling), typeof(PageLoadFlow), typeof(PageRun) }; } }
		protected override UserResults CreateResults(Results results) { return new UserSCADALoadFlowResults(results, mSystem); }
	}

	[Analysis(3, "Annual Load Flow")]
	public class UserYearlyLoadFlowAnalysis : UserAnalysis
	{
		// Every period of the year is run, so no single week and season are asked for.
		public UserYearlyLoadFlowAnalysis(UserSystem system) : base(system, new YearlyLoadFlowAnalysis { FullYear = true }) { }
		public override Type[] PageTypes { get { return new Type[] { typeof(PageLoadFlow), typeof(PageRun) }; } }
		protected override UserResults CreateResults(Results results) { return new UserYearlyLoadFlowResults(results, mSystem); }
	}

	[Analysis(4, "Load Loss")]
	public class UserLoadLossAnalysis : UserAnalysis
	{
		public UserLoadLossAnalysis(UserSystem system) : base(system, new LoadLossAnalysis()) { }
		public override Type[] PageTypes { get { return new Type[] { typeof(PageStartNode), typeof(PageLoadModeling), typeof(PageLoadFlow), typeof(PageRun) }; } }
		protected override UserResults CreateResults(Results results) { return new UserLoadLossResults(results, mSystem); }
	}

	[Analysis(11, "General Short Circuit")]
	public class UserShortCircuitAnalysis : UserAnalysis
	{
		public UserShortCircuitAnalysis(UserSystem system) : base(system, new ShortCircuitAnalysis()) { }
		public override Type[] PageTypes { get { return new Type[] { typeof(PageShortCircuit), typeof(PageShortCircuitVoltages), typeof(PageRun) }; } }
		protected override UserResults CreateResults(Results results) { return new UserShortCircuitResults(results, mSystem); }
	}

	// The short circuit page sets the result nodes to the selection; the start node page then
	// makes the fault node the result node.
	[Analysis(12, "Specific Short Circuit")]
	public class UserSingleFaultAnalysis : UserAnalysis
	{
		public UserSingleFaultAnalysis(UserSystem system) : base(system, new SingleFaultAnalysis()) { }
		public override Type[] PageTypes { get { return new Type[] { typeof(PageShortCircuit), typeof(PageShortCircuitVoltages), typeof(PageStartNode), typeof(PageSingleFault), typeof(PageRun) }; } }
		protected override UserResults CreateResults(Results results) { return new UserSingleFaultResults(results, mSystem); }
	}

	[Analysis(21, "Motor Starting")]
	public class UserMotorStartingAnalysis : UserAnalysis
	{
		public UserMotorStartingAnalysis(UserSystem system) : base(system, new MotorStartingAnalysis()) { }
		public override Type[] PageTypes { get { return new Type[] { typeof(PageMotorStarting), typeof(PageLoadModeling), typeof(PageLoadFlow), typeof(PageRun) }; } }
		protected override UserResults CreateResults(Results results) { return new UserMotorStartingResults(results, mSystem); }
	}

	[Analysis(31, "Phase Balancing")]
	public class UserPhaseBalancingAnalysis : UserAnalysis
	{
		public UserPhaseBalancingAnalysis(UserSystem system) : base(system, new PhaseBalancingAnalysis()) { }
		public override Type[] PageTypes { get { return new Type[] { typeof(PagePhaseBalancing), typeof(PageLoadModeling), typeof(PageLoadFlow), typeof(PageRun) }; } }
		protected override UserResults CreateResults(Results results) { return new UserPhaseBalancingResults(results, mSystem); }
	}

	[Analysis(32, "Capacitor Optimization")]
	public class UserCapacitorOptimizationAnalysis : UserAnalysis
	{
		public UserCapacitorOptimizationAnalysis(UserSystem system) : base(system, new CapacitorOptimizationAnalysis()) { }
		public override Type[] PageTypes { get { return new Type[] { typeof(PageCapacitorOptimization), typeof(PageLoadModeling), typeof(PageLoadFlow), typeof(PageRun) }; } }
		protected override UserResults CreateResults(Results results) { return new UserCapacitorOptimizationResults(results, mSystem); }
	}

	[Analysis(33, "Optimization")]
	public class UserOptimizationAnalysis : UserAnalysis
	{
		public UserOptimizationAnalysis(UserSystem system) : base(system, new OptimizationAnalysis()) { }
		public override Type[] PageTypes { get { return new Type[] { typeof(PageOptimization), typeof(PageLoadModeling), typeof(PageLoadFlow), typeof(PageRun) }; } }
		protected override UserResults CreateResults(Results results) { return new UserOptimizationResults(results, mSystem); }
	}
}
