/*
 * Declares the kinds of value a metadata entry can hold and the contract for such an entry, which
 * extends a Guid-keyed base object with a column name, data type, column length, list of values,
 * section name and project meta types.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
	public enum DataType
	{
		Int16,
		Int32,
		Int64,
		Single,
		Double,
		Decimal,
		Boolean,
		Guid,
		String,
		AnsiString,
		Date,
		Time,
		DateTime,
		UtcDateTime,
		Binary,
		Combo
	}

	public interface IEntityMeta : IObjectBase<Guid>, IName, IOrderIndex
	{
		string ColumnName { get; set; }

		string Description { get; set; }

		DataType DataType { get; set; }

		int ColumnLength { get; set; }

		bool IsDeleted { get; set; }

		bool Printable { get; set; }

		IList<string> DataValues { get; set; }

		bool AllowMultipleSelect { get; set; }

		string SectionName { get; set; }

		IList<ProjectMetaType> MetaTypes { get; set; }
	}
}
