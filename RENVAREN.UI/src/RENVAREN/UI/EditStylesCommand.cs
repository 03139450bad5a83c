/*
 * Undoable command that replaces one of the system's three style-rule lists, node, line or label,
 * with a new set of rules. The type passed in selects the list, and any type other than
 * NodeStyleRule or LineStyleRule selects the label list. The constructor snapshots the chosen
 * list, so UnExecute can clear it and refill it with the original rules. Execute clears the list,
 * adds the new rules and marks the system dirty.
 */
#region Using directives

using System;
using RENVAREN.User;
using System.Collections;

#endregion

namespace RENVAREN.UI
{
    public class EditStylesCommand : Command
    {
        public EditStylesCommand(
            ArrayList newStyleRules, UserSystem system, Type styleType, bool autoUpdate)
        {
            mSystem = system;
            mNewColl = newStyleRules;
            mAutoUpdate = autoUpdate;
            mStyleType = styleType;

            // The snapshot is taken at construction, so undo restores the list as it was when the
            // command was built, not when it was executed.
            if (mStyleType == typeof(NodeStyleRule))
                mOrigColl = new ArrayList(mSystem.NodeStyleRules);
            else if (mStyleType == typeof(LineStyleRule))
                mOrigColl = new ArrayList(mSystem.LineStyleRules);
            else
                mOrigColl = new ArrayList(mSystem.LabelStyleRules);
        }

        public override string Description
        {
            get
            {
                if (mStyleType == typeof(NodeStyleRule))
                    return "Edit Node Style Rules";
                else if (mStyleType == typeof(LineStyleRule))
                    return "Edit Line Style Rules";
                else
                    return "Edit Label Style Rules";
            }
        }

        /// <summary>
        /// These overrides don't call the base methods, so Command's executed-state checks do not
        /// apply to this command.
        /// </summary>
        protected internal override void Execute()
        {
            if (mStyleType == typeof(NodeStyleRule))
            {
                mSystem.NodeStyleRules.Clear();
                // Each entry is cast to NodeStyleRule. A wrong-typed entry throws
                // InvalidCastException partway through, after the list has already been cleared.
                foreach (NodeStyleRule rule in mNewColl)
                    mSystem.NodeStyleRules.Add(rule);
            }
            else if (mStyleType == typeof(LineStyleRule))
            {
                mSystem.LineStyleRules.Clear();
                foreach (LineStyleRule rule in mNewColl)
                    mSystem.LineStyleRules.Add(rule);
            }
            else
            {
                mSystem.LabelStyleRules.Clear();
                foreach (LabelStyleRule rule in mNewColl)
                    mSystem.LabelStyleRules.Add(rule);
            }

            // Only Execute sets IsDirty; undoing leaves the flag unchanged.
            mSystem.IsDirty = true;
        }

        /// <summary>
        /// Uses the same type test as Execute, so the list is restored from the snapshot of
        /// whichever list the constructor chose.
        /// </summary>
        protected internal override void UnExecute()
        {
            if (mStyleType == typeof(NodeStyleRule))
            {
                mSystem.NodeStyleRules.Clear();
                foreach (NodeStyleRule rule in mOrigColl)
                    mSystem.NodeStyleRules.Add(rule);
            }
            else if (mStyleType == typeof(LineStyleRule))
            {
                mSystem.LineStyleRules.Clear();
                foreach (LineStyleRule rule in mOrigColl)
                    mSystem.LineStyleRules.Add(rule);
            }
            else
            {
                mSystem.LabelStyleRules.Clear();
                foreach (LabelStyleRule rule in mOrigColl)
                    mSystem.LabelStyleRules.Add(rule);
            }
        }

        UserSystem mSystem;
        ArrayList mOrigColl;
        ArrayList mNewColl;
        bool mAutoUpdate;
        Type mStyleType;
    }
}
