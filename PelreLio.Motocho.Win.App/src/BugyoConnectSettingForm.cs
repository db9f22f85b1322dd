/*
 * Lets the user choose the server instance and product grade the application connects to, tests
 * that connection and saves the choice. The constructor loads the connection settings from the
 * given folder and trims the grade table to the chosen series. On first display the form browses
 * the network for SQL Server instances and fills both combo boxes, preselecting the saved server
 * and grade. OK copies the selections into the settings object, builds a connection string for the
 * resource database, tests it and saves, and closes with OK only when every step succeeds. Row i
 * of _productGrade backs item i of the grade combo, so the selected index reads straight back into
 * the table.
 */
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Bugyo.Types;
using Norlanex.Data;
using Norlanex.Extensions;
using PelreLio.Motocho.Win.App.Properties;
using Norlanex.Win.Forms;
using Norlanex.Types;
using System;
using System.Data;
using System.Data.Sql;
using System.Windows.Forms;

namespace Norlanex.Bugyo.Connection
{
    public partial class BugyoConnectionSettingForm : Form
    {
        /// <summary>
        /// 奉行データベース接続設定ファイル
        /// </summary>
        private BugyoDatabaseConfig _bugyoDatabaseConfig;

        /// <summary>
        /// 製品グレード配列
        /// </summary>
        string[][] _productGrade = new string[][] 
        { 
            new string[] 
            {
                BugyoGrade.STDN2.GetTitle(),
                BugyoGrade.STDN2.GetGrade(),
                BugyoGrade.STDN2.GetDBVersion().ToString()
            },
            new string[] 
            {
                BugyoGrade.LANN2.GetTitle(),
                BugyoGrade.LANN2.GetGrade(),
                BugyoGrade.LANN2.GetDBVersion().ToString()
            },
            new string[] 
            {
                BugyoGrade.ERPN2.GetTitle(),
                BugyoGrade.ERPN2.GetGrade(),
                BugyoGrade.ERPN2.GetDBVersion().ToString()
            },
            new string[] 
            {
                BugyoGrade.STDN3.GetTitle(),
                BugyoGrade.STDN3.GetGrade(),
                BugyoGrade.STDN3.GetDBVersion().ToString()
            },
            new string[] 
            {
                BugyoGrade.LANN3.GetTitle(),
                BugyoGrade.LANN3.GetGrade(),
                BugyoGrade.LANN3.GetDBVersion().ToString()
            },
            new string[] 
            {
                BugyoGrade.ERPN3.GetTitle(),
                BugyoGrade.ERPN3.GetGrade(),
                BugyoGrade.ERPN3.GetDBVersion().ToString()
            }
        };

        /// <param name="configFileFolder">奉行データベース接続設定ファイルのフォルダ</param>
        /// <param name="seriesSelectionFlag">選択肢にする奉行シリーズ（I8：奉行ｉ8、I10：奉行ｉ10）</param>
        public BugyoConnectionSettingForm(string configFileFolder, BugyoSeriesSelectionFlag seriesSelectionFlag)
        {
            // Builds the controls, including the designer's grade items, which
            // createProductGradeCombo later clears and replaces with the table's titles.
            InitializeComponent();

            // This settings object is read in Shown to preselect the server and grade, and is
            // written and saved by buttonExecute_Click.
            _bugyoDatabaseConfig = new BugyoDatabaseConfig(configFileFolder);
            // Only the grades of the given series stay in the list; the combo index maps into this
            // array.
            _productGrade = Array.FindAll(_productGrade, g => (seriesSelectionFlag & (g[2] == ((int)BogyoDBVersion.One).ToString() ? BugyoSeriesSelectionFlag.I8 : BugyoSeriesSelectionFlag.I10)) != 0);
        }

        /// <summary>
        /// Load runs before the form first appears, so the AlwaysOnTop setting is in force before
        /// it is shown.
        /// </summary>
        private void BugyoConnectSettingForm_Load(object sender, EventArgs e)
        {
            //常に手前に表示
            this.TopMost = Settings.Default.AlwaysOnTop;
        }

        /// <summary>
        /// Shown fires once the window is visible, so the slow instance search below runs on the UI
        /// thread with the form already on screen.
        /// </summary>
        private void BugyoConnectSettingForm_Shown(object sender, EventArgs e)
        {
            //waitカーソル
            Application.UseWaitCursor = true;
            this.labelMessage.Text = "SQL Serverインスタンスを検索しています．．．";
            this.comboServerName.Enabled = false;
            this.comboProductGrade.Enabled = false;

            // DoEvents lets the status text, disabled combos and wait cursor paint before the
            // search blocks the message loop.
            Application.DoEvents();
            try
            {
                //server nameのコンボボックスを作成
                createSqlSerevrCombo(_bugyoDatabaseConfig != null ? _bugyoDatabaseConfig.DataSource : "");

                //grade(版)のコンボボックスを作成
                createProductGradeCombo(_bugyoDatabaseConfig != null ? _bugyoDatabaseConfig.Grade : "");
            }
            finally
            {
                // The finally block clears the status and re-enables both combos even when the
                // search or the fill throws.
                this.labelMessage.Text = string.Empty;
                this.comboServerName.Enabled = true;
                this.comboProductGrade.Enabled = true;
                //waitカーソルを戻す
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// OKﾎﾞﾀﾝをｸﾘｯｸまたは確定Keyとした場合のｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonExecute_Click(object sender, EventArgs e)
        {
            // The grade combo is a DropDownList, so -1 means nothing was picked; both checks
            // return without closing the dialog.
            if (comboProductGrade.SelectedIndex == -1)
            {
                MessageDialog.Information("製品グレードを選択して下さい。");
                return;
            }

            // TrimEnd makes a blank or space-only name count as empty, but the untrimmed text is
            // what gets stored below.
            if (comboServerName.Text.TrimEnd() == string.Empty)
            {
                MessageDialog.Information("奉行製品データベースサーバのインスタンス名を入力して下さい。");
                return;
            }

            // Column 1 of a _productGrade row is the grade code and column 2 is the version number;
            // column 0 is only the display title.
            _bugyoDatabaseConfig.Grade = _productGrade[comboProductGrade.SelectedIndex][1];
            // The grade code is the BugyoGrade name; the enum is what IsLanpack reads at start-up.
            _bugyoDatabaseConfig.BugyoGrade = (BugyoGrade)Enum.Parse(typeof(BugyoGrade), _bugyoDatabaseConfig.Grade);
            // Version numbers map to stored numbers: 1 stays 1, and any other number, including
            // 3, becomes 3.
            if (_productGrade[comboProductGrade.SelectedIndex][2] == ((int)BogyoDBVersion.One).ToString()) 
            {
                _bugyoDatabaseConfig.Version = 1;
            }
            else
            {
                _bugyoDatabaseConfig.Version = 3;
            }

            //LAN管理でLAN管理を選んでいたらtrue
            bool ltf = true;
            // IsLanpack is read after the grade fields above are set; ltf mirrors it and, with the
            // version, picks the resource database name.
            if (!_bugyoDatabaseConfig.IsLanpack)
            {
                ltf = false;
            }
            string resourceDatabase = DbSettings.GetBugyoResourceDB(_bugyoDatabaseConfig.Version, ltf);

            //コンボボックスの情報を設定
            _bugyoDatabaseConfig.DataSource = comboServerName.Text;

            //接続文字列の生成
            string cs = SqlLib.CreateConnectionString(_bugyoDatabaseConfig.DataSource, resourceDatabase);

            //データベース接続をチェック
            if (SqlLib.ConnectCheck(cs) == false)
            {
                // On failure the in-memory settings already hold the new grade, version and
                // server, but nothing is saved and the dialog stays open; the message shows the
                // server and database in brackets.
                MessageDialog.Error("奉行データベースに接続できません！\r\n（リソースデータベース）\r\n\r\n[" + _bugyoDatabaseConfig.DataSource + "][" + resourceDatabase + "]");
                return;
            }

            // 奉行環境のデータを保存する
            if (_bugyoDatabaseConfig.Save() == false)
            {
                // A false Save leaves the dialog open so the user can retry or cancel.
                MessageDialog.Error("※奉行環境データの保存に失敗しました！");
                return;
            }

            // Setting DialogResult on a modal form closes it and returns OK to the caller;
            // cancelling goes through the designer's cancel button instead.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 製品グレードのコンボボックスを作成します
        /// </summary>
        /// <param name="defaultText">既定のインスタンス名</param>
        private void createProductGradeCombo(string defaultText)
        {
            //コンボボックス描画の始点
            this.comboProductGrade.BeginUpdate();
            try
            {
                //製品グレードコンボクリア
                this.comboProductGrade.Items.Clear();

                //製品グレードコンボボックス作成
                foreach (string[] grade in _productGrade)
                {
                    // Items are added in table order, so each new item's index equals its row's
                    // index in _productGrade.
                    this.comboProductGrade.Items.Add(grade[0]);
                    // Each grade code names one version's grade, so a saved code selects its own
                    // row.
                    if (grade[1] == defaultText)
                    {
                        // When several rows carry the saved code, each match overwrites the
                        // selection and the last one stays selected; with no match nothing is
                        // selected and OK refuses until the user picks.
                        this.comboProductGrade.SelectedIndex = this.comboProductGrade.Items.Count - 1;
                    }
                }
            }
            finally
            {
                // EndUpdate sits in finally so the combo redraws even if filling throws.
                this.comboProductGrade.EndUpdate();
            }
        }

        /// <summary>
        /// サーバー名をコンボボックスを作成します
        /// </summary>
        /// <param name="defaultText">既定のインスタンス名</param>
        private void createSqlSerevrCombo(string defaultText)
        {
            //コンボボックス描画の始点
            this.comboServerName.BeginUpdate();
            try
            {
                //SQL Serverのネットワークインスタンスを取得
                string machineName = Environment.MachineName;
                // -1 marks that no listed instance matched, which makes the method fall back to
                // writing defaultText.
                int selectedIndex = -1;
                this.comboServerName.Items.Clear();
                SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
                DataTable dataSources;
                // Mono has no instance browser (NotImplementedException): the list stays empty and
                // the name is typed.
                try
                {
                    // GetDataSources returns a table with ServerName and InstanceName columns, one
                    // row per instance that answered the network browse.
                    dataSources = instance.GetDataSources();
                }
                catch (NotImplementedException)
                {
                    // An empty table leaves the list empty, so the saved name is simply written
                    // into the editable box.
                    dataSources = new DataTable();
                }
                foreach (DataRow row in dataSources.Rows)
                {
                    // A missing (DBNull) instance name becomes an empty string here.
                    string serverName = row["ServerName"].ToString();
                    string instanceName = row["InstanceName"].ToString();
                    string name = serverName;
                    // Example: server HOST with instance OBCINSTANCE2 gives HOST\OBCINSTANCE2; a
                    // blank instance name gives just HOST.
                    if (instanceName.TrimEnd().Length > 0)
                    {
                        name += @"\" + instanceName.TrimEnd();
                    }
                    this.comboServerName.Items.Add(name);

                    // A saved server name takes priority; the automatic pick below runs only when
                    // nothing was saved.
                    if (defaultText != string.Empty)
                    {
                        //文字が指定されているとき
                        if (defaultText == name)
                        {
                            // The comparison is exact and case-sensitive, and a later duplicate
                            // overrides an earlier match.
                            selectedIndex = this.comboServerName.Items.Count - 1;
                        }
                    }
                    else
                    {
                        //文字が指定されていないとき
                        //自分のサーバ名で、インスタンスが「OBCINSTANCE」から始まるもの
                        if (machineName == serverName && instanceName.ToUpper().IndexOf("OBCINSTANCE") == 0)
                        {
                            // The machine name must match exactly, while ToUpper makes the
                            // instance prefix case-insensitive, so obcinstance2 here also
                            // qualifies; the last qualifying row wins.
                            selectedIndex = this.comboServerName.Items.Count - 1;
                        }
                    }
                }
                //自分のサーバが見つかった時はそのインスタンスを選択する
                if (selectedIndex >= 0)
                {
                    // Otherwise the saved name is typed into the editable box, keeping a server
                    // the browse did not find; with nothing saved the box is left empty.
                    this.comboServerName.SelectedIndex = selectedIndex;
                }
                else
                {
                    //選択されなかったとき、前回保存した値を入力
                    this.comboServerName.Text = defaultText;
                }
            }
            finally
            {
                // Paired with BeginUpdate in finally, so the list redraws even when the search
                // throws.
                this.comboServerName.EndUpdate();
            }
        }
    }
}
