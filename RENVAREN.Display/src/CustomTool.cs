/*
 * Base for map tools that carry a fixed name and their own cursor, which is put on the map when
 * the tool is activated.
 */
using System;
using System.Windows.Forms;
using RENVAREN.Util;

namespace RENVAREN.Display
{
    abstract class CustomTool: Tool
    {
        private String mName;
        private Cursor mCursor;

        public CustomTool(Map map, string name, Cursor toolCursor)
            : base(map)
        {
            mName = name;
            mCursor = toolCursor;
        }

        public override string Name
        {
            get
            {
                return mName;
            }
        }

        public override void OnActivate()
        {
            base.OnActivate();
            // Set after the base activation; nothing here restores the map's previous cursor.
            mMap.Cursor = mCursor;
        }
    }
}
