using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// Base of the sync headers that are sent to clients for objects with a Guid Id.
    /// </summary>
    [Serializable]
    [DataContract]
    public class GuidIdSyncHeader
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the Id of the object the header stands for.
        /// </summary>
        /// <value>The Id.</value>
        [DataMember]
        public Guid Id { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Two headers match when they are of the same runtime type and have the same Id; null
        /// never matches.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (obj.GetType() != this.GetType()) return false;

            return this.Id == ((GuidIdSyncHeader)obj).Id;
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        #endregion
    }
}
