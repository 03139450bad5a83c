/*
 * Keeps a working copy of one of the system's style rule lists in a ListBox of RuleItem wrappers
 * and commits it as a whole. The rule type is fixed by the constructor. It picks the list
 * SystemRules reads, the caption and whether the label-text box shows. Setting Manager fills the
 * list with clones. Selecting a rule puts its Match and Style objects into the two PropertyGrids.
 * Add, Remove, Up and Down change the list, and OK passes it in its shown order to
 * EditStylesCommand. Manager has to be set before OK is pressed, since btnOK_Click reads mManager.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.User;

namespace RENVAREN.UI
{
	/// <summary>
	/// Edits the system's node or line style rules: an ordered list (the first rule that matches an
	/// object gives its style), each with what it applies to and the style it gives. OK applies the
	/// edited list through EditStylesCommand, so it can be undone.
	/// </summary>
	public class FrmStyleRules : Form
	{
		private Manager mManager;
		/// <summary>
		/// Rule class being edited; any type other than NodeStyleRule or LineStyleRule makes
		/// SystemRules read the label rules.
		/// </summary>
		private Type mRuleType;
		protected ListBox lstRules;
		protected PropertyGrid gridMatch, gridStyle;
		protected TextBox txtText;

		public FrmStyleRules(bool nodeRules)
			: this(nodeRules ? typeof(NodeStyleRule) : typeof(LineStyleRule))
		{
		}

		protected FrmStyleRules(Type ruleType)
		{
			// Set before InitializeComponent, which reads it for the caption, the text box's
			// visibility and the "Label text:" caption.
			mRuleType = ruleType;
			InitializeComponent();
		}

		public Manager Manager
		{
			get { return mManager; }
			set
			{
				mManager = value;
				// The list edits copies, so Cancel leaves the system's rules untouched.
				lstRules.Items.Clear();
				// Each system rule must implement ICloneable, or the cast in this foreach throws
				// InvalidCastException.
				foreach (ICloneable rule in SystemRules())
					lstRules.Items.Add(new RuleItem(rule.Clone()));
				// Setting SelectedIndex raises SelectedIndexChanged, which loads the grids for the
				// first rule; an empty list leaves the grids empty.
				if (lstRules.Items.Count > 0)
					lstRules.SelectedIndex = 0;
			}
		}

		private IEnumerable SystemRules()
		{
			if (mRuleType == typeof(NodeStyleRule))
				return mManager.System.NodeStyleRules;
			if (mRuleType == typeof(LineStyleRule))
				return mManager.System.LineStyleRules;
			return mManager.System.LabelStyleRules;
		}

		private void InitializeComponent()
		{
			Text = mRuleType == typeof(NodeStyleRule) ? "Node Styles" : mRuleType == typeof(LineStyleRule) ? "Line Styles" : "Label Styles";
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = ShowInTaskbar = false;
			ClientSize = new Size(620, 430);

			lstRules = new ListBox { Name = "lstRules", Location = new Point(12, 12), Size = new Size(220, 370), IntegralHeight = false };
			lstRules.SelectedIndexChanged += lstRules_SelectedIndexChanged;
			gridMatch = new PropertyGrid { Name = "gridMatch", Location = new Point(330, 12), Size = new Size(278, 120), ToolbarVisible = false, HelpVisible = false };
			gridStyle = new PropertyGrid { Name = "gridStyle", Location = new Point(330, 140), Size = new Size(278, 210), ToolbarVisible = false, HelpVisible = false };
			gridMatch.PropertyValueChanged += delegate { RefreshItem(); };
			txtText = new TextBox { Name = "txtText", Location = new Point(330, 358), Width = 278, Visible = mRuleType == typeof(LabelStyleRule) };
			txtText.TextChanged += delegate { if (Selected != null) Selected.GetType().GetProperty("Text").SetValue(Selected, txtText.Text); };
			Controls.AddRange(new Control[] { lstRules, gridMatch, gridStyle, txtText,
				new Label { Text = "Applies to:", Location = new Point(240, 15), AutoSize = true },
				new Label { Text = "Style:", Location = new Point(240, 143), AutoSize = true } });
			if (mRuleType == typeof(LabelStyleRule))
				Controls.Add(new Label { Text = "Label text:", Location = new Point(240, 361), AutoSize = true });

			AddButton("Add", 12, 392, delegate { AddRule(); });
			AddButton("Remove", 90, 392, delegate { RemoveRule(); });
			AddButton("Up", 168, 392, delegate { MoveRule(-1); });
			AddButton("Down", 246, 392, delegate { MoveRule(1); });
			Button ok = AddButton("OK", 452, 392, btnOK_Click);
			Button cancel = AddButton("Cancel", 533, 392, null);
			cancel.DialogResult = DialogResult.Cancel;
			AcceptButton = ok;
			CancelButton = cancel;
		}

		private Button AddButton(string text, int left, int top, EventHandler click)
		{
			Button b = new Button { Name = "btn" + text, Text = text, Location = new Point(left, top), Width = 75 };
			if (click != null)
				b.Click += click;
			Controls.Add(b);
			return b;
		}

		private object Selected
		{
			get { return lstRules.SelectedItem == null ? null : ((RuleItem)lstRules.SelectedItem).Rule; }
		}

		private void lstRules_SelectedIndexChanged(object sender, EventArgs e)
		{
			object rule = Selected;
			// Match and Style are read by reflection, so each rule type needs public properties
			// with exactly these names.
			gridMatch.SelectedObject = rule == null ? null : rule.GetType().GetProperty("Match").GetValue(rule, null);
			gridStyle.SelectedObject = rule == null ? null : rule.GetType().GetProperty("Style").GetValue(rule, null);
			if (rule != null && mRuleType == typeof(LabelStyleRule))
				txtText.Text = (string)rule.GetType().GetProperty("Text").GetValue(rule, null);
		}

		/// <summary>A new rule goes first, so it takes precedence over the existing ones.</summary>
		protected void AddRule()
		{
			lstRules.Items.Insert(0, new RuleItem(Activator.CreateInstance(mRuleType)));
			lstRules.SelectedIndex = 0;
		}

		protected void RemoveRule()
		{
			int i = lstRules.SelectedIndex;
			if (i < 0)
				return;
			lstRules.Items.RemoveAt(i);
			// Keeps the selection at the same position, or at the new last item: removing index 2
			// of 3 selects index 1.
			if (lstRules.Items.Count > 0)
				lstRules.SelectedIndex = Math.Min(i, lstRules.Items.Count - 1);
		}

		protected void MoveRule(int step)
		{
			int i = lstRules.SelectedIndex;
			// Up at index 0 (step -1) or Down at the last index would move outside the list, so
			// the call does nothing.
			if (i < 0 || i + step < 0 || i + step >= lstRules.Items.Count)
				return;
			object item = lstRules.Items[i];
			lstRules.Items.RemoveAt(i);
			lstRules.Items.Insert(i + step, item);
			lstRules.SelectedIndex = i + step;
		}

		private void RefreshItem()
		{
			// Re-setting the item makes the list show the rule's new description.
			int i = lstRules.SelectedIndex;
			if (i >= 0)
				lstRules.Items[i] = lstRules.Items[i];
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			ArrayList rules = new ArrayList();
			foreach (RuleItem item in lstRules.Items)
				rules.Add(item.Rule);
			mManager.CommandManager.Do(new EditStylesCommand(rules, mManager.System, mRuleType, true));
			DialogResult = DialogResult.OK;
		}

		/// <summary>A rule as the list shows it: "DessNode: Type = 3", or the type alone when it matches all.</summary>
		private class RuleItem
		{
			public object Rule;

			public RuleItem(object rule) { Rule = rule; }

			public override string ToString()
			{
				RENVAREN.User.ObjectMatch m = (RENVAREN.User.ObjectMatch)Rule.GetType().GetProperty("Match").GetValue(Rule, null);
				if (m == null)
					return "(none)";
				// With a null Match the list shows "(none)" instead.
				return string.IsNullOrEmpty(m.PropertyName) ? m.ObjectType : m.ObjectType + ": " + m.PropertyName + " = " + m.Value;
			}
		}
	}

	/// <summary>Edits the system's label rules; a label rule also holds the label text.</summary>
	public class FrmStyleRulesLabels : FrmStyleRules
	{
		/// <summary>
		/// The label variant goes through the protected constructor, since the public bool
		/// constructor only picks node or line rules.
		/// </summary>
		public FrmStyleRulesLabels()
			: base(typeof(LabelStyleRule))
		{
		}
	}
}
