// Stand-in for Telerik UI for WinForms: list items, the list box and the drop-down list on ListBox and ComboBox.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public enum SizingMode { None, UpDown }

    /// <summary>A list entry: shows Text, carries Value (and the bound object when filled from a DataSource).</summary>
    public class RadListDataItem
    {
        public RadListDataItem() { }
        public RadListDataItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
        public bool TextWrap { get; set; }
        public object DataBoundItem { get; internal set; }
        public override string ToString() { return Text; }
    }

    /// <summary>The items of a list control, kept in the WinForms control's own item list.</summary>
    public class RadListDataItemCollection : IEnumerable<RadListDataItem>
    {
        private readonly IList list;
        public RadListDataItemCollection(IList list) { this.list = list; }
        public int Count { get { return list.Count; } }
        public RadListDataItem this[int index] { get { return (RadListDataItem)list[index]; } }
        public void Add(RadListDataItem item) { list.Add(item); }
        public void Add(string text) { list.Add(new RadListDataItem { Text = text }); }
        public void AddRange(IEnumerable<RadListDataItem> items) { foreach (RadListDataItem i in items) list.Add(i); }
        public void Clear() { list.Clear(); }
        public void Remove(RadListDataItem item) { list.Remove(item); }
        public void RemoveAt(int index) { list.RemoveAt(index); }
        /// <summary>Index of the first item whose Text is the given text, or -1.</summary>
        public int IndexOf(string text)
        {
            for (int i = 0; i < list.Count; i++) if (this[i].Text == text) return i;
            return -1;
        }
        public IEnumerator<RadListDataItem> GetEnumerator() { foreach (object o in list) yield return (RadListDataItem)o; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal int IndexOfValue(object value)
        {
            for (int i = 0; i < list.Count; i++) if (Equals(this[i].Value, value)) return i;
            return -1;
        }

        /// <summary>Replaces the items by one per row of the source: text from DisplayMember, value from ValueMember.</summary>
        internal void Fill(object source, string displayMember, string valueMember)
        {
            list.Clear();
            if (source is IListSource ls) source = ls.GetList();
            if (!(source is IEnumerable rows)) return;
            foreach (object row in rows)
            {
                object text = Member(row, displayMember), value = Member(row, valueMember);
                list.Add(new RadListDataItem(Convert.ToString(text), value) { DataBoundItem = row });
            }
        }

        private static object Member(object row, string member)
        {
            if (string.IsNullOrEmpty(member)) return row;
            PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(member, true);
            return p == null ? row : p.GetValue(row);
        }
    }

    /// <summary>The list element of a RadListControl, the sender of its SelectedIndexChanged.</summary>
    public class RadListElement : RadElement
    {
        private readonly RadListControl owner;
        public RadListElement(RadListControl owner) { this.owner = owner; }
        public object SelectedValue { get { return owner.SelectedValue; } set { owner.SelectedValue = value; } }
    }

    public class RadListControl : ListBox, ISupportInitialize
    {
        private RootRadElement root;
        private object dataSource;
        private string displayMember, valueMember;

        public RadListControl()
        {
            Items = new RadListDataItemCollection(base.Items);
            ListElement = new RadListElement(this);
            IntegralHeight = false;
        }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        internal RadListElement ListElement { get; }
        public new RadListDataItemCollection Items { get; }
        public new RadListDataItem SelectedItem { get { return base.SelectedItem as RadListDataItem; } set { base.SelectedItem = value; } }
        /// <summary>The selected item's Value; setting selects the first item with that value.</summary>
        public new object SelectedValue { get { return SelectedItem?.Value; } set { SelectedIndex = Items.IndexOfValue(value); } }
        public new object DataSource { get { return dataSource; } set { dataSource = value; Items.Fill(dataSource, displayMember, valueMember); } }
        public new string DisplayMember { get { return displayMember; } set { displayMember = value; if (dataSource != null) Items.Fill(dataSource, displayMember, valueMember); } }
        public new string ValueMember { get { return valueMember; } set { valueMember = value; if (dataSource != null) Items.Fill(dataSource, displayMember, valueMember); } }
        public new event PositionChangedEventHandler SelectedIndexChanged;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedIndexChanged?.Invoke(ListElement, new PositionChangedEventArgs(SelectedIndex));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A drop-down list: a Control that hosts a ComboBox, so that it is not itself a ComboBox (code that
    /// handles ComboBoxes apart from RadDropDownLists must not take it for one).</summary>
    public class RadDropDownList : Control, ISupportInitialize
    {
        private readonly ComboBox combo = new ComboBox();
        private RootRadElement root;
        private object dataSource;
        private string displayMember, valueMember;

        public RadDropDownList()
        {
            combo.Dock = DockStyle.Fill;
            Controls.Add(combo);
            Items = new RadListDataItemCollection(combo.Items);
            combo.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(combo.SelectedIndex));
            combo.TextChanged += (s, e) => OnTextChanged(e);
        }
        protected override System.Drawing.Size DefaultSize { get { return new System.Drawing.Size(125, 20); } }
        /// <summary>A combo box can't be transparent: a transparent colour keeps the one it has.</summary>
        public override System.Drawing.Color BackColor { get { return combo.BackColor; } set { if (value.A == 255) combo.BackColor = value; } }
        public override string Text { get { return combo.Text; } set { combo.Text = value; } }
        public new bool Focus() { return combo.Focus(); }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        public RadListDataItemCollection Items { get; }
        public int MaxDropDownItems { get { return combo.MaxDropDownItems; } set { combo.MaxDropDownItems = value; } }
        public void BeginUpdate() { combo.BeginUpdate(); }
        public void EndUpdate() { combo.EndUpdate(); }
        public RadDropDownStyle DropDownStyle
        {
            get { return combo.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { combo.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        /// <summary>An index outside the items (e.g. 0 of an empty list) selects nothing.</summary>
        public int SelectedIndex { get { return combo.SelectedIndex; } set { combo.SelectedIndex = value >= 0 && value < combo.Items.Count ? value : -1; } }
        public RadListDataItem SelectedItem { get { return combo.SelectedItem as RadListDataItem; } set { combo.SelectedItem = value; } }
        /// <summary>The selected item's Value; setting selects the first item with that value.</summary>
        public object SelectedValue { get { return SelectedItem?.Value; } set { SelectedIndex = Items.IndexOfValue(value); } }
        public object DataSource { get { return dataSource; } set { dataSource = value; Items.Fill(dataSource, displayMember, valueMember); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; if (dataSource != null) Items.Fill(dataSource, displayMember, valueMember); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; if (dataSource != null) Items.Fill(dataSource, displayMember, valueMember); } }
        public string ThemeName { get; set; }
        public SizingMode DropDownSizingMode { get; set; }
        public string AutoCompleteDisplayMember { get; set; }
        public string AutoCompleteValueMember { get; set; }
        public event PositionChangedEventHandler SelectedIndexChanged;
        public void BeginInit() { }
        public void EndInit() { }
    }
}
