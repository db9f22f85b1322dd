namespace PelreLio.Motocho.Win.App
{
    partial class GroupMasterForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "XXXXXX",
            "Ｎ－－－－－－－－－－－－（Ｎ３２）－－－－－－－－－－－－－Ｎ",
            "Ｎ－－－－－－－－－－（Ｎ２８）－－－－－－－－－－－Ｎ"}, -1);
            Norlanex.Win.Controls.NorlanexActions norlanexActions1 = new Norlanex.Win.Controls.NorlanexActions();
            Norlanex.Win.Controls.NorlanexActions norlanexActions2 = new Norlanex.Win.Controls.NorlanexActions();
            Norlanex.Win.Controls.NorlanexActions norlanexActions3 = new Norlanex.Win.Controls.NorlanexActions();
            Norlanex.Win.Controls.NorlanexActions norlanexActions4 = new Norlanex.Win.Controls.NorlanexActions();
            Norlanex.Win.Controls.NorlanexActions norlanexActions5 = new Norlanex.Win.Controls.NorlanexActions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupMasterForm));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.labelMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelMain = new Norlanex.Win.Controls.NorlanexPanel();
            this.norlanexPanel5 = new Norlanex.Win.Controls.NorlanexPanel();
            this.editDetailName2 = new Norlanex.Win.Controls.NorlanexTextBox();
            this.norlanexPanel4 = new Norlanex.Win.Controls.NorlanexPanel();
            this.editDetailName1 = new Norlanex.Win.Controls.NorlanexTextBox();
            this.norlanexPanel3 = new Norlanex.Win.Controls.NorlanexPanel();
            this.editDetailCode = new Norlanex.Win.Controls.NorlanexCodeTextBox();
            this.norlanexPanel2 = new Norlanex.Win.Controls.NorlanexPanel();
            this.editGroupName = new Norlanex.Win.Controls.NorlanexTextBox();
            this.norlanexPanel1 = new Norlanex.Win.Controls.NorlanexPanel();
            this.editGroupCode = new Norlanex.Win.Controls.NorlanexCodeTextBox();
            this.listData = new System.Windows.Forms.ListView();
            this.columnHeaderCode = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName2 = new System.Windows.Forms.ColumnHeader();
            this.labelMode = new Norlanex.Win.Controls.NorlanexFormModeLabel();
            this.titleDetailName2 = new Norlanex.Win.Controls.NorlanexLabel();
            this.titleDetailName1 = new Norlanex.Win.Controls.NorlanexLabel();
            this.titleGroupName = new Norlanex.Win.Controls.NorlanexLabel();
            this.editDetailCodeWk = new Norlanex.Win.Controls.NorlanexCodeTextBox();
            this.titleDetailCode = new Norlanex.Win.Controls.NorlanexLabel();
            this.editHeaderCodeWork = new Norlanex.Win.Controls.NorlanexCodeTextBox();
            this.titleGroupCode = new Norlanex.Win.Controls.NorlanexLabel();
            this.functionButtons = new Norlanex.Win.Controls.NorlanexFunctionKeys();
            this.panelHeader = new Norlanex.Win.Controls.NorlanexPanel();
            this.labelDataCount = new Norlanex.Win.Controls.NorlanexLabel();
            this.norlanexLabel1 = new Norlanex.Win.Controls.NorlanexLabel();
            this.statusStrip.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.norlanexPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editDetailName2)).BeginInit();
            this.norlanexPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editDetailName1)).BeginInit();
            this.norlanexPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editDetailCode)).BeginInit();
            this.norlanexPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editGroupName)).BeginInit();
            this.norlanexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editGroupCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDetailCodeWk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editHeaderCodeWork)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelMessage});
            this.statusStrip.Location = new System.Drawing.Point(0, 539);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 22, 0);
            this.statusStrip.Size = new System.Drawing.Size(1026, 22);
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip1";
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(113, 17);
            this.labelMessage.Text = "メッセージ表示領域";
            // 
            // panelMain
            // 
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMain.Controls.Add(this.norlanexPanel5);
            this.panelMain.Controls.Add(this.norlanexPanel4);
            this.panelMain.Controls.Add(this.norlanexPanel3);
            this.panelMain.Controls.Add(this.norlanexPanel2);
            this.panelMain.Controls.Add(this.norlanexPanel1);
            this.panelMain.Controls.Add(this.listData);
            this.panelMain.Controls.Add(this.labelMode);
            this.panelMain.Controls.Add(this.titleDetailName2);
            this.panelMain.Controls.Add(this.titleDetailName1);
            this.panelMain.Controls.Add(this.titleGroupName);
            this.panelMain.Controls.Add(this.editDetailCodeWk);
            this.panelMain.Controls.Add(this.titleDetailCode);
            this.panelMain.Controls.Add(this.editHeaderCodeWork);
            this.panelMain.Controls.Add(this.titleGroupCode);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.GradientBackColor = System.Drawing.SystemColors.Control;
            this.panelMain.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.None;
            this.panelMain.Location = new System.Drawing.Point(0, 27);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1026, 483);
            this.panelMain.TabIndex = 0;
            // 
            // norlanexPanel5
            // 
            this.norlanexPanel5.BackColor = System.Drawing.Color.White;
            this.norlanexPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.norlanexPanel5.ClickFirstType = Norlanex.Win.Controls.ClickFirstType.Auto;
            this.norlanexPanel5.Controls.Add(this.editDetailName2);
            this.norlanexPanel5.GradientBackColor = System.Drawing.SystemColors.Control;
            this.norlanexPanel5.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.None;
            this.norlanexPanel5.Location = new System.Drawing.Point(590, 100);
            this.norlanexPanel5.Name = "norlanexPanel5";
            this.norlanexPanel5.Size = new System.Drawing.Size(406, 21);
            this.norlanexPanel5.TabIndex = 5;
            // 
            // editDetailName2
            // 
            this.editDetailName2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editDetailName2.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.editDetailName2.Enabled = false;
            this.editDetailName2.Fid = 130;
            this.editDetailName2.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editDetailName2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.editDetailName2.Location = new System.Drawing.Point(7, 2);
            this.editDetailName2.Name = "editDetailName2";
            this.editDetailName2.Size = new System.Drawing.Size(393, 14);
            this.editDetailName2.TabIndex = 0;
            this.editDetailName2.Text = "Ｎ－－－－－－－－－－（Ｎ２８）－－－－－－－－－－－Ｎ";
            // 
            // norlanexPanel4
            // 
            this.norlanexPanel4.BackColor = System.Drawing.Color.White;
            this.norlanexPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.norlanexPanel4.ClickFirstType = Norlanex.Win.Controls.ClickFirstType.Auto;
            this.norlanexPanel4.Controls.Add(this.editDetailName1);
            this.norlanexPanel4.GradientBackColor = System.Drawing.SystemColors.Control;
            this.norlanexPanel4.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.None;
            this.norlanexPanel4.Location = new System.Drawing.Point(128, 100);
            this.norlanexPanel4.Name = "norlanexPanel4";
            this.norlanexPanel4.Size = new System.Drawing.Size(463, 21);
            this.norlanexPanel4.TabIndex = 4;
            // 
            // editDetailName1
            // 
            this.editDetailName1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editDetailName1.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.editDetailName1.Enabled = false;
            this.editDetailName1.Fid = 120;
            this.editDetailName1.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editDetailName1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.editDetailName1.Location = new System.Drawing.Point(7, 2);
            this.editDetailName1.Name = "editDetailName1";
            this.editDetailName1.Size = new System.Drawing.Size(450, 14);
            this.editDetailName1.TabIndex = 0;
            this.editDetailName1.Text = "Ｎ－－－－－－－－－－－－（Ｎ３２）－－－－－－－－－－－－－Ｎ";
            // 
            // norlanexPanel3
            // 
            this.norlanexPanel3.BackColor = System.Drawing.Color.White;
            this.norlanexPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.norlanexPanel3.ClickFirstType = Norlanex.Win.Controls.ClickFirstType.Auto;
            this.norlanexPanel3.Controls.Add(this.editDetailCode);
            this.norlanexPanel3.GradientBackColor = System.Drawing.SystemColors.Control;
            this.norlanexPanel3.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.None;
            this.norlanexPanel3.Location = new System.Drawing.Point(7, 100);
            this.norlanexPanel3.Name = "norlanexPanel3";
            this.norlanexPanel3.Size = new System.Drawing.Size(122, 21);
            this.norlanexPanel3.TabIndex = 3;
            // 
            // editDetailCode
            // 
            this.editDetailCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editDetailCode.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.editDetailCode.Fid = 110;
            this.editDetailCode.FidFocusMaps.Cr = 9999;
            this.editDetailCode.FidFocusMaps.Down = 9999;
            this.editDetailCode.FidFocusMaps.Left = 20;
            this.editDetailCode.FidFocusMaps.Right = 9999;
            this.editDetailCode.FidFocusMaps.Up = 20;
            this.editDetailCode.FocusMessage.InputMessage = "取引先コードを入力して下さい。[検索]=> Spaceｷｰ";
            this.editDetailCode.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editDetailCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.editDetailCode.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
            this.editDetailCode.Location = new System.Drawing.Point(7, 2);
            this.editDetailCode.Name = "editDetailCode";
            this.editDetailCode.Size = new System.Drawing.Size(106, 14);
            this.editDetailCode.TabIndex = 0;
            this.editDetailCode.Text = "X---(X13)---X";
            this.editDetailCode.WordWrap = false;
            this.editDetailCode.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.editDetailCode_SearchDialogBySpace);
            this.editDetailCode.Enter += new System.EventHandler(this.editCode_Enter);
            this.editDetailCode.Validating += new System.ComponentModel.CancelEventHandler(this.editDetailCode_Validating);
            // 
            // norlanexPanel2
            // 
            this.norlanexPanel2.BackColor = System.Drawing.Color.White;
            this.norlanexPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.norlanexPanel2.ClickFirstType = Norlanex.Win.Controls.ClickFirstType.Auto;
            this.norlanexPanel2.Controls.Add(this.editGroupName);
            this.norlanexPanel2.GradientBackColor = System.Drawing.SystemColors.Control;
            this.norlanexPanel2.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.None;
            this.norlanexPanel2.Location = new System.Drawing.Point(128, 53);
            this.norlanexPanel2.Name = "norlanexPanel2";
            this.norlanexPanel2.Size = new System.Drawing.Size(462, 21);
            this.norlanexPanel2.TabIndex = 1;
            // 
            // editGroupName
            // 
            this.editGroupName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editGroupName.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.editGroupName.Fid = 20;
            this.editGroupName.FidFocusMaps.Cr = 99;
            this.editGroupName.FidFocusMaps.Down = 99;
            this.editGroupName.FidFocusMaps.Right = 99;
            this.editGroupName.FocusMessage.InputMessage = "グループ名を入力して下さい。";
            this.editGroupName.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editGroupName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.editGroupName.Location = new System.Drawing.Point(7, 2);
            this.editGroupName.MaxLength = 64;
            this.editGroupName.Name = "editGroupName";
            this.editGroupName.Size = new System.Drawing.Size(450, 14);
            this.editGroupName.TabIndex = 0;
            this.editGroupName.Text = "Ｎ－－－－－－－－－－－－（Ｎ３２）－－－－－－－－－－－－－Ｎ";
            this.editGroupName.Enter += new System.EventHandler(this.editGroupName_Enter);
            // 
            // norlanexPanel1
            // 
            this.norlanexPanel1.BackColor = System.Drawing.Color.White;
            this.norlanexPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.norlanexPanel1.ClickFirstType = Norlanex.Win.Controls.ClickFirstType.Auto;
            this.norlanexPanel1.Controls.Add(this.editGroupCode);
            this.norlanexPanel1.GradientBackColor = System.Drawing.SystemColors.Control;
            this.norlanexPanel1.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.None;
            this.norlanexPanel1.Location = new System.Drawing.Point(7, 53);
            this.norlanexPanel1.Name = "norlanexPanel1";
            this.norlanexPanel1.Size = new System.Drawing.Size(122, 21);
            this.norlanexPanel1.TabIndex = 0;
            // 
            // editGroupCode
            // 
            this.editGroupCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editGroupCode.CodeLength = 4;
            this.editGroupCode.DBLength = 4;
            this.editGroupCode.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.editGroupCode.Fid = 10;
            this.editGroupCode.FidFocusMaps.Cr = 20;
            this.editGroupCode.FidFocusMaps.Down = 20;
            this.editGroupCode.FidFocusMaps.Right = 20;
            this.editGroupCode.FocusMessage.InputMessage = "グループコードを入力して下さい。[検索]=> Spaceｷｰ";
            this.editGroupCode.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editGroupCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.editGroupCode.Location = new System.Drawing.Point(7, 2);
            this.editGroupCode.MaxLength = 4;
            this.editGroupCode.Name = "editGroupCode";
            this.editGroupCode.Range.Max = 4;
            this.editGroupCode.Size = new System.Drawing.Size(30, 14);
            this.editGroupCode.TabIndex = 0;
            this.editGroupCode.Text = "9999";
            this.editGroupCode.WordWrap = false;
            this.editGroupCode.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.editGroupCode_SearchDialogBySpace);
            this.editGroupCode.Enter += new System.EventHandler(this.editCode_Enter);
            this.editGroupCode.Validating += new System.ComponentModel.CancelEventHandler(this.editGroupCode_Validating);
            // 
            // listData
            // 
            this.listData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCode,
            this.columnHeaderName1,
            this.columnHeaderName2});
            this.listData.FullRowSelect = true;
            this.listData.GridLines = true;
            this.listData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listData.HideSelection = false;
            this.listData.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listData.Location = new System.Drawing.Point(7, 129);
            this.listData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listData.MultiSelect = false;
            this.listData.Name = "listData";
            this.listData.Size = new System.Drawing.Size(1010, 344);
            this.listData.TabIndex = 7;
            this.listData.UseCompatibleStateImageBehavior = false;
            this.listData.View = System.Windows.Forms.View.Details;
            this.listData.SelectedIndexChanged += new System.EventHandler(this.listData_SelectedIndexChanged);
            this.listData.Click += new System.EventHandler(this.listData_Click);
            this.listData.DoubleClick += new System.EventHandler(this.listData_DoubleClick);
            this.listData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listData_KeyPress);
            // 
            // columnHeaderCode
            // 
            this.columnHeaderCode.Text = "得意先コード";
            this.columnHeaderCode.Width = 120;
            // 
            // columnHeaderName1
            // 
            this.columnHeaderName1.Text = "得意先名１";
            this.columnHeaderName1.Width = 462;
            // 
            // columnHeaderName2
            // 
            this.columnHeaderName2.Text = "得意先名２";
            this.columnHeaderName2.Width = 405;
            // 
            // labelMode
            // 
            this.labelMode.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMode.Location = new System.Drawing.Point(7, 3);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(78, 23);
            this.labelMode.TabIndex = 8;
            // 
            // titleDetailName2
            // 
            this.titleDetailName2.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.titleDetailName2.ForeColor = System.Drawing.Color.White;
            this.titleDetailName2.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
            this.titleDetailName2.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
            this.titleDetailName2.Location = new System.Drawing.Point(591, 76);
            this.titleDetailName2.Name = "titleDetailName2";
            this.titleDetailName2.Size = new System.Drawing.Size(405, 24);
            this.titleDetailName2.TabIndex = 13;
            this.titleDetailName2.Text = "得意先名２";
            this.titleDetailName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // titleDetailName1
            // 
            this.titleDetailName1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.titleDetailName1.ForeColor = System.Drawing.Color.White;
            this.titleDetailName1.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
            this.titleDetailName1.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
            this.titleDetailName1.Location = new System.Drawing.Point(129, 76);
            this.titleDetailName1.Name = "titleDetailName1";
            this.titleDetailName1.Size = new System.Drawing.Size(461, 24);
            this.titleDetailName1.TabIndex = 12;
            this.titleDetailName1.Text = "得意先名１";
            this.titleDetailName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // titleGroupName
            // 
            this.titleGroupName.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.titleGroupName.ForeColor = System.Drawing.Color.White;
            this.titleGroupName.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
            this.titleGroupName.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
            this.titleGroupName.Location = new System.Drawing.Point(129, 29);
            this.titleGroupName.Name = "titleGroupName";
            this.titleGroupName.Size = new System.Drawing.Size(461, 24);
            this.titleGroupName.TabIndex = 10;
            this.titleGroupName.Text = "グループ名";
            this.titleGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editDetailCodeWk
            // 
            this.editDetailCodeWk.Fid = 9999;
            this.editDetailCodeWk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.editDetailCodeWk.Location = new System.Drawing.Point(834, 32);
            this.editDetailCodeWk.Name = "editDetailCodeWk";
            this.editDetailCodeWk.Size = new System.Drawing.Size(116, 21);
            this.editDetailCodeWk.TabIndex = 6;
            this.editDetailCodeWk.WordWrap = false;
            this.editDetailCodeWk.Enter += new System.EventHandler(this.editDetailCodeWk_Enter);
            // 
            // titleDetailCode
            // 
            this.titleDetailCode.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.titleDetailCode.ForeColor = System.Drawing.Color.White;
            this.titleDetailCode.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
            this.titleDetailCode.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
            this.titleDetailCode.Location = new System.Drawing.Point(7, 76);
            this.titleDetailCode.Name = "titleDetailCode";
            this.titleDetailCode.Size = new System.Drawing.Size(121, 24);
            this.titleDetailCode.TabIndex = 11;
            this.titleDetailCode.Text = "得意先コード";
            this.titleDetailCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editHeaderCodeWork
            // 
            this.editHeaderCodeWork.Fid = 99;
            this.editHeaderCodeWork.FidFocusMaps.Cr = 110;
            this.editHeaderCodeWork.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.editHeaderCodeWork.Location = new System.Drawing.Point(834, 5);
            this.editHeaderCodeWork.Name = "editHeaderCodeWork";
            this.editHeaderCodeWork.Size = new System.Drawing.Size(116, 21);
            this.editHeaderCodeWork.TabIndex = 2;
            this.editHeaderCodeWork.WordWrap = false;
            this.editHeaderCodeWork.Enter += new System.EventHandler(this.editHeaderCodeWork_Enter);
            // 
            // titleGroupCode
            // 
            this.titleGroupCode.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.titleGroupCode.ForeColor = System.Drawing.Color.White;
            this.titleGroupCode.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
            this.titleGroupCode.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
            this.titleGroupCode.Location = new System.Drawing.Point(7, 29);
            this.titleGroupCode.Name = "titleGroupCode";
            this.titleGroupCode.Size = new System.Drawing.Size(121, 24);
            this.titleGroupCode.TabIndex = 9;
            this.titleGroupCode.Text = "グループコード";
            this.titleGroupCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // functionButtons
            // 
            norlanexActions1.F01.Text = "ガイド";
            norlanexActions1.F07.Text = "削除";
            norlanexActions1.F12.Text = "閉じる";
            norlanexActions2.F01.Text = "ガイド";
            norlanexActions2.F07.Text = "削除";
            norlanexActions2.F10.Text = "中止";
            norlanexActions2.F12.Text = "登録";
            norlanexActions3.F01.Text = "ガイド";
            norlanexActions3.F07.Text = "削除";
            norlanexActions3.F10.Text = "中止";
            norlanexActions3.F12.Text = "登録";
            norlanexActions4.F01.Text = "ガイド";
            norlanexActions4.F07.Text = "削除";
            norlanexActions4.F10.Text = "中止";
            norlanexActions4.F12.Text = "閉じる";
            norlanexActions5.F01.Text = "ガイド";
            norlanexActions5.F10.Text = "中止";
            norlanexActions5.F12.Text = "閉じる";
            this.functionButtons.Actions.Add(norlanexActions1);
            this.functionButtons.Actions.Add(norlanexActions2);
            this.functionButtons.Actions.Add(norlanexActions3);
            this.functionButtons.Actions.Add(norlanexActions4);
            this.functionButtons.Actions.Add(norlanexActions5);
            this.functionButtons.ButtonAutoSize = true;
            this.functionButtons.ButtonSize = new System.Drawing.Size(60, 21);
            this.functionButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.functionButtons.Location = new System.Drawing.Point(0, 510);
            this.functionButtons.Name = "functionButtons";
            this.functionButtons.Size = new System.Drawing.Size(1026, 29);
            this.functionButtons.TabIndex = 1;
            this.functionButtons.F01ButtonClick += new Norlanex.Win.Controls.NorlanexFunctionKeys.FunctionButtonHandler(this.functionButtons_F01ButtonClick);
            this.functionButtons.F07ButtonClick += new Norlanex.Win.Controls.NorlanexFunctionKeys.FunctionButtonHandler(this.functionButtons_F07ButtonClick);
            this.functionButtons.F10ButtonClick += new Norlanex.Win.Controls.NorlanexFunctionKeys.FunctionButtonHandler(this.functionButtons_F10ButtonClick);
            this.functionButtons.F12ButtonClick += new Norlanex.Win.Controls.NorlanexFunctionKeys.FunctionButtonHandler(this.functionButtons_F12ButtonClick);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.White;
            this.panelHeader.Controls.Add(this.labelDataCount);
            this.panelHeader.Controls.Add(this.norlanexLabel1);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.GradientBackColor = System.Drawing.SystemColors.Control;
            this.panelHeader.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.None;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1026, 27);
            this.panelHeader.TabIndex = 2;
            // 
            // labelDataCount
            // 
            this.labelDataCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDataCount.BackColor = System.Drawing.Color.White;
            this.labelDataCount.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelDataCount.Location = new System.Drawing.Point(920, 4);
            this.labelDataCount.Name = "labelDataCount";
            this.labelDataCount.Size = new System.Drawing.Size(86, 18);
            this.labelDataCount.TabIndex = 1;
            this.labelDataCount.Text = "99,999件";
            this.labelDataCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // norlanexLabel1
            // 
            this.norlanexLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.norlanexLabel1.BackColor = System.Drawing.Color.White;
            this.norlanexLabel1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.norlanexLabel1.Location = new System.Drawing.Point(823, 4);
            this.norlanexLabel1.Name = "norlanexLabel1";
            this.norlanexLabel1.Size = new System.Drawing.Size(101, 18);
            this.norlanexLabel1.TabIndex = 0;
            this.norlanexLabel1.Text = "登録件数：";
            this.norlanexLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GroupMasterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1026, 561);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.functionButtons);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelHeader);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(640, 300);
            this.Name = "GroupMasterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "グループ登録";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GroupMasterForm_FormClosing);
            this.Load += new System.EventHandler(this.GroupMasterForm_Load);
            this.Shown += new System.EventHandler(this.GroupMasterForm_Shown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.norlanexPanel5.ResumeLayout(false);
            this.norlanexPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editDetailName2)).EndInit();
            this.norlanexPanel4.ResumeLayout(false);
            this.norlanexPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editDetailName1)).EndInit();
            this.norlanexPanel3.ResumeLayout(false);
            this.norlanexPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editDetailCode)).EndInit();
            this.norlanexPanel2.ResumeLayout(false);
            this.norlanexPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editGroupName)).EndInit();
            this.norlanexPanel1.ResumeLayout(false);
            this.norlanexPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editGroupCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDetailCodeWk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editHeaderCodeWork)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Norlanex.Win.Controls.NorlanexLabel titleGroupCode;
        private Norlanex.Win.Controls.NorlanexCodeTextBox editGroupCode;
        private Norlanex.Win.Controls.NorlanexCodeTextBox editHeaderCodeWork;
        private Norlanex.Win.Controls.NorlanexCodeTextBox editDetailCode;
        private Norlanex.Win.Controls.NorlanexLabel titleDetailCode;
        private Norlanex.Win.Controls.NorlanexCodeTextBox editDetailCodeWk;
        private Norlanex.Win.Controls.NorlanexLabel titleGroupName;
        private Norlanex.Win.Controls.NorlanexLabel titleDetailName1;
        private Norlanex.Win.Controls.NorlanexLabel titleDetailName2;
        private Norlanex.Win.Controls.NorlanexFunctionKeys functionButtons;
        private Norlanex.Win.Controls.NorlanexPanel panelMain;
        private Norlanex.Win.Controls.NorlanexTextBox editGroupName;
        private Norlanex.Win.Controls.NorlanexFormModeLabel labelMode;
        private Norlanex.Win.Controls.NorlanexPanel panelHeader;
        private Norlanex.Win.Controls.NorlanexLabel labelDataCount;
        private Norlanex.Win.Controls.NorlanexLabel norlanexLabel1;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel labelMessage;
        private System.Windows.Forms.ListView listData;
        private System.Windows.Forms.ColumnHeader columnHeaderCode;
        private System.Windows.Forms.ColumnHeader columnHeaderName1;
        private System.Windows.Forms.ColumnHeader columnHeaderName2;
        private Norlanex.Win.Controls.NorlanexPanel norlanexPanel5;
        private Norlanex.Win.Controls.NorlanexTextBox editDetailName2;
        private Norlanex.Win.Controls.NorlanexPanel norlanexPanel4;
        private Norlanex.Win.Controls.NorlanexTextBox editDetailName1;
        private Norlanex.Win.Controls.NorlanexPanel norlanexPanel3;
        private Norlanex.Win.Controls.NorlanexPanel norlanexPanel2;
        private Norlanex.Win.Controls.NorlanexPanel norlanexPanel1;
    }
}
