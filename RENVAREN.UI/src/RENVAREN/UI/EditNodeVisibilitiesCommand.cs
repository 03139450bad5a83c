/*
 * Undoable command that replaces the system's whole list of point visibility specs with a new
 * list. The constructor copies the current list, so UnExecute can clear the live list and refill
 * it with the original entries. Redraw is suppressed on the manager's map during each swap.
 */
#region Using directives

using RENVAREN.User;
using System.Collections;
using RENVAREN.Display;

#endregion

namespace RENVAREN.UI
{
    class EditNodeVisibilitiesCommand : Command
    {
        public EditNodeVisibilitiesCommand(
            ArrayList newStyleRules, Manager manager)
        {
            mManager = manager;
            mSystem = manager.System;

            mNewColl = newStyleRules;
            // A new ArrayList holding the current entries, so later changes to the live list don't
            // alter what undo restores.
            mOrigColl = new ArrayList(mSystem.PointVisibilitySpecs);
        }

        public override string Description
        {
            get
            {
                return "Edit Node Visibility Rules";
            }
        }

        protected internal override void Execute()
        {
            base.Execute();

            // Map is dereferenced without a check, so the manager must have a map when this runs.
            mManager.Map.SupressRedraw = true;
            mSystem.PointVisibilitySpecs.Clear();
            foreach (PointVisibilitySpec rule in mNewColl)
                mSystem.PointVisibilitySpecs.Add(rule);

            // Only Execute marks the system dirty; UnExecute leaves IsDirty as it is.
            mSystem.IsDirty = true;
            mManager.Map.SupressRedraw = false;
        }

        protected internal override void UnExecute()
        {
            base.UnExecute();

            mManager.Map.SupressRedraw = true;
            mSystem.PointVisibilitySpecs.Clear();
            foreach (PointVisibilitySpec rule in mOrigColl)
                mSystem.PointVisibilitySpecs.Add(rule);

            mManager.Map.SupressRedraw = false;
        }

        UserSystem mSystem;
        ArrayList mOrigColl;
        ArrayList mNewColl;
        Manager mManager;
    }
}
