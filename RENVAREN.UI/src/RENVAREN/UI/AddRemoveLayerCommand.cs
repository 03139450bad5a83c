/*
 * Undoable command that adds or removes either a map layer or an electrical layer, chosen by
 * whether the object is a BackgroundLayer. Map layers go to or from the system's background maps,
 * and electrical layers go to or from the power system's references. Removing an electrical layer
 * first deletes the nodes on it, together with their connected lines and elements, through a
 * nested DeleteNodesLinesCommand. Adding the layer back undoes that nested command.
 */
#region Using directives

using System.Collections.Generic;
using RENVAREN.User;
using RENVAREN.Display;
using System.ComponentModel;

#endregion

namespace RENVAREN.UI
{
    public class AddRemoveLayerCommand : Command
    {
        public AddRemoveLayerCommand(object obj, Manager manager, bool add)
        {
            mManager = manager;
            mObj = obj;

            // Any object that is not a BackgroundLayer is cast to DessLayer later, so it must be
            // one or adding and removing throw.
            mIsBackground = obj is BackgroundLayer;

            mSystem = manager.System;
            mAdd = add;

            mDelNodesLinesCmd = null;
        }

        public override string Description
        {
            get
            {
                string act = mAdd ? "Add" : "Remove";
                return mIsBackground ? act + " Map Layer" : act + " Electrical Layer";
            }
        }

        protected internal override void Execute()
        {
            base.Execute();

            if (mAdd)
                AddLayer();
            else
                RemoveLayer();
        }

        protected internal override void UnExecute()
        {
            base.UnExecute();

            if (mAdd)
                RemoveLayer();
            else
                AddLayer();
        }

        private void AddLayer()
        {
            if (mIsBackground)
                mSystem.BackgroundMaps.Add((BackgroundLayer)mObj);
            else
            {
                ((PowerSystem)mSystem).References.Add((DessLayer)mObj);

                // On the first add this field is still null, so nothing more happens. After a
                // removal, it brings back the nodes and lines that removal deleted.
                if (mDelNodesLinesCmd != null)
                    mDelNodesLinesCmd.UnExecute();
            }
        }

        private void RemoveLayer()
        {
            if (mIsBackground)
                mSystem.BackgroundMaps.Remove((BackgroundLayer)mObj);
            else
            {
                DessObjectCollection objColl = new DessObjectCollection();
                // Nodes are matched by comparing their LayerRef by reference with the layer object
                // itself.
                foreach (Node node in ((PowerSystem)mSystem).Nodes.Values)
                    if (node.LayerRef == (object)mObj)
                        objColl.Add(node);

                // Reset on every removal so a later add restores only what this removal deleted.
                // When no nodes match, no nested command is created.
                mDelNodesLinesCmd = null;
                if (objColl.Count > 0)
                {
                    mDelNodesLinesCmd = new DeleteNodesLinesCommand(objColl, mManager);
                    // Executed directly rather than through CommandManager, so it never enters the
                    // undo stack and is reverted only via AddLayer.
                    mDelNodesLinesCmd.Execute();
                }

                ((PowerSystem)mSystem).References.Remove(1, ((DessLayer)mObj).ID);
            }

        }

        private Manager mManager;
        private object mObj;
        private bool mIsBackground;
        private UserSystem mSystem;
        private bool mAdd;
        private DeleteNodesLinesCommand mDelNodesLinesCmd;
    }
}
