namespace PelreLio.Motocho.Win.App
{
    partial class ConnectDatabaseSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectDatabaseSettingForm));
            this.norlanexGroupBox1 = new Norlanex.Win.Controls.NorlanexGroupBox();
            this.buttonClearPeriod = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonSetThisAccountingPeriod = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonSetLastAccountingPeriod = new Norlanex.Win.Controls.NorlanexButton();
            this.norlanexLabel2 = new Norlanex.Win.Controls.NorlanexLabel();
            this.dateEnd = new Norlanex.Win.Controls.NorlanexDateMaskedTextBox();
            this.dateStart = new Norlanex.Win.Controls.NorlanexDateMaskedTextBox();
            this.norlanexLabel10 = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelDatabaseName = new Norlanex.Win.Controls.NorlanexLabel();
            this.norlanexLabel9 = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelInputStartMonth = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelInputStartMonthTitle = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelFinancialYearEnd = new Norlanex.Win.Controls.NorlanexLabel();
            this.norlanexLabel3 = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelAccountingPeriod = new Norlanex.Win.Controls.NorlanexLabel();
            this.norlanexLabel1 = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelEntityName2 = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelEntityName1 = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelEntityNameTitle = new Norlanex.Win.Controls.NorlanexLabel();
            this.norlanexPanel1 = new Norlanex.Win.Controls.NorlanexPanel();
            this.norlanexLabel5 = new Norlanex.Win.Controls.NorlanexLabel();
            this.norlanexLabel4 = new Norlanex.Win.Controls.NorlanexLabel();
            this.gridSubDatabases = new Norlanex.Win.Controls.NorlanexDataGridView();
            this.ColumnDatabaseID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEntityCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPeriodStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFinancialYearEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEntityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSearchPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSearchPeriodStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSearchPeriodEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDatabaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUserAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.norlanexPanel2 = new Norlanex.Win.Controls.NorlanexPanel();
            this.buttonBottom = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonMoveDown = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonMoveUp = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonMoveTop = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonUpdateSubDatabase = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonDeleteSubDatabase = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonAddSubDatabase = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonCancel = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonOK = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonGuide = new Norlanex.Win.Controls.NorlanexButton();
            this.norlanexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart)).BeginInit();
            this.norlanexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSubDatabases)).BeginInit();
            this.norlanexPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // norlanexGroupBox1
            // 
            this.norlanexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.norlanexGroupBox1.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.Fixed3D;
            this.norlanexGroupBox1.Controls.Add(this.buttonClearPeriod);
            this.norlanexGroupBox1.Controls.Add(this.buttonSetThisAccountingPeriod);
            this.norlanexGroupBox1.Controls.Add(this.buttonSetLastAccountingPeriod);
            this.norlanexGroupBox1.Controls.Add(this.norlanexLabel2);
            this.norlanexGroupBox1.Controls.Add(this.dateEnd);
            this.norlanexGroupBox1.Controls.Add(this.dateStart);
            this.norlanexGroupBox1.Controls.Add(this.norlanexLabel10);
            this.norlanexGroupBox1.Controls.Add(this.labelDatabaseName);
            this.norlanexGroupBox1.Controls.Add(this.norlanexLabel9);
            this.norlanexGroupBox1.Controls.Add(this.labelInputStartMonth);
            this.norlanexGroupBox1.Controls.Add(this.labelInputStartMonthTitle);
            this.norlanexGroupBox1.Controls.Add(this.labelFinancialYearEnd);
            this.norlanexGroupBox1.Controls.Add(this.norlanexLabel3);
            this.norlanexGroupBox1.Controls.Add(this.labelAccountingPeriod);
            this.norlanexGroupBox1.Controls.Add(this.norlanexLabel1);
            this.norlanexGroupBox1.Controls.Add(this.labelEntityName2);
            this.norlanexGroupBox1.Controls.Add(this.labelEntityName1);
            this.norlanexGroupBox1.Controls.Add(this.labelEntityNameTitle);
            this.norlanexGroupBox1.Location = new System.Drawing.Point(14, 13);
            this.norlanexGroupBox1.Name = "norlanexGroupBox1";
            this.norlanexGroupBox1.Size = new System.Drawing.Size(697, 186);
            this.norlanexGroupBox1.TabIndex = 2;
            this.norlanexGroupBox1.TabStop = false;
            this.norlanexGroupBox1.Text = "現在選択されている会社領域";
            // 
            // buttonClearPeriod
            // 
            this.buttonClearPeriod.Location = new System.Drawing.Point(612, 151);
            this.buttonClearPeriod.Name = "buttonClearPeriod";
            this.buttonClearPeriod.Size = new System.Drawing.Size(70, 25);
            this.buttonClearPeriod.TabIndex = 19;
            this.buttonClearPeriod.Text = "クリア";
            this.buttonClearPeriod.UseVisualStyleBackColor = true;
            this.buttonClearPeriod.Click += new System.EventHandler(this.buttonClearPeriod_Click);
            // 
            // buttonSetThisAccountingPeriod
            // 
            this.buttonSetThisAccountingPeriod.Location = new System.Drawing.Point(535, 151);
            this.buttonSetThisAccountingPeriod.Name = "buttonSetThisAccountingPeriod";
            this.buttonSetThisAccountingPeriod.Size = new System.Drawing.Size(70, 25);
            this.buttonSetThisAccountingPeriod.TabIndex = 18;
            this.buttonSetThisAccountingPeriod.Text = "当期";
            this.buttonSetThisAccountingPeriod.UseVisualStyleBackColor = true;
            this.buttonSetThisAccountingPeriod.Click += new System.EventHandler(this.buttonSetThisAccountingPeriod_Click);
            // 
            // buttonSetLastAccountingPeriod
            // 
            this.buttonSetLastAccountingPeriod.Location = new System.Drawing.Point(458, 151);
            this.buttonSetLastAccountingPeriod.Name = "buttonSetLastAccountingPeriod";
            this.buttonSetLastAccountingPeriod.Size = new System.Drawing.Size(70, 25);
            this.buttonSetLastAccountingPeriod.TabIndex = 17;
            this.buttonSetLastAccountingPeriod.Text = "前期";
            this.buttonSetLastAccountingPeriod.UseVisualStyleBackColor = true;
            this.buttonSetLastAccountingPeriod.Click += new System.EventHandler(this.buttonSetLastAccountingPeriod_Click);
            // 
            // norlanexLabel2
            // 
            this.norlanexLabel2.AutoSize = true;
            this.norlanexLabel2.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.norlanexLabel2.Location = new System.Drawing.Point(281, 156);
            this.norlanexLabel2.Name = "norlanexLabel2";
            this.norlanexLabel2.Size = new System.Drawing.Size(20, 13);
            this.norlanexLabel2.TabIndex = 16;
            this.norlanexLabel2.Text = "～";
            // 
            // dateEnd
            // 
            this.dateEnd.Culture = null;
            this.dateEnd.Date = null;
            this.dateEnd.Fid = 20;
            this.dateEnd.FidFocusMaps.Left = 10;
            this.dateEnd.FidFocusMaps.Up = 10;
            this.dateEnd.FocusText = Norlanex.Types.DateCursorPosition.Year;
            this.dateEnd.Location = new System.Drawing.Point(311, 153);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(139, 20);
            this.dateEnd.TabIndex = 15;
            this.dateEnd.Text = null;
            this.dateEnd.TimeSpanValue = null;
            // 
            // dateStart
            // 
            this.dateStart.Culture = null;
            this.dateStart.Date = null;
            this.dateStart.Fid = 10;
            this.dateStart.FidFocusMaps.Cr = 20;
            this.dateStart.FidFocusMaps.Down = 20;
            this.dateStart.FidFocusMaps.Right = 20;
            this.dateStart.FocusText = Norlanex.Types.DateCursorPosition.Year;
            this.dateStart.Location = new System.Drawing.Point(132, 153);
            this.dateStart.Name = "dateStart";
            this.dateStart.Size = new System.Drawing.Size(139, 20);
            this.dateStart.TabIndex = 14;
            this.dateStart.Text = null;
            this.dateStart.TimeSpanValue = null;
            // 
            // norlanexLabel10
            // 
            this.norlanexLabel10.AutoSize = true;
            this.norlanexLabel10.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.norlanexLabel10.Location = new System.Drawing.Point(7, 156);
            this.norlanexLabel10.Name = "norlanexLabel10";
            this.norlanexLabel10.Size = new System.Drawing.Size(85, 13);
            this.norlanexLabel10.TabIndex = 13;
            this.norlanexLabel10.Text = "検索対象期間";
            // 
            // labelDatabaseName
            // 
            this.labelDatabaseName.AutoSize = true;
            this.labelDatabaseName.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelDatabaseName.Location = new System.Drawing.Point(129, 129);
            this.labelDatabaseName.Name = "labelDatabaseName";
            this.labelDatabaseName.Size = new System.Drawing.Size(72, 13);
            this.labelDatabaseName.TabIndex = 12;
            this.labelDatabaseName.Text = "zenvivo1mco##";
            // 
            // norlanexLabel9
            // 
            this.norlanexLabel9.AutoSize = true;
            this.norlanexLabel9.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.norlanexLabel9.Location = new System.Drawing.Point(7, 129);
            this.norlanexLabel9.Name = "norlanexLabel9";
            this.norlanexLabel9.Size = new System.Drawing.Size(83, 13);
            this.norlanexLabel9.TabIndex = 11;
            this.norlanexLabel9.Text = "データベース名";
            // 
            // labelInputStartMonth
            // 
            this.labelInputStartMonth.AutoSize = true;
            this.labelInputStartMonth.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelInputStartMonth.Location = new System.Drawing.Point(129, 106);
            this.labelInputStartMonth.Name = "labelInputStartMonth";
            this.labelInputStartMonth.Size = new System.Drawing.Size(102, 13);
            this.labelInputStartMonth.TabIndex = 8;
            this.labelInputStartMonth.Text = "yyyy年MM月dd日";
            // 
            // labelInputStartMonthTitle
            // 
            this.labelInputStartMonthTitle.AutoSize = true;
            this.labelInputStartMonthTitle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelInputStartMonthTitle.Location = new System.Drawing.Point(7, 106);
            this.labelInputStartMonthTitle.Name = "labelInputStartMonthTitle";
            this.labelInputStartMonthTitle.Size = new System.Drawing.Size(98, 13);
            this.labelInputStartMonthTitle.TabIndex = 7;
            this.labelInputStartMonthTitle.Text = "伝票入力開始日";
            // 
            // labelFinancialYearEnd
            // 
            this.labelFinancialYearEnd.AutoSize = true;
            this.labelFinancialYearEnd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelFinancialYearEnd.Location = new System.Drawing.Point(129, 80);
            this.labelFinancialYearEnd.Name = "labelFinancialYearEnd";
            this.labelFinancialYearEnd.Size = new System.Drawing.Size(47, 13);
            this.labelFinancialYearEnd.TabIndex = 6;
            this.labelFinancialYearEnd.Text = "第Z9期";
            // 
            // norlanexLabel3
            // 
            this.norlanexLabel3.AutoSize = true;
            this.norlanexLabel3.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.norlanexLabel3.Location = new System.Drawing.Point(7, 80);
            this.norlanexLabel3.Name = "norlanexLabel3";
            this.norlanexLabel3.Size = new System.Drawing.Size(46, 13);
            this.norlanexLabel3.TabIndex = 5;
            this.norlanexLabel3.Text = "決算期";
            // 
            // labelAccountingPeriod
            // 
            this.labelAccountingPeriod.AutoSize = true;
            this.labelAccountingPeriod.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelAccountingPeriod.Location = new System.Drawing.Point(129, 63);
            this.labelAccountingPeriod.Name = "labelAccountingPeriod";
            this.labelAccountingPeriod.Size = new System.Drawing.Size(218, 13);
            this.labelAccountingPeriod.TabIndex = 4;
            this.labelAccountingPeriod.Text = "yyyy年MM月dd日 ～ yyyy年MM月dd日";
            // 
            // norlanexLabel1
            // 
            this.norlanexLabel1.AutoSize = true;
            this.norlanexLabel1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.norlanexLabel1.Location = new System.Drawing.Point(7, 63);
            this.norlanexLabel1.Name = "norlanexLabel1";
            this.norlanexLabel1.Size = new System.Drawing.Size(59, 13);
            this.norlanexLabel1.TabIndex = 3;
            this.norlanexLabel1.Text = "会計期間";
            // 
            // labelEntityName2
            // 
            this.labelEntityName2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEntityName2.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelEntityName2.Location = new System.Drawing.Point(129, 40);
            this.labelEntityName2.Name = "labelEntityName2";
            this.labelEntityName2.Size = new System.Drawing.Size(554, 13);
            this.labelEntityName2.TabIndex = 2;
            this.labelEntityName2.Text = "＜ＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸ＞";
            // 
            // labelEntityName1
            // 
            this.labelEntityName1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEntityName1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelEntityName1.Location = new System.Drawing.Point(129, 27);
            this.labelEntityName1.Name = "labelEntityName1";
            this.labelEntityName1.Size = new System.Drawing.Size(554, 13);
            this.labelEntityName1.TabIndex = 1;
            this.labelEntityName1.Text = "＜ＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸ＞";
            // 
            // labelEntityNameTitle
            // 
            this.labelEntityNameTitle.AutoSize = true;
            this.labelEntityNameTitle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelEntityNameTitle.Location = new System.Drawing.Point(7, 27);
            this.labelEntityNameTitle.Name = "labelEntityNameTitle";
            this.labelEntityNameTitle.Size = new System.Drawing.Size(46, 13);
            this.labelEntityNameTitle.TabIndex = 0;
            this.labelEntityNameTitle.Text = "会社名";
            // 
            // norlanexPanel1
            // 
            this.norlanexPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.norlanexPanel1.BackColor = System.Drawing.SystemColors.Info;
            this.norlanexPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.norlanexPanel1.Controls.Add(this.norlanexLabel5);
            this.norlanexPanel1.Controls.Add(this.norlanexLabel4);
            this.norlanexPanel1.GradientBackColor = System.Drawing.SystemColors.Control;
            this.norlanexPanel1.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.Full;
            this.norlanexPanel1.Location = new System.Drawing.Point(14, 205);
            this.norlanexPanel1.Name = "norlanexPanel1";
            this.norlanexPanel1.Size = new System.Drawing.Size(697, 50);
            this.norlanexPanel1.TabIndex = 3;
            // 
            // norlanexLabel5
            // 
            this.norlanexLabel5.AutoSize = true;
            this.norlanexLabel5.BackColor = System.Drawing.Color.Transparent;
            this.norlanexLabel5.BorderColor = System.Drawing.Color.Transparent;
            this.norlanexLabel5.Location = new System.Drawing.Point(27, 27);
            this.norlanexLabel5.Name = "norlanexLabel5";
            this.norlanexLabel5.Size = new System.Drawing.Size(170, 13);
            this.norlanexLabel5.TabIndex = 15;
            this.norlanexLabel5.Text = "※リストの上から順に検索します";
            // 
            // norlanexLabel4
            // 
            this.norlanexLabel4.AutoSize = true;
            this.norlanexLabel4.BackColor = System.Drawing.Color.Transparent;
            this.norlanexLabel4.BorderColor = System.Drawing.Color.Transparent;
            this.norlanexLabel4.Location = new System.Drawing.Point(12, 8);
            this.norlanexLabel4.Name = "norlanexLabel4";
            this.norlanexLabel4.Size = new System.Drawing.Size(410, 13);
            this.norlanexLabel4.TabIndex = 14;
            this.norlanexLabel4.Text = "選択されている会社領域以外に追加で検索したい会社領域を指定してください";
            // 
            // gridSubDatabases
            // 
            this.gridSubDatabases.AllowUserToAddRows = false;
            this.gridSubDatabases.AllowUserToDeleteRows = false;
            this.gridSubDatabases.AllowUserToResizeRows = false;
            this.gridSubDatabases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSubDatabases.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridSubDatabases.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridSubDatabases.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSubDatabases.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnDatabaseID,
            this.ColumnEntityCode,
            this.ColumnPeriodStartDate,
            this.ColumnFinancialYearEnd,
            this.ColumnEntityName,
            this.ColumnSearchPeriod,
            this.ColumnSearchPeriodStartDate,
            this.ColumnSearchPeriodEndDate,
            this.ColumnCreateDate,
            this.ColumnDatabaseName,
            this.ColumnUserAccount});
            this.gridSubDatabases.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridSubDatabases.Location = new System.Drawing.Point(14, 261);
            this.gridSubDatabases.MultiSelect = false;
            this.gridSubDatabases.Name = "gridSubDatabases";
            this.gridSubDatabases.RowHeadersVisible = false;
            this.gridSubDatabases.RowTemplate.Height = 21;
            this.gridSubDatabases.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSubDatabases.Size = new System.Drawing.Size(696, 130);
            this.gridSubDatabases.TabIndex = 4;
            // 
            // ColumnDatabaseID
            // 
            this.ColumnDatabaseID.HeaderText = "ColumnDatabaseID";
            this.ColumnDatabaseID.Name = "ColumnDatabaseID";
            this.ColumnDatabaseID.Visible = false;
            // 
            // ColumnEntityCode
            // 
            this.ColumnEntityCode.HeaderText = "会社コード";
            this.ColumnEntityCode.Name = "ColumnEntityCode";
            this.ColumnEntityCode.Width = 90;
            // 
            // ColumnPeriodStartDate
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ColumnPeriodStartDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnPeriodStartDate.HeaderText = "会計期首";
            this.ColumnPeriodStartDate.Name = "ColumnPeriodStartDate";
            this.ColumnPeriodStartDate.Width = 120;
            // 
            // ColumnFinancialYearEnd
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ColumnFinancialYearEnd.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColumnFinancialYearEnd.HeaderText = "決算期";
            this.ColumnFinancialYearEnd.Name = "ColumnFinancialYearEnd";
            this.ColumnFinancialYearEnd.Width = 60;
            // 
            // ColumnEntityName
            // 
            this.ColumnEntityName.HeaderText = "会社名";
            this.ColumnEntityName.Name = "ColumnEntityName";
            this.ColumnEntityName.Width = 300;
            // 
            // ColumnSearchPeriod
            // 
            this.ColumnSearchPeriod.HeaderText = "検索対象期間";
            this.ColumnSearchPeriod.Name = "ColumnSearchPeriod";
            this.ColumnSearchPeriod.Width = 260;
            // 
            // ColumnSearchPeriodStartDate
            // 
            this.ColumnSearchPeriodStartDate.HeaderText = "検索開始日付";
            this.ColumnSearchPeriodStartDate.Name = "ColumnSearchPeriodStartDate";
            this.ColumnSearchPeriodStartDate.Visible = false;
            // 
            // ColumnSearchPeriodEndDate
            // 
            this.ColumnSearchPeriodEndDate.HeaderText = "検索終了日付";
            this.ColumnSearchPeriodEndDate.Name = "ColumnSearchPeriodEndDate";
            this.ColumnSearchPeriodEndDate.Visible = false;
            // 
            // ColumnCreateDate
            // 
            this.ColumnCreateDate.HeaderText = "作成日時";
            this.ColumnCreateDate.Name = "ColumnCreateDate";
            this.ColumnCreateDate.Width = 150;
            // 
            // ColumnDatabaseName
            // 
            this.ColumnDatabaseName.HeaderText = "データベース名";
            this.ColumnDatabaseName.Name = "ColumnDatabaseName";
            this.ColumnDatabaseName.Width = 120;
            // 
            // ColumnUserAccount
            // 
            this.ColumnUserAccount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnUserAccount.HeaderText = "作成者";
            this.ColumnUserAccount.MinimumWidth = 120;
            this.ColumnUserAccount.Name = "ColumnUserAccount";
            // 
            // norlanexPanel2
            // 
            this.norlanexPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.norlanexPanel2.Controls.Add(this.buttonBottom);
            this.norlanexPanel2.Controls.Add(this.buttonMoveDown);
            this.norlanexPanel2.Controls.Add(this.buttonMoveUp);
            this.norlanexPanel2.Controls.Add(this.buttonMoveTop);
            this.norlanexPanel2.Controls.Add(this.buttonUpdateSubDatabase);
            this.norlanexPanel2.Controls.Add(this.buttonDeleteSubDatabase);
            this.norlanexPanel2.Controls.Add(this.buttonAddSubDatabase);
            this.norlanexPanel2.GradientBackColor = System.Drawing.SystemColors.Control;
            this.norlanexPanel2.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.Full;
            this.norlanexPanel2.Location = new System.Drawing.Point(14, 400);
            this.norlanexPanel2.Name = "norlanexPanel2";
            this.norlanexPanel2.Size = new System.Drawing.Size(695, 40);
            this.norlanexPanel2.TabIndex = 5;
            // 
            // buttonBottom
            // 
            this.buttonBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBottom.Location = new System.Drawing.Point(646, 3);
            this.buttonBottom.Name = "buttonBottom";
            this.buttonBottom.Size = new System.Drawing.Size(45, 25);
            this.buttonBottom.TabIndex = 12;
            this.buttonBottom.Text = "最後";
            this.buttonBottom.UseVisualStyleBackColor = true;
            this.buttonBottom.Click += new System.EventHandler(this.buttonBottom_Click);
            // 
            // buttonMoveDown
            // 
            this.buttonMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveDown.Location = new System.Drawing.Point(599, 3);
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Size = new System.Drawing.Size(45, 25);
            this.buttonMoveDown.TabIndex = 11;
            this.buttonMoveDown.Text = "下";
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveUp.Location = new System.Drawing.Point(552, 3);
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Size = new System.Drawing.Size(45, 25);
            this.buttonMoveUp.TabIndex = 10;
            this.buttonMoveUp.Text = "上";
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonMoveTop
            // 
            this.buttonMoveTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveTop.Location = new System.Drawing.Point(506, 3);
            this.buttonMoveTop.Name = "buttonMoveTop";
            this.buttonMoveTop.Size = new System.Drawing.Size(45, 25);
            this.buttonMoveTop.TabIndex = 9;
            this.buttonMoveTop.Text = "先頭";
            this.buttonMoveTop.UseVisualStyleBackColor = true;
            this.buttonMoveTop.Click += new System.EventHandler(this.buttonMoveTop_Click);
            // 
            // buttonUpdateSubDatabase
            // 
            this.buttonUpdateSubDatabase.Location = new System.Drawing.Point(136, 3);
            this.buttonUpdateSubDatabase.Name = "buttonUpdateSubDatabase";
            this.buttonUpdateSubDatabase.Size = new System.Drawing.Size(65, 25);
            this.buttonUpdateSubDatabase.TabIndex = 8;
            this.buttonUpdateSubDatabase.Text = "変更";
            this.buttonUpdateSubDatabase.UseVisualStyleBackColor = true;
            this.buttonUpdateSubDatabase.Click += new System.EventHandler(this.buttonUpdateSubDatabase_Click);
            // 
            // buttonDeleteSubDatabase
            // 
            this.buttonDeleteSubDatabase.Location = new System.Drawing.Point(70, 3);
            this.buttonDeleteSubDatabase.Name = "buttonDeleteSubDatabase";
            this.buttonDeleteSubDatabase.Size = new System.Drawing.Size(65, 25);
            this.buttonDeleteSubDatabase.TabIndex = 7;
            this.buttonDeleteSubDatabase.Text = "削除";
            this.buttonDeleteSubDatabase.UseVisualStyleBackColor = true;
            this.buttonDeleteSubDatabase.Click += new System.EventHandler(this.buttonDeleteSubDatabase_Click);
            // 
            // buttonAddSubDatabase
            // 
            this.buttonAddSubDatabase.Location = new System.Drawing.Point(3, 3);
            this.buttonAddSubDatabase.Name = "buttonAddSubDatabase";
            this.buttonAddSubDatabase.Size = new System.Drawing.Size(65, 25);
            this.buttonAddSubDatabase.TabIndex = 6;
            this.buttonAddSubDatabase.Text = "追加";
            this.buttonAddSubDatabase.UseVisualStyleBackColor = true;
            this.buttonAddSubDatabase.Click += new System.EventHandler(this.buttonAddSubDatabase_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(624, 464);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 25);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(528, 464);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 25);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonGuide
            // 
            this.buttonGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonGuide.Location = new System.Drawing.Point(14, 464);
            this.buttonGuide.Name = "buttonGuide";
            this.buttonGuide.Size = new System.Drawing.Size(87, 25);
            this.buttonGuide.TabIndex = 15;
            this.buttonGuide.Text = "ガイド(&H)";
            this.buttonGuide.UseVisualStyleBackColor = true;
            this.buttonGuide.Click += new System.EventHandler(this.buttonGuide_Click);
            // 
            // ConnectDatabaseSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(724, 501);
            this.Controls.Add(this.buttonGuide);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.norlanexPanel2);
            this.Controls.Add(this.gridSubDatabases);
            this.Controls.Add(this.norlanexPanel1);
            this.Controls.Add(this.norlanexGroupBox1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 540);
            this.Name = "ConnectDatabaseSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "検索会社領域設定";
            this.Load += new System.EventHandler(this.ConnectDatabaseSettingForm_Load);
            this.Shown += new System.EventHandler(this.ConnectDatabaseSettingForm_Shown);
            this.norlanexGroupBox1.ResumeLayout(false);
            this.norlanexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart)).EndInit();
            this.norlanexPanel1.ResumeLayout(false);
            this.norlanexPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSubDatabases)).EndInit();
            this.norlanexPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Norlanex.Bugyo.Sales.Data.CorpDatabaseUtilities _corpDatabaseUtil = new Norlanex.Bugyo.Sales.Data.CorpDatabaseUtilities(MotochoWinApp.AppContainer.ResourceConnectionString);
        private System.Collections.Generic.List<Norlanex.Bugyo.Sales.Data.CorpDatabaseContext> _corpList;
        private Norlanex.Win.Controls.NorlanexGroupBox norlanexGroupBox1;
        private Norlanex.Win.Controls.NorlanexPanel norlanexPanel1;
        private Norlanex.Win.Controls.NorlanexDataGridView gridSubDatabases;
        private Norlanex.Win.Controls.NorlanexPanel norlanexPanel2;
        private Norlanex.Win.Controls.NorlanexButton buttonCancel;
        private Norlanex.Win.Controls.NorlanexButton buttonAddSubDatabase;
        private Norlanex.Win.Controls.NorlanexButton buttonOK;
        private Norlanex.Win.Controls.NorlanexLabel labelEntityName1;
        private Norlanex.Win.Controls.NorlanexLabel labelEntityNameTitle;
        private Norlanex.Win.Controls.NorlanexLabel labelEntityName2;
        private Norlanex.Win.Controls.NorlanexLabel labelAccountingPeriod;
        private Norlanex.Win.Controls.NorlanexLabel norlanexLabel1;
        private Norlanex.Win.Controls.NorlanexLabel labelFinancialYearEnd;
        private Norlanex.Win.Controls.NorlanexLabel norlanexLabel3;
        private Norlanex.Win.Controls.NorlanexLabel labelDatabaseName;
        private Norlanex.Win.Controls.NorlanexLabel norlanexLabel9;
        private Norlanex.Win.Controls.NorlanexLabel labelInputStartMonth;
        private Norlanex.Win.Controls.NorlanexLabel labelInputStartMonthTitle;
        private Norlanex.Win.Controls.NorlanexLabel norlanexLabel10;
        private Norlanex.Win.Controls.NorlanexButton buttonBottom;
        private Norlanex.Win.Controls.NorlanexButton buttonMoveDown;
        private Norlanex.Win.Controls.NorlanexButton buttonMoveUp;
        private Norlanex.Win.Controls.NorlanexButton buttonMoveTop;
        private Norlanex.Win.Controls.NorlanexButton buttonUpdateSubDatabase;
        private Norlanex.Win.Controls.NorlanexButton buttonDeleteSubDatabase;
        private Norlanex.Win.Controls.NorlanexDateMaskedTextBox dateStart;
        private Norlanex.Win.Controls.NorlanexLabel norlanexLabel2;
        private Norlanex.Win.Controls.NorlanexDateMaskedTextBox dateEnd;
        private Norlanex.Win.Controls.NorlanexLabel norlanexLabel5;
        private Norlanex.Win.Controls.NorlanexLabel norlanexLabel4;
        private Norlanex.Win.Controls.NorlanexButton buttonSetThisAccountingPeriod;
        private Norlanex.Win.Controls.NorlanexButton buttonSetLastAccountingPeriod;
        private Norlanex.Win.Controls.NorlanexButton buttonClearPeriod;
        private Norlanex.Win.Controls.NorlanexButton buttonGuide;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDatabaseID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEntityCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPeriodStartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFinancialYearEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEntityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSearchPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSearchPeriodStartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSearchPeriodEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCreateDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDatabaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUserAccount;
    }
}
