/*
 * Era name styles, each valued by its letter count: G=1, GG=2, GGG=3.
 */
namespace Norlanex.Types {
	public enum EraNameType {
		/// <summary>元号の名称・略記号</summary>
		G = 1,
		/// <summary>元号の略記号</summary>
		GG = 2,
		/// <summary>元号の略記号（漢字1字）</summary>
		GGG = 3,
	}
}
