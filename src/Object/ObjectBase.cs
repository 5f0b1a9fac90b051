using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// Base of the objects that the server stores under a Guid Id.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ObjectBase : IObjectBase<Guid>
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        /// <value>The Id.</value>
        [Field("Id")]
        [DataMember]
        public Guid Id { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Two objects match when they are of the same runtime type and have the same Id; null
        /// never matches.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (obj.GetType() != this.GetType()) return false;

            return this.Id == ((ObjectBase)obj).Id;
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        #endregion
    }
}
