/*
 * Starts the application: sets culture and text rendering, blocks a second instance with a named
 * mutex, then runs a chain of startup checks, any of which ends the program with a message when it
 * fails. The chain checks or asks for a serial number, makes sure the resource database can be
 * reached, finds the company data area currently selected, reads that company's operation settings
 * and fills the static properties that the main form and later code read. Order matters, because
 * each step uses a connection string or ID produced by the step before it. After the main form
 * closes, the mutex is released.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Norlanex.Bugyo.Connection;
using Norlanex.Bugyo.Win.Forms;
using Norlanex.Data;
using Norlanex.Extensions;
using Norlanex.Types;
using Norlanex.Utilities;
using Norlanex.Win.Forms;

using Norlanex.Bugyo.Sales.Data;

namespace PelreLio.Motocho.Win.App
{
    static class MotochoWinApp
    {
        /// <summary>アプリケーションコンテナ</summary>
        public static MotochoAppContainer AppContainer { get; set; }

        /// <summary>選択された会社データベース情報</summary>
        public static SelectCorpDatabaseInfo CorpDatabaseInfo { get; set; }

        /// <summary>上手製品の運用情報</summary>
        public static CorpOperationConfig_SA CorpOperationConfig { get; set; }

        /// <summary>上手製品の会社情報に保存された接続情報と奉行Ｖ製品のデータベースに記録した情報</summary>
        public static ConnectDatabaseSettings ConnectDatabaseSetting { get; set; }

        /// <summary>奉行製品の管理テーブルを参照して使用する共通メソッド</summary>
        public static BugyoControlUtility BugyoControlUtility { get; set; }

        /// <summary>部課マスタ</summary>
        public static GroupMasters GroupMasters { get; set; }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // 元帳上手初回起動フラグ
            Boolean SetFlag = false;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The false argument turns off user overrides, so ja-JP formatting is the same on
            // every machine.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(@"ja-JP", false);

            // StringExtension.ToSqlString()ではStringType.SQLIDENTIFYERを付けないように
            StringExtension.DefaultSqlStringType = StringExtension.DefaultSqlStringTypes.VarChar;

            // アプリケーションコンテナ初期化
            AppContainer = new MotochoAppContainer();

            // 多重起動の確認
            Mutex mutex = new Mutex(false, Path.GetFileNameWithoutExtension(Application.ExecutablePath));
            // A zero timeout makes the check return at once; the mutex is named after the
            // executable file, so only processes with that name share it.
            if (!mutex.WaitOne(0, false))
            {
                MessageDialog.Error(@"元帳上手が既に起動されています。");
                return;
            }

            try
            {
                MotochoAppConfig MotochoAppConfig = new MotochoAppConfig();

                // コンフィグファイル位置，ファイル名をアプリケーションコンテナへセット
                AppContainer.ConfigFileFolder = MotochoAppConfig.ConfigFileDir;
                AppContainer.ConfigFileName = MotochoAppConfig.ConfigFileName;
                AppContainer.ConfigFullFileName = MotochoAppConfig.ConfigFullFileName;
                AppContainer.BugyoDBConfigFileName = MotochoAppConfig.BugyoDBConfigFileName;
                AppContainer.BugyoDBConfigFullFileName = MotochoAppConfig.BugyoDBConfigFullFileName;

                // コンフィグファイルがなければシリアル番号だけ入力
                if (!MotochoAppConfig.IsReady)
                {
                    if (!checkAndSettingSerialNo(MotochoAppConfig))
                    {
                        return;
                    }
                    // SetFlag records that the serial was just handled, so the second check below
                    // is skipped on this run.
                    SetFlag = true;
                }

                // コンフィグファイルのシリアル番号をアプリケーションコンテナへ
                AppContainer.SerialNumber = MotochoAppConfig.SerialNumber;

                // コンフィグファイルがあってもシリアル番号を確認
                if (!SetFlag)
                {
                    // An existing config file may still hold a missing or invalid serial, so it is
                    // checked here as well; the copy into AppContainer above is what the check
                    // reads.
                    if (!checkAndSettingSerialNo(MotochoAppConfig))
                    {
                        return;
                    }
                }

                // コンフィグ後、シリアル番号から部分にトライアル番号かを確認
                NorlanexSerialNo SerialNoWithPerm = new NorlanexSerialNo(AppContainer.SerialNumber);
                AppContainer.IsTrial = SerialNoWithPerm.IsTrial;

                // 奉行製品のデータベース接続情報ファイルの確認
                if (!checkAndSettingBugyoDBConfig())
                {
                    return;
                }

                // 奉行製品のデータベース接続情報ファイル読み込み
                AppContainer.BugyoDBConfig = new BugyoDatabaseConfig(AppContainer.ConfigFileFolder);
                // This second read of the folder picks up whatever the connection check above left
                // there, including settings saved through its dialog.
                if (! AppContainer.BugyoDBConfig.IsReady )
                {
                    MessageDialog.Error("奉行シリーズのデータベース環境情報を取得できません。");
                    return;
                }

                // 奉行製品のリソースデータベースからデータ領域を作成（同一データサーバなら重くないと信じたい）
                AppContainer.ResourceConnectionString = AppContainer.BugyoDBConfig.GetResourceConnectionString();
                CorpDatabaseInfo = new SelectCorpDatabaseInfo(AppContainer.ResourceConnectionString, (BogyoDBVersion)AppContainer.BugyoDBConfig.Version);
                // An empty DatabaseID means no selected data area was found; the program then
                // offers the connection dialog and exits in every case, so saved settings only
                // apply on the next start.
                if (CorpDatabaseInfo == null || CorpDatabaseInfo.DatabaseID == Guid.Empty)
                {
                    DialogResult dr = MessageDialog.ConfirmYesNo(
                        @"奉行シリーズの選択中データ領域を取得できません。" + "\r\n" +
                        @"商・蔵奉行でデータ領域の選択が行われていないか、奉行製品データベースの接続設定に誤りがあります。" + "\r\n" +
                        @"" + "\r\n" +
                        @"奉行製品データベースの接続設定を実行しますか？"
                    );


                    // (商・蔵奉行のデータ領域を選択した後に、元帳上手を起動した際に表示するようにする。(2015/9/21)
                    if (dr == DialogResult.Yes)
                    {
                        using (BugyoConnectionSettingForm BCSForm = new BugyoConnectionSettingForm(AppContainer.ConfigFileFolder,
                            BugyoSeriesSelectionFlag.I8 | BugyoSeriesSelectionFlag.I10))
                        {
                            // OK only shows a notice asking for a restart; nothing is reloaded
                            // here.
                            if (BCSForm.ShowDialog() == DialogResult.OK)
                            {
                                MessageDialog.Information(@"奉行製品データベースの接続設定を保存しました。" + "\r\n" + @"元帳上手を再度起動してください。");
                            }
                        }
                    }
                    return;
                }

                // 取得したデータ領域から会社データベースへ接続文字列のセット
                AppContainer.CorpConnectionString = AppContainer.BugyoDBConfig.GetCorpConnectionString(CorpDatabaseInfo.DatabaseName);

                // 会社データベースから上手システムの運用情報を取得
                CorpOperationConfig = new CorpOperationConfig_SA(AppContainer.CorpConnectionString);
                // If the operation settings can't be read the program stops; otherwise their era
                // setting replaces the container's ChristianEra default, so date formats follow
                // the company from here on.
                if (! CorpOperationConfig.IsReady)
                {
                    MessageDialog.Error("奉行シリーズの運用情報を取得できません。");
                    return;
                }

                // コンフィグ後、会社データから和暦西暦で使用する暦フラグを確認
                AppContainer.EraIndicate = CorpOperationConfig.EraIndicate;

                // メニュー画面へのデータベース環境情報の受け渡し準備
                ConnectDatabaseSetting = new ConnectDatabaseSettings(CorpDatabaseInfo.DatabaseID);
                // Both objects are built from values fetched above and kept in static properties
                // for the main form.
                BugyoControlUtility = new BugyoControlUtility(CorpOperationConfig);
            }
            catch (Exception ex)
            {
                // Any exception from the steps above shows its message and ends startup before the
                // main form is created.
                MessageBox.Show(ex.Message);
                return;
            }

            // 元帳上手使用部課マスタの取得
            GroupMasters = new GroupMasters(CorpDatabaseInfo.DatabaseID);

            // アプリケーションを実行
            Application.Run(new MainForm());

            // 多重起動管理用のミューテックスを破棄
            try
            {
                // Any exception from ReleaseMutex is ignored so shutdown carries on.
                mutex.ReleaseMutex();
            }
            catch
            {
            }
        }

        /// <summary>
        /// コンフィグファイルにシリアル番号がなければ入力する
        /// </summary>
        /// <returns></returns>
        private static bool checkAndSettingSerialNo(MotochoAppConfig MotochoAppConfig)
        {
            try
            {
                // The loop runs while the container's serial isn't a valid standard serial. A
                // non-empty serial that also fails the trial check throws, and the catch reports
                // it as invalid and returns false. In every other case the input dialog opens:
                // Cancel returns false, and OK saves the entry to the config file and the
                // container.
                while (!NorlanexSerialNo.ChekSerialNo(AppContainer.SerialNumber, new[] { NorlanexSerialNoTypes.MotochoJaws_Standard }))
                {
                    if (!String.IsNullOrEmpty(AppContainer.SerialNumber))
                    {
                        if (!NorlanexSerialNo.ChekSerialNo(AppContainer.SerialNumber, new[] { NorlanexSerialNoTypes.MotochoJaws_Trial }))
                        {
                            // The bare exception only carries control to the catch below, which
                            // shows the invalid-serial message.
                            throw new Exception();
                        }
                    }

                    // シリアル番号入力してもらう
                    SerialNoInputDialog SerialNoInputDiog = new SerialNoInputDialog();
                    if (SerialNoInputDiog.ShowDialog() == DialogResult.OK)
                    {
                        // 入力結果をコンフィグファイルへ保存
                        MotochoAppConfig.SerialNumber = SerialNoInputDiog.SerialNo;
                        MotochoAppConfig.Save();

                        // コンテナにも保存
                        AppContainer.SerialNumber = MotochoAppConfig.SerialNumber;
                        // The break leaves after one accepted entry, so the value just typed is
                        // not checked again within this call.
                        break;
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                MessageDialog.Error("シリアル番号が不正です！");
                return false;
            }
        }

        /// <summary>
        /// 奉行製品のデータベース接続情報があるかどうかを調べて、
        /// なければ接続設定画面を開く。
        /// 接続設定画面でキャンセルされた場合は False が返る。
        /// </summary>
        /// <returns></returns>
        private static bool checkAndSettingBugyoDBConfig()
        {
            try
            {
                // 接続のタイムアウトは5秒にする
                BugyoDatabaseConfig bugyoDBConfig = new BugyoDatabaseConfig(AppContainer.ConfigFileFolder);
                // The 5-second timeout keeps the reachability probe short; this instance is local
                // to the method, so the shorter timeout doesn't carry over to the config Main
                // loads afterwards.
                bugyoDBConfig.ConnectTimeout = 5;
                string connectString = bugyoDBConfig.GetResourceConnectionString();
                // connectString is built once, and every pass through the loop ends in break or
                // return, so OK is treated as success without probing the new settings.
                while (!SqlLib.ConnectCheck(connectString))
                {
                    // 奉行製品のデータベース接続画面を起動
                    using (BugyoConnectionSettingForm bugyoConnectionSettingForm = new BugyoConnectionSettingForm(AppContainer.ConfigFileFolder,
                        BugyoSeriesSelectionFlag.I8 | BugyoSeriesSelectionFlag.I10))
                    {
                        if (bugyoConnectionSettingForm.ShowDialog() == DialogResult.OK)
                        {
                            break;
                        }
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                // Any exception, whether from loading the file, building the string or the dialog,
                // is reported as a bad connection environment and yields false.
                MessageDialog.Error("奉行製品データベースの接続環境が不正です！");
                return false;
            }
        }
    }
}
