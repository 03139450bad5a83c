using System;
using System.IO;
using System.Windows.Forms;

namespace Dess7.UI.Docs
{
    /// <summary>
    /// Opens the editor's help file (Docs/dess7.chm beside the program) at its table of contents;
    /// as with the editor's own help, nothing is shown when the file is missing.
    /// </summary>
    public static class DessHelpProvider
    {
        public static void ShowHelpTableOfContents()
        {
            string target = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Docs", "dess7.chm");
            if (File.Exists(target))
                Help.ShowHelp(null, target, HelpNavigator.TableOfContents);
        }
    }
}
