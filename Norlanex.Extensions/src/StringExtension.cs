/*
 * Offers null and empty checks, parsing that falls back to a default, and conversion of strings to
 * database parameter values. ToSqlVarChar and ToSqlNVarChar turn null, and optionally empty, into
 * DBNull.Value and truncate when a length above zero is given. The VarChar path counts Shift_JIS
 * bytes through CutString, while the NVarChar path counts characters. The ToSqlValue overloads
 * pick one of the two from the static DefaultSqlStringType, so changing it alters every later
 * ToSqlValue call in the process.
 */
using System;
using System.Text;
using System.Data;

namespace Norlanex.Extensions {
	public static class StringExtension {
		public enum DefaultSqlStringTypes { VarChar, NVarChar }
		/// <summary>
		/// Static, so one setting is shared by all threads and callers; VarChar is the starting
		/// choice.
		/// </summary>
		public static DefaultSqlStringTypes _defaultSqlStringType = DefaultSqlStringTypes.VarChar;
		public static DefaultSqlStringTypes DefaultSqlStringType {
			get => _defaultSqlStringType;
			set { _defaultSqlStringType = value; }
		}

		public static bool IsNull(this string s) {
			if (s == null)
				return true;
			return false;
		}

		public static bool IsEmpty(this string s) {
			// True only for a non-null empty string; null gives false, unlike IsNullOrEmpty.
			if (s != null && s == string.Empty)
				return true;
			return false;
		}

		public static bool IsNullOrEmpty(this string s) {
			return string.IsNullOrEmpty(s);
		}
		
		/// <summary>
		/// Truncates to at most len bytes of Shift_JIS encoding, not len characters, without
		/// leaving half of a two-byte character at the end.
		/// </summary>
		public static string CutString(this string s, int len) {
			if (s == null) return null;
			if (s == string.Empty) return string.Empty;

			byte[] bytes = Encoding.GetEncoding("Shift_JIS").GetBytes(s);
			// Strings that already fit in len bytes are returned unchanged.
			if (bytes.Length > len) {
				bool isDbChar = false;
				// A byte in the ranges tested below is treated as a lead byte and the next byte as
				// its trail, so isDbChar ends true only if byte len-1 is a lead byte whose trail
				// lies past the cut.
				for (int i = 0; i < len; i++) {
					if (isDbChar)
						isDbChar = false;
					else if ((bytes[i] >= 0x80 && bytes[i] <= 0x9f) || (bytes[i] >= 0xe0 && bytes[i] <= 0xff))
						isDbChar = true;
				}
				// Example: len 3 over lead, trail, lead, trail sets the flag at byte 0, clears it
				// at byte 1 and sets it at byte 2, so byte 2 becomes a space and the result is the
				// first character plus a space.
				if (isDbChar)
					bytes[len - 1] = 0x20;
				return Encoding.GetEncoding("Shift_JIS").GetString(bytes, 0, len);
			}

			return s;
		}

		public static string IsNullToEmpty(this string s) {
			return s == null ? string.Empty : s;
		}

		/// <summary>
		/// Null, non-numeric or out-of-range text returns defaultValue, so "300".ToByteDef(0)
		/// yields 0; the parse uses the current culture.
		/// </summary>
		public static byte ToByteDef(this string s, byte defaultValue) {
			byte ret;
			if (byte.TryParse(s, out ret))
				return ret;
			return defaultValue;
		}
		
		public static int ToIntDef(this string s, int defaultValue) {
			int ret;
			if (int.TryParse(s, out ret))
				return ret;
			return defaultValue;
		}

		public static long ToInt64Def(this string s, long defaultValue) {
			long ret;
			if (long.TryParse(s, out ret))
				return ret;
			return defaultValue;
		}
		
		public static float ToFloatDef(this string s, float defaultValue) {
			float ret;
			if (float.TryParse(s, out ret))
				return ret;
			return defaultValue;
		}
		
		public static double ToDoubleDef(this string s, double defaultValue) {
			double ret;
			if (double.TryParse(s, out ret))
				return ret;
			return defaultValue;
		}

		/// <summary>
		/// Without a length nothing is truncated, and an empty string stays empty rather than
		/// becoming DBNull.Value.
		/// </summary>
		public static object ToSqlValue(this string s) {
			if(DefaultSqlStringType == DefaultSqlStringTypes.VarChar)
				return ToSqlVarChar(s, 0, false);
			return ToSqlNVarChar(s, 0, false);
		}
		public static object ToSqlValue(this string s, int len, bool isEmptyToDBNull) {
			if (DefaultSqlStringType == DefaultSqlStringTypes.VarChar)
				return ToSqlVarChar(s, len, isEmptyToDBNull);
			return ToSqlNVarChar(s, len, isEmptyToDBNull);
		}
		public static object ToSqlValue(this string s, int len) {
			if (DefaultSqlStringType == DefaultSqlStringTypes.VarChar)
				return ToSqlVarChar(s, len, false);
			return ToSqlNVarChar(s, len, false);
		}
		public static object ToSqlValue(this string s, bool isEmptyToDBNull) {
			if (DefaultSqlStringType == DefaultSqlStringTypes.VarChar)
				return ToSqlVarChar(s, 0, isEmptyToDBNull);
			return ToSqlNVarChar(s, 0, isEmptyToDBNull);
		}


		public static object ToSqlVarChar(this string s, int len, bool isEmptyToDBNull){
			if (IsNull(s))
				return DBNull.Value;
			else if (isEmptyToDBNull && IsEmpty(s))
				return DBNull.Value;
			else{
				// Zero or negative len means no truncation.
				if (len > 0)
					return CutString(s, len);
				else
					return s;
			}
		}
		public static object ToSqlVarChar(this string s, bool isEmptyToDBNull) {
			return ToSqlVarChar(s, 0, isEmptyToDBNull);
		}
		public static object ToSqlVarChar(this string s) {
			return ToSqlVarChar(s, 0, false);
		}
		public static object ToSqlVarChar(this string s, int len) {
			return ToSqlVarChar(s, len, false);
		}

		public static object ToSqlNVarChar(this string s, int len, bool isEmptyToDBNull) {
			if (IsNull(s))
				return DBNull.Value;
			else if (isEmptyToDBNull && IsEmpty(s))
				return DBNull.Value;
			else {
				// Here len counts UTF-16 characters, so "abcdef" with len 4 becomes "abcd".
				if (len > 0) {
					return s.Length > len ? s.Substring(0, len) : s;
				}
				else
					return s;
			}
		}
		public static object ToSqlNVarChar(this string s, bool isEmptyToDBNull) {
			return ToSqlNVarChar(s, 0, isEmptyToDBNull);
		}
		public static object ToSqlNVarChar(this string s) {
			return ToSqlNVarChar(s, 0, false);
		}
		public static object ToSqlNVarChar(this string s, int len) {
			return ToSqlNVarChar(s, len, false);
		}



	}
}
