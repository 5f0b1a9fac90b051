/*
 * Walks through the equality of EntityMeta definitions, the stored DataValues text and
 * DataContract transfer, printing each result to the console. Build fills every definition with
 * the same shared Id and ProjectMetaType, so copies of one type carry identical fields unless Main
 * changes one on purpose. Main compares those copies, then pushes a JSON list through the property
 * marked [Field("DataValues")]. Last, it passes a definition and a sync header through Send, which
 * writes XML, prints it and reads it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData.Example
{
    /// <summary>
    /// Shows the caller's part: comparing field definitions, their stored DataValues and their
    /// transfer to a client.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Created once per run, so every definition Build makes shares this Id, and the header
        /// built in Main refers to the same object.
        /// </summary>
        private static readonly Guid StageId = Guid.NewGuid();

        /// <summary>
        /// One shared instance is added by every Build call, because the tests expect a definition
        /// holding a copy with the same Id and Name to compare unequal.
        /// </summary>
        private static readonly ProjectMetaType Internal = new ProjectMetaType { Id = Guid.NewGuid(), Name = "Internal" };

        public static void Main()
        {
            CompanyMeta company = Build<CompanyMeta>();
            CompanyMeta companyAgain = Build<CompanyMeta>();
            CompanyMeta moved = Build<CompanyMeta>();
            // Only OrderIndex differs from company; the tests expect that change alone to break
            // equality.
            moved.OrderIndex = 5;
            ContactMeta contact = Build<ContactMeta>();

            Console.WriteLine("company == companyAgain: " + (company == companyAgain));
            Console.WriteLine("company == moved (OrderIndex 5): " + (company == moved));
            // The cast puts both sides at the EntityMeta type; the tests expect definitions of
            // different runtime types to differ even when all fields match.
            Console.WriteLine("company == contact (same fields): " + (company == (EntityMeta)contact));
            // The set goes by Equals and GetHashCode; under the rules the tests assert,
            // companyAgain folds into company while moved and contact stay, leaving 3.
            var set = new HashSet<EntityMeta> { company, companyAgain, moved, contact };
            Console.WriteLine("HashSet<EntityMeta> keeps " + set.Count + " of 4");

            // The data layer reaches the stored form through the property marked [Field("DataValues")].
            PropertyInfo stored = Array.Find(
                typeof(CompanyMeta).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
                property => property.GetCustomAttribute<FieldAttribute>()?.Name == "DataValues");
            // Array.Find returns the first marked property or null, and a null here would make
            // GetValue throw; the tests expect the JSON text ["Lead","Won"].
            Console.WriteLine("stored DataValues: " + stored.GetValue(company));
            // Setting the text parses it back, replacing the whole list with three items.
            stored.SetValue(company, "[\"Lead\",\"Won\",\"Lost\"]");
            Console.WriteLine("DataValues after storing [\"Lead\",\"Won\",\"Lost\"]: " + string.Join(", ", company.DataValues));

            var header = new CompanyMetaSyncHeader { Id = StageId, Name = company.Name, DataType = company.DataType };
            // T is inferred as CompanyMeta, the same as the runtime type, so the serializer is
            // built for the exact class it writes.
            CompanyMeta receivedMeta = Send(company);
            CompanyMetaSyncHeader receivedHeader = Send(header);
            Console.WriteLine("read back: Name " + receivedMeta.Name + ", DataValues " + string.Join(", ", receivedMeta.DataValues));
            // The tests expect a round-tripped header to match by Id, Name and DataType.
            Console.WriteLine("read-back header equals the one sent: " + (receivedHeader == header));
        }

        private static T Build<T>() where T : EntityMeta, new()
        {
            var meta = new T
            {
                Id = StageId,
                Name = "Stage",
                ColumnName = "stage",
                DataType = DataType.Combo,
                DataValues = new List<string> { "Lead", "Won" }
            };
            meta.MetaTypes.Add(Internal);
            return meta;
        }

        /// <summary>
        /// Writes the value as a client would receive it, prints the XML and reads it back.
        /// </summary>
        private static T Send<T>(T value)
        {
            // Built for the static type T, which in both calls from Main is also the runtime type
            // of the value.
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // ToArray copies the whole buffer whatever the position, and WriteObject on a
                // stream writes UTF-8 text.
                Console.WriteLine(Encoding.UTF8.GetString(stream.ToArray()));
                // Writing leaves the position at the end; without rewinding, ReadObject would find
                // no XML to read.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
