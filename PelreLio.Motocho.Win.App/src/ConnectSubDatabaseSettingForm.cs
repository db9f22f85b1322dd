/*
 * Shows a company's accounting details read-only and collects a search date range. The constructor
 * fills the labels and stores the accounting period and the incoming search range. Load applies
 * the era display setting to the date boxes and then writes the stored range into them. The period
 * buttons fill or clear both boxes, and after the dialog closes the caller reads SearchStartDate
 * and SearchEndDate, which read the boxes directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norlanex.Types;
using Norlanex.Extensions;
using Norlanex.Win.Forms;
using Norlanex.Utilities;
using PelreLio.Motocho.Win.App;
using PelreLio.Motocho.Win.App.Common;

namespace PelreLio.Motocho.Win.App
{
    public partial class ConnectSubDatabaseSettingForm : Form
    {
        #region 変数定義

        /// <summary>
        /// The accounting period passed to the constructor; the previous-period and current-period
        /// buttons build their ranges from it.
        /// </summary>
        private DateTime? PeriodStartDate;
        private DateTime? PeriodEndDate;
        private EraIndicateType EraIndicate;
        /// <summary>
        /// Held until Load, which writes these into the date boxes only after the era display
        /// setting has been applied to them.
        /// </summary>
        private DateTime? _searchStartDate;
        private DateTime? _searchEndDate;

        #endregion

        #region 初期化処理（ConnectSubDatabaseSettingForm）
        public ConnectSubDatabaseSettingForm(
            string _DatabaseName,
            string _EntityName1,
            string _EntityName2,
            DateTime? _PeriodStartDate,
            DateTime? _PeriodEndDate,
            int _FinancialYearEnd,
            DateTime _InputStartMonth,
            DateTime? _SearchStartDate,
            DateTime? _SearchEndDate,
            EraIndicateType _EraIndicate)
        {
            InitializeComponent();

            EraIndicate = _EraIndicate;

            PeriodStartDate = _PeriodStartDate;
            PeriodEndDate = _PeriodEndDate;

            labelEntityName1.Text = _EntityName1;
            labelEntityName2.Text = _EntityName2;
            // The Western-year format is used only for ChristianEra. Every other setting
            // shows the Japanese era format.
            if (EraIndicate == EraIndicateType.ChristianEra)
            {
                // Each nullable date becomes a NorlanexDateTime and then a NorlanexFullDateTime
                // before formatting; a missing date passes through as null.
                labelAccountingPeriod.Text = ((NorlanexFullDateTime)(_PeriodStartDate.HasValue ? (NorlanexDateTime)_PeriodStartDate.Value : null)).ToString("YY年MM月dd日") + " ～ " + ((NorlanexFullDateTime)(_PeriodEndDate.HasValue ? (NorlanexDateTime)_PeriodEndDate.Value : null)).ToString("YY年MM月dd日");
                labelInputStartMonth.Text = ((NorlanexFullDateTime)(NorlanexDateTime)_InputStartMonth).ToString("YY年MM月dd日");
            }
            else
            {
                labelAccountingPeriod.Text = ((NorlanexFullDateTime)(_PeriodStartDate.HasValue ? (NorlanexDateTime)_PeriodStartDate.Value : null)).ToString("gggeee年MM月dd日") + " ～ " + ((NorlanexFullDateTime)(_PeriodEndDate.HasValue ? (NorlanexDateTime)_PeriodEndDate.Value : null)).ToString("gggeee年MM月dd日");
                labelInputStartMonth.Text = ((NorlanexFullDateTime)(NorlanexDateTime)_InputStartMonth).ToString("gggeee年MM月dd日");
            }

            // For example, 5 is shown as "第5期".
            labelFinancialYearEnd.Text = "第" + _FinancialYearEnd.ToString() + "期";
            labelDatabaseName.Text = _DatabaseName;

            _searchStartDate = _SearchStartDate;
            _searchEndDate = _SearchEndDate;

        }
        #endregion

        #region プロパティ定義

        /// <summary>
        /// Read live from the start box, so it reflects typing or a button press; it returns null
        /// when the box is empty and otherwise casts AsDBDate to DateTime.
        /// </summary>
        public DateTime? SearchStartDate
        {
            get
            {
                if (dateStart.IsNull)
                {
                    return null;
                }
                return (DateTime)dateStart.AsDBDate;
            }
        }

        public DateTime? SearchEndDate
        {
            get
            {
                if (dateEnd.IsNull)
                {
                    return null;
                }
                return (DateTime)dateEnd.AsDBDate;
            }
        }

        #endregion

        #region フォーム・コントロールイベント定義

        private void ConnectSubDatabaseSettingForm_Load(object sender, EventArgs e)
        {
            // Whether the dialog stays above other windows follows the application's AlwaysOnTop
            // setting.
            this.TopMost = PelreLio.Motocho.Win.App.Properties.Settings.Default.AlwaysOnTop;

            //*****************************************
            // 画面終端コントロールを最小化
            //*****************************************
            editLastControl.Size = new Size(0, 0);
            // Shrunk to nothing but left in place, so focus can still land on it; dateEnd's Cr
            // focus map targets its Fid of 9999, and its Enter handler passes focus to OK.
            editLastControl.Location = new Point(0, 0);

            //*****************************************
            // Norlanex 日付コントロールへ、年号表示設定を反映
            //*****************************************
            MotochoWinApp.BugyoControlUtility.SetDateMaskedTextBoxProperty(this, EraIndicate);

            dateStart.AsDBDate = _searchStartDate;
            dateEnd.AsDBDate = _searchEndDate;
        }

        /// <summary>
        /// 画面の終了に到達するtabキーが押下された場合に対応する。
        /// OKボタンへフォーカスを移す。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editLastControl_Enter(object sender, EventArgs e)
        {
            buttonOK.Focus();
        }

        /// <summary>
        /// 確定ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // After OK, the caller reads the chosen range from SearchStartDate and SearchEndDate.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ConnectSubDatabaseSettingForm_Shown(object sender, EventArgs e)
        {
            // Runs on Shown rather than Load so that focus lands on the start box once the form is
            // visible.
            dateStart.Focus();
        }

        private void buttonSetLastAccountingPeriod_Click(object sender, EventArgs e)
        {
            if (PeriodStartDate.HasValue)
            {
                // The previous period runs from one year before the current start to the day
                // before it; a start of April 1 in year N gives April 1 of N−1 to March 31 of N.
                // Nothing changes when the start is unknown.
                dateStart.AsDBDate = PeriodStartDate.Value.AddYears(-1);
                dateEnd.AsDBDate = PeriodStartDate.Value.AddDays(-1);
            }
        }

        #endregion

        private void buttonSetThisAccountingPeriod_Click(object sender, EventArgs e)
        {
            if (PeriodStartDate.HasValue)
            {
                // Runs only when the period start is known; both boxes take the period exactly as
                // it was passed in.
                dateStart.AsDBDate = PeriodStartDate;
                dateEnd.AsDBDate = PeriodEndDate;
            }
        }

        private void buttonClearPeriod_Click(object sender, EventArgs e)
        {
            // With both boxes empty, both search properties return null.
            dateStart.Clear();
            dateEnd.Clear();
        }

        private void buttonGuide_Click(object sender, EventArgs e)
        {
            // Opens the guide entry for this screen.
            AppLib.ShowGuideDialog(GuideIndex.ConnectSubDatabaseSetting);
        }

    }
}
