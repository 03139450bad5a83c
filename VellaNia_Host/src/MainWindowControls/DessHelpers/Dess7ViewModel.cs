/*
 * Routes DESS command strings from the host. Most-recently-used file opening, reopening the last
 * file, file close, result and meter reports, operations plugins and the single-line diagram
 * window are handled here. Every other command goes to the base view model. Analysis is allowed
 * only with an open system and a feature bit, taken from the command parameter, that passes the
 * purchase check.
 */
using System;
using RENVAREN.Analysis.User;
using RENVAREN.User;
using VellaNia_Host.Controls;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using VellaNia_Host.Controls.DESS_Reports.Meters;
using VellaNia_Host.Helper;
using VellaNia_Host.Switching;

namespace VellaNia_Host.MainWindowControls.DessHelpers
{
    public class Dess7ViewModel : DessViewModelBase
    {
        public Dess7ViewModel(DessHost dessHost)
            : base(dessHost)
        {
        }

        public override void DoDessCommand(string cmd)
        {
            if (cmd.Contains("cmdFileMRU"))
            {
                var filenames = Dess.DESSManager.MRU.Paths;
                // The text after the 10-character prefix cmdFileMRU is the list index, so
                // cmdFileMRU2 opens the third path. An out-of-range index does nothing, and a
                // non-numeric suffix makes Convert.ToInt32 throw.
                var indx = Convert.ToInt32(cmd.Substring(10));
                if (indx >= 0 && filenames.Length > indx) Dess.DESSManager.MainForm.FileOpenSM(filenames[indx]);
            }
            else if (cmd.Equals("cmdToolbarOpenLast"))
            {
                try
                {
                    var filenames = Dess.DESSManager.MRU.Paths;
                    // With an empty list nothing is opened; errors here are handled rather than
                    // thrown.
                    if (filenames.Length > 0)
                    {
                        Dess.DESSManager.MainForm.FileOpenSM(filenames[0]);
                    }
                }
                catch (Exception ex)
                {
                    ExceptionHandler.Handle(ex);
                }
            }
            else if (cmd.Equals("cmdFileClose"))
            {
                // SelectCursorChosen is set before the base class performs the close.
                SelectCursorChosen = true;
                base.DoDessCommand(cmd);
            }
            else if (cmd.StartsWith("cmdReport_"))
                ShowResultReport(Dess.DESSManager.UserCommands[cmd].Tag as string);
            else if (cmd.Equals("cmdReportMeter"))
                DessReportFactory.ShowReport(new ReportMeterData(Dess.DESSManager.System).GetBindingData(false), "Meter Data", "Meter Data");
            else if (cmd.Equals("cmdModuleOperations"))
                OperationsPlugins.RunOperations(Dess.DESSManager);
            else if (cmd.Equals("cmdToolsSingleLineDiagram") && Dess.DESSManager.System != null)
                new SLDLoadingWindow(Dess.DESSManager).Show();
            else base.DoDessCommand(cmd);
        }

        /// <summary>
        /// A report of the open result in the host's report window, picked by its name (a single fault's
        /// names stand as "Short ..."); a report with a second table (the summary of fault currents, the
        /// line losses energy) shows it in a second window under its title.
        /// </summary>
        private void ShowResultReport(string name)
        {
            UserResults results = Dess.DESSManager.Results;
            BaseReport report = results.GetReport(name);
            report.Manager = Dess.DESSManager.DialogManager;
            string codeName = results is UserSingleFaultResults ? "Short " + name : name;
            // A report named Energy is shown under the title Load Energy; every other report uses
            // its own name as the title.
            DessReportFactory.ShowReport(report.GetBindingData(false), name == "Energy" ? "Load Energy" : name, codeName);
            // Asking with true returns the optional second table, and null means the report has
            // only one.
            BaseReport.BindingDataSet second = report.GetBindingData(true);
            if (second != null)
                DessReportFactory.ShowReport(second, second.ReportTitle, codeName);
        }

        private int? GetBitIndexFromParameter(object p)
        {
            return (p as DessCommandParameter)?.BitIndex;
        }

        protected override bool CanRunAnalysis(object p)
        {
            return Dess.DESSManager.System != null && SystemOpen && IsFeaturePurchased(p);
        }

        /// <summary>
        /// A parameter that is not a DessCommandParameter, or that has no bit index, passes, as
        /// does bit 15. Any other index is checked with the DESS manager.
        /// </summary>
        protected override bool IsFeaturePurchased(object p)
        {
            var temp = GetBitIndexFromParameter(p);
            if (temp == 15) return true;
            if (temp == null) return true;
            return Dess.DESSManager.IsFeaturePurchased(temp.Value);
        }
    }
}
