/*
 * Declares the enumerations shared by the analysis code: two internal ones for automatic tap
 * convergence and injection kinds, and four public ones for result formats, optimisation
 * algorithms, measurement units and measurement status.
 */
using RENVAREN.Util;
using System.Runtime.InteropServices;

using Microsoft.Win32;

namespace RENVAREN.Analysis
{
	internal enum AutoTapConvergence { Decreasing = -1, Converged = 0, Increasing = 1, Hunting = 2 }

	internal enum InjectionType { Unknown = 0, Load = 1, Capacitor = 2, TransLoad = 3, Loop = 4, LineCap = 5, TransLoss = 6, MotorGen = 7, Fault = 8 }

	/// <summary>
	/// ComVisible with a fixed Guid exposes each public enum to COM clients under a stable
	/// identifier.
	/// </summary>
	[ComVisibleAttribute(true), GuidAttribute("15F2C1B5-06A0-441c-B339-60FA92175C73")]
	public enum ResultFormat { Dess5 = 1, XML = 2, CSV = 3 }				// usable by script

	[ComVisibleAttribute(true), GuidAttribute("15F2C1B5-06A0-441c-B339-60FA92175C7E")]
	public enum OptimizationAlgorithm { HillClimbing = 1, SimulatedAnnealing = 2 }

	[ComVisibleAttribute(true), GuidAttribute("15F2C1B5-06A0-441c-B339-60FA92175C8C")]
	public enum MeasureUnit { None = 0, kW_kVAr = 1, Amps = 2, kW_PF = 3, kVA = 4, kW = 5 }

	[ComVisibleAttribute(true), GuidAttribute("15F2C1B5-06A0-441c-B339-60FA92175C8D")]
	public enum MeasureStatus { NotSet = 0, OK = 1, BadInputValue = 2, ScalingOutOfRange = 3 }
}
