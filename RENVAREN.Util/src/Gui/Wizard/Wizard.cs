/*
 * Shows a sequence of panel pages in a user control, one at a time, above a bottom strip of Help,
 * Back, Next and Cancel buttons; a Header control paints a page banner. Next and Back work out the
 * neighbouring page and pass it to the current page's CloseFromNext or CloseFromBack handler in a
 * PageEventArgs. They then show whatever page the handler left there through ActivatePage, the
 * only method that changes the page on show, which also updates the Back button and the Next
 * caption. Pages join the control tree only when first activated.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard
{
    /// <summary>
    /// A wizard: shows one of its Pages at a time above a row of Back, Next/Finish, Cancel and Help
    /// buttons. Leaving a page raises its CloseFromNext or CloseFromBack event, whose handler may
    /// redirect the move by setting PageEventArgs.Page.
    /// </summary>
    public class Wizard : UserControl
    {
        private readonly PageCollection mPages;
        private readonly Panel mButtonPanel = new Panel();
        private readonly Button mBtnBack = new Button();
        private readonly Button mBtnNext = new Button();
        private readonly Button mBtnCancel = new Button();
        private readonly Button mBtnHelp = new Button();
        /// <summary>
        /// The page on show; null until OnLoad activates one, and Next and Back do nothing while it
        /// is null.
        /// </summary>
        private WizardPage mPage;
        /// <summary>
        /// ActivatePage never touches the Next button's enabled state, so once cleared it stays
        /// cleared across page changes until set again.
        /// </summary>
        private bool mNextEnabled = true;

        public event EventHandler HelpClicked;

        public Wizard()
        {
            mPages = new PageCollection(this);
            mButtonPanel.Dock = DockStyle.Bottom;
            mButtonPanel.Height = 40;
            // Help sits at the left edge; the other three start at position 0 and are placed
            // right-aligned by LayoutButtons.
            AddButton(mBtnHelp, "&Help", 8, delegate { if (HelpClicked != null) HelpClicked(this, EventArgs.Empty); });
            AddButton(mBtnBack, "< &Back", 0, delegate { Back(); });
            AddButton(mBtnNext, "&Next >", 0, delegate { Next(); });
            // With no parent form the click does nothing.
            AddButton(mBtnCancel, "Cancel", 0, delegate {
                Form form = FindForm();
                if (form != null) { form.DialogResult = DialogResult.Cancel; form.Close(); }
            });
            mBtnCancel.Anchor = mBtnNext.Anchor = mBtnBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(mButtonPanel);
            // Recomputes the right-aligned positions whenever the panel is resized, including when
            // docking first sizes it.
            mButtonPanel.Resize += delegate { LayoutButtons(); };
        }

        private void AddButton(Button button, string text, int left, EventHandler click)
        {
            button.Text = text;
            button.Size = new Size(75, 23);
            button.Location = new Point(left, 8);
            button.Click += click;
            mButtonPanel.Controls.Add(button);
        }

        private void LayoutButtons()
        {
            // Cancel, Next and Back go right to left with 6 px gaps: at panel width 400, x starts
            // at 392 and they land at 311, 230 and 149, leaving 14 px at the right.
            int x = mButtonPanel.Width - 8;
            foreach (Button b in new Button[] { mBtnCancel, mBtnNext, mBtnBack }) {
                x -= b.Width + 6;
                b.Location = new Point(x, 8);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PageCollection Pages { get { return mPages; } }

        public bool NextEnabled
        {
            get { return mNextEnabled; }
            // Sets the button directly, so the value holds for the current page and every later
            // one.
            set { mNextEnabled = value; mBtnNext.Enabled = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (mPage == null && mPages.Count > 0)
                ActivatePage(mPages[0]);
        }

        /// <summary>Moves on from the page on show; on the finish page this finishes the wizard.</summary>
        public void Next()
        {
            if (mPage == null) return;
            int index = mPages.IndexOf(mPage);
            // Uses the same rule as ActivatePage's Finish caption, so a finish page or the last
            // page finishes.
            bool finishing = mPage.IsFinishPage || index == mPages.Count - 1;
            // When finishing there is no next page, so the args carry the current page.
            PageEventArgs e = new PageEventArgs(finishing ? mPage : mPages[index + 1]);
            // The handler runs before anything changes, so it can cancel by setting Page to null
            // or the current page, or jump to any other page.
            mPage.OnCloseFromNext(e);
            // Finishing only raises CloseFromNext; the wizard itself does not close the form.
            if (finishing || e.Page == null || e.Page == mPage) return;
            ActivatePage(e.Page);
            // Raised after activation with the wizard as sender; Back has no matching event.
            e.Page.OnShowFromNext(this);
        }

        /// <summary>Goes back from the page on show.</summary>
        public void Back()
        {
            // With no page or on the first page the index is 0 or less, and Back returns without
            // raising any event.
            int index = mPage == null ? 0 : mPages.IndexOf(mPage);
            if (index <= 0) return;
            PageEventArgs e = new PageEventArgs(mPages[index - 1]);
            mPage.OnCloseFromBack(e);
            if (e.Page != null && e.Page != mPage)
                ActivatePage(e.Page);
        }

        private void ActivatePage(WizardPage page)
        {
            // The old page is hidden, not removed, so its controls and their state remain for a
            // later return.
            if (mPage != null) mPage.Visible = false;
            mPage = page;
            if (!Controls.Contains(page)) Controls.Add(page);
            page.Dock = DockStyle.Fill;
            page.Visible = true;
            // Docking is laid out from the back of the z-order, so bringing the page to the front
            // makes its Fill take only the space above the bottom button panel.
            page.BringToFront();
            int index = mPages.IndexOf(page);
            mBtnBack.Enabled = index > 0;
            mBtnNext.Text = page.IsFinishPage || index == mPages.Count - 1 ? "&Finish" : "&Next >";
        }

        /// <summary>The wizard's pages, in order.</summary>
        public class PageCollection : CollectionBase
        {
            private readonly Wizard mOwner;
            internal PageCollection(Wizard owner) { mOwner = owner; }
            public WizardPage this[int index] { get { return (WizardPage)List[index]; } }
            public int Add(WizardPage page) { return List.Add(page); }
            public void AddRange(WizardPage[] pages) { foreach (WizardPage page in pages) Add(page); }
            public void Remove(WizardPage page) { List.Remove(page); }
            public int IndexOf(WizardPage page) { return List.IndexOf(page); }
            protected override void OnInsertComplete(int index, object value)
            {
                WizardPage page = (WizardPage)value;
                // Only a page inserted at index 0 while no page is active starts visible; every
                // other page starts hidden.
                page.Visible = mOwner.mPage == null && index == 0;
            }
        }
    }

    /// <summary>One page of a Wizard.</summary>
    [Designer(typeof(WizardPageDesigner))]
    public class WizardPage : Panel
    {
        public event PageEventHandler CloseFromNext;
        public event PageEventHandler CloseFromBack;
        public event EventHandler ShowFromNext;

        /// <summary>True when Next on this page finishes the wizard.</summary>
        public bool IsFinishPage { get; set; }

        /// <summary>
        /// Each raiser checks for subscribers first, so a page without handlers lets the move go
        /// ahead as computed.
        /// </summary>
        internal void OnCloseFromNext(PageEventArgs e) { if (CloseFromNext != null) CloseFromNext(this, e); }
        internal void OnCloseFromBack(PageEventArgs e) { if (CloseFromBack != null) CloseFromBack(this, e); }
        internal void OnShowFromNext(object sender) { if (ShowFromNext != null) ShowFromNext(sender, EventArgs.Empty); }
    }

    /// <summary>The page a wizard is about to move to; a handler may set another.</summary>
    public class PageEventArgs : EventArgs
    {
        public PageEventArgs(WizardPage page)
        {
            Page = page;
        }

        /// <summary>
        /// A handler may set another page here; null or the page being left cancels the move.
        /// </summary>
        public WizardPage Page { get; set; }
    }

    /// <summary>A page's banner: a bold title, a description under it and an image at the right.</summary>
    public class Header : Control
    {
        private string mTitle = "";
        private string mDescription = "";
        private Image mImage;

        public Header()
        {
            // ResizeRedraw repaints the whole banner on resize, which matters because the
            // description wraps to the width.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Each setter invalidates, so the banner repaints with the new text or image.
        /// </summary>
        public string Title { get { return mTitle; } set { mTitle = value; Invalidate(); } }
        public string Description { get { return mDescription; } set { mDescription = value; Invalidate(); } }
        public Image Image { get { return mImage; } set { mImage = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int right = Width;
            if (mImage != null) {
                // The image is centred vertically with 4 px on each side, and right becomes the
                // text's limit: at width 400 a 48 px image gives right 344 and spans 348 to 396.
                right -= mImage.Width + 8;
                e.Graphics.DrawImage(mImage, right + 4, (Height - mImage.Height) / 2);
            }
            // The bold font is derived from the control's Font and disposed after painting.
            using (Font bold = new Font(Font, FontStyle.Bold)) {
                e.Graphics.DrawString(mTitle, bold, SystemBrushes.ControlText, 8, 8);
                // The description wraps in a box at x 16 below the title; the width is clamped to
                // zero so a wide image on a narrow banner cannot make it negative.
                e.Graphics.DrawString(mDescription, Font, SystemBrushes.ControlText,
                    new RectangleF(16, 8 + bold.Height + 4, Math.Max(0, right - 16), Height));
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }
    }
}
