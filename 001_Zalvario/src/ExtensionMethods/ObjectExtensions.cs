/*
 * Extension methods that forward to string.IsNullOrWhiteSpace, string.Format and Json.NET's
 * JsonConvert, plus DoFirst, which runs an action on a value and hands back that same value so
 * calls can be chained.
 */
using System;
using Newtonsoft.Json;

namespace Zalvario.ExtensionMethods
{
	public static class ObjectExtensions
	{
		public static bool IsNullOrWhiteSpace(this string value)
		{
			return string.IsNullOrWhiteSpace(value);
		}

		public static string FormatWith(this string format, params object[] args)
		{
			return string.Format(format, args);
		}

		public static T DoFirst<T>(this T item, Action<T> action)
		{
			action(item);
			return item;
		}

		public static string ToJson(this object item)
		{
			return JsonConvert.SerializeObject(item);
		}

		public static T FromJson<T>(this string json)
		{
			return JsonConvert.DeserializeObject<T>(json);
		}
	}
}
