#region Using directives

using System.Collections.Generic;

#endregion

namespace RENVAREN.UI
{
    /// <summary>
    /// Manages a collection of commands.  Allows commands to be
    /// undone and redone.
    /// </summary>
    public class CommandManager
    {
        #region Constructor

        /// <summary>
        /// Creates a new instance of the CommandManager class.
        /// </summary>
        public CommandManager()
        {
            mUndo = new Stack<Command>();
            mRedo = new Stack<Command>();
        }

        #endregion

        #region CommandManager Properties

        /// <summary>
        /// Gets the description and can be used for the
        /// UI undo menu item.
        /// </summary>
        public Command NextUndo
        {
            get
            {
                return (mUndo.Count == 0) ? (null) : (mUndo.Peek());
            }
        }

        /// <summary>
        /// Gets the description and can be used for the
        /// UI redo menu item.
        /// </summary>
        public Command NextRedo
        {
            get
            {
                return (mRedo.Count == 0) ? (null) : (mRedo.Peek());
            }
        }

        #endregion

        #region CommandManager Methods

        /// <summary>
        /// Called to perform a command the first time.
        /// </summary>
        /// <param name="cmd"></param>
        public void Do(Command cmd)
        {
            mUndo.Push(cmd);
            // Any new command throws away the redo history.
            mRedo.Clear();

            // The command is pushed before it runs, so if Execute throws it is still on the undo
            // stack.
            cmd.Execute();
        }

        /// <summary>
        /// Undo a command
        /// </summary>
        public void Undo()
        {
            if (mUndo.Count > 0)
            {
                Command cmd = mUndo.Pop();
                // The command is moved to the redo stack before it is unexecuted; the same happens
                // in reverse for Redo.
                mRedo.Push(cmd);

                cmd.UnExecute();
            }
        }

        /// <summary>
        /// Redo a command
        /// </summary>
        public void Redo()
        {
            if (mRedo.Count > 0)
            {
                Command cmd = mRedo.Pop();
                mUndo.Push(cmd);

                cmd.Execute();
            }
        }

        /// <summary>
        /// Clears the undo and redo list
        /// </summary>
        public void Clear()
        {
            mUndo.Clear();
            mRedo.Clear();
        }

        /// <summary>
        /// Gets an enumerator of non undone and splitting line commands
        /// </summary>
        /// <returns>Returns a stack of AddNodeCommands that have split lines</returns>
        public IEnumerable<AddNodeCommand> GetSplitLines()
        {
            // Enumerating mUndo runs from newest to oldest, and pushing again onto retVal reverses
            // that, so the result comes out oldest first.
            Stack<AddNodeCommand> retVal = new Stack<AddNodeCommand>();
            foreach (Command cmd in mUndo)
            {
                AddNodeCommand addCmd = cmd as AddNodeCommand;
                if (addCmd == null || !addCmd.DoesSplitLine)
                    continue;
                retVal.Push(addCmd);
            }
            return retVal;
        }

        #endregion

        #region Declarations

        private Stack<Command> mUndo;
        private Stack<Command> mRedo;

        #endregion
    }
}
