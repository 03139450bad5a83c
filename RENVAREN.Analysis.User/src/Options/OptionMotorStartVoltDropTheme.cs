/*
 * Options page registered under the motor starting voltage drop theme path. It hands the base
 * range page its title, that theme's settings path, its default ranges and a "%" label.
 */
using System.Windows.Forms;
using RENVAREN;
using RENVAREN.User;
using RENVAREN.Util;
using RENVAREN.Display;
using RENVAREN.Analysis.User;

namespace RENVAREN.Analysis.User.Options
{
  [OptionPage("Results.Themes.Motor_Starting.Voltage_Drop")]
  public class OptionMotorStartVoltDropTheme : OptionBasePageThemeRange
  {
    private System.ComponentModel.IContainer components = null;

    public OptionMotorStartVoltDropTheme()
      : base ("Motor Starting Voltage Drop Theme Appearance",
        MotorStartingVoltageDropTheme.IniPath, MotorStartingVoltageDropTheme.DefaultTheme, "%")
    {
      InitializeComponent();
    }

    /// <summary>
    /// Frees the designer container only when disposing is true, then always passes on to the base.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
  }
}
