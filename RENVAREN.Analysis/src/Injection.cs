/*
 * Holds the per-phase current sources that a load-flow solution injects at its nodes: loads,
 * transformer loads, fixed powers, constant impedances, capacitors, motor/generators and loop
 * pairs. Each injection is bound to one LoadFlowNode and, when Update is called, recomputes its
 * three-phase Current from that node's present Voltage. Several subclasses carry state from one
 * Update to the next, so results depend on how often Update is called: the loop gain, the
 * capacitor switching count and the generator convergence factor. Power turns the last Current
 * back into per-phase power divided by 1000.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace RENVAREN.Analysis
{
  /// <summary>
  /// Base for every injection: subclasses write Current in Update, and the base Power and ToString
  /// read it together with the node voltage.
  /// </summary>
  abstract class Injection
  {
    /// <summary>
    /// Per-phase injected current; it starts at zero, and several subclasses leave a phase
    /// unchanged when that phase's voltage is zero.
    /// </summary>
    public ComplexSet Current;
    protected LoadFlowNode mNode;

    public Injection(LoadFlowNode node)
    {
      mNode = node;
      Current = ComplexSet.Zero;
    }

    public abstract void Update();

    public abstract InjectionType InjectionType { get; }

    /// <summary>
    /// Per-phase S = V·conj(I)/1000, read from the node's present voltage and the last Current, so
    /// it is only as fresh as the last Update.
    /// </summary>
    internal virtual ComplexSet Power
    {
      get
      {
        ComplexSet power = ComplexSet.Zero;
        power[0] = Complex.Conj(this.Current[0]) * mNode.Voltage[0] / 1000;
        power[1] = Complex.Conj(this.Current[1]) * mNode.Voltage[1] / 1000;
        power[2] = Complex.Conj(this.Current[2]) * mNode.Voltage[2] / 1000;
        return power;
      }
    }
    public override string ToString()
    {
      return String.Format("Type={0} Current={1}", InjectionType, Current.ToString(6, true));
    }
  }

  /// <summary>
  /// Injects current at mNode and the negated current at its SlaveInjection on another node, so the
  /// pair adds current to one node and draws the same amount from the other.
  /// </summary>
  class LoopInjection : Injection
  {
    private LoadFlowNode mOtherNode;
    private ComplexSet mImpedance;
    private Phasing mPhLoop;
    /// <summary>
    /// Gain applied to each new current step; it starts at 0.3, grows ×1.5 on every Update without
    /// a phase reversal and shrinks ×0.333 when any looped phase reverses.
    /// </summary>
    private double mLoopInjection;
    /// <summary>
    /// Every scaled step that has been applied, in order; only the last entry is read, as the
    /// reference for detecting a reversal.
    /// </summary>
    internal List<ComplexSet> mRecentInjections;
    private Injection mSlave;
    public LoopInjection(LoadFlowNode node, LoadFlowNode otherNode, 
                         Phasing phLoop, ComplexSet impedance, SlaveInjection slave) : base(node)
    {
      mOtherNode = otherNode;
      mPhLoop = phLoop;
      mImpedance = impedance;
      mSlave = slave;
      mLoopInjection = 0.3;
      mRecentInjections = new List<ComplexSet>();
    }

    public override InjectionType InjectionType { get { return InjectionType.Loop; } }

    public override void Update()
    {
      bool phaseFlip = false;
      ComplexSet tempCurrent = ComplexSet.Zero;
      for (int p = 0; p < 3; p ++)
      {
        if (!mPhLoop[p]) continue;
        // Current that the voltage difference across the loop impedance would drive from mNode to
        // mOtherNode on this phase.
        tempCurrent[p] = (mNode.Voltage[p] - mOtherNode.Voltage[p]) / mImpedance[p];
        if (mRecentInjections.Count > 0)
        {
          // Angle between the previous step and the new one, wrapped into [-π, π]; a change of
          // more than 90° on any looped phase counts as a reversal.
          double phaseChange =
                        Complex.Arg(mRecentInjections[mRecentInjections.Count - 1][p]) -
                        Complex.Arg(tempCurrent[p]);
          if (phaseChange > Math.PI) phaseChange -= 2 * Math.PI;
          else if (phaseChange < -Math.PI) phaseChange += 2 * Math.PI;
          if (Math.Abs(phaseChange) > Math.PI/ 2) phaseFlip = true;
        }
      }
      // Example: from 0.3, two Updates without reversal give 0.45 and then 0.675, and a reversal
      // then gives about 0.225, so the step shrinks whenever it overshoots.
      mLoopInjection *= phaseFlip ? .333 : 1.5;

      for (int p = 0; p < 3; p++)
      {
        if (!mPhLoop[p]) continue;
        tempCurrent[p] *= mLoopInjection;
        // Current accumulates the scaled steps; it is never reset here, so repeated Updates drive
        // the voltage difference across the loop toward zero.
        Current[p] += tempCurrent[p];
      }

      mRecentInjections.Add(tempCurrent);
      // The slave's current is overwritten with the negated total on every Update, keeping the two
      // injections equal and opposite.
      mSlave.Current[0] = Current[0] * -1;
      mSlave.Current[1] = Current[1] * -1;
      mSlave.Current[2] = Current[2] * -1;
    }
  }

  /// <summary>
  /// Passive partner of a LoopInjection: its Update does nothing, and its Current is set only by
  /// the LoopInjection that owns it.
  /// </summary>
  class SlaveInjection : Injection
  {
    public SlaveInjection(LoadFlowNode node) : base(node) { }
    public override InjectionType InjectionType { get { return InjectionType.Loop; } }
    public override void Update() { }
  }

  /// <summary>
  /// Converts a node's loads into per-phase currents using a voltage-dependent load model, and
  /// remembers the summed power from the last calculation.
  /// </summary>
  class LoadInjection : Injection
  {
    protected internal Load[] mLoads;
    /// <summary>
    /// Per-phase load power summed in CalculateLoadCurrents; Power reports it divided by 1000 and
    /// depends on CalculateLoadCurrents having run.
    /// </summary>
    private ComplexSet mPower;

    public LoadInjection(LoadFlowNode node, Load[] loads) : base(node)
    {
      this.mLoads = loads;
    }
    public override InjectionType InjectionType { get { return InjectionType.Load; } }

    public override void Update()
    {
      this.Current = CalculateLoadCurrents(mNode.Voltage, mNode.NomVoltage);
    }
    /// <summary>
    /// True only when every load is phase-to-phase, which includes an empty load array; one
    /// phase-to-neutral load makes the whole set use the wye branch.
    /// </summary>
    public bool IsPhaseToPhase
    {
      get
      {
        foreach (Load load in mLoads) if (!load.IsPhaseToPhase) return false;
        return true;
      }
    }

    internal override ComplexSet Power 
    {
      get
      {
        return new ComplexSet(mPower[0] / 1000, mPower[1] / 1000, mPower[2] / 1000);
      }
    }

    protected ComplexSet CalculateLoadCurrents(ComplexSet voltage, float nomVoltage)
    {

      Complex powerPh;
      ComplexSet currComplex = ComplexSet.Zero;
	    // Reset so that mPower holds only this call's total and does not accumulate over repeated
	    // Updates.
	    mPower = ComplexSet.Zero;

      // Phase-to-neutral base used in the wye branch, while the delta branch scales against the
      // line-to-line nominal voltage.
      float nomVoltagePh = (float)(nomVoltage / ComplexSet.SQRT3);
      foreach (Load load in mLoads)
      {
        if (IsPhaseToPhase)
        {
          ComplexSet currPhase = ComplexSet.Zero;
          // Delta branch: element 0 spans phases 0 and 1, element 1 spans 1 and 2, element 2 spans
          // 2 and 0; each is skipped when either phase is disconnected or the two voltages are
          // equal, to avoid dividing by zero.
          if (load.PhElement[0] && load.ParentNode.PhConnected[1] && load.ParentNode.PhConnected[0]
              && voltage[1] != voltage[0])
          {
            powerPh = PhaseLoad(voltage[1] - voltage[0], nomVoltage,
                                 load.Loading[0] * 1000, load.PvQv[0]);
            mPower[0] += powerPh;
            currPhase[0] = Complex.Conj(powerPh / (voltage[1] - voltage[0]));
          }
          if (load.PhElement[1] && load.ParentNode.PhConnected[2] && load.ParentNode.PhConnected[1]
              && voltage[2] != voltage[1])
          {
            powerPh = PhaseLoad(voltage[2] - voltage[1], nomVoltage,
                                 load.Loading[1] * 1000, load.PvQv[1]);
            mPower[1] += powerPh;
            currPhase[1] = Complex.Conj(powerPh / (voltage[2] - voltage[1]));
          }
          if (load.PhElement[2] && load.ParentNode.PhConnected[0] && load.ParentNode.PhConnected[2]
              && voltage[0] != voltage[2])
          {
            powerPh = PhaseLoad(voltage[0] - voltage[2], nomVoltage,
                                 load.Loading[2] * 1000, load.PvQv[2]);
            mPower[2] += powerPh;
            currPhase[2] = Complex.Conj(powerPh / (voltage[0] - voltage[2]));
          }
          // Each line current is the branch current entering that phase minus the one leaving it;
          // for example, phase 0 receives the 2→0 branch and feeds the 0→1 branch.
          currComplex[0] += currPhase[2] - currPhase[0];
          currComplex[1] += currPhase[0] - currPhase[1];
          currComplex[2] += currPhase[1] - currPhase[2];
        }
        else 
        {
          // Wye branch: each connected phase with non-zero voltage draws I = conj(S/V), with S
          // given by the voltage-dependent model in PhaseLoad.
          if (load.PhElement[0] && load.ParentNode.PhConnected[0] && voltage[0] != Complex.Zero)
          {
            powerPh = PhaseLoad(voltage[0], nomVoltagePh, load.Loading[0] * 1000, load.PvQv[0]);
            mPower[0] += powerPh;
            currComplex[0] += Complex.Conj(powerPh/voltage[0]);
          }
          if (load.PhElement[1] && load.ParentNode.PhConnected[1] && voltage[1] != Complex.Zero)
          {
            powerPh = PhaseLoad(voltage[1], nomVoltagePh, load.Loading[1] * 1000, load.PvQv[1]);
            mPower[1] += powerPh;
            currComplex[1] += Complex.Conj(powerPh / voltage[1]);
          }
          if (load.PhElement[2] && load.ParentNode.PhConnected[2] && voltage[2] != Complex.Zero)
          {
            powerPh = PhaseLoad(voltage[2], nomVoltagePh, load.Loading[2] * 1000, load.PvQv[2]);
            mPower[2] += powerPh;
            currComplex[2] += Complex.Conj(powerPh / voltage[2]);
          }
        }
      }
      return currComplex; 
    }

    /// <summary>
    /// Scales the nominal power by voltPu raised to an exponent, applied separately to the real and
    /// the imaginary part, using pvqv.Re and pvqv.Im as exponents at or above 0.7 pu.
    /// </summary>
    protected Complex PhaseLoad(Complex voltage, float nomVoltageMag, Complex power, Complex pvqv)
    {
      double voltMag = Complex.Abs(voltage);
      if (voltMag == 0) return Complex.Zero;

      double voltPu = voltMag/ nomVoltageMag;
      // Below 0.7 pu the exponent is blended linearly so that it equals the given exponent at 0.7
      // pu and 2 at 0 pu; for example, with pvqv.Re = 0 and voltPu = 0.35, pExp ≈ 1, so P is about
      // 0.35·P0.
      double pExp = voltPu >= 0.7 ? pvqv.Re : -2.8571 * voltPu + 1.4286 * voltPu * pvqv.Re + 2;
      double qExp = voltPu >= 0.7 ? pvqv.Im : -2.8571 * voltPu + 1.4286 * voltPu * pvqv.Im + 2;
      double re = power.Re * Math.Pow(voltPu, pExp);
      double im = power.Im * Math.Pow(voltPu, qExp);
      return new Complex(re, im);
    }
  }

  /// <summary>
  /// Load fed through a distribution transformer: it adds the transformer's series and shunt loss
  /// currents to the load current and computes the secondary-side voltage.
  /// </summary>
  class TransLoadInjection : LoadInjection
  {
    internal ComplexSet mSecVolt;
    internal ComplexSet mPrimaryCurrent;
    internal DistributionTransformer mTrans;

    public TransLoadInjection(LoadFlowNode node, 
                              Load[] loads, DistributionTransformer trans) : base(node, loads)
    {
      mTrans = trans;
      mSecVolt = ComplexSet.Zero;
      mPrimaryCurrent = ComplexSet.Zero;
    }

    public override InjectionType InjectionType {get {return InjectionType.TransLoad;}}

    public override void Update()
    {
      // Must run first: the base class overwrites Current, and the loss currents are then added on
      // top of that fresh value.
      base.Update();
      mPrimaryCurrent = this.Current;
      ComplexSet tempCurrent = ComplexSet.Zero;
      // Tapped impedance scaled to ohms by the transformer's base impedance.
      Complex printedZ = mTrans.TappedImpedance * this.mTrans.TransRef.BaseImpedance;
      // Current that draws the series loss power |I|²·Z at the node voltage, so the load and the
      // winding losses appear together at the primary node.
      if (mNode.PhConnected[0] && mNode.Voltage[0] != Complex.Zero)
        tempCurrent[0] = Complex.Conj(mPrimaryCurrent[0] * Complex.Conj(mPrimaryCurrent[0]) * printedZ / mNode.Voltage[0]);
      if (mNode.PhConnected[1] && mNode.Voltage[1] != Complex.Zero)
        tempCurrent[1] = Complex.Conj(mPrimaryCurrent[1] * Complex.Conj(mPrimaryCurrent[1]) * printedZ / mNode.Voltage[1]);
      if (mNode.PhConnected[2] && mNode.Voltage[2] != Complex.Zero)
        tempCurrent[2] = Complex.Conj(mPrimaryCurrent[2] * Complex.Conj(mPrimaryCurrent[2]) * printedZ / mNode.Voltage[2]);
      ComplexSet shuntCurrents = ShuntLossCurrents();
      //The anti-loss currents always flow into the transformer
      Current[0] += tempCurrent[0] + shuntCurrents[0];
      Current[1] += tempCurrent[1] + shuntCurrents[1];
      Current[2] += tempCurrent[2] + shuntCurrents[2];

      // Voltage drop across the winding from the total current, then shifted to the secondary side
      // by DistTransShift with isVoltage set to true.
      mSecVolt[0] = mNode.Voltage[0] - (mPrimaryCurrent[0] + tempCurrent[0]) * printedZ;
      mSecVolt[1] = mNode.Voltage[1] - (mPrimaryCurrent[1] + tempCurrent[1]) * printedZ;
      mSecVolt[2] = mNode.Voltage[2] - (mPrimaryCurrent[2] + tempCurrent[2]) * printedZ;
      mSecVolt = LoadFlowTransFunctions.DistTransShift(mTrans, mSecVolt, true);
    }

    /// <summary>
    /// Per-phase core-loss power, V·conj(I)/1000, using the same currents that Update adds.
    /// </summary>
    internal ComplexSet ShuntLossPower
    {
      get
      {
        ComplexSet lossPower = ComplexSet.Zero;
        ComplexSet currents = ShuntLossCurrents();
        lossPower[0] = (mNode.Voltage[0] * Complex.Conj(currents[0])) / 1000;
        lossPower[1] = (mNode.Voltage[1] * Complex.Conj(currents[1])) / 1000;
        lossPower[2] = (mNode.Voltage[2] * Complex.Conj(currents[2])) / 1000;
        return lossPower;
      }
    }

    /// <summary>
    /// Constant-impedance loss current: the rated Losses·1000 is scaled by the square of the
    /// per-unit phase voltage; for example, at 1.05 pu the loss power is 1.1025 times the rated
    /// value.
    /// </summary>
    private ComplexSet ShuntLossCurrents()
    {
      double voltMagPh = this.mNode.NomVoltage / ComplexSet.SQRT3;
      ComplexSet lossCurrent = ComplexSet.Zero;
      if (this.mTrans.PhElement[0] && this.mNode.PhConnected[0] && mNode.Voltage[0] != Complex.Zero)
        lossCurrent[0] = Complex.Conj(mTrans.TransRef.Losses * 1000 *
                                        Complex.AbsSq(mNode.Voltage[0] / voltMagPh) 
                                        / mNode.Voltage[0]);
      if (this.mTrans.PhElement[1] && this.mNode.PhConnected[1] && mNode.Voltage[1] != Complex.Zero)
        lossCurrent[1] = Complex.Conj(mTrans.TransRef.Losses * 1000 *
                                        Complex.AbsSq(mNode.Voltage[1] / voltMagPh) 
                                        / mNode.Voltage[1]);
      if (this.mTrans.PhElement[2] && this.mNode.PhConnected[2] && mNode.Voltage[2] != Complex.Zero)
        lossCurrent[2] = Complex.Conj(mTrans.TransRef.Losses * 1000 *
                                        Complex.AbsSq(mNode.Voltage[2] / voltMagPh) 
                                        / mNode.Voltage[2]);
      return lossCurrent;
    }

  }

  /// <summary>
  /// Constant-power injection: each phase in mPhasing draws I = conj(S·1000/V) at the present node
  /// voltage.
  /// </summary>
  class PowerInjection : Injection
  {
    protected ComplexSet mPower;
    protected InjectionType mInjectionType;
    protected Phasing mPhasing;
    public PowerInjection(LoadFlowNode node, InjectionType injectionType,
                          ComplexSet power, Phasing phasing)
      : base(node)
    {
      mPower = power;
      mInjectionType = injectionType;
      mPhasing = phasing;
    }
    public override InjectionType InjectionType { get { return mInjectionType; } }

    /// <summary>
    /// A phase outside mPhasing, or one with zero voltage, keeps whatever Current it had before.
    /// </summary>
    public override void Update()
    {
      if (mPhasing[0] && mNode.Voltage[0] != Complex.Zero)
        this.Current[0] = Complex.Conj(mPower[0] * 1000 / mNode.Voltage[0]);
      if (mPhasing[1] && mNode.Voltage[1] != Complex.Zero)
        this.Current[1] = Complex.Conj(mPower[1] * 1000 / mNode.Voltage[1]);
      if (mPhasing[2] && mNode.Voltage[2] != Complex.Zero)
        this.Current[2] = Complex.Conj(mPower[2] * 1000 / mNode.Voltage[2]);
    }
  }

  /// <summary>
  /// Constant-impedance injection: the power is rated at nominal phase voltage and scales with the
  /// square of the per-unit voltage.
  /// </summary>
  class ImpedanceInjection : Injection
  {
    protected ComplexSet mPower;
    protected InjectionType mInjType;
    protected Phasing mPhasing;
    public ImpedanceInjection(LoadFlowNode node, InjectionType type, 
                        ComplexSet power, Phasing phasing) : base(node)
    {
      mPower = power;
      mPhasing = phasing;
      mInjType = type;
    }

    public override InjectionType InjectionType {
      get { return mInjType; }
    }

    public override void Update()
    {
      // Example: at 0.9 pu the current carries 0.81 times the rated power, because AbsSq(V/Vph) is
      // 0.81.
      double voltMagPh = mNode.NomVoltage / ComplexSet.SQRT3;
	    if (this.mPhasing[0] && mNode.Voltage[0] != Complex.Zero)
      {
        this.Current[0] = Complex.Conj(mPower[0] * 1000 *
                                       Complex.AbsSq(mNode.Voltage[0] / voltMagPh) /
                                       mNode.Voltage[0]);
      }
	    if (this.mPhasing[1] && mNode.Voltage[1] != Complex.Zero)
      {
        this.Current[1] = Complex.Conj(mPower[1] * 1000 *
                                       Complex.AbsSq(mNode.Voltage[1] / voltMagPh) /
                                       mNode.Voltage[1]);
      }
	    if (this.mPhasing[2] && mNode.Voltage[2] != Complex.Zero)
      {
        this.Current[2] = Complex.Conj(mPower[2] * 1000 *
                                       Complex.AbsSq(mNode.Voltage[2] / voltMagPh) /
                                       mNode.Voltage[2]);
      }
    }
  }
  /// <summary>
  /// Switched capacitor bank: each Update decides on/off from the chosen control quantity with
  /// on/off limits, limits repeated switching, and injects reactive current only while on.
  /// </summary>
  class CapacitorInjection : Injection
  {
    protected ComplexSet mPower;
    protected Capacitor mCapacitor;
    protected bool mOn;
    /// <summary>
    /// Number of consecutive Updates that changed state; -1 means the bank has been latched on
    /// after too many changes.
    /// </summary>
    protected int mNumChanges;

    public CapacitorInjection(Capacitor capacitor)
      : base((LoadFlowNode)capacitor.ParentNode)
    {
      mCapacitor = capacitor;
      mPower = ComplexSet.Zero;
      mNumChanges = 0;
      // Starts on for the Open and Closed control types; other types start off and switch
      // according to their limits.
      mOn = mCapacitor.ControlType == CapacitorControlType.Open
                    || mCapacitor.ControlType == CapacitorControlType.Closed;
      // Rated power is -j·Capacitance per phase, in the same units as other injections before the
      // ×1000 scaling.
      if (mCapacitor.PhElement[0]) mPower[0] = new Complex(0, -mCapacitor.Capacitance[0]);
      if (mCapacitor.PhElement[1]) mPower[1] = new Complex(0, -mCapacitor.Capacitance[1]);
      if (mCapacitor.PhElement[2]) mPower[2] = new Complex(0, -mCapacitor.Capacitance[2]);
    }

    public override InjectionType InjectionType {get {return InjectionType.Capacitor;}}

    public override void Update()
    {
      int p;
      double cntrlVal;
      double currPh = 0;
      Complex pIn = Complex.Zero;              //3 phase power entering switch
      ComplexSet pPh = ComplexSet.Zero;        //per phase powers
      bool isOn = this.mOn;
      Phasing pPhaseConn;
      double voltMagPh;

      #region Calculate Power in On Switch
      if (mCapacitor.ControlType == CapacitorControlType.Vars ||
          mCapacitor.ControlType == CapacitorControlType.Power ||
          mCapacitor.ControlType == CapacitorControlType.Current)
      {
        // Sums complex power and current arriving at the node over lines whose up-phases include
        // the capacitor's phases, for the control types that need them.
        foreach (LoadFlowLine line in mNode.Lines)
        {
          pPhaseConn = line.UpPhases(mNode);
          for (p = 0; p < 3; p++)
            if (pPhaseConn[p] && mCapacitor.PhElement[p])
            {
              pIn += Complex.Conj(line.Current[p]) * mNode.Voltage[p];
              pPh[p] += line.Current[p];
            }
        }
        // Magnitude of the summed apparent power, used as the denominator for the power-factor
        // control value.
        currPh = Complex.Abs(pIn);
      }
      #endregion

      #region Calculate control value [voltMagPh]
      switch (mCapacitor.ControlType)
      {
        //These switch statement are combined hardware and software states.
        case CapacitorControlType.Open:
        case CapacitorControlType.Closed:
          break;
        case CapacitorControlType.Vars:
          // Reactive power per capacitor phase in thousands; for example, pIn.Im = 300000 over 3
          // phases gives 100, compared with OnLimit or OffLimit.
          cntrlVal = pIn.Im / 1000 / this.mCapacitor.PhElement.NumPhases();
          if (mOn) { if (cntrlVal < mCapacitor.OffLimit) isOn = false; }
          else { if (cntrlVal > mCapacitor.OnLimit) isOn = true; }
			    break;
        case CapacitorControlType.Power:
          // Power factor folded to one scale: 0.8 with positive reactive power stays 0.8, but with
          // negative reactive power it becomes 1.2; zero power counts as 1.
          if (currPh == 0) cntrlVal = 1;
          else cntrlVal = pIn.Im >= 0 ? pIn.Re / currPh : 2 - pIn.Re / currPh;
          if (mOn) { if (cntrlVal > mCapacitor.OffLimit) isOn = false; }
          else { if (cntrlVal < mCapacitor.OnLimit) isOn = true; }
          break;
        case CapacitorControlType.Voltage:
          // Average of the capacitor's phase voltages, divided by a phase base taken from the
          // nominal voltage.
          cntrlVal = Complex.Abs(this.mNode.Voltage.InPhaseAverage(mCapacitor.PhElement));
          cntrlVal /= (mNode.NomVoltage/1.73205);
          if (mOn) { if (cntrlVal > mCapacitor.OffLimit) isOn = false; }
          else { if (cntrlVal < mCapacitor.OnLimit) isOn = true; }
          break;
        case CapacitorControlType.Current:
          // Average current magnitude, negated when real power flows backward, so reverse flow
          // yields a negative control value.
          cntrlVal = Complex.Abs(pPh.InPhaseAverage(mCapacitor.PhElement)) *
                     (pIn.Re >= 0 ? 1 : -1);
          if (mOn) { if (cntrlVal < mCapacitor.OffLimit) isOn = false; }
          else { if (cntrlVal > mCapacitor.OnLimit) isOn = true; }
          break;
      }
      #endregion

      #region Number of Changes Processing
      // Once latched (-1), the bank stays on whatever the control value says.
      if (mNumChanges == -1) isOn = true;
	    else
	    {
	      if (isOn != mOn)
	      {
	        mNumChanges++; 
			    // The count resets to zero on any Update without a change, so only 5 consecutive
			    // toggles latch it; for example, on, off, on, off, on over five Updates.
			    if (mNumChanges == 5) //Capacitor has reached max changes
				    {mNumChanges = -1; isOn = true; }
        }
        else
          mNumChanges = 0;
      }
      mOn = isOn;
      #endregion
      
      // Same constant-impedance formula as ImpedanceInjection, so the reactive output follows the
      // square of the per-unit voltage.
      if (mOn)
      {
        voltMagPh = mNode.NomVoltage / ComplexSet.SQRT3;  
	      if (mCapacitor.PhElement[0] && this.mNode.Voltage[0] != Complex.Zero)
        {
          Current[0] = Complex.Conj(mPower[0] * 1000 * 
                                    Complex.AbsSq(mNode.Voltage[0] / voltMagPh) /
                                    mNode.Voltage[0]);
        }
	      if (mCapacitor.PhElement[1] && this.mNode.Voltage[1] != Complex.Zero)
        {
          Current[1] = Complex.Conj(mPower[1] * 1000 *
                                    Complex.AbsSq(mNode.Voltage[1] / voltMagPh) /
                                    mNode.Voltage[1]);
        }
	      if (mCapacitor.PhElement[2] && this.mNode.Voltage[2] != Complex.Zero)
        {
          Current[2] = Complex.Conj(mPower[2] * 1000 *
                                    Complex.AbsSq(mNode.Voltage[2] / voltMagPh) /
                                    mNode.Voltage[2]);
        }
      }
      else
      {
        // When off, every phase is zeroed, unlike the on branch, which leaves zero-voltage phases
        // untouched.
        this.Current = ComplexSet.Zero;
      }
    }
    /// <summary>
    /// False once the switching limit has latched the bank on, which tells the caller that the
    /// control did not settle.
    /// </summary>
    public bool Converged
    {
      get{ return this.mNumChanges != -1;}
    }
  }

  /// <summary>
  /// Motor or generator injection: synchronous machines adjust reactive output to hold the
  /// positive-sequence voltage at RegulatorSetting, and asynchronous machines scale power with
  /// voltage.
  /// </summary>
  class MotorGenInjection : Injection
  {
    protected MotorGenerator mMotorGen;
    private double mGenkVAr;
    /// <summary>
    /// Adaptive gain for the reactive-power step; it persists across Updates, starts at 500 and
    /// changes with each correction.
    /// </summary>
    private float mConvergence;
    private bool mPosDelta;

    public MotorGenInjection(MotorGenerator oMotorGen) : base((LoadFlowNode)oMotorGen.ParentNode)
    {
      mMotorGen = oMotorGen;
      mGenkVAr = oMotorGen.Power.Im;
      if (mGenkVAr > oMotorGen.MaxkVAr) mGenkVAr = oMotorGen.MaxkVAr;
      if (mGenkVAr < oMotorGen.MinkVAr) mGenkVAr = oMotorGen.MinkVAr;
      mConvergence = 500;
    }

    public override InjectionType InjectionType { get { return InjectionType.MotorGen; } }

    public override void Update()
    {
      ComplexSet puVoltage;
      // Positive-sequence component of the node voltages, (Va + a·Vb + a²·Vc)/3, which is then
      // converted to per unit by √3/NomVoltage.
      Complex posSeqVoltage = new Complex(mNode.Voltage[0] +
                                           ComplexSet.a * mNode.Voltage[1] +
                                           ComplexSet.a2 * mNode.Voltage[2]) / 3;
      posSeqVoltage *= ComplexSet.SQRT3 / mNode.NomVoltage;

      puVoltage = new ComplexSet(posSeqVoltage,
                                 ComplexSet.a2 * posSeqVoltage,
                                 ComplexSet.a * posSeqVoltage);
      double voltMag = Complex.Abs(posSeqVoltage);

      Complex power;
      #region Synchronous
      if (mMotorGen.IsSynchronous)
      {
        double voltError;
        // With a zero or negative range the output is pinned to MinkVAr and no regulation takes
        // place.
        float range = mMotorGen.MaxkVAr - mMotorGen.MinkVAr;
        if (range <= 0) mGenkVAr = mMotorGen.MinkVAr;
        else
        {
          voltError = voltMag - mMotorGen.RegulatorSetting;
          // Errors within ±0.0001 pu leave mGenkVAr unchanged.
          if (voltError > .0001 || voltError < -.0001)
          {
            double delta;
            // Halves the gain until the step is smaller than the kVAr range; for example, an error
            // of 0.01 with Power.Re = 100 and a gain of 500 gives -500, then -250, then -125,
            // which is under a range of 200.
            while (true)
            {
              delta = -voltError * mMotorGen.Power.Re * mConvergence;
              //Make sure the delta is reasonable (new Gen value less than that range)
              if (Math.Abs(delta) < range) break;
              mConvergence /= 2;
            }
            // The gain doubles after a step in the same direction as the previous one and drops to
            // a third after a reversal; mPosDelta starts false, so a first negative step counts as
            // the same direction.
            if ((mPosDelta && delta > 0) || (!mPosDelta && delta < 0))
              mConvergence *= 2;
            else mConvergence /= 3;
            mPosDelta = delta > 0 ? true : false;
            mGenkVAr += delta;
            if (mGenkVAr < mMotorGen.MinkVAr) mGenkVAr = mMotorGen.MinkVAr;
            if (mGenkVAr > mMotorGen.MaxkVAr) mGenkVAr = mMotorGen.MaxkVAr;
          }
        }
        // Motors consume the real power and generators supply it; the reactive part is -mGenkVAr
        // for both.
        if (mMotorGen.IsMotor)
          power = new Complex(mMotorGen.Power.Re, -mGenkVAr);
        else
          power = new Complex(-mMotorGen.Power.Re, -mGenkVAr);
      }
      #endregion
      #region Asynchronous
      else
      {
        // Asynchronous: a motor's real power scales with |V| and its reactive power with |V|²,
        // while a generator supplies fixed real power.
        if (mMotorGen.IsMotor)
          power = new Complex(mMotorGen.Power.Re * voltMag, 
                              mMotorGen.Power.Im * Complex.Abs(posSeqVoltage * Complex.Conj(posSeqVoltage)));
        else
          power = new Complex(-mMotorGen.Power.Re,
                              mMotorGen.Power.Im * Complex.Abs(posSeqVoltage * Complex.Conj(posSeqVoltage)));
      }
      #endregion
      // Actual Injected Current
      if (mNode.Voltage[0] != Complex.Zero)
        Current[0] = Complex.Conj(power * 333.3333 / mNode.Voltage[0]);
      // 333.3333 is 1000/3: the three-phase kVA split across three phases in volt-amperes. A phase
      // with zero voltage keeps its previous current.
      if (mNode.Voltage[1] != Complex.Zero)
        Current[1] = Complex.Conj(power * 333.3333 / mNode.Voltage[1]);
      if (mNode.Voltage[2] != Complex.Zero)
        Current[2] = Complex.Conj(power * 333.3333 / mNode.Voltage[2]);
    }
  }

}
