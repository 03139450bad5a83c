#region Using directives

using System;

#endregion

namespace RENVAREN.UI
{
    /// <summary>
    /// Provides an abstract base class for all commands.
    /// </summary>
    public abstract class Command
    {
        #region Constructor

        /// <summary>
        /// Called from derived class to set common data.
        /// </summary>
        protected Command()
        {
            // A new command starts unexecuted, so UnExecute before Execute throws.
            mIsExecuted = false;
        }

        #endregion

        #region Command Methods

        /// <summary>
        /// Gets a description of the command.  This can be used 
        /// to set undo and redo UI items.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Executes the command. Checks and sets the IsExecuted
        /// flag.  Derived class should override the Execute
        /// method to perform the desired action and also should
        /// call the base class Execute to manage the flags.
        /// </summary>
        protected internal virtual void Execute()
        {
            // This flag makes Execute and UnExecute alternate; calling either one twice in a row
            // throws InvalidOperationException.
            if (mIsExecuted)
                throw new InvalidOperationException("Command already executed");

            mIsExecuted = true;
        }

        /// <summary>
        /// Un-Executes the command. Checks and sets the 
        /// IsExecuted flag.  Derived class should override 
        /// the UnExecute method to perform the desired action and
        /// also should call the base class UnExecute to manage the flags.
        /// </summary>
        protected internal virtual void UnExecute()
        {
            if (!mIsExecuted)
                throw new InvalidOperationException("Command already unexecuted");

            mIsExecuted = false;
        }

        #endregion

        #region Declarations

        private bool mIsExecuted;

        #endregion
    }
}
