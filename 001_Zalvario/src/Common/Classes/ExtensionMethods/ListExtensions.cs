/*
 * Builds a SQL Server MERGE statement for an entity type from its data-annotation attributes, then
 * runs it once per object. A row whose key matches is updated and anything else is inserted.
 * GetEfMergeCommand reads the table name and column roles by reflection and creates a command with
 * one parameter per source column. MergeItem and MergeItems re-read the same attributes, copy
 * property values into those parameters by name, execute, and write the returned identity back
 * onto the object. Each opens the connection only if it was closed, and closes it again in
 * finally.
 */
using Zalvario.Common.Classes.HelperClasses;
using Zalvario.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;

namespace Zalvario.Common.Classes.ExtensionMethods
{
	public static class ListExtensions
	{
		public static SqlCommand GetEfMergeCommand<T>(SqlConnection connection)
		{
			var type = typeof(T);
			var tableName = (type.GetCustomAttributes(typeof(TableAttribute), false).FirstOrDefault() as TableAttribute)?.Name ?? type.Name;

			var colomns = type.GetProperties()
				.Select(p => new
				{
					p,
					identityColomn = p.GetCustomAttributes(typeof(DatabaseGeneratedAttribute), true)
									.Where(a => ((DatabaseGeneratedAttribute)a).DatabaseGeneratedOption == DatabaseGeneratedOption.Identity).FirstOrDefault()
				})
				.Select(a => new
				{
					a,
					storedColomn = a.p.GetCustomAttributes(typeof(ColumnAttribute), true).OfType<ColumnAttribute>().FirstOrDefault()
				})
				.Select(a => new
				{
					a,
					keyColomn = a.a.p.GetCustomAttributes(typeof(KeyAttribute), true).OfType<KeyAttribute>().FirstOrDefault()
				})
				.Select(a => new
				{
					IsIdentity = a.a.a.identityColomn != null,
					IsStored = a.a.storedColomn != null,
					StoredName = a.a.storedColomn?.Name ?? a.a.a.p.Name,
					Name = a.a.a.p.Name,
					PropertyType = a.a.a.p.PropertyType,
					IsKey = a.keyColomn != null
				})
				.ToList();

			// Only the first identity column is reported back through @NewId.
			var identityName = colomns.FirstOrDefault(c => c.IsIdentity)?.StoredName;

			// On a match, @NewId takes the row's existing identity; on an insert it stays null, so
			// ISNULL falls back to SCOPE_IDENTITY() and the scalar result is the identity in both
			// cases.
			var query = @"DECLARE @NewId int; MERGE INTO [{0}] AS target
							USING (
								VALUES ({1}
									)
								) AS source({2})
								ON ({3})
							WHEN MATCHED
								THEN
									UPDATE
										SET {4}
							WHEN NOT MATCHED BY TARGET
								THEN
									INSERT (
										{5}
										)
									VALUES (
										{6}
										);SELECT ISNULL(@NewId, SCOPE_IDENTITY());"
								.FormatWith(
									tableName,
									string.Join(",", colomns.Where(c => !c.IsIdentity && c.IsStored || c.IsKey).Select(c => "@" + c.StoredName)),
									string.Join(",", colomns.Where(c => !c.IsIdentity && c.IsStored || c.IsKey).Select(c => "[" + c.StoredName + "]")),
									string.Join(" AND ", colomns.Where(c => c.IsKey).Select(c => "target.[" + c.StoredName + "] = source.[" + c.StoredName + "]")),
									string.Join(",", colomns.Where(c => !c.IsIdentity && c.IsStored && !c.IsKey).Select(c => "[" + c.StoredName + "] = source.[" + c.StoredName + "]")
										.Concat(identityName == null ? new string[0] : new[] { "@NewId = target." + identityName })),
									string.Join(",", colomns.Where(c => !c.IsIdentity && c.IsStored).Select(c => "[" + c.StoredName + "]")),
									string.Join(",", colomns.Where(c => !c.IsIdentity && c.IsStored).Select(c => "@" + c.StoredName))
									);

			return new SqlCommand(query, connection).DoFirst(command =>
			{
				// Parameters match the source list exactly: && binds tighter than ||, so keys are
				// included even without [Column]. Names carry no @ and are the names MergeItem
				// looks up.
				command.Parameters.AddRange(
					colomns.Where(c => !c.IsIdentity && c.IsStored || c.IsKey).Select(c => new SqlParameter(c.StoredName, SQLHelpers.GetDbType(c.PropertyType))).ToArray());
			});
		}

		/// <summary>
		/// Upserts one object; the command's parameter set decides which property values are
		/// copied, nulls become DBNull.Value, and the scalar is converted with Convert.ChangeType
		/// into every identity property, e.g. the decimal from SCOPE_IDENTITY() into an int Id.
		/// </summary>
		public static void MergeItem<T>(this T item, SqlConnection connection)
		{
			bool disConnect = false;

			var command = GetEfMergeCommand<T>(connection);

			var colomns = typeof(T).GetProperties()
				.Select(p => new
				{
					p,
					identityColomn = p.GetCustomAttributes(typeof(DatabaseGeneratedAttribute), true)
									.Where(a => ((DatabaseGeneratedAttribute)a).DatabaseGeneratedOption == DatabaseGeneratedOption.Identity).FirstOrDefault()
				})
				.Select(a => new
				{
					a,
					storedColomn = a.p.GetCustomAttributes(typeof(ColumnAttribute), true).OfType<ColumnAttribute>().FirstOrDefault()
				})
				.Select(a => new
				{
					IsIdentity = a.a.identityColomn != null,
					IsStored = a.storedColomn != null,
					StoredName = a.storedColomn?.Name ?? a.a.p.Name,
					Property = a.a.p,
				})
				.ToList();

			// Records whether this method opened the connection, so one the caller already had
			// open is left open.
			if (command.Connection.State == ConnectionState.Closed)
			{
				disConnect = true;
				command.Connection.Open();
			}

			try
			{
				colomns.ForEach(c =>
				{
					// Properties outside the parameter set, such as unmarked ones, are skipped.
					if (command.Parameters.Contains(c.StoredName))
						command.Parameters[c.StoredName].Value = c.Property.GetValue(item) ?? DBNull.Value;
				});

				var newId = command.ExecuteScalar();
				colomns.Where(c => c.IsIdentity).ToList().ForEach(c => c.Property.SetValue(item, Convert.ChangeType(newId, c.Property.PropertyType)));
			}
			finally
			{
				if (disConnect)
					command.Connection.Close();
			}
		}

		/// <summary>
		/// Reuses one command for every item in list order, reassigning parameter values and
		/// executing once per item; an empty list only opens and closes the connection. No
		/// transaction is started here, so items merged before an exception stay merged.
		/// </summary>
		public static void MergeItems<T>(this List<T> items, SqlConnection connection)
		{
			bool disConnect = false;

			var command = GetEfMergeCommand<T>(connection);

			var colomns = typeof(T).GetProperties()
				.Select(p => new
				{
					p,
					identityColomn = p.GetCustomAttributes(typeof(DatabaseGeneratedAttribute), true)
									.Where(a => ((DatabaseGeneratedAttribute)a).DatabaseGeneratedOption == DatabaseGeneratedOption.Identity).FirstOrDefault()
				})
				.Select(a => new
				{
					a,
					storedColomn = a.p.GetCustomAttributes(typeof(ColumnAttribute), true).OfType<ColumnAttribute>().FirstOrDefault()
				})
				.Select(a => new
				{
					IsIdentity = a.a.identityColomn != null,
					IsStored = a.storedColomn != null,
					StoredName = a.storedColomn?.Name ?? a.a.p.Name,
					Property = a.a.p,
				})
				.ToList();

			if (command.Connection.State == ConnectionState.Closed)
			{
				disConnect = true;
				command.Connection.Open();
			}

			try
			{
				items.ForEach(i =>
				{
					colomns.ForEach(c =>
					{
						if (command.Parameters.Contains(c.StoredName))
							command.Parameters[c.StoredName].Value = c.Property.GetValue(i) ?? DBNull.Value;
					});

					var newId = command.ExecuteScalar();
					// Each item gets its identity back before the next item overwrites the shared
					// parameters.
					colomns.Where(c => c.IsIdentity).ToList().ForEach(c => c.Property.SetValue(i, Convert.ChangeType(newId, c.Property.PropertyType)));
				});
			}
			finally
			{
				if (disConnect)
					command.Connection.Close();
			}
		}
	}
}
