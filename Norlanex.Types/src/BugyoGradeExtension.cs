using System;
using System.Collections.Generic;

namespace Norlanex.Types {
	/// <summary>
	/// 奉行商品Gradeと関係する拡張メソッドを提供します
	/// </summary>
	public static class BugyoGradeExtension {

		/// <summary>
		/// 奉行商品グレードのタイトル名を取得します
		/// </summary>
		/// <param name="grade"></param>
		/// <returns></returns>
		public static string GetTitle(this BugyoGrade grade) {
			return EnumLabelAttribute.GetLabel(grade);
		}

		/// <summary>
		/// 奉行商品グレードのグレード名を取得します。
		/// 例）BugyoGrade.STDN → STDN
		/// </summary>
		/// <param name="grade"></param>
		/// <returns></returns>
		public static string GetGrade(this BugyoGrade grade) {
			return grade.ToString();
		}

		/// <summary>
		/// 奉行商品グレード名からデータベースのバージョンを取得します
		/// </summary>
		/// <param name="grade"></param>
		/// <returns></returns>
		public static int GetDBVersion(this BugyoGrade grade) {
			// Only grade names containing the character 3 give 3, for example LAN3 gives 3. Every
			// other grade gives 1.
			var version = 1;
			if (grade.GetGrade().Contains(3.ToString())) {
				version = 3;
			}
			return version;
		}

		/// <summary>
		/// 奉行商品グレード名からそれがネットワークエディションかどうかを判定します
		/// </summary>
		/// <param name="grade"></param>
		/// <returns></returns>
		public static bool IsNetwork(this BugyoGrade grade) {
			// Grades whose name contains STD (STD, STDN, STD2, STDN3, ...) are single editions.
			// LAN, ERP and ENT grades count as network.
			return !grade.GetGrade().Contains("STD");
		}

		/// <summary>
		/// 奉行商品グレードからエディションの文字（s/m）を取得します
		/// </summary>
		/// <param name="grade"></param>
		/// <returns></returns>
		public static string GetDBEditionCharacter(this BugyoGrade grade) {
			// Network grades map to m and single grades to s. This letter becomes part of the
			// database name.
			return grade.IsNetwork() ? "m" : "s";
		}

		/// <summary>
		/// 奉行商品グレードからリソースDB名取得します。
		/// 例）BugyoGrade.LAN3→zenvivo3mresource
		/// </summary>
		/// <param name="grade"></param>
		/// <returns></returns>
		public static string GetResourceDBName(this BugyoGrade grade) {
			// Example: STDN gives 1 and s, so obcsresource becomes zenvivo1sresource.
			return GetResourceDBName(grade.GetDBVersion(), grade.IsNetwork());
		}

		/// <summary>
		/// データベースのバージョンとネットワークエディションかどうかからリソースDB名取得します。
		/// 例）3, true→zenvivo3mresource
		/// </summary>
		/// <param name="version"></param>
		/// <param name="isNetwork"></param>
		/// <returns></returns>
		public static string GetResourceDBName(int version, bool isNetwork) {
			return "zenvivo" + version.ToString() + (isNetwork ? "m" : "s") + "resource";
		}

		/// <summary>
		/// 奉行連携情報フラグに対する奉行商品グレード情報を取得します
		/// </summary>
		/// <param name="flag"></param>
		/// <returns></returns>
		public static List<BugyoGrade> GetBugyoGradeList(
			BugyoSeriesSelectionFlag flag) {
			// Enterprise grades are left out by default.
			return GetBugyoGradeList(flag, false);
		}

		/// <summary>
		/// 奉行連携情報フラグに対する奉行商品グレード情報を取得します。
		/// withEnterPriseをfalseに指定すると、奉行商品のエンタープライズ版は
		/// 取得されません。
		/// </summary>
		/// <param name="flag"></param>
		/// <param name="withEnterPrise"></param>
		/// <returns></returns>
		public static List<BugyoGrade> GetBugyoGradeList(
			BugyoSeriesSelectionFlag flag, bool withEnterPrise) {
			// Grades are added in a fixed order (i, i8, i10, V, V8, V10) and no value repeats. A
			// None flag returns an empty list, not null.
			var gradeList = new List<BugyoGrade>();

			// Each bit is tested on its own, so composite flags such as IAll or All add every
			// series they contain.
			if ((flag & BugyoSeriesSelectionFlag.I) == BugyoSeriesSelectionFlag.I) {
				//奉行i
				gradeList.Add(BugyoGrade.STDN);
				gradeList.Add(BugyoGrade.LANN);
				gradeList.Add(BugyoGrade.ERPN);
			}

			if ((flag & BugyoSeriesSelectionFlag.I8) == BugyoSeriesSelectionFlag.I8) {
				//奉行i 8
				gradeList.Add(BugyoGrade.STDN2);
				gradeList.Add(BugyoGrade.LANN2);
				gradeList.Add(BugyoGrade.ERPN2);
			}

			if ((flag & BugyoSeriesSelectionFlag.I10) == BugyoSeriesSelectionFlag.I10) {
				//奉行i 10
				gradeList.Add(BugyoGrade.STDN3);
				gradeList.Add(BugyoGrade.LANN3);
				gradeList.Add(BugyoGrade.ERPN3);
			}

			if ((flag & BugyoSeriesSelectionFlag.V) == BugyoSeriesSelectionFlag.V) {
				//奉行v
				gradeList.Add(BugyoGrade.STD);
				gradeList.Add(BugyoGrade.LAN);
				gradeList.Add(BugyoGrade.ERP);
				// Only the V series have an enterprise grade, so withEnterPrise has no effect on
				// the i series.
				if (withEnterPrise) {
					gradeList.Add(BugyoGrade.ENT);
				}
			}

			if ((flag & BugyoSeriesSelectionFlag.V8) == BugyoSeriesSelectionFlag.V8) {
				//奉行v 8
				gradeList.Add(BugyoGrade.STD2);
				gradeList.Add(BugyoGrade.LAN2);
				gradeList.Add(BugyoGrade.ERP2);
				if (withEnterPrise) {
					gradeList.Add(BugyoGrade.ENT2);
				}
			}

			if ((flag & BugyoSeriesSelectionFlag.V10) == BugyoSeriesSelectionFlag.V10) {
				//奉行v 10
				gradeList.Add(BugyoGrade.STD3);
				gradeList.Add(BugyoGrade.LAN3);
				gradeList.Add(BugyoGrade.ERP3);
				if (withEnterPrise) {
					gradeList.Add(BugyoGrade.ENT3);
				}
			}


			return gradeList;
		}
	}
}
