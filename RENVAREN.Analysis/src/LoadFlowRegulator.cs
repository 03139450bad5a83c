/*
 * Automatic tap control for a voltage regulator: it measures the voltage at the down node of the
 * first Normal line at the parent node, applies line drop compensation, compares the per-unit
 * result with RegulatorSetting ± RegulatorDeadband, moves one TapStep clamped to [MinTap, MaxTap],
 * and logs each move in TapChanges.
 */
using System;
using System.Collections.Generic;

namespace RENVAREN.Analysis
{
  class LoadFlowRegulator : Regulator
  {
    private List<float> mTapChanges;
    protected internal LoadFlowRegulator()
    {
      mTapChanges = new List<float>();
    }

    internal List<float> TapChanges { get { return mTapChanges; } }

    public bool AutoTap()
    {
      Complex regVolt;
      double regRatedVoltPh;
      double regVoltMagInPU = 0;
      float oldSetting, newSetting;
      bool changed = false;
      Line normalLine = null;

      // Returns false without logging when the regulator is not automatic, its parent node has no
      // connected phases, or no Normal line is found.
      if (!this.IsAutomatic || this.ParentNode.PhConnected == PhaseType.None) return false;
      foreach (Line line in this.ParentNode.Lines)
        if (line.Type == LineType.Normal) { normalLine = line; break; }
      if (normalLine == null) return false;

      regVolt = ((LoadFlowNode)normalLine.DownNode()).Voltage.InPhaseAverage(this.PhElement);
      regRatedVoltPh = this.ParentNode.NomVoltage / ComplexSet.SQRT3;
      // Here the compensation is scaled by the rated phase voltage before it is subtracted from
      // volts, unlike the power transformer, which subtracts it in per unit.
      if (this.IsLineDropCompensation) regVolt -= this.LineDropCompensation * regRatedVoltPh;
      regVoltMagInPU = Complex.Abs(regVolt) / regRatedVoltPh;
      oldSetting = this.TapPosition;
      newSetting = oldSetting; 
      if (regVoltMagInPU > this.RegulatorSetting + this.RegulatorDeadband)
        newSetting -= this.TapStep; //Lower Voltage
      if (regVoltMagInPU < this.RegulatorSetting - this.RegulatorDeadband)
        newSetting += this.TapStep;//Raise Voltage
      newSetting = newSetting > this.MaxTap ? this.MaxTap : newSetting;
      newSetting = newSetting < this.MinTap ? this.MinTap : newSetting;
      if (newSetting != this.TapPosition)
      {
        this.TapPosition = newSetting;
        changed = true;
      }
      // Example: setting 1.0, deadband 0.0125, measured 0.98 pu, which is below 0.9875, so the tap
      // rises by TapStep and that step is logged.
      mTapChanges.Add(changed ? newSetting - oldSetting : 0);
      return changed;
    }
  }
}
