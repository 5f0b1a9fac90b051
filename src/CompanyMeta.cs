using System;
using System.Xml.Serialization;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    /// <summary>
    /// This is serializable class to tranfer company meta details to client
    /// </summary>
    [Serializable]
    [Item("CompanyMeta", true, new string[] { })]
    public class CompanyMeta : EntityMeta
    {
    }
}
