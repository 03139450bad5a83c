/*
 * Undoable command that adds a reference item to the power system's references or removes it, as
 * the constructor's flag chooses. UnExecute performs the opposite action after the base class
 * verifies the executed state.
 */
#region Using directives

using System.Collections.Generic;
using RENVAREN.User;

#endregion

namespace RENVAREN.UI
{
    public class AddReferenceCommand : Command
    {
    #region Constructor

        public AddReferenceCommand(Reference refItem, UserSystem system, bool add)
        {
            this.mRef = refItem;
            this.mSystem = system;
            this.mAdd = add;
        }

    #endregion

    #region Command Override Members

        public override string Description
        {
            get
            {
                return (mAdd) ? ("Add Reference Item") : ("Remove Reference Item");
            }
        }

        /// <summary>
        /// Adding uses the reference object itself, while removing uses its SubType and ID. Undoing
        /// a removal re-adds the same instance that was removed.
        /// </summary>
        protected internal override void Execute()
        {
            base.Execute();

            if (this.mAdd)
                ((PowerSystem)this.mSystem).References.Add(this.mRef);
            else
                ((PowerSystem)this.mSystem).References.Remove(this.mRef.SubType, this.mRef.ID);
        }

        protected internal override void UnExecute()
        {
            base.UnExecute();

            if (this.mAdd)
                ((PowerSystem)this.mSystem).References.Remove(this.mRef.SubType, this.mRef.ID);
            else
                ((PowerSystem)this.mSystem).References.Add(this.mRef);
        }

    #endregion


    #region Private Members

        private Reference mRef;
        /// <summary>
        /// Cast to PowerSystem in both Execute and UnExecute, so any other UserSystem makes them
        /// throw InvalidCastException.
        /// </summary>
        private UserSystem mSystem;
        private bool mAdd;

        #endregion


    }
}
