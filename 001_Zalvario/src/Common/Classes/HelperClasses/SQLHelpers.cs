using System;
using System.Data;

namespace Zalvario.Common.Classes.HelperClasses
{
	public static class SQLHelpers
	{
		/// <summary>
		/// Gets the SQL type of a GP column for the CLR type of the property that maps it
		/// </summary>
		public static SqlDbType GetDbType(Type type)
		{
			type = Nullable.GetUnderlyingType(type) ?? type;

			if (type.IsEnum)
				type = Enum.GetUnderlyingType(type);

			if (type == typeof(string))
				return SqlDbType.Char;
			if (type == typeof(bool) || type == typeof(byte))
				return SqlDbType.TinyInt;
			if (type == typeof(short))
				return SqlDbType.SmallInt;
			if (type == typeof(int))
				return SqlDbType.Int;
			if (type == typeof(decimal))
				return SqlDbType.Decimal;
			if (type == typeof(DateTime))
				return SqlDbType.DateTime;
			if (type == typeof(byte[]))
				return SqlDbType.Binary;

			return SqlDbType.Variant;
		}
	}
}
