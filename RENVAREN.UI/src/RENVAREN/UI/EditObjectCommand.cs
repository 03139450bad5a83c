#region Using directives

using System.Collections.Generic;
using System.ComponentModel;
using RENVAREN.Display;
using System.Collections;

#endregion

namespace RENVAREN.UI
{
    /// <summary>
    /// Command that allows the UI to modify a DESSObject
    /// </summary>
    public class EditObjectCommand : Command
    {
		/// <summary>
		/// Creates a new instance of the EditObjCommand class
		/// </summary>
		/// <param name="obj">The object to edit</param>
		/// <param name="objDesc">The type of the object</param>
		/// <param name="propDescList">List of properties to edit</param>
		/// <param name="origValueList">List of original values to set for each specified property</param>
		/// <param name="newValueList">List of new values to set for each specified property</param>
		public EditObjectCommand(object obj, ObjectDescriptor objDesc, 
			ArrayList propDescList, ArrayList origValueList, ArrayList newValueList)
		{
			mObj = obj;
            mObjDesc = objDesc;

            mPropList = propDescList;
            mOrigList = origValueList;
            mNewList = newValueList;
		}

        /// <summary>
		/// Creates a new instance of the EditObjCommand class
		/// </summary>
		/// <param name="obj">The object to edit</param>
		/// <param name="objDesc">The type of the object</param>
		/// <param name="propDesc">The property to edit</param>
		/// <param name="origValue">The original value to set</param>
		/// <param name="newValue">The new value to set</param>
		public EditObjectCommand(object obj, ObjectDescriptor objDesc, 
            PropertyDescriptor propDesc, object origValue, object newValue, Map map)
        {
            mObj = obj;
            mObjDesc = objDesc;

            mPropList = new ArrayList();
            mPropList.Add(propDesc);

            mOrigList = new ArrayList();
            mOrigList.Add(origValue);

            mNewList = new ArrayList();
            mNewList.Add(newValue);

			mMap = map;
        }

        public override string Description
        {
            get
            {
                return "Edit " + mObjDesc.DisplayName;
            }
        }

        protected internal override void Execute()
        {
            base.Execute();

            // The three lists line up by index, so the property, original and new value for one
            // edit share the same position.
            for (int i = 0; i < mPropList.Count; i++)
                (mPropList[i] as PropertyDescriptor).SetValue(mObj, mNewList[i]);

			// mMap is only set by the single-property constructor; with the list constructor
			// nothing is redrawn.
			if (mMap != null)
				mMap.RenderMap(true);
        }

        protected internal override void UnExecute()
        {
            base.UnExecute();

            for (int i = 0; i < mPropList.Count; i++)
                (mPropList[i] as PropertyDescriptor).SetValue(mObj, mOrigList[i]);

			if (mMap != null)
				mMap.RenderMap(true);
        }

        private object mObj;
        private ObjectDescriptor mObjDesc;
        private ArrayList mPropList;
        private ArrayList mOrigList;
        private ArrayList mNewList;
        private Map mMap;
    }
}
