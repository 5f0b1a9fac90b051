using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// Marks a class as an item of the server's data layer, which reads it by reflection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ItemAttribute : Attribute
    {
        public ItemAttribute(string name, bool enabled, string[] values)
        {
            this.Name = name;
            this.Enabled = enabled;
            this.Values = values;
        }

        #region Public Properties

        /// <summary>
        /// Gets the name of the item.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the flag given with the item.
        /// </summary>
        public bool Enabled { get; }

        /// <summary>
        /// Gets the values given with the item.
        /// </summary>
        public string[] Values { get; }

        #endregion
    }

    /// <summary>
    /// Marks a property as a stored field of the server's data layer, which reads and writes it by
    /// reflection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FieldAttribute : Attribute
    {
        public FieldAttribute(string name)
        {
            this.Name = name;
        }

        #region Public Properties

        /// <summary>
        /// Gets the name of the stored field.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets or sets the type the field is stored as.
        /// </summary>
        public Type Type { get; set; }

        #endregion
    }
}
