/*
 * Restores saved control state when the form loads and saves it when the form closes, through
 * NorlanexControlSerialize. Both handlers are attached in InitializeComponent and do nothing in
 * design mode. Each uses ConfigFileName when it is non-empty and otherwise the fixed default name.
 * The Boolean returned by loading becomes StateSerializable, and the closing handler passes that
 * value back when saving, so what loading reports carries over to the save unless changed in
 * between.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// コントロールの状態保存機能付き
    /// </summary>
    public class NorlanexBaseForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fallback file name used whenever ConfigFileName is null or empty.
        /// </summary>
        private const string _CONFIG_FILE_NAME = "FormSettings.config";
        #region Fields
        //保存先ファイル名
        private string _configFileName = string.Empty;
        //シリアライズを使用しているか
        private bool _stateSerializable = false;
        private System.ComponentModel.IContainer components;
        #endregion Fields

        #region Constructors

        /// <summary>
        ///コンストラクタ
        /// </summary>
        public NorlanexBaseForm()
        {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// 設定情報を読み込む
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NorlanexBaseForm_Load(object sender, EventArgs e)
        {
            if (this.DesignMode == false)
            {
                if (!string.IsNullOrEmpty(_configFileName))
                {
                    // Overwrites any StateSerializable value set before loading, such as one from
                    // the designer, with the result of loading.
                    _stateSerializable = NorlanexControlSerialize.LoadSerializeSettings(this, _configFileName);
                }
                else
                {
                    _stateSerializable = NorlanexControlSerialize.LoadSerializeSettings(this, _CONFIG_FILE_NAME);
                }
            }
        }

        /// <summary>
        /// 設定情報を保存する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NorlanexBaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DesignMode == false)
            {
                if (!string.IsNullOrEmpty(_configFileName))
                {
                    // The flag passed here is whatever loading returned or was assigned since
                    // then.
                    NorlanexControlSerialize.SaveSerializeSettings(this, _configFileName, _stateSerializable);
                }
                else
                {
                    NorlanexControlSerialize.SaveSerializeSettings(this, _CONFIG_FILE_NAME, _stateSerializable);
                }
            }
        }
        #endregion Private Methods
        /// <summary>
        /// コントロールの状態保存ファイル名
        /// </summary>
        [Category("データ"),
        Description("設定情報保存ファイル名"),
        DefaultValue(_CONFIG_FILE_NAME),
        Browsable(true)]
        public string ConfigFileName
        {
            // Empty by default, which makes both handlers use the fallback name.
            get { return _configFileName; }
            set { _configFileName = value; }
        }

        /// <summary>
        /// コントロールの状態を保存
        /// </summary>
        [Browsable(true),
        Category("表示"),
        Description("コントロールの状態を保存"),
        DefaultValue(false)]
        public bool StateSerializable
        {
            get { return _stateSerializable; }
            set { _stateSerializable = value; }
        }

        /// <summary>
        /// components is disposed only when set and when called from Dispose rather than a
        /// finalizer; the base form releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // NorlanexBaseForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 275);
            this.Name = "NorlanexBaseForm";
            this.Text = "NorlanexBaseForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NorlanexBaseForm_FormClosing);
            this.Load += new System.EventHandler(this.NorlanexBaseForm_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
