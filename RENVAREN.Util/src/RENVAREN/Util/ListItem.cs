/*
 * Pairs a display string with any value; ToString returns the display string, so controls that
 * show ToString() show the label.
 */
namespace RENVAREN.Util
{
    public class ListItem
    {
        private string mDisplay;
        private object mValue;

        public ListItem(string display, object val)
        {
            mDisplay = display;
            mValue = val;
        }

        public string Display { get { return mDisplay; } }

        public object Value { get { return mValue; } }

        public override string ToString()
        {
            return mDisplay;
        }
    }
}
