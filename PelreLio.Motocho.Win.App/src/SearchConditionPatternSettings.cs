using PelreLio.Motocho.Win.App.Common;
using System;

namespace PelreLio.Motocho.Win.App
{
    /// <summary>
    /// 検索条件全体を保持するクラス
    /// </summary>
    /// <remarks></remarks>
    public class SearchConditionPatternSettings : ICloneable
    {
		/// <summary>
		/// クイック検索
		/// </summary>
		public bool QuickSearch { get; set; }
		/// <summary>
		/// クイック検索検索文字列
		/// </summary>
		public string QuickSearchString { get; set; }
		/// <summary>
		/// 伝票種別
		/// </summary>
		public PelreLio.Motocho.Win.App.Common.SlipKind SlipKind { get; set; }
		/// <summary>
		/// 検索条件入力確定フラグ
		/// </summary>
		public bool IsReady { get; set; }
		/// <summary>
		/// パターンNo
		/// </summary>
		public int PatternIndex { get; set; }
		/// <summary>
		/// パターン名
		/// </summary>
		public string PatternName { get; set; }
		/// <summary>
		/// 日付指定方法
		/// </summary>
		public int DateKind { get; set; }
		/// <summary>
		/// 日付開始日
		/// </summary>
		public DateTime? DateStart { get; set; }
		/// <summary>
		/// 日付末日
		/// </summary>
		public DateTime? DateEnd { get; set; }
		/// <summary>
		/// 伝票区分
		/// </summary>
		public int SlipDivision { get; set; }
		/// <summary>
		/// 明細区分：現金
		/// </summary>
		public bool DetailDivision_0 { get; set; }
		/// <summary>
		/// 明細区分：売掛金
		/// </summary>
		public bool DetailDivision_1 { get; set; }
		/// <summary>
		/// 明細区分：商品券
		/// </summary>
		public bool DetailDivision_2 { get; set; }
		/// <summary>
		/// 明細区分：返品
		/// </summary>
		public bool DetailDivision_3 { get; set; }
		/// <summary>
		/// 明細区分：手数料
		/// </summary>
		public bool DetailDivision_4 { get; set; }
		/// <summary>
		/// 明細区分：支払金相殺
		/// </summary>
		public bool DetailDivision_5 { get; set; }
		/// <summary>
		/// 明細区分：買掛金
		/// </summary>
		public bool DetailDivision_6 { get; set; }
		/// <summary>
		/// 明細区分：前受金相殺
		/// </summary>
		public bool DetailDivision_7 { get; set; }
		/// <summary>
		/// 明細区分：手形
		/// </summary>
		public bool DetailDivision_8 { get; set; }
		/// <summary>
		/// 明細区分：その他
		/// </summary>
		public bool DetailDivision_9 { get; set; }
		/// <summary>
		/// 対象項目１
		/// </summary>
		public int TargetItem1 { get; set; }
		/// <summary>
		/// コード開始値１
		/// </summary>
		public string CodeStart1 { get; set; }
		/// <summary>
		/// コード終了値１
		/// </summary>
		public string CodeEnd1 { get; set; }
		/// <summary>
		/// 文字指定検索条件１
		/// </summary>
		public string StrValue1 { get; set; }
		/// <summary>
		/// 対象項目２
		/// </summary>
		public int TargetItem2 { get; set; }
		/// <summary>
		/// コード開始値２
		/// </summary>
		public string CodeStart2 { get; set; }
		/// <summary>
		/// コード終了値２
		/// </summary>
		public string CodeEnd2 { get; set; }
		/// <summary>
		/// 文字指定検索条件２
		/// </summary>
		public string StrValue2 { get; set; }
		/// <summary>
		/// 対象項目３
		/// </summary>
		public int TargetItem3 { get; set; }
		/// <summary>
		/// コード開始値３
		/// </summary>
		public string CodeStart3 { get; set; }
		/// <summary>
		/// コード終了値３
		/// </summary>
		public string CodeEnd3 { get; set; }
		/// <summary>
		/// 文字指定検索条件３
		/// </summary>
		public string StrValue3 { get; set; }
		/// <summary>
		/// 対象項目４
		/// </summary>
		public int TargetItem4 { get; set; }
		/// <summary>
		/// コード開始値４
		/// </summary>
		public string CodeStart4 { get; set; }
		/// <summary>
		/// コード終了値４
		/// </summary>
		public string CodeEnd4 { get; set; }
		/// <summary>
		/// 文字指定検索条件４
		/// </summary>
		public string StrValue4 { get; set; }
		/// <summary>
		/// 対象項目５
		/// </summary>
		public int TargetItem5 { get; set; }
		/// <summary>
		/// コード開始値５
		/// </summary>
		public string CodeStart5 { get; set; }
		/// <summary>
		/// コード終了値５
		/// </summary>
		public string CodeEnd5 { get; set; }
		/// <summary>
		/// 文字指定検索条件５
		/// </summary>
		public string StrValue5 { get; set; }
		/// <summary>
		/// 対象項目６
		/// </summary>
		public int TargetItem6 { get; set; }
		/// <summary>
		/// コード開始値６
		/// </summary>
		public string CodeStart6 { get; set; }
		/// <summary>
		/// コード終了値６
		/// </summary>
		public string CodeEnd6 { get; set; }
		/// <summary>
		/// 文字指定検索条件６
		/// </summary>
		public string StrValue6 { get; set; }
		/// <summary>
		/// 対象項目７
		/// </summary>
		public int TargetItem7 { get; set; }
		/// <summary>
		/// コード開始値７
		/// </summary>
		public string CodeStart7 { get; set; }
		/// <summary>
		/// コード終了値７
		/// </summary>
		public string CodeEnd7 { get; set; }
		/// <summary>
		/// 文字指定検索条件７
		/// </summary>
		public string StrValue7 { get; set; }
		/// <summary>
		/// 対象項目８
		/// </summary>
		public int TargetItem8 { get; set; }
		/// <summary>
		/// コード開始値８
		/// </summary>
		public string CodeStart8 { get; set; }
		/// <summary>
		/// コード終了値８
		/// </summary>
		public string CodeEnd8 { get; set; }
		/// <summary>
		/// 文字指定検索条件８
		/// </summary>
		public string StrValue8 { get; set; }
		/// <summary>
		/// 対象項目９
		/// </summary>
		public int TargetItem9 { get; set; }
		/// <summary>
		/// コード開始値９
		/// </summary>
		public string CodeStart9 { get; set; }
		/// <summary>
		/// コード終了値９
		/// </summary>
		public string CodeEnd9 { get; set; }
		/// <summary>
		/// 文字指定検索条件９
		/// </summary>
		public string StrValue9 { get; set; }
		/// <summary>
		/// 対象項目１０
		/// </summary>
		public int TargetItem10 { get; set; }
		/// <summary>
		/// コード開始値１０
		/// </summary>
		public string CodeStart10 { get; set; }
		/// <summary>
		/// コード終了値１０
		/// </summary>
		public string CodeEnd10 { get; set; }
		/// <summary>
		/// 文字指定検索条件１０
		/// </summary>
		public string StrValue10 { get; set; }
		/// <summary>
		/// 検索方法
		/// </summary>
		public PelreLio.Motocho.Win.App.Common.SearchMethod SearchMethod { get; set; }
		/// <summary>
		/// 重複排除
		/// </summary>
		public bool Unique { get; set; }
        /// <summary>
        /// 入力値クリア
        /// </summary>
        public void Clear()
        {
            // These are the defaults for a pattern with no conditions. buttonNew relies on them,
            // and after loading, Shown calls this method to reset SelectedPatternSettings.
            QuickSearch = false;
			QuickSearchString = string.Empty;
			// SlipKind.None means the slip kind is not set. Only the SearchConditionPatterns
			// constructor receives the slip kind.
			SlipKind = SlipKind.None;
            IsReady = false;
            // A value of 0 means no pattern number is assigned yet. Saved patterns are numbered
            // from 1.
            PatternIndex = 0;
            PatternName = string.Empty;
            DateKind = 0;
            DateStart = null;
            DateEnd = null;
            // A value of -1 means no slip division is selected. TargetItem1 to TargetItem10 use -1
            // in the same way.
            SlipDivision = -1;
            // By default, only detail divisions 0 to 2 are included, and divisions 3 to 9 start
            // out excluded.
            DetailDivision_0 = true;
            DetailDivision_1 = true;
            DetailDivision_2 = true;
            DetailDivision_3 = false;
            DetailDivision_4 = false;
            DetailDivision_5 = false;
            DetailDivision_6 = false;
            DetailDivision_7 = false;
            DetailDivision_8 = false;
            DetailDivision_9 = false;
            TargetItem1 = -1;
            // String conditions are reset to empty strings rather than null, so callers can
            // compare or trim them without a null check.
            CodeStart1 = string.Empty;
            CodeEnd1 = string.Empty;
            StrValue1 = string.Empty;
            TargetItem2 = -1;
            CodeStart2 = string.Empty;
            CodeEnd2 = string.Empty;
            StrValue2 = string.Empty;
            TargetItem3 = -1;
            CodeStart3 = string.Empty;
            CodeEnd3 = string.Empty;
            StrValue3 = string.Empty;
            TargetItem4 = -1;
            CodeStart4 = string.Empty;
            CodeEnd4 = string.Empty;
            StrValue4 = string.Empty;
            TargetItem5 = -1;
            CodeStart5 = string.Empty;
            CodeEnd5 = string.Empty;
            StrValue5 = string.Empty;
            TargetItem6 = -1;
            CodeStart6 = string.Empty;
            CodeEnd6 = string.Empty;
            StrValue6 = string.Empty;
            TargetItem7 = -1;
            CodeStart7 = string.Empty;
            CodeEnd7 = string.Empty;
            StrValue7 = string.Empty;
            TargetItem8 = -1;
            CodeStart8 = string.Empty;
            CodeEnd8 = string.Empty;
            StrValue8 = string.Empty;
            TargetItem9 = -1;
            CodeStart9 = string.Empty;
            CodeEnd9 = string.Empty;
            StrValue9 = string.Empty;
            TargetItem10 = -1;
            CodeStart10 = string.Empty;
            CodeEnd10 = string.Empty;
            StrValue10 = string.Empty;
            // SearchMethod.None means the search method is not set.
            SearchMethod = SearchMethod.None;
            Unique = false;
        }
		/// <summary>
		/// クローンコピー処理
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public object Clone()
		{
			// A shallow copy is enough here. Every property is a value type, a nullable DateTime,
			// an enum or an immutable string, so the copy shares nothing that can be changed.
			return this.MemberwiseClone();
		}
	}
}
