/*
 * Carries voltages or currents across a transformer: a winding-dependent phase rotation, then the
 * voltage ratio, then the tap. DistTransShift always works in the high-to-low direction with
 * undetermined layers, while PowerTransShift finds the direction from the branch between the two
 * nodes and takes the ratio from their nominal voltages.
 */
using System;

namespace RENVAREN.Analysis
{
  class LoadFlowTransFunctions
  {
    public static ComplexSet DistTransShift(DistributionTransformer trans,
                                            ComplexSet valueIn,
                                            bool isVoltage)
    {
      // Direction is always high to low, and both layer types are Undetermined, so a Single
      // winding passes the values through unchanged.
      return VoltCurrShift(trans.Winding, true, trans.TransRef.HasHVTap, trans.TapPosition,
                              LayerType.Undetermined, LayerType.Undetermined,
                              trans.PhElement, valueIn,
                              (float)trans.TransRef.HighVoltage / (float)trans.TransRef.LowVoltage,
                              isVoltage);
    }

    public static ComplexSet PowerTransShift(PowerTransformer trans,
                                       Node fromNode, Node toNode,
                                       ComplexSet valueIn,
                                       bool isVoltage)
    {
      Line branch = fromNode == trans.ParentNode
                        ? trans.GetBranch(toNode)
                        : trans.GetBranch(fromNode);
      // The step counts as high-to-low when the branch carries phases downward from the parent
      // node.
      bool downIsHV = branch.DownPhases(trans.ParentNode) != PhaseType.None;
      return VoltCurrShift(trans.Winding, downIsHV, trans.IsHVTap, trans.TapPosition,
                              fromNode.LayerRef.Type, toNode.LayerRef.Type,
                              trans.PhElement, valueIn,
                              (float)fromNode.NomVoltage/(float)toNode.NomVoltage,
                              isVoltage);
    }

    private static ComplexSet VoltCurrShift(WindingType winding, 
                                            bool hvlvDown, bool hvTap, float tapPos,
                                            LayerType fromType, LayerType toType,
                                            Phasing phTrans,
                                            ComplexSet valueIn, 
                                            float ratio,
                                            bool isVoltage)
    {
      ComplexSet valueOut = ComplexSet.Zero;
      float phaseShift = TransformerRef.PhaseShift(winding);
      switch (winding)
      {
        case WindingType.DelGrdWye:
        case WindingType.Delta_Delta:
        case WindingType.YgDelta:
        case WindingType.YyDelta:
          // Voltage going low-to-high and current going high-to-low rotate opposite ways, so the
          // sign of the shift is flipped for those cases.
          if ((!hvlvDown && isVoltage) || (hvlvDown && !isVoltage)) phaseShift *= -1;
          // A +30° shift takes differences such as (Va-Vb)/√3, and -30° takes (Va-Vc)/√3; these
          // preserve the magnitude of balanced phasors while rotating them.
          if (phaseShift == 30)
          {
            valueOut[0] = (valueIn[0] - valueIn[1]) / ComplexSet.SQRT3;
            valueOut[1] = (valueIn[1] - valueIn[2]) / ComplexSet.SQRT3;
            valueOut[2] = (valueIn[2] - valueIn[0]) / ComplexSet.SQRT3;
          }
          if (phaseShift == -30)
          {
            valueOut[0] = (valueIn[0] - valueIn[2]) / ComplexSet.SQRT3;
            valueOut[1] = (valueIn[1] - valueIn[0]) / ComplexSet.SQRT3;
            valueOut[2] = (valueIn[2] - valueIn[1]) / ComplexSet.SQRT3;
          }
          break;
        case WindingType.YgDelay0:
        case WindingType.YgDelay180:
        case WindingType.Delay0:
        case WindingType.Delay180:
        case WindingType.YgYg:
          valueOut = valueIn;
          break;
        // Single-phase: from the primary, the two secondary halves are averaged into the
        // transformer's phase; toward the primary, that phase's value is copied to both halves.
        case WindingType.Single:
          if (fromType == LayerType.Primary)
          {
            valueOut[Phasing.ToIndex(phTrans)] = (valueIn[0] + valueIn[1]) / 2;
          }
          else if (toType == LayerType.Primary)
          {
            valueOut[0] = valueIn[Phasing.ToIndex(phTrans)];
            valueOut[1] = valueOut[0];
          }
          else
            valueOut = valueIn;
          break;
      }

      // The ratio is normalised to at least 1, so 0.25 becomes 4; direction then decides whether
      // it divides or multiplies.
      ratio = ratio < 1 ? 1 / ratio : ratio;
      for (int i = 0; i < 3; i++)
      {
        if (!phTrans[i]) continue;
        if (hvlvDown) valueOut[i] /= ratio;
        else valueOut[i] *= ratio;
      }

      for (int i = 0; i < 3; i++)
      {
        if (!phTrans[i]) continue;
        // The tap multiplies or divides depending on whether it is on the HV side and on the
        // direction; phases outside phTrans skip both the ratio and the tap.
        if ((!hvlvDown && hvTap) || (hvlvDown && !hvTap))
          valueOut[i] *= tapPos;
        else
          valueOut[i] /= tapPos;
      }
      return valueOut;
    }
  }
}
