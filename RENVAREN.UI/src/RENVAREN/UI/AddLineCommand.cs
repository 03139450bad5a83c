/*
 * Undoable command that adds one line to the power system's line collection or removes it. The
 * flag set at construction picks which, and UnExecute runs the opposite helper, after the base
 * class checks that the command is currently executed.
 */
#region Using directives

using System.Collections.Generic;
using RENVAREN.User;
using RENVAREN.Util;

#endregion

namespace RENVAREN.UI
{
    public class AddLineCommand : Command
    {
        public AddLineCommand(DessLine line, UserSystem system, bool add)
        {
            this.mLine = line;
            this.mSystem = system;
            this.mAdd = add;
        }

        public override string Description
        {
            get
            {
                return (mAdd) ? ("Add Line") : ("Remove Line");
            }
        }

        protected internal override void Execute()
        {
            base.Execute();

            if (this.mAdd)
                AddLine();
            else
                RemoveLine();
        }

        protected internal override void UnExecute()
        {
            base.UnExecute();

            if (this.mAdd)
                RemoveLine();
            else
                AddLine();
        }

        /// <summary>
        /// Re-adds the same DessLine instance, so an undo after a removal restores the very object
        /// that was taken out.
        /// </summary>
        private void AddLine()
        {
            ((PowerSystem)mSystem).Lines.Add(mLine);
        }

        /// <summary>
        /// Removal is by ID alone, so the line's ID must not change between Execute and UnExecute.
        /// </summary>
        private void RemoveLine()
        {
            ((PowerSystem)mSystem).Lines.Remove(mLine.ID);
        }

        private DessLine mLine;
        private UserSystem mSystem;
        private bool mAdd;
    }
}
