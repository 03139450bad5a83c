/*
 * Tab contract exposing a main-tab flag, an editable header and a Windows Forms host element.
 */
using System;
using VellaNia_Host.Windows;
using RENVAREN.Display;
using System.Windows.Forms.Integration;

namespace VellaNia_Host.Controls
{
    public interface IDessViewTab
    {
        bool IsMainTab { get; }
        String Header { get; set; }
        System.Windows.Forms.Integration.WindowsFormsHost GetFormsHost();
    }
}
