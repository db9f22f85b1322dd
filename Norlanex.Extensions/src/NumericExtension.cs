/*
 * Provides two groups of helpers for numeric and boolean values. The ToSqlValue overloads unwrap a
 * nullable value for use as a database parameter and turn null into DBNull.Value. The ToString
 * overloads build a custom numeric format from a digit count, a grouping flag and a zero-display
 * flag. The shorter overloads pass no grouping and zero shown, and the nullable ones return an
 * empty string for null before delegating to the non-nullable form.
 */
using System;

namespace Norlanex.Extensions {
	public static class NumericExtension {
		public static object ToSqlValue(this byte? val) {
			if (val == null)
				return DBNull.Value;
			else
				return val.Value;
		}
		/// <summary>
		/// A non-null array is returned as the same reference.
		/// </summary>
		public static object ToSqlValue(this byte[] val) {
			if (val == null)
				return DBNull.Value;
			else
				return val;
		}
		public static object ToSqlValue(this Int16? val) {
			if (val == null)
				return DBNull.Value;
			else
				return val.Value;
		}
		public static object ToSqlValue(this int? val) {
			if (val == null)
				return DBNull.Value;
			else
				return val.Value;
		}
		/// <summary>
		/// Unlike ToSqlValue, zero is also sent as DBNull.Value, so 0 counts as no ID; negative
		/// values still pass through.
		/// </summary>
		public static object ToSqlIDValue(this int? val) {
			if (val == null || val == 0)
				return DBNull.Value;
			else
				return val.Value;
		}
		public static object ToSqlValue(this Int64? val) {
			if (val == null)
				return DBNull.Value;
			else
				return val.Value;
		}
		/// <summary>
		/// For example, 1234.5f with 2 digits and delimits true builds "#,##0.00" and prints
		/// "1,234.50" under a culture with comma grouping and a dot decimal point, because the
		/// separators come from the current culture.
		/// </summary>
		public static string ToString(this float val, int decimalDigits, bool delimits, bool zeroDisplay) {
			// With zeroDisplay false, only an exact zero yields an empty string; a small nonzero
			// value such as 0.001 with 2 digits still prints as 0.00.
			if (!zeroDisplay && val == 0) return string.Empty;
			// "#0" keeps at least one integer digit, so 0.25 with 2 digits prints 0.25 rather than
			// .25.
			string fmt = "#0";
			if (delimits)
				fmt = "#,##0";
			// Zero or negative decimalDigits add no fraction part, so the value is rounded to a
			// whole number.
			if (decimalDigits > 0)
				fmt = fmt + "." + new string('0', decimalDigits);
			// Here val.ToString(fmt) binds to the built-in format method, since instance methods
			// take precedence over extension methods.
			return val.ToString(fmt);
		}
		public static string ToString(this float val, int decimalDigits) {
			return ToString(val, decimalDigits, false, true);
		}
		public static string ToString(this float val, int decimalDigits, bool delimits) {
			return ToString(val, decimalDigits, delimits, true);
		}
		public static object ToSqlValue(this float? val) {
			if (val == null)
				return DBNull.Value;
			else
				return val.Value;
		}
		/// <summary>
		/// Null returns an empty string even when zeroDisplay is true.
		/// </summary>
		public static string ToString(this float? val, int decimalDigits, bool delimits, bool zeroDisplay) {
			if (val == null)
				return string.Empty;
			return ToString(val.Value, decimalDigits, delimits, zeroDisplay);
		}
		public static string ToString(this float? val, int decimalDigits) {
			return ToString(val, decimalDigits, false, true);
		}
		public static string ToString(this float? val, int decimalDigits, bool delimits) {
			return ToString(val, decimalDigits, delimits, true);
		}
		/// <summary>
		/// Same format-building steps as the float version, applied to double.
		/// </summary>
		public static string ToString(this double val, int decimalDigits, bool delimits, bool zeroDisplay) {
			if (!zeroDisplay && val == 0) return string.Empty;
			string fmt = "#0";
			if (delimits)
				fmt = "#,##0";
			if (decimalDigits > 0)
				fmt = fmt + "." + new string('0', decimalDigits);
			return val.ToString(fmt);
		}
		public static string ToString(this double val, int decimalDigits) {
			return ToString(val, decimalDigits, false, true);
		}
		public static string ToString(this double val, int decimalDigits, bool delimits) {
			return ToString(val, decimalDigits, delimits, true);
		}
		public static object ToSqlValue(this double? val) {
			if (val == null)
				return DBNull.Value;
			else
				return val.Value;
		}
		public static string ToString(this double? val, int decimalDigits, bool delimits, bool zeroDisplay) {
			if (val == null)
				return string.Empty;
			return ToString(val.Value, decimalDigits, delimits, zeroDisplay);
		}
		public static string ToString(this double? val, int decimalDigits) {
			return ToString(val, decimalDigits, false, true);
		}
		public static string ToString(this double? val, int decimalDigits, bool delimits) {
			return ToString(val, decimalDigits, delimits, true);
		}
		/// <summary>
		/// Same format-building steps again, for decimal.
		/// </summary>
		public static string ToString(this decimal val, int decimalDigits, bool delimits, bool zeroDisplay) {
			if (!zeroDisplay && val == 0) return string.Empty;
			string fmt = "#0";
			if (delimits)
				fmt = "#,##0";
			if (decimalDigits > 0)
				fmt = fmt + "." + new string('0', decimalDigits);
			return val.ToString(fmt);
		}
		public static string ToString(this decimal val, int decimalDigits) {
			return ToString(val, decimalDigits, false, true);
		}
		public static string ToString(this decimal val, int decimalDigits, bool delimits) {
			return ToString(val, decimalDigits, delimits, true);
		}
		public static object ToSqlValue(this decimal? val) {
			if (val == null)
				return DBNull.Value;
			else
				return val.Value;
		}
		public static string ToString(this decimal? val, int decimalDigits, bool delimits, bool zeroDisplay) {
			if (val == null)
				return string.Empty;
			return ToString(val.Value, decimalDigits, delimits, zeroDisplay);
		}
		public static string ToString(this decimal? val, int decimalDigits) {
			return ToString(val, decimalDigits, false, true);
		}
		public static string ToString(this decimal? val, int decimalDigits, bool delimits) {
			return ToString(val, decimalDigits, delimits, true);
		}
		public static object ToSqlValue(this bool? val) {
			if (val == null)
				return DBNull.Value;
			return val.Value;
		}

		
	}
}
