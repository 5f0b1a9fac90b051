/*
 * Checks EntityMeta definitions and their sync headers against the rules callers rely on. These
 * are value equality over Id, fields, DataValues order and MetaTypes, hashing consistent with that
 * equality, the JSON text behind the [Field("DataValues")] property, and round trips through
 * DataContractSerializer. Build fills every field with fixed values and shares MetaId and one
 * MetaType instance, so two builds of one type start equal and each test varies one thing.
 * RoundTrip serializes by the value's runtime type, so a definition typed as EntityMeta comes back
 * as its concrete class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.ServerCluster.MetaData.Tests
{
    public class EntityMetaTests
    {
        /// <summary>
        /// Fixed for the test run, so two Build calls yield the same Id.
        /// </summary>
        private static readonly Guid MetaId = Guid.NewGuid();

        /// <summary>
        /// Shared by every build, since replacing it with a copy of equal Id and Name is expected
        /// to break equality.
        /// </summary>
        private static readonly ProjectMetaType MetaType = new ProjectMetaType { Id = Guid.NewGuid(), Name = "Internal" };

        private static T Build<T>() where T : EntityMeta, new()
        {
            var meta = new T
            {
                Id = MetaId,
                Name = "Stage",
                ColumnName = "stage",
                Description = "Sales stage",
                DataType = DataType.Combo,
                ColumnLength = 50,
                Printable = true,
                DataValues = new List<string> { "Lead", "Won" },
                AllowMultipleSelect = true,
                SectionName = "General",
                OrderIndex = 2
            };
            meta.MetaTypes.Add(MetaType);
            return meta;
        }

        private static T RoundTrip<T>(T value)
        {
            // Uses value.GetType(), not typeof(T): the theory passes values typed as EntityMeta,
            // and a serializer built for the base type would need each derived type declared as
            // known. A null value throws here.
            var serializer = new DataContractSerializer(value.GetType());
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // Rewinds so ReadObject reads from the start of what was just written.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void DefinitionsCompareByValue()
        {
            CompanyMeta first = Build<CompanyMeta>();
            CompanyMeta second = Build<CompanyMeta>();
            // Covers the typed Equals, the typed operator and the operator with object on either
            // side; all four must agree.
            Assert.True(first.Equals(second));
            Assert.True(first == second);
            Assert.True(first == (object)second);
            Assert.True((object)first == second);

            // OrderIndex takes part in equality.
            second.OrderIndex = 3;
            Assert.False(first.Equals(second));
            Assert.True(first != second);

            ContactMeta contact = Build<ContactMeta>();
            // Same field values but a different runtime type are unequal through the object and
            // EntityMeta overloads and through the operator.
            Assert.False(first.Equals((object)contact));
            Assert.False(first.Equals((EntityMeta)contact));
            Assert.False(first == (EntityMeta)contact);

            Assert.False(first.Equals((EntityMeta)null));
            Assert.False(first == null);
            // Two nulls are equal through the operator, while a non-null definition never equals
            // null.
            Assert.True((EntityMeta)null == (EntityMeta)null);
        }

        [Fact]
        public void EqualityRulesOfIdAndLists()
        {
            CompanyMeta meta = Build<CompanyMeta>();

            CompanyMeta otherId = Build<CompanyMeta>();
            otherId.Id = Guid.NewGuid();
            Assert.NotEqual(meta, otherId);

            // The same items in a different order count as a different list.
            CompanyMeta reordered = Build<CompanyMeta>();
            reordered.DataValues = new List<string> { "Won", "Lead" };
            Assert.NotEqual(meta, reordered);

            // A null list differs from a filled one and from an empty one, while two null lists
            // match.
            CompanyMeta noValues = Build<CompanyMeta>();
            noValues.DataValues = null;
            Assert.NotEqual(meta, noValues);
            CompanyMeta emptyValues = Build<CompanyMeta>();
            emptyValues.DataValues = new List<string>();
            Assert.NotEqual(noValues, emptyValues);
            CompanyMeta alsoNoValues = Build<CompanyMeta>();
            alsoNoValues.DataValues = null;
            Assert.Equal(noValues, alsoNoValues);

            // A copy of the shared MetaType with equal Id and Name breaks equality, so MetaTypes
            // are not compared by those two values alone.
            CompanyMeta copiedType = Build<CompanyMeta>();
            copiedType.MetaTypes[0] = new ProjectMetaType { Id = MetaType.Id, Name = MetaType.Name };
            Assert.NotEqual(meta, copiedType);
        }

        [Fact]
        public void EqualDefinitionsHashAlike()
        {
            // The two CompanyMeta builds collapse into one entry and the ContactMeta stays, giving
            // 2.
            var set = new HashSet<EntityMeta> { Build<CompanyMeta>(), Build<CompanyMeta>(), Build<ContactMeta>() };
            Assert.Equal(2, set.Count);

            // Definitions with nothing set must still hash, and hash alike.
            var bare = new TaskMeta();
            var bareToo = new TaskMeta();
            Assert.Equal(bare.GetHashCode(), bareToo.GetHashCode());
        }

        [Fact]
        public void DataValuesStoredFormIsJson()
        {
            CompanyMeta meta = Build<CompanyMeta>();
            // NonPublic is included so the marked property is found even if it is not public.
            PropertyInfo stored = Array.Find(
                typeof(CompanyMeta).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
                property => property.GetCustomAttribute<FieldAttribute>()?.Name == "DataValues");

            Assert.Equal("[\"Lead\",\"Won\"]", stored.GetValue(meta));
            // The stored text follows a change made to the list after it was assigned.
            meta.DataValues.Add("Lost");
            Assert.Equal("[\"Lead\",\"Won\",\"Lost\"]", stored.GetValue(meta));

            // Writing the stored text replaces DataValues with the parsed items.
            stored.SetValue(meta, "[\"a\",\"b\"]");
            Assert.Equal(new[] { "a", "b" }, meta.DataValues);

            // A null list maps to the JSON text null, and that text maps back to a null list.
            meta.DataValues = null;
            Assert.Equal("null", stored.GetValue(meta));
            stored.SetValue(meta, "null");
            Assert.Null(meta.DataValues);
        }

        [Theory]
        [InlineData(typeof(CompanyMeta))]
        [InlineData(typeof(ContactMeta))]
        [InlineData(typeof(OpportunityMeta))]
        [InlineData(typeof(ProjectMeta))]
        [InlineData(typeof(TaskMeta))]
        public void DefinitionsTravelByDataContract(Type type)
        {
            // Build is private and generic, so the theory's runtime Type is applied by reflection;
            // MakeGenericMethod checks the EntityMeta and new() constraints, and Invoke(null,
            // null) suits a static method without parameters.
            MethodInfo build = typeof(EntityMetaTests).GetMethod(nameof(Build), BindingFlags.NonPublic | BindingFlags.Static);
            var sent = (EntityMeta)build.MakeGenericMethod(type).Invoke(null, null);

            // T is EntityMeta here; RoundTrip's use of GetType keeps the concrete class.
            EntityMeta received = RoundTrip(sent);

            Assert.IsType(type, received);
            Assert.Equal(sent.Id, received.Id);
            Assert.Equal("Stage", received.Name);
            Assert.Equal(DataType.Combo, received.DataType);
            Assert.Equal(2, received.OrderIndex);
            Assert.Equal(new[] { "Lead", "Won" }, received.DataValues);
            // Assert.Single fails unless exactly one MetaType arrived and returns it; Ids are
            // compared because deserialization creates new instances.
            Assert.Equal(MetaType.Id, Assert.Single(received.MetaTypes).Id);
        }

        [Fact]
        public void SyncHeadersCompareByIdNameAndDataType()
        {
            // Two headers with equal Id, Name and DataType must match and hash alike.
            var header = new CompanyMetaSyncHeader { Id = MetaId, Name = "Stage", DataType = DataType.Combo };
            var same = new CompanyMetaSyncHeader { Id = MetaId, Name = "Stage", DataType = DataType.Combo };
            Assert.True(header == same);
            Assert.Equal(header.GetHashCode(), same.GetHashCode());

            Assert.False(header == new CompanyMetaSyncHeader { Id = Guid.NewGuid(), Name = "Stage", DataType = DataType.Combo });
            // Name comparison is case-sensitive: "stage" differs from "Stage".
            Assert.False(header == new CompanyMetaSyncHeader { Id = MetaId, Name = "stage", DataType = DataType.Combo });
            Assert.False(header == new CompanyMetaSyncHeader { Id = MetaId, Name = "Stage", DataType = DataType.String });
            // The same values in a ContactMetaSyncHeader do not match, so the runtime type counts
            // for headers too.
            Assert.False(header.Equals(new ContactMetaSyncHeader { Id = MetaId, Name = "Stage", DataType = DataType.Combo }));
            Assert.False(header.Equals(null));
            // The typed null overload must return false rather than throw.
            Assert.False(header.Equals((CompanyMetaSyncHeader)null));
            Assert.False(header == null);

            // A header read back from XML must still equal the one sent.
            CompanyMetaSyncHeader received = RoundTrip(header);
            Assert.True(received == header);
        }
    }
}
