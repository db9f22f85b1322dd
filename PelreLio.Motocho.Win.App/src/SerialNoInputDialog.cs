/*
 * Collects a product registration number in five four-character boxes, or falls back to a trial
 * number, and records it. On load, a stored serial sets and shows the trial limit. On OK, the
 * combined number is checked or a trial number is chosen, and the two config files are written
 * only if missing. Only then is DialogResult set to OK.
 */
using System;
using System.Windows.Forms;
using Norlanex.Utilities;
using Norlanex.Types;
using Norlanex.Win.Controls;
using Norlanex.Win.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using Norlanex.Bugyo.Sales.Data;
using PelreLio.Motocho.Win.App.Properties;

namespace PelreLio.Motocho.Win.App
{
    public partial class SerialNoInputDialog : Form
    {
        private string _serialNo;

        /// <summary>
        /// Stays at MaxValue when no stored serial exists, so the expiry test in buttonOk_Click can
        /// never fire then.
        /// </summary>
        private DateTime _trialLimiteDate = DateTime.MaxValue;

        /// <summary>
        /// Joins the boxes with hyphens, e.g. "1234","5678","9012","3456","7890" gives
        /// "1234-5678-9012-3456-7890". When every box is IsNull it returns the chosen _serialNo, or
        /// an empty string before one is chosen.
        /// </summary>
        public String SerialNo
        {
            get
            {
                if (editSerialNo1.IsNull && editSerialNo2.IsNull &&
                    editSerialNo3.IsNull && editSerialNo4.IsNull &&
                    editSerialNo5.IsNull)
                {
                    if (!String.IsNullOrEmpty(_serialNo))
                    {
                        return _serialNo;
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
                else
                {
                    return String.Format("{0}-{1}-{2}-{3}-{4}",
                    editSerialNo1.Text,
                    editSerialNo2.Text,
                    editSerialNo3.Text,
                    editSerialNo4.Text,
                    editSerialNo5.Text);
                }
            }
        }

        public SerialNoInputDialog()
        {
            InitializeComponent();
            this.Text = this.Text + " - 元帳上手";
            groupBoxFooter.Text = "元帳上手";
            // The date labels stay blank unless Load finds a stored serial.
            trialLimiteDateTitle.Text = string.Empty;
            trialLimiteDate.Text = string.Empty;
        }

        private void SerialNoInputDialog_Load(object sender, EventArgs e)
        {
            TopMost = Settings.Default.AlwaysOnTop;
            // Clearing drops the designer's "0000" defaults. The resulting TextChanged sees length
            // 0 and moves no focus.
            editSerialNo1.Clear();
            editSerialNo2.Clear();
            editSerialNo3.Clear();
            editSerialNo4.Clear();
            editSerialNo5.Clear();
            if (!string.IsNullOrEmpty(MotochoWinApp.AppContainer.SerialNumber))
            {
                var s = new NorlanexSerialNo(MotochoWinApp.AppContainer.SerialNumber);

                // The limit is one calendar month after the ship date. For example, a ship date of
                // 15 Jan gives 15 Feb.
                _trialLimiteDate = s.ShipDate.AddMonths(1);
                trialLimiteDateTitle.Text = "試用期限";
                trialLimiteDate.Text = s.ShipDate.AddMonths(1).Date.ToLongDateString();
            }
        }

        /// <summary>
        /// フォームが表示された後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerialNoInputDialog_Shown(object sender, EventArgs e)
        {
            // Runs after the form is visible, so the focus request takes effect.
            editSerialNo1.Focus();
        }

        private void editSerialNo_TextChanged(object sender, EventArgs e)
        {
            // MaxLength is 4, so this fires when a box is full. Box 5 hands focus to OK. The other
            // boxes act as if Return were pressed, and the designer's FidFocusMaps.Cr sends that
            // to the next box.
            if (((NorlanexTextBox)sender).Text.Length >= 4)
            {
                if (((NorlanexTextBox)sender).Name == editSerialNo5.Name)
                {
                    buttonOk.Focus();
                }
                else
                {
                    NorlanexControlClass.ChangeFocusFid((NorlanexTextBox)sender, Keys.Return);
                }
            }
        }

        private void editSerialNo5_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            #region 
            // An empty number means trial use.
            if (SerialNo == string.Empty) //製品登録番号が未入力の場合
            {
                // The test is strict, so the limit day itself still passes.
                if (DateTime.Today > _trialLimiteDate)
                {
                    MessageDialog.Error("試用期限を過ぎたので終了します");
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
                }

                // With no stored serial, a new trial number is generated. Otherwise the stored one
                // is kept.
                if (string.IsNullOrEmpty(MotochoWinApp.AppContainer.SerialNumber))
                {
                    var s = new NorlanexSerialNo(NorlanexProducts.MotochoJaws)
                    {
                        SerialNoType = NorlanexSerialNoTypes.MotochoJaws_Trial,
                        EncryptionPattern = 9
                    };
                    _serialNo = s.GetSerialNo();
                }
                else
                {
                    _serialNo = MotochoWinApp.AppContainer.SerialNumber;
                }
            }
            else // 製品登録番号が入力された場合
            {
                // On failure, the method returns without setting DialogResult, so the dialog stays
                // open for correction.
                if (!NorlanexSerialNo.ChekSerialNo(SerialNo, NorlanexProducts.MotochoJaws))
                {
                    MessageBox.Show("製品登録番号が不正です。");
                    editSerialNo1.Focus();
                    return;
                }
                _serialNo = SerialNo;
                #endregion

            }

            // _serialNo must be set before this call, because the app config stores it.
            createAppConfigFile();
            createBugyoDBConfigFile();


            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void createAppConfigFile()
        {
            // An existing config file is left as is, so this only takes effect on first creation.
            if (!File.Exists(MotochoWinApp.AppContainer.ConfigFullFileName))
            {
                var config_data = new MotochoAppConfigProperties();

                config_data.SerialNumber = _serialNo;

                config_data.IsLanpack = false;

                ObjectSerializer.XmlSaveData(MotochoWinApp.AppContainer.ConfigFileFolder,
                                             MotochoWinApp.AppContainer.ConfigFileName, config_data);

                // Grants Modify on the new file to the "everyone" account.
                var accessRule = new FileSystemAccessRule(new NTAccount("everyone"),
                                                          FileSystemRights.Modify,
                                                          AccessControlType.Allow);

                // Only PlatformNotSupportedException is absorbed. Other ACL errors propagate out
                // of buttonOk_Click before DialogResult is set.
                try
                {
                    var fileSecurity = File.GetAccessControl(MotochoWinApp.AppContainer.ConfigFullFileName);
                    fileSecurity.AddAccessRule(accessRule);
                    File.SetAccessControl(MotochoWinApp.AppContainer.ConfigFullFileName, fileSecurity);
                }
                catch (PlatformNotSupportedException)
                {
                    // No file ACLs on this platform (e.g. Mono on Linux).
                }
            }
        }

        private void createBugyoDBConfigFile()
        {
            // Writes a default-constructed database config, but only when none exists yet. The ACL
            // handling matches createAppConfigFile.
            if (!File.Exists(MotochoWinApp.AppContainer.BugyoDBConfigFullFileName))
            {
                var config_data = new BugyoDatabaseConfigProperties();

                ObjectSerializer.XmlSaveData(MotochoWinApp.AppContainer.ConfigFileFolder,
                                             MotochoWinApp.AppContainer.BugyoDBConfigFileName, config_data);

                var accessRule = new FileSystemAccessRule(new NTAccount("everyone"),
                                                          FileSystemRights.Modify,
                                                          AccessControlType.Allow);

                try
                {
                    var fileSecurity = File.GetAccessControl(MotochoWinApp.AppContainer.BugyoDBConfigFullFileName);
                    fileSecurity.AddAccessRule(accessRule);
                    File.SetAccessControl(MotochoWinApp.AppContainer.BugyoDBConfigFullFileName, fileSecurity);
                }
                catch (PlatformNotSupportedException)
                {
                    // No file ACLs on this platform (e.g. Mono on Linux).
                }
            }
        }
    }
}
