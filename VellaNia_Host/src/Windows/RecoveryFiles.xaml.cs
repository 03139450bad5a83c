/*
 * Modal picker for recovery files found in a backup directory. The constructor adds every file in
 * that directory to Files and binds the list box to it; a directory error is reported through
 * ExceptionHandler and keeps whatever was collected so far. ShowDialog returns false without
 * opening the window when no file was found. Otherwise it shows the window and returns true unless
 * the user closed it without choosing recover or clear. Callers then read CloseType and
 * SelectedItem.
 */
using System;
using System.IO;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using VellaNia_Host.Helper;

namespace VellaNia_Host.Windows
{
    /// <summary>
    /// Interaction logic for RecoveryFiles.xaml
    /// </summary>
    public partial class RecoveryFiles : Window
    {
        public enum CloseTypes
        {
            RecoverSelected,
            ClearRecoveryFiles,
            Cancel,
        }

        /// <summary>
        /// Stays Cancel unless a button with parameter recover or clear was clicked, so closing
        /// through the title bar counts as cancel.
        /// </summary>
        public CloseTypes CloseType = CloseTypes.Cancel;
        public List<RecoveryFile> Files = new List<RecoveryFile>();
        public RecoveryFile SelectedItem { get { return (RecoveryFile)lstFiles.SelectedItem; } }
        
        public RecoveryFiles(String backupDir)
        {
            InitializeComponent();
            try
            {
                if (Directory.Exists(backupDir))
                {
                    foreach (string f in Directory.GetFiles(backupDir))
                    {
                        Files.Add(new RecoveryFile(f));
                    }
                }
            }
            catch (Exception _e)
            {
                ExceptionHandler.Handle(_e);
            }
            lstFiles.ItemsSource = Files;
            
        }

        new public void Show()
        {
            throw new Exception("This window does not support interaction with other windows.  Use ShowDialog() instead.");
        }

        public void Button_Click(object sender, EventArgs e)
        {
            // Any other CommandParameter leaves CloseType unchanged but still closes the window.
            switch ((sender as Button).CommandParameter.ToString())
			{
                case "recover":
                    CloseType = CloseTypes.RecoverSelected;
                    break;

                case "clear":
                    CloseType = CloseTypes.ClearRecoveryFiles;
                    break;
                    
            }
            Close();
        }

        new public bool ShowDialog()
        {
            if (Files.Count < 1) return false;
            base.ShowDialog();
            if (CloseType == CloseTypes.Cancel) return false;
            else return true;
        }

        public class RecoveryFile
        {
            public string Filename { get { return System.IO.Path.GetFileNameWithoutExtension(Path); } }
            /// <summary>
            /// Modified and ToString read the file's last write time on each access, not once at
            /// construction.
            /// </summary>
            public string Modified { get { return System.IO.File.GetLastWriteTime(Path).ToString(); } }
            public string Path = "";

            public RecoveryFile(string p)
            {
                Path = p;
            }

            public override String ToString()
            {
                return System.IO.Path.GetFileNameWithoutExtension(Path) + " - " + System.IO.File.GetLastWriteTime(Path).ToString();
            }
        }
    }
}
