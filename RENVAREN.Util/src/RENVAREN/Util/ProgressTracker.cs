/*
 * Reports overall progress of nested tasks on a single 0 to 100 scale. SetSubTask creates a child
 * tracker that maps its own 0 to 100 onto a slice of its parent's range and forwards the child's
 * events through the parent's OnProgress. Each tracker keeps a stack of task names, one per level,
 * whose last entry is its own current step. Events are raised only when the percentage has moved
 * more than the reporting threshold since the last event, or when the tracker is done.
 */
using System;
using System.Collections;

namespace RENVAREN.Util
{
	public class ProgressTracker
	{
		private ProgressTracker mParent;
		private float mPercent;
		private ArrayList mDescription;
		private float mMinPercentChange;
		private bool mDone;

		private float mLastChangeEvent;

		private float mStartPercent;
		private float mEndPercent;
		
		public event ProgressEventHandler Progressed;

		public ProgressTracker() : this(1)
		{
		}

		public ProgressTracker(float reportPercent)
		{
			mParent = null;
			mPercent = 0;
			mDescription = new ArrayList();
			mDescription.Add("Starting task");
			mMinPercentChange = reportPercent;
			mDone = false;

			mStartPercent = 0;
			mEndPercent = 100;
			// Starting far below zero makes the first report always exceed the threshold.
			mLastChangeEvent = -100;
		}

		private ProgressTracker(ProgressTracker parent, float startPercent, float endPercent)
		{
			mParent = parent;
			mPercent = startPercent;
			// Cloned so the child's extra level does not grow the parent's list, while the
			// parent's names stay visible in the child's events.
			mDescription = parent.mDescription.Clone() as ArrayList;
			mDescription.Add("Starting task");
			mMinPercentChange = parent.mMinPercentChange;
			mDone = false;

			// Example: a parent covering 0 to 100 calling SetSubTask(name, 20, 60) gives the child
			// 20 to 60; the child's SetProgress(name, 50) then reports 20 + 40 * 50 / 100 = 40.
			mStartPercent = parent.mStartPercent + ((parent.mEndPercent - parent.mStartPercent) * startPercent/100);
			mEndPercent = parent.mStartPercent + ((parent.mEndPercent - parent.mStartPercent) * endPercent/100);
		}

		public bool IsDone
		{
			get { return mDone; }
		}

		public ProgressTracker SetSubTask(string taskName, float startPercent, float endPercent)
		{
			SetProgress(taskName, startPercent);
			
			ProgressTracker subTask = new ProgressTracker(this, startPercent, endPercent);
			subTask.Progressed += new ProgressEventHandler(subTask_Progressed);
			return subTask;
		}
		
		public void SetProgress(string taskName, float percent)
		{
			mPercent = mStartPercent + ((mEndPercent - mStartPercent) * percent/100);
			System.Diagnostics.Debug.Assert(mPercent >= 0 && mPercent <= 100);
			mDescription[mDescription.Count - 1] = taskName;
			mDone = false;

			OnProgress(new ProgressEventArgs(mPercent, mDescription) );
		}

		public void Done()
		{
			mPercent = mEndPercent;
			mDescription[mDescription.Count - 1] = "Completed";
			mDone = true;

			OnProgress(new ProgressEventArgs(mPercent, mDescription) );
		}

		private void subTask_Progressed(object sender, ProgressEventArgs args)
		{
			OnProgress(args);
		}

		private void OnProgress(ProgressEventArgs args)
		{
			// For a forwarded event mDone is this tracker's own flag, not the child's, so the
			// threshold still decides whether a parent passes it on.
			if( (Math.Abs(args.Percentage - mLastChangeEvent) > mMinPercentChange || mDone) && Progressed != null )
			{
				mLastChangeEvent = args.Percentage;				
				Progressed(this, args);
			}
		}
	}
}
