/*
 * Bundles a command's display text with the action it runs and an optional predicate deciding
 * whether it can run, all passed at construction; the predicate is null when omitted.
 */
using System;

namespace RENVAREN.UI {

    public class ModuleCommand {

        public Action<object> ExecuteCommand { get; private set; }
        public Predicate<object> CanExecuteCommand { get; private set; }
        public string Text { get; private set; }
        public string Description { get; private set; }

        public ModuleCommand(string text, Action<object> execute, Predicate<object> canExecute = null) {
            Text = text;
            ExecuteCommand = execute;
            CanExecuteCommand = canExecute;
        }

    }
}
