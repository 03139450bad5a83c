/*
 * Runs a load flow for every sample period of the year and each of its 24 hours, and records the
 * solved values in range accumulators keyed by period and hour. RunAnalysis checks that lines have
 * conductors and prepares data, then builds one NodeItem per node and one LineItem per line, keyed
 * by the node or line object. For each hour it sets the loading, iterates until stable, and then
 * calls StoreResults, which must come after the iteration because it reads the solved voltages and
 * currents from the model. Results are built from this object only when no error of severity Error
 * or above was recorded.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using RENVAREN.Analysis;
using RENVAREN.Detailed;
using RENVAREN.Util;

namespace RENVAREN.Analysis
{
	#region Yearly Load Flow Analysis


	public class YearlyLoadFlowAnalysis : LoadFlowAnalysis
	{
		#region Internal classes
		/// <summary>
		/// Per-phase voltage and load accumulators for one node; the A, B and C members take phase
		/// indexes 0, 1 and 2 in StoreResults.
		/// </summary>
		internal class NodeItem
		{
			public LoadFlowNode Node;
			public ComplexRange VoltageA;
			public ComplexRange VoltageB;
			public ComplexRange VoltageC;
			public ComplexRange LoadA;
			public ComplexRange LoadB;
			public ComplexRange LoadC;
			public NodeItem(LoadFlowNode node)
			{
				Node = node;
				VoltageA = new ComplexRange();
				VoltageB = new ComplexRange();
				VoltageC = new ComplexRange();
				LoadA = new ComplexRange();
				LoadB = new ComplexRange();
				LoadC = new ComplexRange();
			}
		}
		
		/// <summary>
		/// Per-phase current, loading as a percent of conductor rating, and losses for one line;
		/// only Normal lines ever receive values.
		/// </summary>
		internal class LineItem
		{
			public LoadFlowLine Line;
			public ComplexRange CurrentA;
			public ComplexRange CurrentB;
			public ComplexRange CurrentC;
			public FloatRange LoadingA;
			public FloatRange LoadingB;
			public FloatRange LoadingC;
			public ComplexRange LossesA;
			public ComplexRange LossesB;
			public ComplexRange LossesC;
			public LineItem(LoadFlowLine line)
			{
				Line = line;
				CurrentA = new ComplexRange();
				CurrentB = new ComplexRange();
				CurrentC = new ComplexRange();
				LoadingA = new FloatRange();
				LoadingB = new FloatRange();
				LoadingC = new FloatRange();
				LossesA = new ComplexRange();
				LossesB = new ComplexRange();
				LossesC = new ComplexRange();
			}
		}
		#endregion
		#region Data members

		/// <summary>
		/// Maps each LoadFlowNode object to its NodeItem, filled in RunAnalysis before the
		/// iterations, so StoreResults assumes the node set has not changed since then.
		/// </summary>
		internal Hashtable NodeData;
		internal Hashtable LineData;
		/// <summary>
		/// System-wide totals, one value added per period and hour.
		/// </summary>
		internal ComplexRange SystemPower;
		internal ComplexRange SystemLoad;
		internal ComplexRange SystemLineLosses;
		internal ComplexRange SystemPowerTransSeriesLosses;
		internal ComplexRange SystemPowerTransShuntLosses;
		internal ComplexRange SystemDistTransSeriesLosses;
		internal ComplexRange SystemDistTransShuntLosses;

		#endregion
		#region Constructor
		public YearlyLoadFlowAnalysis(): base()
		{
			NodeData = new Hashtable();
			LineData = new Hashtable();
			SystemPower = new ComplexRange();
			SystemLoad = new ComplexRange();
			SystemLineLosses = new ComplexRange();
			SystemPowerTransSeriesLosses = new ComplexRange();
			SystemPowerTransShuntLosses = new ComplexRange();
			SystemDistTransSeriesLosses = new ComplexRange();
			SystemDistTransShuntLosses = new ComplexRange();

		}
		#endregion
		#region Overriden AnalysisElement methods

		protected override Results RunAnalysis(ProgressTracker progress)
		{
			progress.SetProgress("Preparing load flow", 1.0F);

			YearlyLoadFlowResults results;
			try
			{
				VerifyModelData();
				PrepareData();
			}
			catch (Exception e)
			{
				// The error is recorded before rethrowing so callers can inspect Errors.
				Errors.Add(new Error(2005, String.Format("Unexpected error '{0}' preparing load flow", e.Message), ErrorType.Internal));
				throw e;
			}
			// Initialize structures to hold data on load calc results
			foreach (LoadFlowNode n in mSystem.Nodes.Values)
				NodeData[n] = new NodeItem(n);
			foreach (LoadFlowLine l in mSystem.Lines.Values)
				LineData[l] = new LineItem(l);

			// Do iterations
			try
			{
				int hourIndex;
				ArrayList periods = TimeSummary.Periods(mSystem as DetailedSystem);
				int numPeriods = periods.Count;
				YearPeriod period;
				float taskProgress;
				ProgressTracker hourProgress;
				// Iterating over all periods and hours
				for (int i = 0; i < numPeriods; i++)
				{
					period = periods[i] as YearPeriod;
					// Each period is represented by one sample day solved hour by hour.
					for (hourIndex = 0; hourIndex < 24; hourIndex++)
					{
						// Set the load according to the temperature in the current period
						SetLoading(mSystem as DetailedSystem, hourIndex, period.SampleDay, period.SampleMonth, Scaling);
						// Progress spans 3 to 98 across all hours; for 4 periods, period 1 and
						// hour 6 give 3 + 23.75 + 5.9375 = 32.6875, with a sub-task width of
						// 95/96.
						taskProgress = 3.0F + i * 95.0F / numPeriods + hourIndex * 95.0F / (numPeriods * 24);
						hourProgress = progress.SetSubTask(String.Format("Period {0}, Hour {1}", i, hourIndex), taskProgress, taskProgress + 95.0F / (numPeriods * 24));
						IterateUntilStable(hourProgress);
						StoreResults(hourIndex, period);
					}
				}
			}
			catch (Exception e)
			{
				Errors.Add(new Error(2006, "Unexpected error during iterations", ErrorType.Internal, Iterations));
				throw e;
			}

			// Any error of severity Error or higher, including ones raised during iteration,
			// suppresses results.
			if ((int)Errors.MaxSeverity >= (int)ErrorType.Error)
				return null;

			progress.SetProgress("Creating results", 96.0F);
			results = new YearlyLoadFlowResults(this);
			progress.Done();

			return results;
		}
		#endregion
		#region Helper methods

		/// <summary>
		/// Switches are exempt because they carry no conductor; any other line without one aborts
		/// preparation.
		/// </summary>
		private void VerifyModelData()
		{
			// Check if all conductor references are there
			foreach (Line l in mSystem.Lines.Values)
				if ((l.ConductorRef == null) && (l.Type != LineType.Switch))
				{
					// A line without a conductor reference cannot be calculated
					throw new Exception ("Model contains lines missing conductor references");
				}
		}

		/// <summary>
		/// Chooses a base temperature from the season with the fewest months whose months all lie
		/// within the given month set, skipping temporary "Dummy" seasons. Hours 10 to 21 use the
		/// day temperature and all others the night temperature, so hour 9 is night and hour 10 is
		/// day. If no season matches, 15 is used.
		/// </summary>
		internal static void SetLoading(DetailedSystem system, int hour, DayType day, MonthType month, float scaling)
		{
			// Get the reference for the day type in the specified month that is valid for the longest time
			// and use temperature for that as a base temperature
			int nummon = int.MaxValue;
			float temp = 15.0F;

			foreach (Season s in system.References.Values(ReferenceType.Season))
				// Compare with s.Months so that a season that includes specified months but also more months is not counted
				if (((s.Months & month) == s.Months) && s.NumMonths() < nummon && s.Description != "Dummy")
				{
					nummon = s.NumMonths();
					temp = ((hour > 9 && hour < 22) ? s.DayTemperature : s.NightTemperature);
				}

			// Create dummy references to set the week and season to selected values
			Week dw = system.NewReference(ReferenceType.Week) as Week;
			dw.Description = "Dummy";
			dw.Days = day;
			system.References.Add(dw);

			Season ds = system.NewReference(ReferenceType.Season) as Season;
			ds.Description = "Dummy";
			ds.Months = month;
			system.References.Add(ds);

			// Set the loading scaled by the current scaling factor
			system.SetLoading(hour, dw.ID, ds.ID, temp, scaling);
			// The temporary references are removed again so they do not pile up across the 24
			// calls per period.
			system.References.Remove(ReferenceType.Week, dw.ID);
			system.References.Remove(ReferenceType.Season, ds.ID);

		}

		/// <summary>
		/// Reads the solved state for one hour and adds it to the node, line and system
		/// accumulators under the given period and hour.
		/// </summary>
		private void StoreResults(int hour, YearPeriod period)
		{
			Complex powerSum = Complex.Zero;
			Complex loadSum = Complex.Zero;
			Complex lineLossSum = Complex.Zero;
			Complex seriesPowerSum = Complex.Zero;
			Complex shuntPowerSum = Complex.Zero;
			Complex seriesDistSum = Complex.Zero;
			Complex shuntDistSum = Complex.Zero;

			// Total power in the system
			powerSum = SystemSourcePower();

			//Store voltage and load for nodes
			NodeItem ni;
			TransLoadInjection tli;
			foreach (LoadFlowNode n in mSystem.Nodes.Values)
			{
				ni = NodeData[n] as NodeItem;
				ni.VoltageA.AddValue(period, hour, n.Voltage[0]);
				ni.VoltageB.AddValue(period, hour, n.Voltage[1]);
				ni.VoltageC.AddValue(period, hour, n.Voltage[2]);
				ComplexSet loads = n.Loads;
				ni.LoadA.AddValue(period, hour, loads[0]);
				ni.LoadB.AddValue(period, hour, loads[1]);
				ni.LoadC.AddValue(period, hour, loads[2]);
				// Add to total system load
				loadSum += loads.SumPhases();
				foreach (Injection i in n.Injections)
					if (i.InjectionType == InjectionType.TransLoad)
					{
						tli = i as TransLoadInjection;
						// Multiplying a phase current by its conjugate gives its squared
						// magnitude, which scales the tapped and base impedance to give series
						// loss for that phase; the three phases are added one after another.
						seriesDistSum += tli.mPrimaryCurrent[0] * Complex.Conj(tli.mPrimaryCurrent[0]) *
							tli.mTrans.TappedImpedance * tli.mTrans.TransRef.BaseImpedance / 1000.0;
						seriesDistSum += tli.mPrimaryCurrent[1] * Complex.Conj(tli.mPrimaryCurrent[1]) *
							tli.mTrans.TappedImpedance * tli.mTrans.TransRef.BaseImpedance / 1000.0;
						seriesDistSum += tli.mPrimaryCurrent[2] * Complex.Conj(tli.mPrimaryCurrent[2]) *
							tli.mTrans.TappedImpedance * tli.mTrans.TransRef.BaseImpedance / 1000.0;
						shuntDistSum += tli.ShuntLossPower.SumPhases();
					}
			}
			//Store data on lines
			LineItem li;
			foreach (LoadFlowLine l in mSystem.Lines.Values)
			{
				// An exception on one line is swallowed, so that line keeps only the values
				// already added for this hour and the loop goes on with the next line.
				try
				{
					// Lines of other types are skipped, so their LineItem ranges stay empty.
					if (l.Type == LineType.Normal)
					{
						li = LineData[l] as LineItem;
						li.CurrentA.AddValue(period, hour, l.Current[0]);
						li.CurrentB.AddValue(period, hour, l.Current[1]);
						li.CurrentC.AddValue(period, hour, l.Current[2]);
						// Calculate loading from the current
						li.LoadingA.AddValue(period, hour, ((float)Complex.Abs(l.Current[0]) / l.ConductorRef.Rating) * 100);
						li.LoadingB.AddValue(period, hour, ((float)Complex.Abs(l.Current[1]) / l.ConductorRef.Rating) * 100);
						li.LoadingC.AddValue(period, hour, ((float)Complex.Abs(l.Current[2]) / l.ConductorRef.Rating) * 100);

						// Phases that are not connected keep a zero loss.
						ComplexSet losses = ComplexSet.Zero;
						if (l.PhConnected[0]) losses[0] = l.Losses(0);
						if (l.PhConnected[1]) losses[1] = l.Losses(1);
						if (l.PhConnected[2]) losses[2] = l.Losses(2);
						li.LossesA.AddValue(period, hour, losses[0]);
						li.LossesB.AddValue(period, hour, losses[1]);
						li.LossesC.AddValue(period, hour, losses[2]);
						lineLossSum += losses.SumPhases();
					}
				}
				catch(Exception){
				}
			}

			// Store power transformer losses
			foreach (LoadFlowPowerTrans t in mSystem.Elements.Values(ElementType.PowerTransformer))
			{
				ComplexSet series = t.SeriesLosses(null);
				seriesPowerSum += series.SumPhases();
				// Get shunt losses from node
				foreach (Injection i in (t.ParentNode as LoadFlowNode).Injections)
					if (i.InjectionType == InjectionType.TransLoss)
					{
						shuntPowerSum += i.Power.SumPhases();
						break;
					}
			}

			// Store totals
			SystemPower.AddValue(period, hour, powerSum);
			SystemLoad.AddValue(period, hour, loadSum);
			SystemLineLosses.AddValue(period, hour, lineLossSum);
			SystemDistTransSeriesLosses.AddValue(period, hour, seriesDistSum);
			SystemDistTransShuntLosses.AddValue(period, hour, shuntDistSum);
			SystemPowerTransSeriesLosses.AddValue(period, hour, seriesPowerSum);
			SystemPowerTransShuntLosses.AddValue(period, hour, shuntPowerSum);

		}

		#endregion
	}
	#endregion
}
