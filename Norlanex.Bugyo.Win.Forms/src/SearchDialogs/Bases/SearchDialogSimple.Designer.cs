namespace Norlanex.Bugyo.Win.Forms.SearchDialogs.Bases
{
    partial class SearchDialogSimple
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.searchListView = new System.Windows.Forms.ListView();
            this.columnExternalCode = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.okButton = new Norlanex.Win.Controls.NorlanexButton();
            this.cancelButton = new Norlanex.Win.Controls.NorlanexButton();
            this.searchButton = new Norlanex.Win.Controls.NorlanexButton();
            this.nameSearchPanel = new Norlanex.Win.Controls.NorlanexPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.nameTextBox = new Norlanex.Win.Controls.NorlanexTextBox();
            this.codeSearchPanel = new Norlanex.Win.Controls.NorlanexPanel();
            this.selectedInfoLabel = new System.Windows.Forms.Label();
            this.codeTextBox = new Norlanex.Win.Controls.NorlanexCodeTextBox();
            this.searchType = new System.Windows.Forms.ComboBox();
            this.nameSearchPanel.SuspendLayout();
            this.codeSearchPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // searchListView
            // 
            this.searchListView.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.searchListView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnExternalCode,
            this.columnName} );
            this.searchListView.FullRowSelect = true;
            this.searchListView.GridLines = true;
            this.searchListView.HideSelection = false;
            this.searchListView.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.searchListView.Location = new System.Drawing.Point( 12, 77 );
            this.searchListView.MultiSelect = false;
            this.searchListView.Name = "searchListView";
            this.searchListView.Size = new System.Drawing.Size( 440, 316 );
            this.searchListView.TabIndex = 4;
            this.searchListView.UseCompatibleStateImageBehavior = false;
            this.searchListView.View = System.Windows.Forms.View.Details;
            this.searchListView.SelectedIndexChanged += new System.EventHandler( this.searchListView_SelectedIndexChanged );
            this.searchListView.DoubleClick += new System.EventHandler( this.searchListView_DoubleClick );
            this.searchListView.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.searchListView_KeyPress );
            // 
            // columnExternalCode
            // 
            this.columnExternalCode.Text = "コード";
            // 
            // columnName
            // 
            this.columnName.Text = "名称";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point( 0, 435 );
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size( 464, 22 );
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // okButton
            // 
            this.okButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.okButton.Location = new System.Drawing.Point( 262, 403 );
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size( 90, 23 );
            this.okButton.TabIndex = 5;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler( this.okButton_Click );
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point( 362, 403 );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size( 90, 23 );
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "ｷｬﾝｾﾙ";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.searchButton.Location = new System.Drawing.Point( 362, 42 );
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size( 90, 23 );
            this.searchButton.TabIndex = 3;
            this.searchButton.Text = "検索(&S)";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler( this.searchButton_Click );
            // 
            // nameSearchPanel
            // 
            this.nameSearchPanel.Controls.Add( this.label1 );
            this.nameSearchPanel.Controls.Add( this.nameTextBox );
            this.nameSearchPanel.Location = new System.Drawing.Point( 63, 124 );
            this.nameSearchPanel.Name = "nameSearchPanel";
            this.nameSearchPanel.Size = new System.Drawing.Size( 304, 27 );
            this.nameSearchPanel.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 230, 6 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 49, 13 );
            this.label1.TabIndex = 8;
            this.label1.Text = "を含む";
            // 
            // nameTextBox
            // 
            this.nameTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nameTextBox.Location = new System.Drawing.Point( 3, 3 );
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size( 224, 20 );
            this.nameTextBox.TabIndex = 12;
            this.nameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.nameTextBox_KeyPress );
            // 
            // codeSearchPanel
            // 
            this.codeSearchPanel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.codeSearchPanel.Controls.Add( this.selectedInfoLabel );
            this.codeSearchPanel.Controls.Add( this.codeTextBox );
            this.codeSearchPanel.Location = new System.Drawing.Point( 12, 41 );
            this.codeSearchPanel.Name = "codeSearchPanel";
            this.codeSearchPanel.Size = new System.Drawing.Size( 346, 27 );
            this.codeSearchPanel.TabIndex = 1;
            // 
            // selectedInfoLabel
            // 
            this.selectedInfoLabel.AutoSize = true;
            this.selectedInfoLabel.Location = new System.Drawing.Point( 157, 6 );
            this.selectedInfoLabel.Name = "selectedInfoLabel";
            this.selectedInfoLabel.Size = new System.Drawing.Size( 119, 13 );
            this.selectedInfoLabel.TabIndex = 12;
            this.selectedInfoLabel.Text = "選択データを表示";
            // 
            // codeTextBox
            // 
            this.codeTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.codeTextBox.Location = new System.Drawing.Point( 3, 3 );
            this.codeTextBox.MaxLength = 2;
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size( 148, 20 );
            this.codeTextBox.TabIndex = 10;
            this.codeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.keywordTextBox_KeyPress );
            // 
            // searchType
            // 
            this.searchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchType.FormattingEnabled = true;
            this.searchType.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.searchType.Items.AddRange( new object[] {
            "コード検索",
            "名称検索"} );
            this.searchType.Location = new System.Drawing.Point( 15, 11 );
            this.searchType.Name = "searchType";
            this.searchType.Size = new System.Drawing.Size( 135, 21 );
            this.searchType.TabIndex = 0;
            this.searchType.SelectedIndexChanged += new System.EventHandler( this.searchType_SelectedIndexChanged );
            // 
            // SearchDialogSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size( 464, 457 );
            this.Controls.Add( this.searchType );
            this.Controls.Add( this.codeSearchPanel );
            this.Controls.Add( this.nameSearchPanel );
            this.Controls.Add( this.searchButton );
            this.Controls.Add( this.cancelButton );
            this.Controls.Add( this.okButton );
            this.Controls.Add( this.statusStrip1 );
            this.Controls.Add( this.searchListView );
            this.Font = new System.Drawing.Font( "ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.MinimumSize = new System.Drawing.Size( 440, 257 );
            this.Name = "SearchDialogSimple";
            this.ShowIcon = false;
            this.Text = "●●●●●検索";
            this.Load += new System.EventHandler( this.SearchDialogSimple_Load );
            this.Shown += new System.EventHandler( this.SearchDialogSimple_Shown );
            this.nameSearchPanel.ResumeLayout( false );
            this.nameSearchPanel.PerformLayout();
            this.codeSearchPanel.ResumeLayout( false );
            this.codeSearchPanel.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.ListView searchListView;
        protected System.Windows.Forms.Label label1;
        protected Norlanex.Win.Controls.NorlanexTextBox nameTextBox;
        protected Norlanex.Win.Controls.NorlanexCodeTextBox codeTextBox;
        protected System.Windows.Forms.ColumnHeader columnExternalCode;
        protected System.Windows.Forms.ColumnHeader columnName;
        protected System.Windows.Forms.StatusStrip statusStrip1;
        protected Norlanex.Win.Controls.NorlanexButton okButton;
        protected Norlanex.Win.Controls.NorlanexButton cancelButton;
        protected Norlanex.Win.Controls.NorlanexButton searchButton;
        protected Norlanex.Win.Controls.NorlanexPanel nameSearchPanel;
        protected Norlanex.Win.Controls.NorlanexPanel codeSearchPanel;
        protected System.Windows.Forms.ComboBox searchType;
        protected System.Windows.Forms.Label selectedInfoLabel;
    }
}
