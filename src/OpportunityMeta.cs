using System;
using System.Xml.Serialization;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    /// <summary>
    /// This is serializable class to tranfer opportunity meta details to client
    /// </summary>
    [Serializable]
    [Item("OpportunityMeta", true, new string[] { })]
    public class OpportunityMeta : EntityMeta
    {
    }
}
