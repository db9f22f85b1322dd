/*
 * Database version numbers, with Error (0) meaning no version given.
 */
namespace Norlanex.Types {
	public enum BogyoDBVersion {
		/// <summary>バージョン指定なし</summary>
		Error = 0,
		One = 1,
		Two = 2,
		Three = 3,
	}
}
