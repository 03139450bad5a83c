// Stand-in for Telerik UI for WinForms: group box, panel, page view, spin editor, track bar, progress bar.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        /// <summary>The caption shown on the frame.</summary>
        public string HeaderText { get { return Text; } set { Text = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPageViewPage : TabPage
    {
        public RadPageViewPage() { }
        public RadPageViewPage(string text) : base(text) { }
    }

    /// <summary>The pages of a page view, kept in the tab control's own page list.</summary>
    public class RadPageViewPageCollection : IEnumerable<RadPageViewPage>
    {
        private readonly TabControl.TabPageCollection pages;
        public RadPageViewPageCollection(TabControl.TabPageCollection pages) { this.pages = pages; }
        public RadPageViewPage this[int index] { get { return (RadPageViewPage)pages[index]; } }
        public void Add(RadPageViewPage page) { pages.Add(page); }
        public void Remove(RadPageViewPage page) { pages.Remove(page); }
        public int IndexOf(RadPageViewPage page) { return pages.IndexOf(page); }
        public IEnumerator<RadPageViewPage> GetEnumerator() { foreach (TabPage p in pages) yield return (RadPageViewPage)p; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class RadPageView : TabControl, ISupportInitialize
    {
        private RootRadElement root;
        public RadPageView() { Pages = new RadPageViewPageCollection(TabPages); }
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        public RadPageViewPageCollection Pages { get; }
        public RadPageViewPage SelectedPage { get { return SelectedTab as RadPageViewPage; } set { SelectedTab = value; } }
        public event EventHandler SelectedPageChanged;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, e);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadSpinEditor : NumericUpDown
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        /// <summary>
        /// This value is stored but never read in this stub, so the up and down buttons always
        /// show, unlike Telerik, where false hides them.
        /// </summary>
        public bool ShowUpDownButtons { get; set; } = true;
    }

    public class RadTrackBar : TrackBar
    {
        private RootRadElement root;
        public RootRadElement RootElement { get { return root ?? (root = new RootRadElement(this)); } }
        /// <summary>Both values used here mean no tick marks.</summary>
        private TickStyles tickStyle;
        public new TickStyles TickStyle { get { return tickStyle; } set { tickStyle = value; base.TickStyle = System.Windows.Forms.TickStyle.None; } }
        /// <summary>
        /// This value is stored but never read in this stub, so the thumb keeps the WinForms track
        /// bar's own size, unlike Telerik, which sizes the thumb from it.
        /// </summary>
        public int ThumbWidth { get; set; }
        public new event ScrollEventHandler Scroll;
        protected override void OnScroll(EventArgs e)
        {
            base.OnScroll(e);
            Scroll?.Invoke(this, new ScrollEventArgs(ScrollEventType.ThumbTrack, Value));
        }
    }

    public class RadProgressBar : ProgressBar, ISupportInitialize
    {
        public int Value1 { get { return Value; } set { Value = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
