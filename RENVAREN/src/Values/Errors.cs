using System;
using System.Collections;
using System.Globalization;

namespace RENVAREN
{
    /// <summary>
    /// Error severities in rising order; callers compare them (and their numbers) with thresholds:
    /// below Error (3) a change is kept, below Severe (4) results are produced.
    /// </summary>
    public enum ErrorType
    {
        WarningOrHint = 1,
        Warning = 2,
        Error = 3,
        Severe = 4,
        Unexpected = 5,
        Internal = 6,
        FatalError = 7
    }

    /// <summary>One error or warning with the objects it concerns.</summary>
    public class Error
    {
        private int mID;
        private string mDescription;
        private ErrorType mSeverity;
        private object[] mData;

        public Error(int id, string description, ErrorType severity, params object[] data)
        {
            mID = id;
            mDescription = description;
            mSeverity = severity;
            mData = data ?? new object[0];
        }

        public int ID
        {
            get { return mID; }
        }

        public string Description
        {
            get { return mDescription; }
        }

        public ErrorType Severity
        {
            get { return mSeverity; }
        }

        /// <summary>The affected items (nodes, lines, elements, references, file names...).</summary>
        public object[] Data
        {
            get { return mData; }
        }

        public override string ToString()
        {
            return mSeverity + " " + mID + ": " + mDescription;
        }
    }

    public class ErrorCollection : CollectionBase
    {
        public int Add(Error error)
        {
            return List.Add(error);
        }

        public void AddRange(ErrorCollection errors)
        {
            foreach (Error error in errors)
                List.Add(error);
        }

        public Error this[int index]
        {
            get { return (Error)List[index]; }
        }

        /// <summary>The highest severity of the errors held; 0 (below every ErrorType) when empty.</summary>
        public ErrorType MaxSeverity
        {
            get
            {
                ErrorType max = 0;
                foreach (Error error in List)
                    if (error.Severity > max)
                        max = error.Severity;
                return max;
            }
        }
    }

    /// <summary>A rule on a property's value, checked by the edit dialogs before a value is set.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public abstract class BaseValidationAttribute : Attribute
    {
        public abstract bool Valid(object value);

        /// <summary>Tells the user which values are valid.</summary>
        public abstract string ValidDescription { get; }
    }

    /// <summary>The inclusive range of a numeric property, e.g. [ValidRange(0, 100)].</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ValidRangeAttribute : BaseValidationAttribute
    {
        private double mMin;
        private double mMax;

        public ValidRangeAttribute(double min, double max)
        {
            mMin = min;
            mMax = max;
        }

        /// <summary>Numbers must lie within the range; values that are not numbers are not judged here.</summary>
        public override bool Valid(object value)
        {
            if (!(value is IConvertible) || value is string || value is bool || value is Enum)
                return true;
            double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            return d >= mMin && d <= mMax;
        }

        public override string ValidDescription
        {
            get { return string.Format("Value should be between {0} and {1}", mMin, mMax); }
        }
    }

    /// <summary>Thrown by a property setter given a value outside its range.</summary>
    public class PropertyRangeException : Exception
    {
        private object mBadValue;
        private string mValidValue;

        public PropertyRangeException(object badValue, string validRange)
            : base(string.Format("Value {0} is out of range. Valid range is {1}", badValue, validRange))
        {
            mBadValue = badValue;
            mValidValue = validRange;
        }

        public object BadValue
        {
            get { return mBadValue; }
        }

        /// <summary>The valid range as text, e.g. "0 - 100".</summary>
        public string ValidValue
        {
            get { return mValidValue; }
        }
    }
}
