namespace Norlanex.Types {
	/// <summary>
	/// 日時入力でのカーソル初期位置
	/// </summary>
	public enum DateCursorPosition {
		/// <summary>
		/// コントロールのデフォルトカーソル位置
		/// </summary>
		Default = -1,
		/// <summary>
		/// 元号(年号)の位置
		/// </summary>
		Era = (int)Norlanex.Types.DateAccuracy.None,
		/// <summary>
		/// 西暦・年の位置
		/// </summary>
		Year = (int)Norlanex.Types.DateAccuracy.Year,
		/// <summary>
		/// 月の位置
		/// </summary>
		Month = (int)Norlanex.Types.DateAccuracy.Month,
		/// <summary>
		/// 日の位置
		/// </summary>
		Day = (int)Norlanex.Types.DateAccuracy.Day,
		/// <summary>
		/// 時間の位置
		/// </summary>
		Hour = (int)Norlanex.Types.DateAccuracy.Hour,
		/// <summary>
		/// 分間の位置
		/// </summary>
		Minute = (int)Norlanex.Types.DateAccuracy.Minute,
		/// <summary>
		/// 秒間の位置
		/// </summary>
		Second = (int)Norlanex.Types.DateAccuracy.Second,
		/// <summary>
		/// ミリ秒の位置
		/// </summary>
		Millisecond = (int)Norlanex.Types.DateAccuracy.Millisecond,
	}
}
