/*
 * Draws a year as a grid of twelve months by seven weekdays and paints each coverage item as
 * translucent rectangles over the cells its month and day flags select. Changes to Items reach the
 * control through OnItemsChanged. That call runs RecalcOutlines, which splits every item into
 * rectangular Blocks of consecutive months and days, and then RecalcLayout, which sizes the label
 * areas and cells for the current font, size and orientation. Paint only draws from those cached
 * results, and because Blocks store month and day indexes, BlockToRect alone decides which axis
 * carries months. Clicking a block selects its item and raises SelectionChanged; IsOverlap and
 * FullYearCoverage test the items against the same grid.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace RENVAREN.BaseUI
{
    public class YearCoverage : System.Windows.Forms.UserControl
    {
        #region private variables
        /// <summary>
        /// Items shown by the control; the collection calls OnItemsChanged after add, set, remove
        /// and clear.
        /// </summary>
        private CoverageItemCollection mItems;
        private bool mHorizontalMonth;
        /// <summary>
        /// Maximum characters kept for day labels; zero or less keeps the full name. mMonthLen
        /// below works the same way for months.
        /// </summary>
        private int mDayLen;
        private int mMonthLen;
        private bool mShowDays;
        /// <summary>
        /// Blocks built by RecalcOutlines; Paint and MouseDown walk this list in order.
        /// </summary>
        private ArrayList mBlocks;
        /// <summary>
        /// RecalcOutlines clears this when the item is no longer in the collection.
        /// </summary>
        private CoverageItem mSelected;
        #endregion
        #region private designer variables
        private System.ComponentModel.Container components = null;
        #endregion
        #region Constructor and Initializaiton
        public YearCoverage()
        {
            InitializeComponent();
            mItems = new CoverageItemCollection(this);
            mHorizontalMonth = true;
            mDayLen = 3;
            mMonthLen = 3;
            mShowDays = true;
            mBlocks = new ArrayList();
            mSelected = null;

            // Index i of each name array matches index i of the paired flag array, and every grid
            // loop depends on that pairing.
            mMonthNames = new string[] { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
            mDayNames = new string[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
            mMonthValues = new RENVAREN.Detailed.MonthType[] { RENVAREN.Detailed.MonthType.January, RENVAREN.Detailed.MonthType.February, RENVAREN.Detailed.MonthType.March, RENVAREN.Detailed.MonthType.April, RENVAREN.Detailed.MonthType.May, RENVAREN.Detailed.MonthType.June, RENVAREN.Detailed.MonthType.July, RENVAREN.Detailed.MonthType.August, RENVAREN.Detailed.MonthType.September, RENVAREN.Detailed.MonthType.October, RENVAREN.Detailed.MonthType.November, RENVAREN.Detailed.MonthType.December };
            mDayValues = new RENVAREN.Detailed.DayType[] { RENVAREN.Detailed.DayType.Monday, RENVAREN.Detailed.DayType.Tuesday, RENVAREN.Detailed.DayType.Wednesday, RENVAREN.Detailed.DayType.Thursday, RENVAREN.Detailed.DayType.Friday, RENVAREN.Detailed.DayType.Saturday, RENVAREN.Detailed.DayType.Sunday };
        }
        #endregion
        #region public member variables
        public CoverageItemCollection Items { get { return mItems; } }
        public bool HorizontalMonth
        {
            get { return mHorizontalMonth; }
            // Only the layout changes, because blocks hold month and day indexes, not axes.
            set { mHorizontalMonth = value; RecalcLayout(); }
        }
        public int DayTextLength
        {
            get { return mDayLen; }
            set { mDayLen = value; RecalcLayout(); }
        }
        public int MonthTextLength
        {
            get { return mMonthLen; }
            set { mMonthLen = value; RecalcLayout(); }
        }
        public bool ShowDays
        {
            get { return mShowDays; }
            // Hiding days changes how items are split into blocks, so outlines are rebuilt before
            // the layout.
            set { mShowDays = value; RecalcOutlines(); RecalcLayout(); }
        }
        public CoverageItem SelectedItem
        {
            get { return mSelected ;}
            set 
            { 
                // Assigning the current item again does nothing, so SelectionChanged fires only on
                // a real change.
                if (mSelected != value)
                {
                    mSelected = value;
                    this.Invalidate();
                    if (SelectionChanged != null)
                        SelectionChanged(this, new EventArgs());
                }
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Marks each day and month cell as each item claims it and returns true at the first cell
        /// claimed twice. For example, item A with January and Monday and item B with January and
        /// Monday to Friday collide at cell [0,0]. Day flags count here even when ShowDays is
        /// false, and an empty collection returns false.
        /// </summary>
        public Boolean IsOverlap()
        {
            int i, j;
            Boolean[,] covered = new Boolean[7, 12];

            for (i = 0; i < 7; i++)
            {
                for (j = 0; j < 12; j++)
                    covered[i, j] = false;
            }
            foreach (CoverageItem item in mItems)
            {
                for (i = 0; i < 7; i++)
                {
                    for (j = 0; j < 12; j++)
                    {
                        if ((item.Months & mMonthValues[j]) != 0 && (item.Days & mDayValues[i]) != 0)
                        {
                            if (covered[i, j])
                                return true;
                            covered[i, j] = true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// True only when the items together claim all 84 day and month cells. An empty collection
        /// gives false, and so does a set of items that misses only Sunday in December.
        /// </summary>
        public Boolean FullYearCoverage()
        {
            int i, j;
            Boolean[,] covered = new Boolean[7, 12];

            for (i = 0; i < 7; i++)
            {
                for (j = 0; j < 12; j++)
                    covered[i, j] = false;
            }
            foreach (CoverageItem item in mItems)
            {
                for (i = 0; i < 7; i++)
                {
                    for (j = 0; j < 12; j++)
                    {
                        if ((item.Months & mMonthValues[j]) != 0 && (item.Days & mDayValues[i]) != 0)
                            covered[i, j] = true;
                    }
                }
            }
            for (i = 0; i < 7; i++)
            {
                for (j = 0; j < 12; j++)
                {
                    if (!covered[i, j])
                        return false;
                }
            }
            return true;
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Initialization
        private void InitializeComponent()
        {
            this.Name = "YearCoverage";
            this.Size = new System.Drawing.Size(624, 160);
            this.Resize += new System.EventHandler(this.YearCoverage_Resize);
            this.Load += new System.EventHandler(this.YearCoverage_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.YearCoverage_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.YearCoverage_MouseDown);
        }
        #endregion
        #region UI Stuff
        /// <summary>
        /// Turns each item's month and day flag sets into rectangles. It finds each maximal run of
        /// consecutive set months, then within it each run of consecutive set days, and adds one
        /// Block per pair of month run and day run. For example, months January to March plus June
        /// with Monday to Friday plus Sunday give month runs 0 to 2 and 5 and day runs 0 to 4 and
        /// 6, so four Blocks such as (0, 3, 0, 5). With days hidden, each month run becomes one
        /// Block spanning all seven rows.
        /// </summary>
        private void RecalcOutlines()
        {
            int i, j, k;
            int minAvail = 0, minDay = 0;
            Boolean firstAvail;

            mBlocks.Clear();
            if (mItems.Count == 0)
                return;

            // First, the months, so we always walk the item matrix for monhts and within that we can get the days
            for (i = 0; i < mItems.Count; i++)
            {
                firstAvail = false;
                for (j = 0; j < 12; j++)
                {
                    if (!firstAvail && (mItems[i].Months & mMonthValues[j]) != 0)
                    {
                        firstAvail = true;
                        minAvail = j;
                    }
                    // A run ends at December or where the next month's flag is clear; j + 1 is
                    // read only while j is below 11.
                    if (firstAvail && (j == 11 || (mItems[i].Months & mMonthValues[j + 1]) == 0))
                    {
                        firstAvail = false;
                        if (!mShowDays)
                            mBlocks.Add(new Block(minAvail, j - minAvail + 1,0, 7, i));
                        else
                        {
                            Boolean fa = false;
                            for (k = 0; k < 7; k++)
                            {
                                if (!fa && (mItems[i].Days & mDayValues[k]) != 0)
                                {
                                    fa = true;
                                    minDay = k;
                                }
                                // Same end-of-run test for days, with Sunday at index 6 as the
                                // last.
                                if (fa && (k == 6 || (mItems[i].Days & mDayValues[k + 1]) == 0))
                                {
                                    fa = false;
                                    mBlocks.Add(new Block(minAvail, j - minAvail + 1, minDay, k - minDay + 1, i));
                                }
                            }
                        }
                    }
                }
            }
            // After rebuilding, drops the selection if the selected item is no longer in the
            // collection, which raises SelectionChanged through the setter.
            Boolean found = false;
            foreach (CoverageItem item in mItems)
                if (item == mSelected)
                {
                    found = true;
                    break;
                }

            if (!found)
                SelectedItem = null;
            this.Invalidate();
        }
        /// <summary>
        /// Builds the label arrays and geometry that Paint and BlockToRect read. Labels are clipped
        /// to the length settings, assigned to the axes by HorizontalMonth and measured with the
        /// control's font. The left label column is the widest vertical label plus 2, and the
        /// bottom label row is one text line plus 2; each is zero when its axis shows no text. Each
        /// cell is the grid size divided by the label count: a 624-pixel-wide control with a
        /// 30-pixel label column gives a grid 590 wide and month cells about 49.2 wide.
        /// </summary>
        private void RecalcLayout()
        {
            int i;
            float tlen;
            
            // The matrix here has month either horizontal or vertical,depending on the value of mHorizontalMonth
            string[] tmonth = (string[])mMonthNames.Clone();
            string[] tday = (string[])mDayNames.Clone();

            Graphics g = this.CreateGraphics();

            for (i = 0; i < 12; i++)
            {
                // With a length of 3, "January" becomes "Jan"; names that are already short enough
                // are kept as they are.
                if (mMonthLen > 0 && mMonthLen < mMonthNames[i].Length)
                    tmonth[i] = tmonth[i].Substring(0, mMonthLen);
            }
            // Hidden days keep seven empty labels, so the grid still has seven rows and a
            // hidden-day Block of seven days fills the full height.
            for (i = 0; i < 7; i++)
                if (!mShowDays)
                    tday[i] = "";
                else if (mDayLen > 0 && mDayLen < mDayNames[i].Length)
                    tday[i] = tday[i].Substring(0, mDayLen);

            if (mHorizontalMonth)
            {
                horizText = tmonth;
                vertText = tday;
            }
            else
            {
                horizText = tday;
                vertText = tmonth;
            }
            vertTextWidth = 0f;

            // The vertical labels are blank only when months run horizontally and days are hidden;
            // in that case measuring is skipped and the column width stays zero.
            if (!mHorizontalMonth || mShowDays)
            {
                foreach (string s in vertText)
                {
                    tlen = g.MeasureString(s, this.Font).Width;
                    if (tlen > vertTextWidth)
                        vertTextWidth = tlen;
                }
                vertTextWidth+=2;
            }
            // Horizontal labels are blank only when days run horizontally and are hidden.
            horizTextHeight = mHorizontalMonth || mShowDays ? g.MeasureString("X", this.Font).Height + 2 : 0;

            primaryRect = new RectangleF(vertTextWidth + 2, 2, this.Width - vertTextWidth - 4, this.Height - horizTextHeight - 4);
            outlineRect = primaryRect;
            outlineRect.Inflate(1, 1);
            cellSize = new SizeF(primaryRect.Width / horizText.Length, primaryRect.Height / vertText.Length);
            this.Invalidate();
        }
        #endregion
        #region Events
        /// <summary>
        /// Draws the background, the white grid area with its outline, the axis labels and then
        /// each Block in list order, so later items paint over earlier ones.
        /// </summary>
        private void YearCoverage_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);
            e.Graphics.FillRectangle(new SolidBrush(SystemColors.Window), primaryRect);
            e.Graphics.DrawRectangle(Pens.Black, Rectangle.Truncate(outlineRect));
	
            int i;
            RectangleF textRect,rotRect,r;
            SizeF size;
            CoverageItem item;

            //draw vertical text
            for (i = 0; i < vertText.Length; i++)
            {
                textRect = new RectangleF(2, 2 + cellSize.Height * i, vertTextWidth, cellSize.Height);
                e.Graphics.DrawString(vertText[i], this.Font, Brushes.Black, textRect);
            }
            //draw horizontal text
            for (i = 0; i < horizText.Length; i++)
            {
                textRect = new RectangleF(primaryRect.Left + i * cellSize.Width, primaryRect.Bottom + 2, cellSize.Width, horizTextHeight);
                e.Graphics.DrawString(horizText[i], this.Font, Brushes.Black, textRect);
            }
            //draw all coverage items
            int a;
            foreach (Block b in mBlocks)
            {
                item = mItems[b.CoverageIndex];
                rotRect = BlockToRect(b);
                r = rotRect;
                // Shifted by 0.49 so that the truncation to whole pixels below puts the outline
                // close to the rounded block edges.
                r.Offset(0.49f, 0.49f);
                // The selected item uses alpha 200 and the others use 100, so the selection stands
                // out while overlapping items stay visible.
                a = item == mSelected ? 200 : 100;
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(a,item.Color)), rotRect);
                if (mSelected == item)
                    e.Graphics.DrawRectangle(new Pen(item.Color), Rectangle.Truncate(r));
                size = e.Graphics.MeasureString(item.Name, this.Font);
                // The name is drawn centred only when it fits strictly inside the block; otherwise
                // the block is left without a label.
                if (size.Width < rotRect.Width && size.Height < rotRect.Height)
                {
                    e.Graphics.DrawString(item.Name, this.Font, Brushes.Black, rotRect.Left + (rotRect.Width - size.Width) / 2, rotRect.Top + (rotRect.Height - size.Height) / 2);
                }
            }
        }
        /// <summary>
        /// A rectangle of consecutive months and days, given by zero-based start index and count,
        /// with CoverageIndex pointing back into Items.
        /// </summary>
        private class Block
        {
            public int MinMonth, NumMonths, MinDay, NumDays, CoverageIndex;
            public Block(int minMonth, int numMonths, int minDay, int numDays, int index)
            {
                MinMonth = minMonth;
                NumMonths = numMonths;
                MinDay = minDay;
                NumDays = numDays;
                CoverageIndex = index;
            }
        }
        private string[] mMonthNames;
        private string[] mDayNames;
        private RENVAREN.Detailed.MonthType[] mMonthValues;
        private RENVAREN.Detailed.DayType[] mDayValues;

        private string[] horizText;
        private string[] vertText;
        private SizeF cellSize;
        private float vertTextWidth;
        private float horizTextHeight;
        private RectangleF primaryRect;
        private RectangleF outlineRect;

        /// <summary>
        /// Maps a Block to pixels, with months on x when HorizontalMonth is true and on y
        /// otherwise. For example, with 49 by 20 cells in horizontal mode, MinMonth 2, NumMonths 3,
        /// MinDay 0 and NumDays 5 give x at Left + 98, width 147 and height 100.
        /// </summary>
        private RectangleF BlockToRect(Block b)
        {
            if (mHorizontalMonth)
                return new RectangleF(primaryRect.Left + b.MinMonth * cellSize.Width,
                    primaryRect.Top + b.MinDay * cellSize.Height,
                    b.NumMonths * cellSize.Width,
                    b.NumDays * cellSize.Height);
            else
                return new RectangleF(primaryRect.Left + b.MinDay * cellSize.Width,
                    primaryRect.Top + b.MinMonth * cellSize.Height,
                    b.NumDays * cellSize.Width,
                    b.NumMonths * cellSize.Height);
        }

        /// <summary>
        /// Both caches are built once the control loads, since Paint reads fields that RecalcLayout
        /// sets.
        /// </summary>
        private void YearCoverage_Load(object sender, System.EventArgs e)
        {
            RecalcOutlines();
            RecalcLayout();            
        }
        public event System.EventHandler SelectionChanged;
        /// <summary>
        /// Cell sizes depend on the control size, so every resize recalculates them; the blocks
        /// themselves are unaffected.
        /// </summary>
        private void YearCoverage_Resize(object sender, System.EventArgs e)
        {
            RecalcLayout();
        }
        /// <summary>
        /// Rebuilds blocks and layout together; both steps end by invalidating, so the control
        /// repaints.
        /// </summary>
        internal void OnItemsChanged()
        {
            this.RecalcOutlines();
            this.RecalcLayout();
        }


        /// <summary>
        /// Selects the item of the first Block, in list order, whose rectangle holds the click; a
        /// click outside every block leaves the selection as it is.
        /// </summary>
        private void YearCoverage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (Block b in mBlocks)
                if (this.BlockToRect(b).Contains(e.X, e.Y))
                {
                    this.SelectedItem = mItems[b.CoverageIndex];
                    break;
                }
        }
        #endregion
    }
    /// <summary>
    /// Item list for a YearCoverage that calls the control's OnItemsChanged after add, set, remove
    /// and clear, so the drawing stays in step with the data.
    /// </summary>
    public class CoverageItemCollection : CollectionBase
    {
        private YearCoverage mControl;
        public CoverageItemCollection(YearCoverage control)
        {
            mControl = control;
        }
        public CoverageItem this[int index]
        {
            get { return List[index] as CoverageItem; }
            set { List[index] = value; mControl.OnItemsChanged(); }
        }
        public int Add(CoverageItem newItem)
        {
            int j = List.Add(newItem);
            mControl.OnItemsChanged();
            return j;
        }
        /// <summary>
        /// The control is notified through OnRemoveComplete, which CollectionBase also calls for
        /// RemoveAt.
        /// </summary>
        public void Remove(CoverageItem delItem)
        {
            List.Remove(delItem);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            mControl.OnItemsChanged();            
        }
        /// <summary>
        /// Covers Clear, which is inherited from CollectionBase.
        /// </summary>
        protected override void OnClearComplete()
        {
            base.OnClearComplete();
            mControl.OnItemsChanged();
        }
    }
}
