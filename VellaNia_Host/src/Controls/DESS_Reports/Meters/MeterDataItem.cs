/*
 * Holds one row of the meter report, filled from a meter and from the system that supplies its
 * phase name; the parameterless constructor leaves every property at its default.
 */
using System.Windows;
using System.Windows.Controls;
using RENVAREN.Display;
using RENVAREN;
using RENVAREN.User;
using RENVAREN.Util;
using VellaNia_Host.Controls.DESS_Reports.Generic;

namespace VellaNia_Host.Controls.DESS_Reports.Meters
{
    public class MeterDataItem : BaseReport.BindingDataItem
    {    
        public int ID                   { get; set; }
        public string Transformer         { get; set; }
        public string MeterNumber       { get; set; }
        public string Phasing           { get; set; }
        public string PhaseCount        { get; set; }
        public double Voltage           { get; set; }
        public double VoltageB          { get; set; }
        public double VoltageC          { get; set; }
        public double Amps              { get; set; }
        public string Customer          { get; set; }
        public string Address           { get; set; }
        public string ParentNodeID { get; set; }
        public string AccountNumber { get; set; }

        /// <summary>
        /// Only some properties are filled here; PhaseCount, VoltageB, VoltageC and AccountNumber
        /// stay null or 0 unless set through their public setters.
        /// </summary>
        public MeterDataItem(Meter m, UserSystem system)
        {
            ID = m.ID;        
            MeterNumber = m.MeterNumber;         
            Phasing = system.PhaseName(m.PhElement);
            Voltage = m.Voltage;  
            Amps = m.Amps;
            Customer = m.Customer;
            Address = m.Address;
            // The transformer column shows the name of the node the transformer sits on, or an
            // empty string when the meter has no transformer.
            Transformer = (m.Transformer != null) ? (m.Transformer.ParentNode as DessNode).Name : "";
            ParentNodeID = m.ParentNode.ID.ToString();
        }

        public MeterDataItem() { }
    }
}
