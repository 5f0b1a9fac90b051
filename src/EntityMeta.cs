using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;
using PELDEBEX.Utils.Json;

namespace PELDEBEX.ServerCluster.MetaData
{
    /// <summary>
    /// This is serializable class to tranfer entity meta details to client
    /// </summary>
    [Serializable]
    [DataContract]
    public class EntityMeta : ObjectBase, IEntityMeta, IEquatable<EntityMeta>
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [Field("Name")]
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Name of the Column.
        /// </summary>
        /// <value>The Name of the Column.</value>
        [Field("ColumnName")]
        [DataMember]
        public string ColumnName { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        [Field("Description")]
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the Data Type.
        /// </summary>
        /// <value>The Data Type.</value>
        [Field("DataType", Type = typeof(DataType))]
        [DataMember]
        public DataType DataType { get; set; }

        /// <summary>
        /// Gets or sets the Column Length.
        /// </summary>
        /// <value>The Column Length.</value>
        [Field("ColumnLength")]
        [DataMember]
        public int ColumnLength { get; set; }

        /// <summary>
        /// Gets or sets the IsDeleted flag.
        /// </summary>
        /// <value>The IsDeleted flag.</value>
        [Field("IsDeleted")]
        [DataMember]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the Printable flag.
        /// </summary>
        /// <value>The Printable flag.</value>
        [Field("Printable")]
        [DataMember]
        public bool Printable { get; set; }

        /// <summary>
        /// Gets or sets the data values list.
        /// </summary>
        /// <value>The data values.</value>
        [DataMember]
        public IList<string> DataValues { get; set; }

        /// <summary>
        /// This is the stored form of DataValues: the list is held as JSON text under the
        /// "DataValues" field, while the list itself travels in the data contract. Each read
        /// serializes the current list, and each write replaces the list with a newly parsed one.
        /// </summary>
        [Field("DataValues")]
        protected string DataValuesJsonString
        {
            // Reflects the list at the moment it is read, so later changes to DataValues show up
            // on the next read.
            get => this.DataValues.ToJson();
            // Assigning here discards the previous list instance rather than merging into it.
            set => this.DataValues = value.FromJson<IList<string>>();
        }

        /// <summary>
        /// Gets or sets the Allow Multi Select flag.
        /// </summary>
        /// <value>The Allow Multi Select flag.</value>
        [Field("AllowMultipleSelect")]
        [DataMember]
        public bool AllowMultipleSelect { get; set; }

        /// <summary>
        /// Gets or sets the Section Name.
        /// </summary>
        /// <value>The Section Name.</value>
        [Field("SectionName")]
        [DataMember]
        public string SectionName { get; set; }

        /// <summary>
        /// Gets or sets the MetaTypes.
        /// </summary>
        /// <value>The MetaTypes.</value>
        [DataMember]
        public IList<ProjectMetaType> MetaTypes { get; set; }

        /// <summary>
        /// Position used to order the fields. It takes part in equality, so two definitions that
        /// differ only in order are not equal.
        /// </summary>
        [Field("OrderIndex")]
        [DataMember]
        public int OrderIndex { get; set; }

        #endregion

        /// <summary>
        /// MetaTypes starts as an empty list so callers can add to it at once. DataValues is given
        /// no default here.
        /// </summary>
        public EntityMeta()
        {
            MetaTypes = new List<ProjectMetaType>();
        }

        #region Methods

        /// <summary>
        /// Equality covers every field and requires the base object to match. DataValues and
        /// MetaTypes are compared by content through IsListEqual, not by reference, so two
        /// separately built lists with the same items still match.
        /// </summary>
        public bool Equals(EntityMeta other)
        {
            if (!base.Equals(other))
            {
                return false;
            }

            return this.DataType == other.DataType
                && this.Name == other.Name
                && this.ColumnName == other.ColumnName
                && this.Description == other.Description
                && this.ColumnLength == other.ColumnLength
                && this.IsDeleted == other.IsDeleted
                && this.Printable == other.Printable
                && this.DataValues.IsListEqual(other.DataValues)
                && this.AllowMultipleSelect == other.AllowMultipleSelect
                && this.SectionName == other.SectionName
                && this.MetaTypes.IsListEqual(other.MetaTypes)
                && this.OrderIndex == other.OrderIndex;
        }

        /// <summary>
        /// The exact runtime types must match, so a CompanyMeta never equals a ContactMeta, even
        /// when every field is the same.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;

            return this.Equals((EntityMeta)obj);
        }

        /// <summary>
        /// Two null references compare equal. One null and one non-null compare unequal without
        /// Equals being called.
        /// </summary>
        public static bool operator ==(EntityMeta obj1, EntityMeta obj2)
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

        public static bool operator !=(EntityMeta obj1, EntityMeta obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Lets a definition be compared with an object-typed value. It defers to Equals(object),
        /// so any other runtime type gives false.
        /// </summary>
        public static bool operator ==(EntityMeta obj1, object obj2)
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

        public static bool operator !=(EntityMeta obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Mirrors the overload above with the operands swapped, so the result does not depend on
        /// which side holds the definition.
        /// </summary>
        public static bool operator ==(object obj1, EntityMeta obj2)
        {
            if (ReferenceEquals(null, obj1) && ReferenceEquals(null, obj2))
            {
                return true;
            }
            if (ReferenceEquals(null, obj1) || ReferenceEquals(null, obj2))
            {
                return false;
            }
            return obj2.Equals(obj1);
        }

        public static bool operator !=(object obj1, EntityMeta obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Folds in the same fields Equals compares, with the lists hashed by content, so equal
        /// definitions hash alike. The unchecked block lets the repeated multiply by 397 wrap
        /// instead of throwing on overflow. When a field is added, it must be added both here and
        /// in Equals.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ this.DataType.GetHashCode();
                hashCode = (hashCode * 397) ^ this.Name.GetObjectHashCode();
                hashCode = (hashCode * 397) ^ this.ColumnName.GetObjectHashCode();
                hashCode = (hashCode * 397) ^ this.Description.GetObjectHashCode();
                hashCode = (hashCode * 397) ^ this.ColumnLength.GetHashCode();
                hashCode = (hashCode * 397) ^ this.IsDeleted.GetHashCode();
                hashCode = (hashCode * 397) ^ this.Printable.GetHashCode();
                hashCode = (hashCode * 397) ^ this.DataValues.GetListHashCode();
                hashCode = (hashCode * 397) ^ this.AllowMultipleSelect.GetHashCode();
                hashCode = (hashCode * 397) ^ this.SectionName.GetObjectHashCode();
                hashCode = (hashCode * 397) ^ this.MetaTypes.GetListHashCode();
                hashCode = (hashCode * 397) ^ this.OrderIndex.GetHashCode();
                return hashCode;
            }
        }

        #endregion
    }
}
