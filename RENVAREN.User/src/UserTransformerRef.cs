using System.Linq;

namespace RENVAREN.User
{
    /// <summary>
    /// User transformer reference.
    /// </summary>
    public class UserTransformerRef : TransformerRef
    {
        private TransformerMounting mMounting;

        /// <summary>
        /// Constructor.
        /// </summary>
        protected internal UserTransformerRef()
        {
            // New references start as Unknown until a mounting is set.
            this.mMounting = TransformerMounting.Unknown;
        }

        /// <summary>
        /// Gets or sets the transformer mounting.
        /// </summary>
        public TransformerMounting Mounting
        {
            get
            {
                return this.mMounting;
            }
            set
            {
                // Assigning the current value again raises no change notification.
                if (this.mMounting != value)
                {
                    this.mMounting = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Clones the TransformerRef from one PowerSystem to the destination
        /// PowerSystem.
        /// </summary>
        /// <param name="destSystem">
        /// Destination PowerSystem that will reference the cloned item.
        /// </param>
        /// <returns>Cloned TransformerRef.</returns>
        public override DessObject Clone(PowerSystem destSystem)
        {
            // Returns null when the base clone is not a TransformerRef, and callers then get null
            // too.
            TransformerRef tr = base.Clone(destSystem) as TransformerRef;
            if (tr == null)
                return null;

            // The base clone may return a plain TransformerRef, so the mounting is copied only
            // when the clone is this subclass; otherwise it is dropped.
            if (tr is UserTransformerRef)
            {
                (tr as UserTransformerRef).mMounting = this.mMounting;
            }

            return tr;
        }
    }
}
