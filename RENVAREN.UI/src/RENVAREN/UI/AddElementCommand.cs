/*
 * Undoable command that either adds an element to the power system or removes it, depending on the
 * flag given at construction. Execute does the chosen action and UnExecute does the opposite. Each
 * first calls the base method, which throws InvalidOperationException if the command is already in
 * that state.
 */
#region Using directives

using System.Collections.Generic;
using RENVAREN.User;
using System.ComponentModel;

#endregion

namespace RENVAREN.UI
{
    public class AddElementCommand : Command
    {
    #region Constructor

        public AddElementCommand(Element elmt, UserSystem system, bool add)
        {
            this.mElmt = elmt;
            this.mSystem = system;
            this.mAdd = add;
        }

    #endregion

    #region Command Override Members

        public override string Description
        {
            get
            {
                return (mAdd) ? ("Add Element") : ("Remove Element");
            }
        }

        /// <summary>
        /// Adding passes the element object itself, while removing goes by its SubType and ID.
        /// Those two values must therefore still match the stored instance whenever the command is
        /// undone or redone.
        /// </summary>
        protected internal override void Execute()
        {
            base.Execute();

            if (this.mAdd)
                ((PowerSystem)this.mSystem).Elements.Add(this.mElmt);
            else
                ((PowerSystem)this.mSystem).Elements.Remove(this.mElmt.SubType, this.mElmt.ID);
        }

        protected internal override void UnExecute()
        {
            base.UnExecute();

            if (this.mAdd)
                ((PowerSystem)this.mSystem).Elements.Remove(this.mElmt.SubType, this.mElmt.ID);
            else
                ((PowerSystem)this.mSystem).Elements.Add(this.mElmt);
        }

    #endregion

    #region Private Members

        private Element mElmt;
        /// <summary>
        /// Declared as UserSystem but cast to PowerSystem on every use, so it must be a PowerSystem
        /// or Execute and UnExecute throw InvalidCastException.
        /// </summary>
        private UserSystem mSystem;
        private bool mAdd;

    #endregion
    }
}
