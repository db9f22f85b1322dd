namespace Norlanex.Types {
	/// <summary>
	/// 制約できる日時の最小単位
	/// </summary>
	public enum DateAccuracy {
		/// <summary>
		/// 未設定
		/// </summary>
		None,
		/// <summary>
		/// 年まで
		/// </summary>
		Year,
		/// <summary>
		/// 月まで
		/// </summary>
		Month,
		/// <summary>
		/// 日まで
		/// </summary>
		Day,
		/// <summary>
		/// 時間まで
		/// </summary>
		Hour,
		/// <summary>
		/// 分まで
		/// </summary>
		Minute,
		/// <summary>
		/// 秒まで
		/// </summary>
		Second,
		/// <summary>
		/// ミリ秒(0.001秒)まで
		/// </summary>
		Millisecond
	}
}
