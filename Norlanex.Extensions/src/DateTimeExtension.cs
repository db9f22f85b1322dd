/*
 * Converts nullable date and time-span values to parameter values, sending null as DBNull.Value.
 */
using System;

namespace Norlanex.Extensions {
	public static class DateTimeExtension {

		public static object ToSqlValue(this DateTime? val) {
			if (val == null)
				return DBNull.Value;
			else
				return val.Value;
		}

		public static object ToSqlValue(this TimeSpan? val) {
			if (val == null)
				return DBNull.Value;
			else
				return val.Value;
		}


	}

}
