/*
 * Holds one node's inputs for an arc flash study: nominal voltage, minimum and maximum fault
 * currents with their clearing times and protection devices, a description and a grounding flag. A
 * second set of arc-fault results is filled in later through the property setters. ToString
 * returns the description, so lists of these objects show it.
 */
using RENVAREN;
using RENVAREN.User;
using RENVAREN.Detailed;

namespace RENVAREN.Analysis.User.ArcFlash
{
  /// <summary>
  /// Class to hold data for arc flash calculations
  /// </summary>
  public class DessNodeArcData 
  {
    public DessNode Node { get; set; }
    public int Voltage { get; set; }
    public float MinFault { get; set; }
    public float MaxFault { get; set; }
    public float MinClearing { get; set; }
    public float MaxClearing { get; set; }
    public Protection MinProtection { get; set; }
    public Protection MaxProtection { get; set; }
    public string Description { get; set; }
    public bool Grounded { get; set; }

    /// <summary>
    /// Arc-fault counterparts of the bolted-fault values above. The constructor leaves them at -1
    /// or null.
    /// </summary>
    public float MinArcFault { get; set; }
    public float MaxArcFault { get; set; }
    public float MinArcClearing { get; set; }
    public float MaxArcClearing { get; set; }
    public Protection MinArcProt { get; set; }
    public Protection MaxArcProt { get; set; }

    public DessNodeArcData(int mVoltage, float mMinFault, float mMaxFault,
      float mMinClearing, float mMaxClearing,Protection mMinProtection,
      Protection mMaxProtection, string mDescription, bool mGrounded, DessNode theNode)
    {
      this.Node = theNode;
      this.Voltage = mVoltage;
      this.MinFault = mMinFault;
      this.MaxFault = mMaxFault;
      this.MinClearing = mMinClearing;
      this.MaxClearing = mMaxClearing;
      this.MinProtection = mMinProtection;
      this.MaxProtection = mMaxProtection;
      this.Description = mDescription;
      this.Grounded = mGrounded;

      // No parameter feeds these. The -1 values and nulls stand until a caller assigns real
      // results.
      this.MinArcClearing = -1f;
      this.MaxArcClearing = -1f;
      this.MinArcFault = -1f;
      this.MaxArcFault = -1f;
      this.MinArcProt = null;
      this.MaxArcProt = null;
    }

    /// <summary>
    /// Override ToString method
    /// </summary>
    /// <returns>the description</returns>
    public override string ToString()
    {
      return Description;
    }
  }
}
