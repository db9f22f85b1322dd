using System;

namespace Norlanex.Types {
	/// <summary>
	/// Numbering starts at 1, so default(DateMaskType), which is 0, is not a member and needs an
	/// explicit choice.
	/// </summary>
	public enum DateMaskType {
		/// <summary>
		/// 日時固定
		/// </summary>
		DateTime = 1,
		/// <summary>
		/// 日付固定
		/// </summary>
		Date,
		/// <summary>
		/// 西暦年月固定
		/// </summary>
		YearMonth,
		/// <summary>
		/// 月日固定
		/// </summary>
		MonthDay,
		/// <summary>
		/// 時刻固定
		/// </summary>
		Time,
		/// <summary>
		/// 時分固定
		/// </summary>
		HourMinute,
	}
}
