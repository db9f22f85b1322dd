using System;

namespace Norlanex.Utilities
{
	/// <summary>
	/// 日付関数のクラスです
	/// </summary>
	public class DateLib
	{
		/// <summary>
		/// 渡された日付の１ヶ月後の日付を取得します
		/// </summary>
		/// <param name="date">１ヶ月後を求めたい日付</param>
		/// <returns>１ヶ月後の日付</returns>
		static public DateTime GetOneMonthLater(DateTime date)
		{
			// Adding a month and stepping back one day gives the day before the same date next
			// month, e.g. 2024-01-01 becomes 2024-01-31.
			return date.AddMonths(1).AddDays(-1);
		}

		/// <summary>
		/// 渡された日付の月の月初（１日）の日付を取得します
		/// </summary>
		/// <param name="date">月初（１日）を求めたい日付</param>
		/// <returns>月初（１日）を取得した日付</returns>
		static public DateTime GetFirstDayOfMonth(DateTime date)
		{
			return new DateTime(date.Year, date.Month, 1);
		}

		/// <summary>
		/// 渡された日付の月の月末の日付を取得します
		/// </summary>
		/// <param name="date">月末を求めたい日付</param>
		/// <returns>月末を取得した日付</returns>
		static public DateTime GetLastDayOfMonth(DateTime date)
		{
			// Day 1 plus a month minus a day is the last day of the month, e.g. 2024-02-01 to
			// 2024-03-01 to 2024-02-29.
			return GetOneMonthLater(GetFirstDayOfMonth(date));
		}
	}
}
