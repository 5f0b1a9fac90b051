using System;
using System.Xml.Serialization;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    /// <summary>
    /// This is serializable class to tranfer project meta type details to client
    /// </summary>
    [Serializable]
    public class ProjectMetaType
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Marks the type as removed while keeping its Id and Name on the record.
        /// </summary>
        public bool IsRemoved { get; set; }
    }
}
