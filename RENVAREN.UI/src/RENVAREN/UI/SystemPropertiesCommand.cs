/*
 * Holds a before-and-after pair of system settings as an undoable command. Execute writes the new
 * phase A, B and C values and the map unit, and UnExecute writes the old ones the same way.
 */
namespace RENVAREN.UI
{
	public class SystemPropertiesCommand : Command
	{
		private Manager mManager;
		private RENVAREN.User.SystemSettings mOld;
		private RENVAREN.User.SystemSettings mNew;

		public SystemPropertiesCommand(
			Manager manager,
			RENVAREN.User.SystemSettings oldSettings,
			RENVAREN.User.SystemSettings newSettings)
    {
      mManager = manager;
      mOld = oldSettings;
      mNew = newSettings;
    }

    public override string Description
    {
      get { return "Change system settings"; }
    }

    protected internal override void Execute()
    {
      base.Execute();
      // The phases go to both the system and the dialog manager so the two stay in step; undo has
      // to restore both.
      mManager.System.PhaseA = mNew.A;
      mManager.System.PhaseB = mNew.B;
      mManager.System.PhaseC = mNew.C;
			((RENVAREN.BaseUI.DialogManager)mManager.DialogManager).PhaseA = mNew.A;
			((RENVAREN.BaseUI.DialogManager)mManager.DialogManager).PhaseB = mNew.B;
			((RENVAREN.BaseUI.DialogManager)mManager.DialogManager).PhaseC = mNew.C;	
      mManager.System.CoordinateUnit = mNew.MapUnit;
      // The view refresh only runs when a map exists, so the settings still apply without one.
      if (mManager.Map != null)
        mManager.Map.OnViewChanged();
    }

    protected internal override void UnExecute()
    {
      base.UnExecute();
      mManager.System.PhaseA = mOld.A;
      mManager.System.PhaseB = mOld.B;
      mManager.System.PhaseC = mOld.C;
			((RENVAREN.BaseUI.DialogManager)mManager.DialogManager).PhaseA = mOld.A;
			((RENVAREN.BaseUI.DialogManager)mManager.DialogManager).PhaseB = mOld.B;
			((RENVAREN.BaseUI.DialogManager)mManager.DialogManager).PhaseC = mOld.C;
      mManager.System.CoordinateUnit = mOld.MapUnit;
      if (mManager.Map != null)
        mManager.Map.OnViewChanged();
    }
  }
}
