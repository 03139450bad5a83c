/*
 * Builds a dialog that either reports statistics on one property across a set of system objects or
 * changes that property on all of them. The user picks an object type, then a property, then an
 * operation, and each choice refills the next list: objectCombo drives propertyCombo, which drives
 * operationCombo, which decides which value input is shown. Every list item carries its descriptor
 * or OpType as its Value, and later handlers cast SelectedItem.Value back to that. On OK,
 * GetObjects gathers the target objects and hands them to QueryProperty or ModifyProperty;
 * afterwards the form closes, and an exception is first reported as recoverable.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using RENVAREN;
using RENVAREN.Display;
using RENVAREN.Util;
using RENVAREN.Detailed;
using RENVAREN.User;
using RENVAREN.Analysis;
using RENVAREN.Analysis.User;
using RENVAREN.BaseUI;


using Telerik.WinControls.UI;

namespace RENVAREN.UI
{
	public class FrmCustomPropertyQuery : RadForm
	{
		/// <summary>
		/// Each operation list item stores one of these values, and the handlers and OK read it
		/// back by casting SelectedItem.Value to OpType.
		/// </summary>
		private enum OpType 
		{
			Query = 0,
			NewValue = 1,
			MultValue = 2,
			AddValue = 3 
		}
		private Manager mManager;
		UnitConversionControl unitConverter;
		private RadButton helpButton;
		private RadButton cancelButton;
		private RadButton okButton;
		private RadDropDownList objectCombo;
		private RadLabel label1;
		private RadGroupBox selectGroup;
		private RadRadioButton allRadio;
		private RadRadioButton selectedRadio;
		private RadLabel label2;
		private RadDropDownList propertyCombo;
		private RadLabel label3;
		private RadDropDownList operationCombo;
		private RadLabel valueLabel;
		private RadTextBox valueText;
		private RadDropDownList valueCombo;

		private System.ComponentModel.Container components = null;

		public FrmCustomPropertyQuery(Manager manager)
		{
			mManager = manager;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// set up unit converter
			unitConverter = new UnitConversionControl();
			// The converter is never shown; QueryProperty uses it only to convert Double
			// statistics into the user's preferred units.
			unitConverter.Visible = false;

			// Get object descriptors and populate objectCombo
			SystemDescriptor sysDesc = mManager.System.Descriptor;
			// The order of the object list is Node, Line, the element types 1 to NumTypes
			// (skipping any without a descriptor), then conductor, transformer reference, load
			// category and load set.
			objectCombo.Items.Add(GetListItem(sysDesc.GetDescriptor(typeof(DessNode))));
			objectCombo.Items.Add(GetListItem(sysDesc.GetDescriptor(typeof(DessLine))));
			for (int i=1;i <= mManager.System.Elements.NumTypes;i++)
			{
				ObjectDescriptor objDesc = sysDesc.GetDescriptor(i, true);
				if (objDesc != null)
					objectCombo.Items.Add(GetListItem(objDesc));
			}
			objectCombo.Items.Add(GetListItem(sysDesc.GetDescriptor(typeof(UserConductor))));
			objectCombo.Items.Add(GetListItem(sysDesc.GetDescriptor(typeof(UserTransformerRef))));
			objectCombo.Items.Add(GetListItem(sysDesc.GetDescriptor(typeof(LoadCategory))));
			objectCombo.Items.Add(GetListItem(sysDesc.GetDescriptor(typeof(LoadSet))));
			// Selecting the first object type raises objectCombo_SelectedIndexChanged, which fills
			// the property list.
			objectCombo.SelectedIndex = 0;

			// When nothing is selected, the whole group is disabled, so the designer default of
			// allRadio staying checked can't be changed.
			if (mManager.System.SelectedObjects.Count > 0)
				selectedRadio.IsChecked = true;
			else
				selectGroup.Enabled = false;

			// These direct calls bring the operation list, the value inputs and the OK button into
			// line with the initial selections, whether or not a change event already did so.
			propertyCombo_SelectedIndexChanged(null, null);
			operationCombo_SelectedIndexChanged(null, null);
			// In a read-only Detailed system, only querying is reachable, because the operation
			// list stays disabled at its default entry.
			if (mManager != null && mManager.System.SystemType == SystemType.Detailed && mManager.ReadOnly)
				operationCombo.Enabled = false;
		}

		private RadListDataItem GetListItem(ObjectDescriptor objDesc)
		{
			// The visible text is the descriptor's DisplayName, and the descriptor itself rides
			// along as the item's Value.
			return new RadListDataItem(objDesc.DisplayName, objDesc);
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustomPropertyQuery));
			this.helpButton = new Telerik.WinControls.UI.RadButton();
			this.cancelButton = new Telerik.WinControls.UI.RadButton();
			this.okButton = new Telerik.WinControls.UI.RadButton();
			this.objectCombo = new Telerik.WinControls.UI.RadDropDownList();
			this.label1 = new Telerik.WinControls.UI.RadLabel();
			this.selectGroup = new Telerik.WinControls.UI.RadGroupBox();
			this.selectedRadio = new Telerik.WinControls.UI.RadRadioButton();
			this.allRadio = new Telerik.WinControls.UI.RadRadioButton();
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.propertyCombo = new Telerik.WinControls.UI.RadDropDownList();
			this.label3 = new Telerik.WinControls.UI.RadLabel();
			this.operationCombo = new Telerik.WinControls.UI.RadDropDownList();
			this.valueLabel = new Telerik.WinControls.UI.RadLabel();
			this.valueText = new Telerik.WinControls.UI.RadTextBox();
			this.valueCombo = new Telerik.WinControls.UI.RadDropDownList();
			((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.selectGroup)).BeginInit();
			this.selectGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.selectedRadio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.allRadio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// helpButton
			// 
			this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom  | System.Windows.Forms.AnchorStyles.Right)));
			this.helpButton.Location = new System.Drawing.Point(344, 251);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(80, 27);
			this.helpButton.TabIndex = 11;
			this.helpButton.Text = "Help";
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom  | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(248, 251);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(80, 27);
			this.cancelButton.TabIndex = 10;
			this.cancelButton.Text = "Cancel";
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom  | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(152, 251);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 27);
			this.okButton.TabIndex = 9;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// objectCombo
			// 
			this.objectCombo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.objectCombo.Location = new System.Drawing.Point(16, 111);
			this.objectCombo.Name = "objectCombo";
			this.objectCombo.Size = new System.Drawing.Size(408, 21);
			this.objectCombo.TabIndex = 2;
			this.objectCombo.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.objectCombo_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 92);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(69, 18);
			this.label1.TabIndex = 1;
			this.label1.Text = "Object Type:";
			// 
			// selectGroup
			// 
			this.selectGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.selectGroup.Controls.Add(this.selectedRadio);
			this.selectGroup.Controls.Add(this.allRadio);
			this.selectGroup.HeaderText = "Items to Query or Edit";
			this.selectGroup.Location = new System.Drawing.Point(16, 18);
			this.selectGroup.Name = "selectGroup";
			this.selectGroup.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.selectGroup.Size = new System.Drawing.Size(408, 56);
			this.selectGroup.TabIndex = 0;
			this.selectGroup.TabStop = false;
			this.selectGroup.Text = "Items to Query or Edit";
			// 
			// selectedRadio
			// 
			this.selectedRadio.Location = new System.Drawing.Point(144, 24);
			this.selectedRadio.Name = "selectedRadio";
			this.selectedRadio.Size = new System.Drawing.Size(142, 18);
			this.selectedRadio.TabIndex = 1;
			this.selectedRadio.Text = "Currently Selected Items";
			// 
			// allRadio
			// 
			this.allRadio.Location = new System.Drawing.Point(8, 24);
			this.allRadio.Name = "allRadio";
			this.allRadio.Size = new System.Drawing.Size(115, 18);
			this.allRadio.TabIndex = 0;
			this.allRadio.TabStop = true;
			this.allRadio.Text = "All Items in System";
			this.allRadio.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 148);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(87, 18);
			this.label2.TabIndex = 3;
			this.label2.Text = "Object Property:";
			// 
			// propertyCombo
			// 
			this.propertyCombo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.propertyCombo.Location = new System.Drawing.Point(16, 166);
			this.propertyCombo.Name = "propertyCombo";
			this.propertyCombo.Size = new System.Drawing.Size(408, 21);
			this.propertyCombo.TabIndex = 4;
			this.propertyCombo.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.propertyCombo_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(9, 214);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 18);
			this.label3.TabIndex = 5;
			this.label3.Text = "Operation:";
			// 
			// operationCombo
			// 
			this.operationCombo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.operationCombo.Location = new System.Drawing.Point(74, 212);
			this.operationCombo.Name = "operationCombo";
			this.operationCombo.Size = new System.Drawing.Size(136, 21);
			this.operationCombo.TabIndex = 6;
			this.operationCombo.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.operationCombo_SelectedIndexChanged);
			// 
			// valueLabel
			// 
			this.valueLabel.Location = new System.Drawing.Point(235, 214);
			this.valueLabel.Name = "valueLabel";
			this.valueLabel.Size = new System.Drawing.Size(37, 18);
			this.valueLabel.TabIndex = 7;
			this.valueLabel.Text = "Value:";
			this.valueLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// valueText
			// 
			this.valueText.Location = new System.Drawing.Point(278, 212);
			this.valueText.Name = "valueText";
			this.valueText.Size = new System.Drawing.Size(144, 20);
			this.valueText.TabIndex = 8;
			this.valueText.TabStop = false;
			// 
			// valueCombo
			// 
			this.valueCombo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.valueCombo.Location = new System.Drawing.Point(278, 212);
			this.valueCombo.Name = "valueCombo";
			this.valueCombo.Size = new System.Drawing.Size(144, 21);
			this.valueCombo.TabIndex = 12;
			// 
			// FrmCustomPropertyQuery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(440, 293);
			this.Controls.Add(this.valueCombo);
			this.Controls.Add(this.valueText);
			this.Controls.Add(this.valueLabel);
			this.Controls.Add(this.operationCombo);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.propertyCombo);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.selectGroup);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.objectCombo);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmCustomPropertyQuery";
			this.RootElement.ApplyShapeToControl = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Query Object Properties";
			((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.selectGroup)).EndInit();
			this.selectGroup.ResumeLayout(false);
			this.selectGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.selectedRadio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.allRadio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void objectCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			ObjectDescriptor objDesc = objectCombo.SelectedItem.Value as ObjectDescriptor;
			// Clearing drops any old property choice before the new type's properties are listed.
			propertyCombo.Items.Clear();
			foreach(PropertyDescriptor propDesc in objDesc.GetProperties())
				// Don't include non-editable or pointer properties
				if (propDesc.InternalType == DescPropType.Double || propDesc.InternalType == DescPropType.String || propDesc.InternalType == DescPropType.Boolean || propDesc.InternalType == DescPropType.Enum)
					propertyCombo.Items.Add(new RadListDataItem(propDesc.DisplayName, propDesc));
		}

		private void propertyCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Only Detailed systems that are not read-only enable operations here, and only while
            // a property is selected; otherwise Enabled is left as it was, so the constructor's
            // read-only disabling stays in force.
            if (mManager != null && mManager.System.SystemType == SystemType.Detailed && !mManager.ReadOnly)
                operationCombo.Enabled = propertyCombo.SelectedIndex >= 0;
			if (propertyCombo.SelectedIndex < 0)
				return;
			PropertyDescriptor propDesc = propertyCombo.SelectedItem.Value as PropertyDescriptor;
            operationCombo.Items.Clear();
			switch(propDesc.InternalType)
			{
				case DescPropType.Double:
					operationCombo.Items.Add(new RadListDataItem("Query Property", OpType.Query));
					operationCombo.Items.Add(new RadListDataItem("Set New Value", OpType.NewValue));
					operationCombo.Items.Add(new RadListDataItem("Multiply Current Value", OpType.MultValue));
					operationCombo.Items.Add(new RadListDataItem("Add to Current Value", OpType.AddValue));
					break;
				case DescPropType.String:
					operationCombo.Items.Add(new RadListDataItem("Query Property", OpType.Query));
					operationCombo.Items.Add(new RadListDataItem("Set New Value", OpType.NewValue));
					break;
				case DescPropType.Boolean:
					operationCombo.Items.Add(new RadListDataItem("Query Property", OpType.Query));
					operationCombo.Items.Add(new RadListDataItem("Set New Value", OpType.NewValue));
					break;
				case DescPropType.Enum:
					operationCombo.Items.Add(new RadListDataItem("Query Property", OpType.Query));
					operationCombo.Items.Add(new RadListDataItem("Set New Value", OpType.NewValue));
					break;
			}
			// Selecting the first entry, which is always Query, raises
			// operationCombo_SelectedIndexChanged, so the value inputs are refreshed.
			operationCombo.SelectedIndex = 0;
		}

		private void operationCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Every input is hidden first and only the one the operation needs is shown again;
			// valueText and valueCombo share the same location, so at most one may be visible.
			valueText.Visible = false;
			valueLabel.Visible = false;
			valueCombo.Visible = false;
			okButton.Enabled = operationCombo.SelectedIndex >= 0;

			if (operationCombo.SelectedIndex < 0)
				return;

			PropertyDescriptor propDesc = propertyCombo.SelectedItem.Value as PropertyDescriptor;
			OpType opType = (OpType)operationCombo.SelectedItem.Value;

			switch(opType)
			{
				case OpType.Query:
					break;
				case OpType.NewValue:
					valueLabel.Text = "Value:";
					valueLabel.Visible = true;
					switch (propDesc.InternalType)
					{
						case DescPropType.Double:
						case DescPropType.String:
							valueText.Visible = true;
							break;
						case DescPropType.Boolean:
							// Boolean choices carry real bool values, which ModifyProperty passes
							// through Convert.ChangeType to the property's type.
							valueCombo.Items.Clear();
							valueCombo.Items.Add(new RadListDataItem("True", true));
							valueCombo.Items.Add(new RadListDataItem("False", false));
							valueCombo.SelectedIndex = 0;
							valueCombo.Visible = true;
							break;
						case DescPropType.Enum:
							valueCombo.Items.Clear();
							// Enum choices are listed with their display text but keep the Enum
							// value itself as the item Value.
							EnumDescriptor enumDesc = mManager.System.Descriptor.GetEnumDescriptor(propDesc.Type);
							foreach(Enum val in enumDesc.Values)
								valueCombo.Items.Add(new RadListDataItem(enumDesc.ValueDisplay(val),val));
							valueCombo.SelectedIndex = 0;
							valueCombo.Visible = true;
							break;
					}
					break;
				case OpType.MultValue:
					// Multiply and add both read a number from valueText, which ModifyProperty
					// parses once before touching any object.
					valueLabel.Text = "Multiple:";
					valueLabel.Visible = true;
					valueText.Visible = true;
					break;
				case OpType.AddValue:
					valueLabel.Text = "Addition:";
					valueLabel.Visible = true;
					valueText.Visible = true;
					break;
			}
		}

		/// <summary>
		/// Returns the objects of the chosen type, limited to selected ones unless allRadio is
		/// checked; element, reference and load kinds are found by calling itself for nodes, lines
		/// or the owning element type, so they follow that selection.
		/// </summary>
		private ArrayList GetObjects(ObjectDescriptor objDesc)
		{
			// non-element objects..
			ArrayList list = new ArrayList();

			if (objDesc.Type == typeof(DessNode))
			{
				foreach(DessNode node in mManager.System.Nodes.Values)
					if (allRadio.IsChecked == true || node.MapPoint.Selected)
						list.Add(node);
			}
			if (objDesc.Type == typeof(DessLine))
			{
				foreach(DessLine line in mManager.System.Lines.Values)
					if (allRadio.IsChecked == true || (line.MapLine != null && line.MapLine.Selected))
						list.Add(line);
			}

			// This tests the Element flag bit; each node, all or selected, is asked for its
			// contained element of this SubType, and nodes without one add nothing.
			if ((objDesc.InternalType & DescObjType.Element) > 0)
			{
				Element child;
				// necessary to use node descriptor because element descriptor cannot return collections of elements..
				ArrayList nodes = GetObjects(mManager.System.Descriptor.GetDescriptor("Node"));
				foreach(DessNode node in nodes)
				{
					child = node.ContainsElmt(objDesc.SubType);
					if (child != null)
						list.Add(child);
				}
			}
			if (objDesc.Type == typeof(UserConductor))
			{
				// With all items, the whole reference collection is taken; otherwise only
				// conductors used by the selected lines are taken.
				if (allRadio.IsChecked == true)
					list.AddRange(mManager.System.References.Values(3));
				else
				{
					ArrayList lines = GetObjects(mManager.System.Descriptor.GetDescriptor("Line"));
					// The Hashtable serves as a set: for example, three selected lines sharing one
					// conductor give one entry, and the order of its keys is unspecified.
					Hashtable refs = new Hashtable();
					foreach(DessLine line in lines)
						if (line.ConductorRef != null)
							refs[line.ConductorRef] = null;
					list.AddRange(refs.Keys);
				}
			}
			if (objDesc.Type == typeof(UserTransformerRef))
			{
				if (allRadio.IsChecked == true)
					list.AddRange(mManager.System.References.Values(2));
				else
				{
					// The transformer references come from the elements returned for this
					// descriptor, so each must cast to DistributionTransformer.
					ArrayList trans = GetObjects(mManager.System.Descriptor.GetDescriptor(4, true));
					Hashtable refs = new Hashtable();
					foreach(DistributionTransformer tfmr in trans)
						refs[tfmr.TransRef] = null;
					list.AddRange(refs.Keys);
				}

			}
			// Load sets have no all-or-selected branch of their own; the recursive load query
			// already applies the radio choice.
			if (objDesc.Type == typeof(LoadSet))
			{
				ArrayList loads = GetObjects(mManager.System.Descriptor.GetDescriptor(5, true));
				foreach(DetailedLoad load in loads)
					foreach(LoadSet set in load.Loads)
						list.Add(set);
			}
			if (objDesc.Type == typeof(LoadCategory))
			{
				if (allRadio.IsChecked == true)
					list.AddRange(mManager.System.References.Values(7));
				else
				{
					ArrayList loads = GetObjects(mManager.System.Descriptor.GetDescriptor(5, true));
					Hashtable refs = new Hashtable();
					foreach(DetailedLoad load in loads)
						refs[load.Category] = null;
					list.AddRange(refs.Keys);
				}

			}
			return list;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			ObjectDescriptor objDesc = objectCombo.SelectedItem.Value as ObjectDescriptor;
			// get list of objects to modify..
			ArrayList objects = GetObjects(objDesc);
			// With no matching objects, neither a query nor a change runs.
			if (objects.Count == 0)
				return;
			try
			{
				OpType opType = (OpType)operationCombo.SelectedItem.Value;
				if (opType == OpType.Query)
					QueryProperty(objects);
				else
					ModifyProperty(opType, objects);
			}
			catch (Exception ex)
			{
				UnhandledExceptionHandler.RecoverableException(ex);
			}
			// The form closes after the operation, including after an exception has been reported.
			Close();
		}

		/// <summary>
		/// Counts how many objects hold each distinct value, then builds a text report and shows it
		/// modally.
		/// </summary>
		private void QueryProperty(ArrayList objects)
		{
			double min = Double.MaxValue;
			double max = Double.MinValue;
			double sum = 0;
			PropertyDescriptor propDesc = propertyCombo.SelectedItem.Value as PropertyDescriptor;
			Hashtable values = new Hashtable();
			object value;
			foreach(object obj in objects)
			{
				value = propDesc.GetValue(obj);
				// A null value is counted as an empty string, because a Hashtable key cannot be
				// null.
				if (value == null)
					value = string.Empty;
				if (values.ContainsKey(value))
					values[value] = (int)values[value]+1;
				else
					values[value] = 1;
			}
			if (propDesc.InternalType == DescPropType.Double)
			{
				double dVal;
				// Minimum and maximum come from the distinct keys, while the sum weights each key
				// by its count; for example 2, 2 and 5 give keys {2:2, 5:1}, min 2, max 5, sum 9.
				foreach(object key in values.Keys)
				{
					dVal = Convert.ToDouble(key);
					if (dVal < min)
						min = dVal;
					if (dVal > max)
						max = dVal;
					sum += dVal * (int)values[key];
				}
			}
			string output;
			if (values.Count > 0)
			{
				output = string.Format("Query property {0} ({1}) on {2} {3} objects:",propDesc.DisplayName,propDesc.Description, allRadio.IsChecked == true ? "all" : "selected", propDesc.Parent.DisplayName) + Environment.NewLine + Environment.NewLine;
				output += string.Format("{0} {1} items found",objects.Count,propDesc.Parent.DisplayName) + Environment.NewLine + Environment.NewLine;
				if (propDesc.InternalType == DescPropType.Double)
				{
					// The unit type is derived from the property name; a non-zero type takes the
					// user's preferred unit, and a unit string of "-" prints as nothing.
					unitConverter.StringToType(propDesc.Name);
					if ((int)unitConverter.Type != 0)
						unitConverter.Unit = ((DialogManager)mManager.DialogManager).UnitPreferences[unitConverter.Type];
					string unitString = unitConverter.UnitString() != "-" ? unitConverter.UnitString() : "";
					output += string.Format("Minimum: {0:g8} {1}", unitConverter.ConvertValue(min,true), unitString) + Environment.NewLine;
					output += string.Format("Maximum: {0:g8} {1}", unitConverter.ConvertValue(max,true), unitString) + Environment.NewLine;
					// The average divides by the full object count, including repeats, so 9 over
					// three objects gives 3.
					output += string.Format("Average: {0:g8} {1}", unitConverter.ConvertValue(sum/objects.Count,true), unitString) + Environment.NewLine;
					output += string.Format("Total: {0:g8} {1}", unitConverter.ConvertValue(sum,true), unitString);
				}
				else
				{
					output += "Values: (Count)" + Environment.NewLine;
					output += "------------------------------------------------------------------------" + Environment.NewLine;
					// Enum values print through ValueDisplay and other values through their string
					// form, each followed by its count in parentheses.
					if (propDesc.InternalType == DescPropType.Enum)
					{
						EnumDescriptor enumDesc = mManager.System.Descriptor.GetEnumDescriptor(propDesc.Type);
						foreach(Enum val in values.Keys)
							output += string.Format("{0} ({1})",enumDesc.ValueDisplay(val),values[val]) + Environment.NewLine;
					}
					else
					{
						foreach(object val in values.Keys)
							output += string.Format("{0} ({1})",val,values[val]) + Environment.NewLine;
					}
				}
			}
			else
				output = "No " + propDesc.Parent.DisplayName + " objects found.";
            FrmTextOutput frm = new FrmTextOutput();
			frm.MainText = output;
			frm.ShowDialog(this);
		}

		/// <summary>
		/// Parses the new value once, asks for confirmation, then applies the operation to each
		/// object in its own try block, so one failure is recorded and the rest are still changed.
		/// </summary>
		private void ModifyProperty(OpType operation, ArrayList objects)
		{
			PropertyDescriptor propDesc = propertyCombo.SelectedItem.Value as PropertyDescriptor;
			object newValue;
			// Double input is parsed with Extract.FloatValue and later unboxed as float; String
			// input is taken as typed, and Boolean or Enum input comes from the chosen valueCombo
			// item.
			if (propDesc.InternalType == DescPropType.Double)
				newValue = Util.Extract.FloatValue(valueText.Text);
			else if (propDesc.InternalType == DescPropType.String)
				newValue = valueText.Text;
			else
				newValue = valueCombo.SelectedItem.Value;
			// Declining the confirmation leaves every object unchanged.
			if (MessageBox.Show(this, string.Format("Do you want to change {0} values of {1} for an {2} object? This operation cannot be undone.",objects.Count, propDesc.DisplayName, propDesc.Parent.DisplayName), "Change Property", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			double val = 0;
			ErrorCollection errors = new ErrorCollection();
			foreach(object obj in objects)
			{
				try
				{
					switch(operation)
					{
						case OpType.AddValue:
							// The current value is read as a double, combined with the input, and
							// converted back to the property's type; for example, multiplying 10
							// by 1.5 stores 15.
							val = Convert.ToDouble(propDesc.GetValue(obj));
							val += (float)newValue;
							propDesc.SetValue(obj, Convert.ChangeType(val, propDesc.Type));
							break;
						case OpType.MultValue:
							val = Convert.ToDouble(propDesc.GetValue(obj));
							val *= (float)newValue;
							propDesc.SetValue(obj, Convert.ChangeType(val, propDesc.Type));
							break;
						case OpType.NewValue:
							propDesc.SetValue(obj, Convert.ChangeType(newValue, propDesc.Type));
							break;
					}
				}
				catch
				{
					errors.Add(new Error(1309, string.Format("Cannot set property {0} for an {1} object to '{2}'",propDesc.DisplayName, propDesc.Parent.DisplayName, val), ErrorType.Error, new object[3] {propDesc.Parent.DisplayName, propDesc.DisplayName, newValue.ToString()}));
				}
			}
			// The errors collected for objects that could not be set are handed to the main form's
			// error list.
			mManager.MainForm.ShowErrorList(errors);
		}

		private void helpButton_Click(object sender, EventArgs e)
		{
			mManager.ShowHelp("Query_Property_Dialog.htm");
		}
	}
}
