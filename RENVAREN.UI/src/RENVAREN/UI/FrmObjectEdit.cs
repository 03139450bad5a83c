/*
 * Dialog that edits one MatchProperty filter criterion in place. ShowDialog stores the criterion,
 * system and manager, finds the property's descriptor and picks a unit type before showing the
 * form modally; the Load handler depends on those fields. On load, the property's internal type
 * decides which tests fill cmbCompare and which value editor is shown (true/false radio buttons,
 * enum list, unit control or text box), seeded from the stored values. OK clears and refills the
 * criterion's comparison and values from that editor, while Cancel closes without touching them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using RENVAREN;
using RENVAREN.BaseUI;
using Telerik.WinControls.UI;

namespace RENVAREN.UI
{
	/// <summary>
	/// Dialog to edit a property filter criterion.
	/// </summary>
	public partial class FrmObjectEdit : RadForm
	{
		private RadLabel lblPropertyName;
		private RadLabel lblName;
		private RadLabel lblTest;
		private RadDropDownList cmbCompare;
		private RadTextBox txtValue;
		private RadButton btnCancel;
		private RadButton btnOK;
        private RadGroupBox grpValue;
        private RadRadioButton rbTrue;
        private RadRadioButton rbFalse;
        private RadListControl lstValue;
        private UnitConversionControl ucValue;
		private MatchProperty mMatchProp;
		private PropertyDescriptor mPropDesc;
		private ObjectDescriptor mParentDescriptor;
		private RadButton helpButton;
		private PowerSystem mSystem;
		private Manager mManager;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public FrmObjectEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
        /// <summary>
        /// Static method to show this dialog.
        /// </summary>
        /// <param name="parentCont">Parent Control.</param>
        /// <param name="matchProp">Filter Criteria to edit.</param>
        /// <param name="parentObjDesc">Possible parent objects.</param>
        /// <param name="system">Select objects from this system.</param>
        /// <returns>Dialog result.</returns>
		public DialogResult ShowDialog( Manager manager, Control parentCont, MatchProperty matchProp, ObjectDescriptor parentObjDesc, PowerSystem system )
		{
            // set current unit preferences
			mMatchProp = matchProp;
            // Unit preferences are copied onto the criterion before the dialog opens, so this
            // happens even if the user cancels.
            if (manager.DialogManager.UnitPreferences != null) mMatchProp.UnitPreferences = manager.DialogManager.UnitPreferences;
			// The property is looked up by the criterion's name on the parent descriptor; Load and
			// OK both read mPropDesc.
			mPropDesc = parentObjDesc.GetProperty( matchProp.PropertyName );
			this.mParentDescriptor = parentObjDesc;
			this.mSystem = system;
			this.lblName.Text = matchProp.PropertyName;
			this.mManager = manager;

            // Derives the unit control's conversion type from the property name; if a type is
            // found, the user's preferred unit for that type is selected.
            ucValue.StringToType(mPropDesc.Name);
            if (ucValue.Type != ConversionType.ukNone) ucValue.Unit = mManager.DialogManager.UnitPreferences[ucValue.Type];

            // Runs modally; the button handlers set DialogResult, which is then returned.
            ShowDialog(parentCont); 
			return DialogResult;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void FrmObjectEdit_Load(object sender, System.EventArgs e)
		{
			List<RadListDataItem> items = new List<RadListDataItem>();

			// Only the first stored value seeds single-value editors; with no stored values this
			// is an empty string.
			string compareValue = ( mMatchProp.ComparisonValues.Count == 0 ) ? "" : mMatchProp.ComparisonValues[0] as string;
			switch (mPropDesc.InternalType)
			{
				case DescPropType.Boolean:
					// equal to
					items.Add( new RadListDataItem( "Equal To", CompareType.ctEqual ) );
					this.rbTrue.Visible = true;
					this.rbFalse.Visible = true;
                    // An empty value counts as false, so a new Boolean criterion starts on False;
                    // a stored "True" checks rbTrue.
                    if (compareValue.Length == 0 || !bool.Parse(compareValue)) this.rbFalse.IsChecked = true;
					else this.rbTrue.IsChecked = true;
					break;
				case DescPropType.Enum:
					// equal to, not equal to
					items.Add( new RadListDataItem( "Equal To", CompareType.ctEqual ) );
					items.Add( new RadListDataItem( "Not Equal To", CompareType.ctNotEqual ) );
					this.lstValue.Visible = true;
					// populate with enum values
					EnumDescriptor desc = mSystem.Descriptor.GetEnumDescriptor( mPropDesc.Type );
					// ValueNames and Values are read as parallel lists, so item i shows name i and
					// carries value i.
					for (int i=0; i<desc.ValueNames.Count; i++)
						this.lstValue.Items.Add( new RadListDataItem( desc.ValueNames[i], desc.Values[i] ) );
					// choose selected
					foreach (string s in mMatchProp.ComparisonValues)
					{
						// Stored values are parsed case-insensitively as names of the property's
						// enum type, and the list item with the same integer value is selected.
						int val = (int)Enum.Parse( mPropDesc.Type, s, true );
						for (int i=0; i<this.lstValue.Items.Count; i++)
							if ((int)lstValue.Items[i].Value == val) lstValue.SelectedIndex = i;
					}
					break;
				case DescPropType.Double:
					// all tests
					items.Add( new RadListDataItem( "Equal To", CompareType.ctEqual ) );
					items.Add( new RadListDataItem( "Not Equal To", CompareType.ctNotEqual ) );
					items.Add( new RadListDataItem( "Greater Than", CompareType.ctGreaterThan ) );
					items.Add( new RadListDataItem( "Less Than", CompareType.ctLessThan ) );
					items.Add( new RadListDataItem( "Greater Than Or Equal To", CompareType.ctGreaterThanOrEqualTo ) );
					items.Add( new RadListDataItem( "Less Than Or Equal To", CompareType.ctLessThanOrEqualTo ) );
                    // The unit control is used only when a conversion type was found for the
                    // property; otherwise the plain text box takes the number.
                    if (ucValue.Type != ConversionType.ukNone)  this.ucValue.Visible = true;
					else this.txtValue.Visible = true;
					// set values
					if (ucValue.Visible)
					{
						// A stored value that is not a number falls back to 0; for example an
						// empty string makes Convert.ToSingle throw, giving 0.
						try
						{
							ucValue.Value = Convert.ToSingle( compareValue );
						}
						catch (Exception)
						{
							ucValue.Value = 0;
						}
					}
					else this.txtValue.Text = compareValue;
					break;
				case DescPropType.String:
					// text tests
					items.Add( new RadListDataItem( "Equal To", CompareType.ctEqual ) );
					items.Add( new RadListDataItem( "Contains Text (Case Sensitive)", CompareType.ctContainsString ) );
					items.Add( new RadListDataItem( "Contains Text (Case Insensitive)", CompareType.ctContainsStringNoCase ) );
					items.Add( new RadListDataItem( "Does Not Contain Text (Case Insensitive)", CompareType.ctContainsStringNoCaseSwitch ) );
					this.txtValue.Visible = true;
					this.txtValue.Text = compareValue;
					break;
			}

			// enable tests and select appropriate test
			this.cmbCompare.DisplayMember = "Display";
			this.cmbCompare.ValueMember = "Value";
			this.cmbCompare.Items.AddRange( items );
			// If the stored comparison is not among this type's tests, such as Greater Than on a
			// String property, nothing is selected and the next line falls back to the first test,
			// Equal To.
			this.cmbCompare.SelectedValue = mMatchProp.Comparison;
			if (cmbCompare.SelectedIndex < 0) cmbCompare.SelectedIndex = 0; 
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// fill filtercriteria with appropriate values
			mMatchProp.ComparisonValues.Clear();
			// Each item's Value is a CompareType, set when the list was filled in Load.
			mMatchProp.Comparison = (CompareType)cmbCompare.SelectedItem.Value;
			switch (mPropDesc.InternalType)
			{
				case DescPropType.Boolean:
					// Stored as "True" or "False", the text that Load later reads back with
					// bool.Parse.
					mMatchProp.ComparisonValues.Add( this.rbTrue.IsChecked.ToString() );
					break;
				case DescPropType.Enum:
					// Every selected enum item is stored, so one criterion can hold several
					// values.
					foreach (RadListDataItem item in lstValue.SelectedItems)
						mMatchProp.ComparisonValues.Add( item.Value.ToString() );
					break;
				case DescPropType.Double:
					// The unit control's number is stored as text, which Load reads back with
					// Convert.ToSingle.
					if (this.ucValue.Visible) 
						mMatchProp.ComparisonValues.Add( Convert.ToString( ucValue.Value ) );
					else
						mMatchProp.ComparisonValues.Add( this.txtValue.Text );
					break;
				case DescPropType.String:
					mMatchProp.ComparisonValues.Add( this.txtValue.Text );
					break;
			}
			
			// Setting OK here is what the custom ShowDialog returns to its caller.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void lstValue_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void helpButton_Click(object sender, EventArgs e)
		{
			// Opens the help page for this dialog.
			Manager.ShowHelp(this, "Edit_Property_Dialog.htm");
		}

	}
}
