/*
 * Orders ListViewItem objects for sorting on one column, either by the floats that
 * Extract.FloatValue returns for the column texts or by plain string comparison. The four-argument
 * constructor also makes the checked state the first sort key: items whose Checked values differ
 * are ordered by that alone, and the column is compared only when they match. Ascending or
 * descending applies to the column comparison only. Pairs that are not both ListViewItems compare
 * as equal.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace RENVAREN.Util
{
	public class ListViewItemComparer : IComparer
	{	
		/// <summary>
		/// Index into SubItems; every compared item needs a subitem at this index, or the SubItems
		/// indexer throws.
		/// </summary>
		private int			    mColumn; 
		private bool    		mNumeric; 
		private bool   			mAscending;
		private bool            mCompareChecks;
		private bool            mCheckAscending;
		
		public ListViewItemComparer(int column, bool numeric)
		{
			mColumn = column;
			mNumeric = numeric;
			mAscending = true;
			mCompareChecks = false;
		}

        public ListViewItemComparer(int column, bool numeric, bool ascending)
        {
            mColumn = column;
            mNumeric = numeric;
            mAscending = ascending;
            mCompareChecks = false;
        }

        public ListViewItemComparer(int column, bool numeric, bool ascending, bool checkAscending)
        {
            mColumn = column;
            mNumeric = numeric;
            mAscending = ascending;
            mCompareChecks = true;
            mCheckAscending = checkAscending;
        }
		
		public int Compare(object x, object y) 
		{ 
			if (x is ListViewItem && y is ListViewItem)
            {
                // With mCheckAscending true, unchecked items sort before checked ones; false
                // reverses that. Direction here ignores mAscending.
                if (mCompareChecks && ((x as ListViewItem).Checked != (y as ListViewItem).Checked))
                {
                    if (mCheckAscending)
                        return (x as ListViewItem).Checked ? 1 : -1;
                    else
                        return (x as ListViewItem).Checked ? -1 : 1;
                }
                else
                {
                    string xTxt = (x as ListViewItem).SubItems[mColumn].Text;
                    string yTxt = (y as ListViewItem).SubItems[mColumn].Text;

                    int result;
                    if (mNumeric)
                    {
                        float u = Extract.FloatValue(xTxt);
                        float v = Extract.FloatValue(yTxt);
                        if (u == v)
                            result = 0;
                        else
                            result = (u < v ? -1 : 1);
                    }
                    else
                        result = String.Compare(xTxt, yTxt);

                    // Descending order comes from negating the result, so String.Compare's sign or
                    // the -1/0/1 from the float test is simply flipped.
                    return mAscending ? result : -result;
                }
            }
			else
				return 0; 
		}
	}
}
