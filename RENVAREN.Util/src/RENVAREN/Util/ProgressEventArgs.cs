/*
 * Carries a progress percentage and the list of task names, one per nesting level, that describe
 * the current step; TaskDescription joins those names into one string.
 */
using System;
using System.Collections;

namespace RENVAREN.Util
{
	public delegate void ProgressEventHandler(object sender, ProgressEventArgs args);

	public class ProgressEventArgs : EventArgs
	{
		private float mPercent;
		private ArrayList mTasks;
		private string mTaskDescription;

		public ProgressEventArgs(float percent, ArrayList tasks)
		{
			mPercent = percent;
			mTasks = tasks;
			mTaskDescription = null;
		}

		public float Percentage 
		{
			get { return mPercent; }
		}

		public ArrayList Tasks
		{
			get { return mTasks; }
		}

		public string TaskDescription
		{
			get 
			{ 
				// Built once and cached, so later changes to the shared task list are not
				// reflected; for example ["Load", "Parse"] becomes "Load, Parse" after the
				// trailing ", " is cut off.
				if(mTaskDescription == null)
				{
					mTaskDescription = "";
					if (mTasks != null)
					{
						foreach (string task in mTasks)
							mTaskDescription += task + ", ";
						mTaskDescription = mTaskDescription.Substring(0, mTaskDescription.Length - 2);
					}
				}

				return mTaskDescription;
			}
		}
	}
}
