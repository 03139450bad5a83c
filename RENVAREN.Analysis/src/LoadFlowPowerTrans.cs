/*
 * Adds load-flow behaviour to a power transformer: automatic tap control against a per-unit
 * regulated voltage, a record of tap moves, series-loss calculation from branch currents, and
 * lookup of the node that carries no-load losses. AutoTap picks the regulated node from the
 * direction of flow through the secondary branch, compares its voltage with RegulatorSetting ±
 * RegulatorDeadband, moves the main or tertiary tap one step, clamps it, and logs the change.
 * SeriesLosses works per phase from the currents already on the transformer's branches.
 */
using System;
using System.Collections.Generic;

namespace RENVAREN.Analysis
{
  class LoadFlowPowerTrans : PowerTransformer
  {
    /// <summary>
    /// One entry for each AutoTap call on an automatic transformer: the tap change, or 0 when the
    /// tap did not move.
    /// </summary>
    private List<float> mTapChanges;
    protected internal LoadFlowPowerTrans()
    {
      mTapChanges = new List<float>();
    }

    internal List<float> TapChanges { get { return mTapChanges; } }

    /// <summary>
    /// Returns the parent node, or, on a double-secondary transformer, the node across the first
    /// virtual line at the parent; with no virtual line it stays the parent.
    /// </summary>
    internal LoadFlowNode NoLoadLossNode()
    {
      LoadFlowNode noLoadNode = this.ParentNode as LoadFlowNode; 
      if (this.DoubleSecondary)
      {
        foreach (Line line in noLoadNode.Lines)
          if (line.Type == LineType.Virtual)
          {
            noLoadNode = line.OtherNode(noLoadNode) as LoadFlowNode;
            break;
          }
      }
      return noLoadNode;
    }

    public bool AutoTap()
    {
      double voltMagInPU = 0;
      float oldSetting, newSetting;
      bool changed = false;
      // Non-automatic transformers return without logging anything to TapChanges.
      if (!this.IsAutomatic) return false;
      // Downstream flow means the secondary branch is fed from the parent node; then the secondary
      // (or tertiary) voltage is regulated, otherwise the parent voltage is.
      bool isDown = this.GetBranch(this.SecondaryNode).UpNode() == this.ParentNode;
      Complex regAnalogue; 
      if (isDown)
      {
        if (this.DoubleSecondary && this.IsTertiaryVoltRegulation)
          regAnalogue = ((LoadFlowNode)this.TertiaryNode).Voltage.InPhaseAverage(this.PhElement) / 
            (TertiaryNode.NomVoltage / ComplexSet.SQRT3);
        else 
          regAnalogue = ((LoadFlowNode)this.SecondaryNode).Voltage.InPhaseAverage(this.PhElement) / 
            (this.SecondaryNode.NomVoltage / ComplexSet.SQRT3);
      }
      else 
        regAnalogue =((LoadFlowNode)this.ParentNode).Voltage.InPhaseAverage(this.PhElement) / 
          (this.ParentNode.NomVoltage / ComplexSet.SQRT3);

      // Line drop compensation is subtracted from the already per-unit quantity.
      if (this.IsLineDropCompensation) regAnalogue -= this.LineDropCompensation;

      // This is a per-unit magnitude, since the voltage was divided by the phase
      // nominal voltage above.
      voltMagInPU = Complex.Abs(regAnalogue);
      oldSetting = (this.DoubleSecondary && this.IsTertiaryVoltRegulation) ? this.TapPositionTertiary : this.TapPosition;
      newSetting = oldSetting; 
      // Example: setting 1.0 with deadband 0.01 and a measured 1.02 pu exceeds 1.01, so the tap
      // moves one step, in the direction that depends on the tap side and the flow direction.
      if (voltMagInPU > this.RegulatorSetting + this.RegulatorDeadband)
      {
        if ((isDown && !this.IsHVTap) || (!isDown && this.IsHVTap))
          newSetting -= this.TapStepSize; //Lower Voltage
        else
          newSetting += this.TapStepSize;//Lower Voltage
      }
      if (voltMagInPU < this.RegulatorSetting - this.RegulatorDeadband)
      {

        if ((isDown && !this.IsHVTap) || (!isDown && this.IsHVTap))
          newSetting += this.TapStepSize;//Raise Voltage
        else
          newSetting -= this.TapStepSize;//Raise Voltage
      }
      // Clamped to [MinimumTap, MaximumTap], so a tap already at its limit logs a change of 0.
      newSetting = newSetting > this.MaximumTap ? this.MaximumTap : newSetting;
      newSetting = newSetting < this.MinimumTap ? this.MinimumTap : newSetting;
      if (this.DoubleSecondary && this.IsTertiaryVoltRegulation)
      {
        // With tertiary regulation only the tertiary tap is compared and set, and oldSetting was
        // read from TapPositionTertiary, so the recorded change is measured from the tertiary tap.
        if (newSetting != this.TapPositionTertiary)
        {
          this.TapPositionTertiary = newSetting;
          changed = true;
        }
      }
      else
      {
        if (newSetting != this.TapPosition)
        {
          this.TapPosition = newSetting;
          changed = true;
        }
      }

      // Logs the signed move, such as +TapStepSize or -TapStepSize, so callers can count tap
      // operations per iteration.
      mTapChanges.Add(changed ? newSetting - oldSetting : 0);
      return changed;
    }

    /// <summary>
    /// Per-phase series losses |I|²·Z·base/1000 from branch currents; passing null sums every
    /// winding, and passing a branch restricts the sum to that branch.
    /// </summary>
    public ComplexSet SeriesLosses(Line transLine)
    {
      ComplexSet series = ComplexSet.Zero;
      if (this.DoubleSecondary)
      {
        LoadFlowLine secondaryLine = this.GetBranch(this.SecondaryNode) as LoadFlowLine;
        LoadFlowLine tertiaryLine = this.GetBranch(this.TertiaryNode) as LoadFlowLine;
        LoadFlowLine virtualLine = null;
        foreach (Line line in this.ParentNode.Lines)
          if (line.Type == LineType.Virtual) virtualLine = line as LoadFlowLine;

        // Impedance indices are taken as 0 for the virtual (primary) winding, 1 for the secondary
        // and 2 for the tertiary, each scaled by the base impedance at its branch's up-node
        // voltage.
        Complex[] yArr = this.YTappedImpedances;

        for (int i = 0; i < 3; i++)
          if (this.PhElement[i] && virtualLine.PhConnected[i])
          {
            if (transLine == null || transLine == virtualLine)
              series[i] += virtualLine.Current[i] * (Complex.Conj(virtualLine.Current[i])) *
                           yArr[0] * this.BaseImpedance(virtualLine.UpNode().NomVoltage) / 1000;
            if (transLine == null || transLine == secondaryLine)
              series[i] += secondaryLine.Current[i] * (Complex.Conj(secondaryLine.Current[i])) *
                           yArr[1] * this.BaseImpedance(secondaryLine.UpNode().NomVoltage) / 1000;
            if (transLine == null || transLine == tertiaryLine)
              series[i] += tertiaryLine.Current[i] * (Complex.Conj(tertiaryLine.Current[i])) *
                           yArr[2] * this.BaseImpedance(tertiaryLine.UpNode().NomVoltage) / 1000;
          }
      }
      else
      {
        // A two-winding transformer uses only the secondary branch current and the
        // primary-to-secondary tapped impedance.
        LoadFlowLine regLine = this.GetBranch(this.SecondaryNode) as LoadFlowLine;
        for (int i = 0; i < 3; i++)
          if (this.PhElement[i] && regLine.PhConnected[i])
            series[i] = regLine.Current[i] * (Complex.Conj(regLine.Current[i])) *
                        this.PrimSecTappedImpedance * this.BaseImpedance(regLine.UpNode().NomVoltage) / 1000;
      }
      return series;
    }
  }
}
