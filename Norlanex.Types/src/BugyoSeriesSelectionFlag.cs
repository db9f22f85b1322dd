using System;

namespace Norlanex.Types {
	/// <summary>
	/// 指定奉行商品フラグ（複数選択可能）
	/// 奉行連携情報フラグに対して使用する
	/// </summary>
	[Flags]
	public enum BugyoSeriesSelectionFlag {
		/// <summary>
		/// 指定なし
		/// </summary>
		None =
				 0,
		/// <summary>
		/// 奉行i
		/// </summary>
		I = 1,
		/// <summary>
		/// 奉行i 8
		/// </summary>
		I8 = 2,
		/// <summary>
		/// 奉行i 10
		/// </summary>
		I10 = 4,
		/// <summary>
		/// 奉行V
		/// </summary>
		V = 8,
		/// <summary>
		/// 奉行V 8
		/// </summary>
		V8 = 16,
		/// <summary>
		/// 奉行V 10
		/// </summary>
		V10 = 32,

		/// <summary>
		/// Composite masks. They hold no bit of their own, so new single flags must use unused
		/// powers of two.
		/// </summary>
		IAll =
				 I | I8 | I10,
		VAll = 
				 V | V8 | V10,
		/// <summary>
		/// All covers every bit from 1 to 32, a total of 63.
		/// </summary>
		All =
				 IAll | VAll
	}
}
