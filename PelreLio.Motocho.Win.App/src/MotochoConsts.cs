/*
 * Gathers fixed values shared across the application: the system name, the database version and
 * identity code kept in the control table, the relative configuration folder, file names for form
 * settings, quick-search history, group masters and the guide, the user code used for feature
 * access rights, and the back colour for always-hidden columns.
 */
using System.Drawing;

namespace PelreLio.Motocho.Win.App
{
    public class MotochoConsts
    {
        /// <summary>
        /// 元帳上手システム名
        /// </summary>
        public const string SystemName = "元帳上手";

        public const int MotochoDatabaseVersion = 2;

        /// <summary>
        /// DBの管理テーブル（Conctorl）に保存する元帳上手のIdentifyコード
        /// </summary>
        public const string MotochoDatabaseIdentity = "MT";

        /// <summary>
        /// This is a relative path ending in a backslash; MotochoDatabaseConfig puts the common
        /// application data folder in front and a file name after it.
        /// </summary>
        public const string ConfigurationFileFolder = @"NORLANEX\Jaws\Motocho\";

        /// <summary>
        /// 画面幅、列幅などの情報を保存するファイル名
        /// </summary>
        public const string FormSettingFileName = "MotochoFormSetting.config";

        /// <summary>
        /// クイック検索で使用した検索履歴を保存するファイル
        /// </summary>
        public const string QuickSearchHistoryFileName = "QuickSearch.lst";

        /// <summary>
        /// 部課マスタのファイル
        /// </summary>
        public const string GroupMastersFileName = @"GroupMasters.dat";

        /// <summary>
        /// 機能別アクセス権限を設定する場合に使用するユーザコードの値
        /// </summary>
        public const string DefaultUser = "PelreLioUser";

        /// <summary>
        /// 使い方ガイド
        /// </summary>
        public const string GuideFileName = "MotochoGuide.rtf";

        /// <summary>
        /// 常に透明となる列の背景色
        /// </summary>
        public static readonly Color AlwaysHiddenCulumnBackColor = Color.Transparent;
    }
}
