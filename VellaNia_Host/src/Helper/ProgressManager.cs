using System;
using RENVAREN.Util;
using System.Timers;
using System.Threading;

namespace VellaNia_Host.Helper
{
    /// <summary>
    /// Tracks the progress, description and outcome of a background job and raises events for the
    /// UI. The events are raised on whichever thread reports them.
    /// </summary>
    public class ProgressManager
    { 
        public class UpdateProgressEventArgs
        {
            private string description;
            public string Description { get { return description; } }

            private float progress;
            public float Progress { get { return progress; } }

            private bool isIndeterminate;
            public bool IsIndeterminate { get { return isIndeterminate; } }

            public UpdateProgressEventArgs(string desc, float prog, bool isIndet)
            {
                description = desc;
                progress = prog;
                isIndeterminate = isIndet;
            }
        }

        public enum Status
        {
            Complete,
            Failed,
            Cancelled
        }

        public delegate void UpdateProgressEventHandler(object sender, UpdateProgressEventArgs args);
        public event UpdateProgressEventHandler UpdateProgress;

        public delegate void ActionEndedEventHandler(object sender, string message);
        public event ActionEndedEventHandler ActionCompleted;
        public event ActionEndedEventHandler ActionCanceled;
        public event ActionEndedEventHandler ActionFailed;

        private float incrementalProgress;
        private string description, subDescript;
        private bool isRunning;

        //Set to true when a cancel is requested.  Should be frequently checked by the actual work thread.
        public bool ShouldCancel { get; set; }

        /// <summary>
        /// The progress percentage that should be reported.
        /// </summary>
        public float Progress { get; set; }

        /// <summary>
        /// A description that should be displayed to the user (usually in the Status bar).
        /// </summary>
        public string Description
        {
            // The sub-description from a progress update is added after the main text. Setting
            // Description clears it.
            get { return description + subDescript; }
            set { description = value; subDescript = ""; }
        }

        /// <summary>
        /// Should this progress be displayed as indeterminate?
        /// </summary>
        public bool IsIndeterminate { get; set; }

        /// <summary>
        /// The Thread to be started for work to be done
        /// </summary>
        public Thread Thread { get; set; }

        /// <summary>
        /// The Maximum value on the progress bar
        /// </summary>
        public float Maximum { get; set; }

        /// <summary>
        /// How did this action end?
        /// </summary>
        public Status EndStatus { get; set; }

        /// <summary>
        /// Does the caller care if the action was cancelled?
        /// </summary>
        public bool EnableSaveCancel { get; set; }

        public ProgressManager()
        {
            Progress = 0f;
            Description = "";
            IsIndeterminate = true;
            Maximum = 100f;
            ShouldCancel = false;
        }

        #region Action Control

        /// <summary>
        /// Starts the work.
        /// </summary>
        internal void Start()
        {
            isRunning = true;
            // With no Thread set, only the running flag changes and the work has to be driven from
            // outside.
            if (Thread != null) Thread.Start();
        }

        internal bool IsRunning()
        {
            return isRunning;
        }

        /// <summary>
        /// Ask for the work to stop.
        /// </summary>
        internal void Cancel()
        {
            // With EnableSaveCancel the worker is only asked to stop through ShouldCancel and must
            // poll it. Otherwise the thread is aborted at once.
            EndStatus = Status.Cancelled;
            if (EnableSaveCancel)
            {
                ShouldCancel = true;
            }
            else
            {
                isRunning = false;
                if (Thread != null) Thread.Abort();
            }
            //Raise the old event - For previous implementations.
            if (ActionCanceled != null) ActionCanceled(this, "User cancelled");
        }

        #endregion

        #region Progress Control

        /// <summary>
        /// Sets the description
        /// </summary>
        /// <param name="description">The description of the progress</param>
        internal void SetProgress(string description)
        {
            // Any exception from an UpdateProgress handler is swallowed here, unlike in the other
            // overloads.
            try
            {
                this.Description = description;
                OnUpdateProgress();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Set a description, an amount of progress, and assume that this should not be indeterminite.
        /// </summary>
        /// <param name="description">The description</param>
        /// <param name="prog">The progress</param>
        internal void SetProgress(string description, float prog)
        {
            this.Description = description;
            this.Progress = prog;
            IsIndeterminate = false;
            OnUpdateProgress();
        }

        /// <summary>
        /// Set a description and an amount of progress
        /// </summary>
        /// <param name="description">The description to display</param>
        /// <param name="prog">The progress that should be displayed, Minimum=0, Maximum=100 (a percentage)</param>
        /// <param name="isIndeterminate">Is this progress reportedly indeterminate?</param>
        internal void SetProgress(string description, float prog, bool isIndeterminate)
        {
            this.Description = description;
            this.Progress = prog;
            // Resets the counter used by IncrementProgress, so later increments continue from
            // prog.
            this.incrementalProgress = prog;
            IsIndeterminate = isIndeterminate;
            OnUpdateProgress();
        }

        /// <summary>
        /// Increments progress by 1 and is clever about updating the GUI.  It will only update gui if there is a 1% change to be displayed by the UI.
        /// This is used when you know the maximum amount of actions and just need to increment a number and have it display as a percentage to the user.
        /// </summary>
        internal void IncrementProgress()
        {
            // Computes a percentage of Maximum and reports it only when the rounded value passes
            // the last reported Progress. For example, with Maximum 400, step 6 gives 1.5, which
            // rounds to 2 and is greater than 0, so it is reported.
            incrementalProgress++;
            // A Maximum of 0 gives infinity or NaN here instead of throwing.
            float prev_progress = (incrementalProgress * 100f) / Maximum;
            if (Math.Round(prev_progress) > Progress)
            {
                Progress = prev_progress;
                OnUpdateProgress();
            }
        }

        internal UpdateProgressEventArgs GetProgress()
        {
            return new UpdateProgressEventArgs(Description, Progress, IsIndeterminate);
        }

        #endregion

        #region Event Raising

        /// <summary>
        /// Raises the event for updated progress
        /// </summary>
        public void OnUpdateProgress()
        {
            if (UpdateProgress != null) UpdateProgress(this, GetProgress());
        }

        /// <summary>
        /// Raises the event for a failed action
        /// </summary>
        /// <param name="message"></param>
        public void OnActionFailed(string message)
        {
            isRunning = false;
            EndStatus = Status.Failed;
            if (ActionFailed != null) ActionFailed(this, message);
        }

        /// <summary>
        /// Raises the event for a completed action
        /// </summary>
        /// <param name="message">The message that may have been generated</param>
        public void OnActionCompleted(string message)
        {
            isRunning = false;
            EndStatus = Status.Complete;

            //Raise the old event
            if (ActionCompleted != null) ActionCompleted(this, message);
        }

        #endregion

        public void DESSManager_ProgressUpdatedSurfacer(object sender, ProgressEventArgs args)
        {
            // Takes progress from the DESS task and puts its task text after the current
            // description.
            Progress = args.Percentage;
            subDescript = args.TaskDescription;
            OnUpdateProgress();
        }
    }
}
