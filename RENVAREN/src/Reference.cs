/*
 * Base for all reference-type objects: ObjectType is always Reference, and each subclass supplies
 * its SubType. Clone asks the destination system for a new reference of the same SubType and then
 * copies the ID, Flag and description onto it.
 */
using System;
using System.Runtime.InteropServices;

namespace RENVAREN
{
    /// <summary>
    /// 表述参考类型对象,为所有参考类型基类
    /// </summary>
    [ComVisible(true)]
    [Guid("A1E56E52-157A-448b-8200-CFE7671BE8FA")]
    public abstract class Reference : DessObject
    {

        protected internal Reference()
            : base()
        {
            // Starts empty so Description is not null until a value is assigned.
            mDescription = "";
        }

        public abstract override int SubType
        {
            get;
        }

        public override DessObjectType ObjectType
        {
            get
            {
                return DessObjectType.Reference;
            }
        }

        private string mDescription;

        public virtual string Description
        {
            get { return mDescription; }
            // Stores first, then notifies, so listeners read the new value.
            set { mDescription = value; OnPropertyChanged(); }
        }

        public override DessObject Clone(PowerSystem destSystem)
        {
            // The cast throws if the system returns a non-Reference object.
            Reference destRef = (Reference)destSystem.NewReference(this.SubType);
            destRef.ID = this.ID;
            destRef.Flag = this.Flag;
            // Sets the field directly, so the clone raises no change notification.
            destRef.mDescription = this.mDescription;
            return destRef;
        }

        public override string ToString()
        {
            // For example, ID 5 and Description "Base" give "5: Base".
            return this.ID.ToString() + ": " + this.Description;
        }

        private bool mSystem = false;
        public bool IsSystemRef
        {
            get { return mSystem; }
            internal set { mSystem = value; }
        }

    }
}
