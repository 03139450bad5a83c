/*
 * Markup extension that bundles a command name, an optional name and an optional bit index into
 * one XAML object. ProvideValue returns the instance itself, so whatever receives it reads these
 * properties directly.
 */
using System;
using System.Windows.Markup;

namespace VellaNia_Host.MainWindowControls.DessHelpers
{
    public class DessCommandParameter : MarkupExtension
    {
        [ConstructorArgument("name")]
        public string Name { get; set; }
        [ConstructorArgument("command")]
        public string CommandName { get; set; }
        [ConstructorArgument("bitIndex")]
        public int? BitIndex { get; internal set; }

        public DessCommandParameter()
        {
        }

        public DessCommandParameter(string name, string command)
        {
            Name = name;
            CommandName = command;
        }

        public DessCommandParameter(string command, int? bitIndex)
        {
            // Set to empty rather than left null when only a command and bit index are given.
            Name = "";
            CommandName = command;
            BitIndex = bitIndex;
        }

        public DessCommandParameter(string name, string command, int bitIndex)
        {
            Name = name;
            CommandName = command;
            BitIndex = bitIndex;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
