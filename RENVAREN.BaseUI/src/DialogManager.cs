/*
 * Picks and runs the edit dialog for a model object, and holds the settings those dialogs can read
 * from it: the unit preference for each conversion type, the display names of the three phases,
 * the dialog icon and a read-only flag. EditObject asks the virtual GetDialog for a FrmBaseEdit
 * that matches the object's runtime type or subtype, then passes this manager to that dialog.
 * Afterwards it either writes the changed values back itself or returns the property lists so the
 * caller can apply them. GetDialog refuses to run until System has been set. Validate and
 * RaiseHelpClicked are public helpers for checking a text box entry and for forwarding help
 * requests to HelpClicked subscribers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RENVAREN.Util;

namespace RENVAREN.BaseUI
{
    /// <summary>
    /// Payload for HelpClicked, carrying the help text given to RaiseHelpClicked.
    /// </summary>
    public class HelpEventArgs
    {
        public string HelpString;
        public HelpEventArgs(string helpString)
        {
            HelpString = helpString;
        }
    }
    public class DialogManager
    {
        private RENVAREN.Detailed.DetailedSystem mSystem;
        private Form mParentForm;

        /// <summary>
        /// Default display unit for each conversion type, filled in by the constructor.
        /// </summary>
        private Dictionary<ConversionType, ConversionUnit> mUnitPrefs;
        /// <summary>
        /// Phase labels at indexes 0 to 2, read by PhaseA to PhaseC and by PhasingName.
        /// </summary>
        private string[] mPhaseNames;
        private System.Drawing.Icon mDialogIcon;
        private bool isReadOnly;

        public event HelpEventHandler HelpClicked;

        public DialogManager(System.Windows.Forms.Form parentForm, bool readOnly)
        {
            // Starts null, so GetDialog throws InvalidOperationException until a caller assigns
            // System.
            mSystem = null;
            mParentForm = parentForm;

            mUnitPrefs = new Dictionary<ConversionType, ConversionUnit>();
            mUnitPrefs[ConversionType.Voltage] = ConversionUnit.kV;
            mUnitPrefs[ConversionType.Complex] = ConversionUnit.Ohm;
            mUnitPrefs[ConversionType.Distance] = ConversionUnit.m;
            mUnitPrefs[ConversionType.Impedance] = ConversionUnit.pu;
            mUnitPrefs[ConversionType.Power] = ConversionUnit.MVA;
            mUnitPrefs[ConversionType.None] = ConversionUnit.None;
            mUnitPrefs[ConversionType.Loss] = ConversionUnit.None;
            mUnitPrefs[ConversionType.ELECTRIC] = ConversionUnit.Tap_pu_pu;
            mUnitPrefs[ConversionType.RealNumber] = ConversionUnit.None;

            mPhaseNames = new string[3];
            mPhaseNames[0] = "a";
            mPhaseNames[1] = "b";
            mPhaseNames[2] = "c";
            
            mDialogIcon = BaseRes.DessDialogIcon;
            ReadOnly = readOnly;
        }
        public bool ReadOnly
        {
            get { return isReadOnly; }
            set { isReadOnly = value; }
        }
        public RENVAREN.Detailed.DetailedSystem System
        {
            get { return mSystem; }
            set { mSystem = value; }
        }
        public Form ParentForm
        {
            get { return mParentForm; }
            set { mParentForm = value; }
        }
        /// <summary>
        /// Returns the field itself rather than a copy, so callers change the defaults in place and
        /// every later read sees the change.
        /// </summary>
        public Dictionary<ConversionType, ConversionUnit> UnitPreferences { get { return mUnitPrefs; } }
 
        public string PhaseA 
        { 
            get { return mPhaseNames[0]; }
            set { mPhaseNames[0] = value; }
        }
        public string PhaseB 
        { 
            get { return mPhaseNames[1]; }
            set { mPhaseNames[1] = value; } 
        }
        public string PhaseC 
        { 
            get { return mPhaseNames[2]; }
            set { mPhaseNames[2] = value; } 
        }
        /// <summary>
        /// Joins the labels of the phases set in ph, in a, b, c order. For example, with phases 0
        /// and 2 set and the default names the result is "ac"; with no phase set, nothing is
        /// appended.
        /// </summary>
        public string PhasingName(Phasing ph)
        {
            string s = "";
            if (ph[0]) s += mPhaseNames[0];
            if (ph[1]) s += mPhaseNames[1];
            if (ph[2]) s += mPhaseNames[2];
            return s;
        }
        public System.Drawing.Icon DialogIcon
        {
            get { return mDialogIcon; }
            set { mDialogIcon = value; }
        }
        /// <summary>
        /// Shows the dialog and, only when its EditObject returns true, writes back through each
        /// property descriptor the values that are non-null and not Equal to the value captured
        /// before editing. NewValues and OriginalValues are read at the same index as Properties,
        /// so the three lists must line up. A false result leaves obj untouched, and the dialog is
        /// disposed on return.
        /// </summary>
        public bool EditObject(object obj, object map, bool isNew)
        {
            using (FrmBaseEdit dlg = GetDialog(obj, map))
            {
                bool ret = dlg.EditObject(obj, this, isNew);
                if (ret)
                {
                    for (int i = 0; i < dlg.Properties.Count; i++)
                    {
                        if (dlg.NewValues[i] != null && !dlg.NewValues[i].Equals(dlg.OriginalValues[i]))
                            dlg.Properties[i].SetValue(obj, dlg.NewValues[i]);
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// Same dialog flow, but nothing is written to obj. The property list and the before and
        /// after values are handed back so the caller decides what to apply. They are read before
        /// the using block disposes the dialog.
        /// </summary>
        public bool EditObject(object obj, object map, bool isNew, out List<PropertyDescriptor> props, out List<object> originalValues, out List<object> newValues)
        {
            using (FrmBaseEdit dlg = GetDialog(obj, map))
            {
                bool ret = dlg.EditObject(obj, this, isNew);
                props = dlg.Properties;
                originalValues = dlg.OriginalValues;
                newValues = dlg.NewValues;
                return ret;
            }
        }
        /// <summary>
        /// Chooses the dialog by runtime type: Element and Reference objects by their SubType, and
        /// the three info set types directly. An Element or Reference whose subtype has no case
        /// falls through to the later checks and ends in the final throw. Because the method is
        /// virtual, a derived manager can supply other dialogs.
        /// </summary>
        protected virtual FrmBaseEdit GetDialog(object obj, object map)
        {
            if (mSystem == null)
                throw new InvalidOperationException("System cannot be null to show dialogs");
            if (obj is Element)
            {
                switch ((ElementType)(obj as Element).SubType)
                {
                    case ElementType.Capacitor:
                        return new FrmCapacitor();
                    case ElementType.Load:
                        // We must determine if this is a "simple load" or a "complex load"
                        if (obj is RENVAREN.Detailed.DetailedLoad && (obj as RENVAREN.Detailed.DetailedLoad).IsDetailed)
                        {
                            return new FrmLoad();
                        }
                        else
                        {
                            return new FrmLoadSimple();
                        }
                    case ElementType.MotorGenerator:
                        return new FrmMotorGenerator();
                    case ElementType.PowerTransformer:
                        return new FrmPowerTransformer();
                    case ElementType.Protection:
                        return new FrmProtection();
                    case ElementType.Reactor:
                        return new FrmReactor();
                    case ElementType.Regulator:
                        return new FrmRegulator();
                    case ElementType.Source:
                        return new FrmSource();
                    case ElementType.Switch:
                        return new FrmSwitch();
                    case ElementType.Meter:
                        return new FrmMeter();
                }
            }
            if (obj is Reference)
            {
                switch ((obj as Reference).SubType)
                {
                    case ReferenceType.Category:
                        return new FrmCategory();
                    case ReferenceType.Component:
                        return new FrmComponent();
                    case ReferenceType.ProtectionRef:
                        return new FrmProtectionRef();
                    case ReferenceType.Season:
                        return new FrmSeason();
                    case ReferenceType.Week:
                        return new FrmWeek();
                }
            }
            if (obj is RENVAREN.Detailed.CurveInfoSet)
                return new FrmCurveInfo();
            else if (obj is RENVAREN.Detailed.ComponentInfoSet)
                return new FrmComponentInfo();            
            else if (obj is RENVAREN.Detailed.CharacteristicsInfoSet)
                return new FrmCharacteristicsInfo();
            else
                throw new System.InvalidOperationException("No dialog found for object type:" + obj.GetType().ToString());
        }
        /// <summary>
        /// Passes form as the sender and does nothing when no handler is subscribed.
        /// </summary>
        public void RaiseHelpClicked(Form form, string help)
        {
            if (HelpClicked != null)
                HelpClicked(form, new HelpEventArgs(help));
        }
        /// <summary>
        /// Checks a text box entry in two stages. First the text must convert to the property's
        /// declared type through Convert.ChangeType; then the converted value must pass every
        /// BaseValidationAttribute on the property, including inherited ones. The first failure
        /// focuses the box, shows a message naming the property and returns false. For example, the
        /// text "abc" for an int property fails at conversion, before any attribute runs.
        /// </summary>
        public bool Validate(Form form, Telerik.WinControls.UI.RadTextBox textBox, PropertyDescriptor propDesc)
        {
            object val;
            try
            {
                val = Convert.ChangeType(textBox.Text, propDesc.Type);
            }
            catch
            {
                textBox.Focus();
                MessageBox.Show(form, string.Format("Error editing '{0}'. Invalid value '{1}'", propDesc.DisplayName, textBox.Text), "Edit Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            object[] attrs = propDesc.PropertyInfo.GetCustomAttributes(typeof(BaseValidationAttribute), true);
            foreach (BaseValidationAttribute v in attrs)
            {
                // Stops at the first failing attribute, so only that attribute's description is
                // shown.
                if (!v.Valid(val))
                {
                    textBox.Focus();
                    MessageBox.Show(form, string.Format("Error editing '{0}'. {1}", propDesc.DisplayName, v.ValidDescription), "Edit Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Shows the OSM background dialog modally for the given maps; the call blocks until the
        /// dialog closes.
        /// </summary>
        public void EditOSMBackgroundProperties(List<RENVAREN.Display.Map> maps)
        {
            FrmOSMBackground frm = new FrmOSMBackground(maps);
            frm.ShowDialog();
        }
    }
}
