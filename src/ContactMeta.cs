using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    /// <summary>
    /// This is serializable class to tranfer contact meta details to client
    /// </summary>
    [Serializable]
    [DataContract]
    [Item("ContactMeta", true, new string[] { })]
    public class ContactMeta : EntityMeta
    {
    }
}
