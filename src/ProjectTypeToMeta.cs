using System;
using System.Xml.Serialization;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    /// <summary>
    /// This is serializable class to tranfer the ProjectType Meta data details to client
    /// </summary>
    [Serializable]
    [Item("ProjectTypeToMeta", true, new string[] { })]
    public class ProjectTypeToMeta : ObjectBase
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the ProjectTypeId.
        /// </summary>
        /// <value>The ProjectTypeId.</value>
        [Field("ProjectTypeId")]
        public Guid ProjectTypeId { get; set; }

        /// <summary>
        /// Gets or sets the ProjectMetaId.
        /// </summary>
        /// <value>The ProjectMetaId.</value>
        [Field("ProjectMetaId")]
        public Guid ProjectMetaId { get; set; }

        #endregion
    }
}
