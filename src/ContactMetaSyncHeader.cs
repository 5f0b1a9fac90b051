/*
 * Carries a Name and a DataType, both serialized as DataContract members, on top of the state
 * inherited from GuidIdSyncHeader. Value equality builds on the base: Equals compares the base and
 * then these two fields. The ==/!= overloads resolve nulls and forward everything else to Equals.
 * GetHashCode mixes the same two fields into the base hash.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.MetaData
{
    /// <summary>
    /// This is serializable class to tranfer metaobject details to client
    /// </summary>
    [Serializable]
    [DataContract]
    public class ContactMetaSyncHeader : PELDEBEX.ServerCluster.Object.GuidIdSyncHeader
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DataType DataType { get; set; }

        public bool Equals(ContactMetaSyncHeader other)
        {
            if (!base.Equals(other))
            {
                return false;
            }

            // String == compares ordinally and case-sensitively, so "Region" and "region" differ,
            // while two null Names compare equal.
            return this.Name == other.Name && this.DataType == other.DataType;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;

            return this.Equals((ContactMetaSyncHeader)obj);
        }

        public static bool operator ==(ContactMetaSyncHeader obj1, ContactMetaSyncHeader obj2)
        {
            if (ReferenceEquals(null, obj1) && ReferenceEquals(null, obj2))
            {
                return true;
            }
            if (ReferenceEquals(null, obj1) || ReferenceEquals(null, obj2))
            {
                return false;
            }
            // Both operands are typed ContactMetaSyncHeader, so overload resolution picks the
            // typed Equals, and no runtime-type test is made here, unlike in Equals(object).
            return obj1.Equals(obj2);
        }

        public static bool operator !=(ContactMetaSyncHeader obj1, ContactMetaSyncHeader obj2)
        {
            return !(obj1 == obj2);
        }

        public static bool operator ==(ContactMetaSyncHeader obj1, object obj2)
        {
            if (ReferenceEquals(null, obj1) && ReferenceEquals(null, obj2))
            {
                return true;
            }
            if (ReferenceEquals(null, obj1) || ReferenceEquals(null, obj2))
            {
                return false;
            }
            return obj1.Equals(obj2);
        }

        public static bool operator !=(ContactMetaSyncHeader obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        public static bool operator ==(object obj1, ContactMetaSyncHeader obj2)
        {
            if (ReferenceEquals(null, obj1) && ReferenceEquals(null, obj2))
            {
                return true;
            }
            if (ReferenceEquals(null, obj1) || ReferenceEquals(null, obj2))
            {
                return false;
            }
            // Equals is called on the header side, so the header's Equals(object) and its
            // exact-type test decide the result whatever type obj1 has.
            return obj2.Equals(obj1);
        }

        public static bool operator !=(object obj1, ContactMetaSyncHeader obj2)
        {
            return !(obj1 == obj2);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-XOR steps wrap on overflow rather than throw, even
            // when the build enables overflow checking.
            unchecked
            {
                int hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ this.Name.GetObjectHashCode();
                hashCode = (hashCode * 397) ^ this.DataType.GetHashCode();
                return hashCode;
            }
        }
    }
}
