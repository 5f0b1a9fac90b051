using System;
using System.Xml.Serialization;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    /// <summary>
    /// This is serializable class to tranfer task meta details to client
    /// </summary>
    [Serializable]
    [Item("TaskMeta", true, new string[] { })]
    public class TaskMeta : EntityMeta
    {
    }
}
