/*
 * Undoable command that removes one PointVisibilitySpec from the system's list and redraws the map
 * when a map is attached. Execute records the spec's position before removing it, so UnExecute can
 * reinsert it at that same index.
 */
#region Using directives

using System;
using System.Collections.Generic;
using RENVAREN.User;
using RENVAREN.Display;
using System.ComponentModel;

#endregion

namespace RENVAREN.UI
{
    public class DeleteNodeTypeCommand : Command
    {
        public DeleteNodeTypeCommand(object obj, Manager manager)
        {
            mManager = manager;
            mObj = obj;

            mSystem = manager.System;
        }

        public override string Description
        {
            get
            {
                return "Delete node type";
            }
        }

        protected internal override void Execute()
        {
            base.Execute();

            // IndexOf must run before Remove; afterwards the spec is gone and its old position
            // would be lost.
            oldIndex = mManager.System.PointVisibilitySpecs.IndexOf(mObj as PointVisibilitySpec);
            mManager.System.PointVisibilitySpecs.Remove(mObj as PointVisibilitySpec);

            if (mManager.Map != null)
                mManager.Map.RenderMap(true);
        }

        protected internal override void UnExecute()
        {
            base.UnExecute();

            // If Execute found no match, oldIndex is -1 and undo appends the spec to the end
            // instead of inserting it.
            if (oldIndex != -1)
                mManager.System.PointVisibilitySpecs.Insert(oldIndex, mObj as PointVisibilitySpec);
            else
                mManager.System.PointVisibilitySpecs.Add(mObj as PointVisibilitySpec);

            if (mManager.Map != null)
                mManager.Map.RenderMap(true);
        }

        private Manager mManager;
        private object mObj;
        private UserSystem mSystem;
        private int oldIndex;
    }
}
