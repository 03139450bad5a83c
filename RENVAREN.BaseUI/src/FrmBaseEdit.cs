/*
 * Runs a generic modal edit dialog for one object, driven by its descriptor's property list.
 * EditObject records the manager and object, looks up the descriptor, calls OnLoadData and then
 * blocks in ShowDialog, returning whether the OK path completed. OnLoadData builds four lists that
 * share one index per property (original values, new values, types, bound controls), binds
 * controls whose Tag equals a property name, and fills them. On OK, OnValidate test-converts text
 * input, calls OnSaveData to copy control state into the new values, then applies validation
 * attributes. Edited values are gathered in lists rather than set on the object; callers read
 * OriginalValues and NewValues.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using RENVAREN.Util;
using Telerik.WinControls.UI;

namespace RENVAREN.BaseUI
{
	public class FrmBaseEdit : Telerik.WinControls.UI.RadForm
	{
        /// <summary>
        /// Supplies the system descriptor, areas, references, parent form, icon, unit preferences
        /// and read-only flag; EditObject must set it before any loading method runs.
        /// </summary>
        protected DialogManager mManager;

        protected object mObject;
        protected ObjectDescriptor mObjDesc;
        protected bool mIsNew;
        /// <summary>
        /// mProperties, mNew, mOrig, mControls and mTypes are parallel: position i in each refers
        /// to the same property, so every add or lookup must keep their counts equal.
        /// </summary>
        private List<PropertyDescriptor> mProperties;
        private List<object> mNew;
        private List<object> mOrig;

        private List<Control> mControls;
        private List<Type> mTypes;

        /// <summary>
        /// Set true only after OnValidate succeeds; EditObject returns it once the modal dialog
        /// closes.
        /// </summary>
        private bool mOK = false;

        private Telerik.WinControls.UI.RadButton okButton;
        private Telerik.WinControls.UI.RadButton cancelButton;
        private Telerik.WinControls.UI.RadButton helpButton;
        private Telerik.WinControls.UI.RadPanel buttonPanel;
        private bool oldShow;
        private float oldOpacity;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Designer texts are replaced with the localized OK, Cancel and Help strings.
        /// </summary>
        public FrmBaseEdit()
		{
			InitializeComponent();

			okButton.Text = BaseRes.OK;
			cancelButton.Text = BaseRes.Cancel;
			helpButton.Text = BaseRes.Help;
		}

		/// <summary>
		/// Hiding the panel removes all three buttons, so the OK path must then be run through
		/// SMMeterValidate or by a subclass.
		/// </summary>
		public FrmBaseEdit(bool hide_buttons)
		{
			InitializeComponent();

			okButton.Text = BaseRes.OK;
			cancelButton.Text = BaseRes.Cancel;
			helpButton.Text = BaseRes.Help;

			if(hide_buttons)
				buttonPanel.Visible = false;
		}

        /// <summary>
        /// This and the two lists below are null until OnLoadData runs, and they return the live
        /// lists, so changes by a caller affect later validation and saving.
        /// </summary>
        public List<PropertyDescriptor> Properties
        {
            get 
            {
                return mProperties;
            }
        }

        public List<object> OriginalValues
        {
            get 
            {
                return mOrig;
            }
        }

        public List<object> NewValues
        {
            get 
            {
                return mNew;
            }
        }

        /// <summary>
        /// Requires a non-null manager, since the descriptor lookup dereferences it. mOK is reset
        /// so that a previous acceptance on a reused form is not reported again.
        /// </summary>
        public bool EditObject(object obj, DialogManager manager, bool isNew)
        {
            mManager = manager;
            mObject = obj;
            mIsNew = isNew;

            // Get the meta data for this object
            mObjDesc = mManager.System.Descriptor.GetDescriptor(mObject);
            mOK = false;

            // The icon is shown only when the manager supplies one.
            this.ShowIcon = mManager.DialogIcon != null;
            this.Icon = mManager.DialogIcon;

            // Load the data and present the dialog
            OnLoadData();
            
            // Show dialog
            this.ShowDialog(mManager.ParentForm);

            // ShowDialog has returned by now, so this reflects whether OK validation passed before
            // closing.
            return mOK;
        }

        /// <summary>
        /// Each area name is used as both display text and value; the integer keys are not stored
        /// in the list.
        /// </summary>
        protected void LoadAreasDropDown(RadDropDownList dd)
        {
            foreach (KeyValuePair<int, string> kvp in mManager.System.Areas)
            {
                dd.Items.Add(new RadListDataItem(kvp.Value, kvp.Value));
            }
        }

        protected void LoadFeedersDropDown(RadDropDownList dd)
        {
        }

        /// <summary>
        /// Overrides can call the base method first and then adjust their own controls, because all
        /// lists and bindings are complete when it returns.
        /// </summary>
        protected virtual void OnLoadData()
        {
            // Get properties
            mProperties = mObjDesc.GetProperties();

            mOrig = new List<object>();
            mNew = new List<object>();

            mControls = new List<Control>();
            mTypes = new List<Type>();

            // Populate original lists and instantiate new lists
            object o;
            for (int i = 0; i < mProperties.Count; i++)
            {
                // This is a temporary fix to get around the fact that we aren't showing read-only
                // properties where they are an object type, seems to be fine for CompoundModeType
                // search for using CompoundModeType on the CompoundMode
                if(mProperties[i].PropertyInfo.CanWrite)
                {
                    // Writable properties store the same reference in both lists; mOrig[i] is
                    // valid here because exactly one entry is added per pass, so its count is i +
                    // 1.
                    mOrig.Add(mProperties[i].GetValue(mObject));
                    mNew.Add(mOrig[i]);
                }
                else
                {
                    o = mProperties[i].GetValue(mObject);
                    if(o == null) 
                    {
                        mOrig.Add(null);
                        mNew.Add(null);
                    }
                    else
                    {
                        mOrig.Add(o is ICloneable ? (o as ICloneable).Clone() : o);
                        mNew.Add(o is ICloneable ? (o as ICloneable).Clone() : o);
                    }
                }

                // Both branches above add one value to each list, and one type and a null control
                // slot are added here, keeping all five lists aligned before matching.
                mTypes.Add(mProperties[i].Type);
                mControls.Add(null);
            }

            // Match controls to properties
            foreach(Control ctl in this.Controls)
                MatchControls(ctl);

            // Fill in control data
            for(int i = 0; i < mProperties.Count; i++)
            {
                // These checks are separate ifs, not else-ifs, so a control matching more than one
                // test receives each assignment; properties with no bound control hit none of
                // them.
                if(mControls[i] is RadTextBox)
                {
                    (mControls[i] as RadTextBox).Text = mOrig[i].ToString();
                }
                if (mControls[i] is RadLabel)
                {
					// A Node value is shown by its ID rather than by its ToString text.
					if (mOrig[i] is Node)
						(mControls[i] as RadLabel).Text = (mOrig[i] as Node).ID.ToString();
					else
						(mControls[i] as RadLabel).Text = mOrig[i].ToString();
                }
                if(mControls[i] is RadDropDownList)
                {
                    // Reference-typed properties get the list of available references, enums get
                    // their value list, and any other property simply selects its original value.
                    if((mProperties[i].ObjectDescriptor != null) &&
                        ((mProperties[i].ObjectDescriptor.InternalType & DescObjType.Reference) > 0))
                    {
                        LoadReferenceList(mControls[i] as RadDropDownList, i);
                    }
                    else if(mProperties[i].Type.IsEnum)
                    {
                        LoadEnumerationList(mControls[i] as RadDropDownList, i);
                    }
                    else
                    {
                        (mControls[i] as RadDropDownList).SelectedValue = mOrig[i];
                    }
                }
                // Check boxes and track bars cast the original value directly, so the property
                // must hold a bool or an int respectively.
                if (mControls[i] is RadCheckBox)
                {
                    (mControls[i] as RadCheckBox).Checked = (bool)mOrig[i];
                }
                if (mControls[i] is RadTrackBar)
                {
                    (mControls[i] as RadTrackBar).Value = (int)mOrig[i];
                }
                if(mControls[i] is System.Windows.Forms.TextBox)
                {
                    (mControls[i] as System.Windows.Forms.TextBox).Text = mOrig[i].ToString();
                }
                if (mControls[i] is System.Windows.Forms.Label)
                {
					if (mOrig[i] is Node)
						(mControls[i] as System.Windows.Forms.Label).Text = (mOrig[i] as Node).ID.ToString();
					else
						(mControls[i] as System.Windows.Forms.Label).Text = mOrig[i].ToString();
                }
                // Plain ComboBox controls are filled only for reference and enum properties; other
                // property kinds leave the combo untouched.
                if(mControls[i] is System.Windows.Forms.ComboBox)
                {
                    if((mProperties[i].ObjectDescriptor != null) &&
                        ((mProperties[i].ObjectDescriptor.InternalType & DescObjType.Reference) > 0))
                    {
                        LoadReferenceList(mControls[i] as ComboBox, i);
                    }
                    else if(mProperties[i].Type.IsEnum)
                    {
                        LoadEnumerationList(mControls[i] as ComboBox, i);
                    }
                }
                if (mControls[i] is RadioBool)
                {
                    (mControls[i] as RadioBool).Value = (bool)mOrig[i];
                }
                if (mControls[i] is System.Windows.Forms.CheckBox)
                {
                    (mControls[i] as System.Windows.Forms.CheckBox).Checked = (bool)mOrig[i];
                }
                if(mControls[i] is System.Windows.Forms.TrackBar)
                {
                    (mControls[i] as System.Windows.Forms.TrackBar).Value = (int)mOrig[i];
                }
                // The displayed unit comes from the user's preference for the control's Type, then
                // the stored value is handed over as a float.
                if (mControls[i] is UnitConversionControl)
                {
                    (mControls[i] as UnitConversionControl).Unit = mManager.UnitPreferences[(mControls[i] as UnitConversionControl).Type];
                    (mControls[i] as UnitConversionControl).Value = Convert.ToSingle(mOrig[i]);
                }
            }

            // Read-only field systems can't be edited
            if (mManager != null && mManager.System.SystemType == SystemType.ACSMARD && mManager.ReadOnly)
            {
                okButton.Enabled = false;
            }
        }

        /// <summary>
        /// Walks the whole control tree depth-first; a string Tag binds the control to the first
        /// property of that name, and a later control with the same Tag replaces an earlier one.
        /// Children are searched even when the parent has no matching Tag.
        /// </summary>
        private void MatchControls(Control c)
        {
            if(c.Tag is string)
            {
                for(int i = 0; i < mProperties.Count; i++)
                {
                    if(mProperties[i].Name == (c.Tag as string))
                    {
                        mControls[i] = c;
                        break;
                    }
                }
            }

            foreach(Control cc in c.Controls)
                MatchControls(cc);
        }

        // Convenience method to get original and new values
        protected object GetOriginalValue(string propName)
        {
            // Returns null both for an unknown name and for a property whose value is null, so
            // callers cannot tell the two apart.
            int i = IndexOfProperty(propName);
            if(i == -1)
                return null;

            return mOrig[i];
        }

        protected object GetNewValue(string propName)
        {
            int i = IndexOfProperty(propName);
            if(i == -1)
                return null;

            return mNew[i];
        }

        /// <summary>
        /// Unknown names are ignored. A property bound to a control is overwritten by OnSaveData
        /// during validation, so this only lasts for unbound properties or when called after
        /// saving.
        /// </summary>
        protected void SetNewValue(string propName, object newVal)
        {
            int i = IndexOfProperty(propName);
            if(i > -1)
                mNew[i] = newVal;
        }
        
        /// <summary>
        /// Linear search returning the first matching name, or -1.
        /// </summary>
        private int IndexOfProperty(string propName)
        {
            for(int i = 0; i < mProperties.Count; i++)
                if(mProperties[i].Name == propName)
                    return i;

            return -1;
        }

        /// <summary>
        /// Order matters: text is test-converted first because OnSaveData converts without catching
        /// errors, and attribute checks run only after OnSaveData so they see the edited values.
        /// For example "abc" in an int property makes ChangeType throw, the field is focused and a
        /// message shown, and validation stops there.
        /// </summary>
        protected virtual bool OnValidate()
        {
            // Try and cast the new values to their proper type
            for(int i = 0; i < mProperties.Count; i++)
            {
                if(mControls[i] is RadTextBox)
                {
                    try
                    {
                        Convert.ChangeType((mControls[i] as RadTextBox).Text, mProperties[i].Type);
                    }
                    catch
                    {
                        ValidateFail(i, String.Format(BaseRes.InvalidValue_0, (mControls[i] as RadTextBox).Text));
                        return false;
                    }
                }
                if(mControls[i] is System.Windows.Forms.TextBox)
                {
                    try
                    {
                        Convert.ChangeType((mControls[i] as System.Windows.Forms.TextBox).Text, mProperties[i].Type);
                    }
                    catch
                    {
                        ValidateFail(i, String.Format(BaseRes.InvalidValue_0, (mControls[i] as System.Windows.Forms.TextBox).Text));
                        return false;
                    }
                }
            }
            
            OnSaveData();

            // Do built in range checking
            for(int i = 0; i < mProperties.Count; i++)
            {
                // Attributes are read from the property and its inherited declarations; the first
                // failing attribute stops validation with its own description.
                object[] attrs = mProperties[i].PropertyInfo.GetCustomAttributes(typeof(BaseValidationAttribute), true);
                foreach (BaseValidationAttribute attr in attrs)
                {
                    if (!attr.Valid(mNew[i]))
                    {
                        ValidateFail(i, attr.ValidDescription);
                        return false;
                    }
                }
            }

            // At this point the data has been validated
            return true;
        }

        /// <summary>
        /// Focus moves only when the property has a bound control, and the message names the
        /// property by its display name.
        /// </summary>
        protected void ValidateFail(int i, string message)
        {
            if(mControls[i] != null) mControls[i].Focus();

            string s = String.Format(BaseRes.ErrorEditing_01, 
                                    mProperties[i].DisplayName, 
                                    message);

            MessageBox.Show(this, s, BaseRes.EditError, 
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Mirrors OnLoadData control by control; properties without a bound control keep whatever
        /// mNew already holds.
        /// </summary>
        protected virtual void OnSaveData()
        {
            for(int i = 0; i < mProperties.Count; i++)
            {
                if(mControls[i] is RadTextBox)
                {
                    mNew[i] = Convert.ChangeType((mControls[i] as RadTextBox).Text, mProperties[i].Type);
                }
                if(mControls[i] is System.Windows.Forms.TextBox)
                {
                    mNew[i] = Convert.ChangeType((mControls[i] as System.Windows.Forms.TextBox).Text, mProperties[i].Type);
                }
                if(mControls[i] is System.Windows.Forms.ComboBox)
                {
                    if((mProperties[i].ObjectDescriptor != null) &&
                        ((mProperties[i].ObjectDescriptor.InternalType & DescObjType.Reference) > 0))
                    {
                        // ComboBox items are the reference objects themselves, so the selected
                        // item is the value; the RadDropDownList branch instead uses
                        // SelectedValue, because there the object is stored as each item's value.
                        mNew[i] = (mControls[i] as ComboBox).SelectedItem;
                    }
                    else if(mProperties[i].Type.IsEnum)
                    {
                        mNew[i] = (mControls[i] as ComboBox).SelectedValue;
                    }
                }
                if(mControls[i] is RadDropDownList)
                {
                    if((mProperties[i].ObjectDescriptor != null) &&
                        ((mProperties[i].ObjectDescriptor.InternalType & DescObjType.Reference) > 0))
                    {
                        mNew[i] = (mControls[i] as RadDropDownList).SelectedValue;
                    }
                    else if(mProperties[i].Type.IsEnum)
                    {
                        mNew[i] = (mControls[i] as RadDropDownList).SelectedValue;
                    }
                    else
                    {
                        // For plain dropdowns the selection is stored as a string, and with
                        // nothing selected the previous new value is kept.
                        if ((mControls[i] as RadDropDownList).SelectedValue != null)
                            mNew[i] = (mControls[i] as RadDropDownList).SelectedValue.ToString();
                    }
                }
                if (mControls[i] is RadioBool)
                {
                    mNew[i] = (mControls[i] as RadioBool).Value;
                }
                if (mControls[i] is System.Windows.Forms.CheckBox)
                {
                    mNew[i] = (mControls[i] as System.Windows.Forms.CheckBox).Checked;
                }
                if (mControls[i] is RadCheckBox)
                {
                    mNew[i] = (mControls[i] as RadCheckBox).Checked;
                }
                if(mControls[i] is System.Windows.Forms.TrackBar)
                {
                    mNew[i] = (mControls[i] as System.Windows.Forms.TrackBar).Value;
                }
                if (mControls[i] is RadTrackBar)
                {
                    mNew[i] = (mControls[i] as RadTrackBar).Value;
                }
                // The float from the control is converted back to the property's declared type,
                // for example 2.6 into an int property gives 3 because Convert rounds rather than
                // truncates.
                if (mControls[i] is UnitConversionControl)
                {
                    mNew[i] = Convert.ChangeType((mControls[i] as UnitConversionControl).Value, mTypes[i]);
                }
            }
        }

        /// <summary>
        /// Sends one fixed help topic; subclasses override this to point at their own page.
        /// </summary>
        protected virtual void CallHelp()
        {
            mManager.RaiseHelpClicked(this, "Dialogs.htm");
        }

        /// <summary>
        /// Items are the reference objects from the manager for this property's subtype. Matching
        /// the original value uses reference equality, so an equal but separate instance is not
        /// selected and the first item is chosen instead.
        /// </summary>
        private void LoadReferenceList(System.Windows.Forms.ComboBox combo, int index)
        {
            int subTypeID = mProperties[index].ObjectDescriptor.SubType;

            combo.Items.Clear();

            ICollection coll = mManager.System.References.Values(subTypeID);

            // BeginUpdate and EndUpdate suspend redrawing while items are added one by one.
            combo.BeginUpdate();
            foreach(object o in coll)
            {
                combo.Items.Add(o);

                if(o == mOrig[index]) combo.SelectedIndex = combo.Items.Count - 1;
            }

            if((combo.SelectedIndex < 0) && (combo.Items.Count > 0))
                combo.SelectedIndex = 0;

            combo.EndUpdate();
        }

        /// <summary>
        /// Each item shows the object's ToString text and carries the object as its value. The
        /// selection defaults to index 0 when no item is the same instance as the original value,
        /// and is applied after EndUpdate.
        /// </summary>
        private void LoadReferenceList(RadDropDownList combo, int index)
        {
            int subTypeID = mProperties[index].ObjectDescriptor.SubType;

            combo.Items.Clear();

            ICollection coll = mManager.System.References.Values(subTypeID);

            int selectedIndex = 0;

            combo.BeginUpdate();
            foreach (object o in coll)
            {
                combo.Items.Add(new RadListDataItem(o.ToString(), o));

                if (o == mOrig[index]) selectedIndex = combo.Items.Count - 1;
            }

            combo.EndUpdate();

            combo.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Uses display names from the system's EnumDescriptor when one exists, otherwise the raw
        /// enum names; Enum.GetNames and Enum.GetValues return matching orders, so index i pairs
        /// each name with its value.
        /// </summary>
        private void LoadEnumerationList(ComboBox combo, int index)
        {
            ArrayList l = new ArrayList();

            EnumDescriptor ed = mManager.System.Descriptor.GetEnumDescriptor(mProperties[index].Type);
            if(ed != null)
            {
                foreach(Enum e in ed.Values)
                    l.Add(new ListItem(ed.ValueDisplay(e), e));
            }
            else
            {
                string[] names = Enum.GetNames(mProperties[index].Type);
                Array values = Enum.GetValues(mProperties[index].Type);

                for(int i = 0; i < names.Length; i++) 
                    l.Add(new ListItem(names[i], values.GetValue(i)));
            }
            
            // The "Display" and "Value" members name the ListItem properties, and SelectedValue
            // then picks the item whose value equals the original enum value.
            combo.DataSource = l;
            combo.DisplayMember = "Display";
            combo.ValueMember = "Value";
            combo.SelectedValue = mOrig[index];
        }

        /// <summary>
        /// Same display-name choice as the ComboBox overload, but items are appended with AddRange
        /// instead of binding a data source, and the list is not cleared beforehand.
        /// </summary>
        private void LoadEnumerationList(RadDropDownList combo, int index)
        {
            List<RadListDataItem> l = new List<RadListDataItem>();

            EnumDescriptor ed = mManager.System.Descriptor.GetEnumDescriptor(mProperties[index].Type);
            if (ed != null)
            {
                foreach (Enum e in ed.Values)
                    l.Add(new RadListDataItem(ed.ValueDisplay(e), e));
            }
            else
            {
                string[] names = Enum.GetNames(mProperties[index].Type);
                Array values = Enum.GetValues(mProperties[index].Type);

                for (int i = 0; i < names.Length; i++)
                    l.Add(new RadListDataItem(names[i], values.GetValue(i)));
            }
            
            combo.DisplayMember = "Display";
            combo.ValueMember = "Value";
            combo.Items.AddRange(l);
            combo.SelectedValue = mOrig[index];
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Button texts set here are overwritten by the constructors. Cancel is registered as the
        /// form's CancelButton, so Escape closes the dialog without setting mOK.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBaseEdit));
            this.okButton = new Telerik.WinControls.UI.RadButton();
            this.cancelButton = new Telerik.WinControls.UI.RadButton();
            this.helpButton = new Telerik.WinControls.UI.RadButton();
            this.buttonPanel = new Telerik.WinControls.UI.RadPanel();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(144, 2);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 28);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(232, 2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 28);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.Location = new System.Drawing.Point(320, 2);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(80, 28);
            this.helpButton.TabIndex = 2;
            this.helpButton.Text = "Help";
            this.helpButton.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.helpButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 253);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(412, 42);
            this.buttonPanel.TabIndex = 0;
            // 
            // FrmBaseEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(412, 295);
            this.Controls.Add(this.buttonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBaseEdit";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region Event Handlers
        /// <summary>
        /// The dialog stays open after a failed validation, so the user can correct the field that
        /// ValidateFail focused.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if(OnValidate())
            {
                mOK = true;

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Public entry to the same validate-and-close sequence as the OK button, usable when the
        /// button panel is hidden.
        /// </summary>
        public void SMMeterValidate()
        {
            if (OnValidate())
            {
                mOK = true;

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Closing without validation leaves mOK false, so EditObject reports the edit as
        /// cancelled.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            CallHelp();
        }
        #endregion
    }
}
