using System;

namespace RENVAREN.Analysis.User.ArcFlash
{
  /// <summary>
  /// Carries out the arc flash calculations
  /// </summary>
  class ArcFlashCalculation
  {
    double mIArcing;
    double mEnergy;
    double mBoundary;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="empiricalCalc">whether the calculation should be empirical</param>
    /// <param name="openAir">if empirical - whether the arc is open or in a box</param>
    /// <param name="isGrounded">if empirical - whether the system is grounded</param>
    /// <param name="voltage">system nominal voltage</param>
    /// <param name="IFaultBolted">bolted fault calculation</param>
    /// <param name="clearingTime">protection clearing time</param>
    /// <param name="condGap">measure of gap between conductors</param>
    /// <param name="xFactor">coefficient</param>
    /// <param name="workingDistance">working distance</param>
    public ArcFlashCalculation (bool empiricalCalc, bool openAir, bool isGrounded,
      double voltage, double IFaultBolted, double clearingTime,
      double condGap, double xFactor, double workingDistance)
    {
      // Put in terms of kV
      double voltage_kV = voltage / 1000.0;
      // Put in terms of kA
      double IFaultBolted_kA = IFaultBolted / 1000.0;

      // Distances such as condGap and workingDistance are taken in mm, and the boundary is divided
      // by 1000 to give metres.
      if (empiricalCalc)
      {
        // Based on lookups
        double gv_kV;
        // In the low-voltage branch, open air and enclosed arcs use different constants. Above
        // 1000 V a single fit with no gap or enclosure term is used.
        if (voltage <= 1000)
        {
          double k_back = (openAir) ? -0.153 : -0.097;
          gv_kV = Math.Pow(10, k_back + 0.662 * Math.Log10(IFaultBolted_kA) + 0.0966 * voltage_kV + 0.000526 * condGap + 0.5588 * voltage_kV * Math.Log10(IFaultBolted_kA) - 0.00304 * condGap * Math.Log10(IFaultBolted_kA));
        }
        else
        {
          gv_kV = Math.Pow(10, 0.004202 + 0.983 * Math.Log10(IFaultBolted_kA));
        }

        // The arcing current is capped so it never exceeds the bolted fault current.
        if (gv_kV > IFaultBolted_kA)
          gv_kV = IFaultBolted_kA;

        mIArcing = 1000.0 * gv_kV;

        // Incident energy
        double k1 = (openAir) ? -0.792 : -0.555;
        double k2 = (isGrounded) ? -0.113 : 0.0;
        double En = Math.Pow(10, k1 + k2 + 1.0811 * Math.Log10(gv_kV) + 0.0011 * condGap);
        double CF2 = voltage > 1000.0 ? 1.0 : 1.5;
        // Normalised energy is scaled to the actual clearing time against a 0.2 s base, and from
        // 610 mm to the working distance by the distance exponent xFactor. The factor 4.184
        // converts cal to J.
        mEnergy = 4.184 * CF2 * En * (clearingTime / 0.2) * (Math.Pow(610, xFactor) / Math.Pow(workingDistance, xFactor));

        // The boundary is the distance at which the energy falls to 5 J/cm², found by solving the
        // energy expression for distance.
        double d = Math.Pow(4.184 * CF2 * En * (clearingTime / 0.2) * (Math.Pow(610, xFactor) / 5.0), 1.0 / xFactor);
        mBoundary = d / 1000.0;
      }
      else
      {
        mIArcing = IFaultBolted;
        // The theoretical method assumes the arcing current equals the bolted current, and energy
        // falls off with the square of the distance.
        mEnergy = 2.142E6 * voltage_kV * IFaultBolted_kA * clearingTime / (workingDistance * workingDistance);

        double Dc = Math.Sqrt(2.142E6 * voltage_kV * IFaultBolted_kA * clearingTime / 5.0);
        mBoundary = Dc / 1000.0;
      }
    }

    /// <summary>
    /// Arcing current
    /// </summary>
    public float ArcCurrent
    {
      get
      {
        return (float)mIArcing;
      }
    }

    /// <summary>
    /// Energy (J/Cm2)
    /// </summary>
    public float Energy
    {
      get
      {
        return (float)mEnergy;
      }
    }

    /// <summary>
    /// Flash boundary
    /// </summary>
    public float Boundary
    {
      get
      {
        return (float)mBoundary;
      }
    }

    /// <summary>
    /// PPE level (1 .. 5)
    /// </summary>
    public int PPELevel
    {
      get
      {
        // Energy is converted back to cal/cm² for banding. For example, 20 J/cm² is about 4.78
        // cal/cm², which is level 2.
        double cal_cm2 = mEnergy / 4.184;
        if (cal_cm2 < 4.0)
          return 1;
        else if (cal_cm2 < 8.0)
          return 2;
        else if (cal_cm2 < 25.0)
          return 3;
        else if (cal_cm2 < 40.0)
          return 4;
        else
          return 5;
      }
    }

    /// Overrides ToString
    public override string ToString()
    {
      return String.Format("Arc Current: {0}A,  Arc Energy: {1}J/cm2,  Flash Boundary: {2}m", mIArcing, mEnergy, mBoundary);
    }
  }
}
