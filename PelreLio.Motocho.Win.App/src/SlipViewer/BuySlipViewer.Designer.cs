namespace PelreLio.Motocho.Win.App.SlipViewer
{
	partial class BuySlipViewer
	{
		/// <summary>
		///   必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///   使用中のリソースをすべてクリーンアップします。
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuySlipViewer));
			this.norlanexLabel1 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelBuyDate = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel3 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelAdjustmentDate = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelSlipNo = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel6 = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel7 = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel8 = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel9 = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel10 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTitleProject = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelSupplierCode = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelSlipDivisionName = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelSupplierName1 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelSupplierName2 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelSupplierChargePersonName = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelDepartmentCode = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelDepartmentName = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelChargePersonName = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelChargePersonCode = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelProjectName = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelProjectCode = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelSummaryTitle = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel24 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelDestinationName1 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelDestinationName2 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelSummary = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelSummaryCode = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelSummary2 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelSummaryCode2 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelSummary3 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelSummaryCode3 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelCreditCompanyName = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel37 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelNoticeTaxMoneyName = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelClosingDateDivisionCategoryName = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel42 = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel43 = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel44 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTitleGoodsName = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel46 = new Norlanex.Win.Controls.NorlanexLabel();
			this.flowLayoutPanelDateil = new System.Windows.Forms.FlowLayoutPanel();
			this.panelDetailBase = new Norlanex.Win.Controls.NorlanexPanel();
			this.labelRemark = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelInsideTaxDivisionName = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTaxRatio = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelConsumptionTaxMoney = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelBuyMoney = new Norlanex.Win.Controls.NorlanexLabel();
			this.lableRemark2 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelUnitPrice = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelUnit = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTheNoOfBox = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelQuantity = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTheNoOfInclude1 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelOrderNo = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelGoodsName3 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTheNoOfInclude2 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelWarehouseCode = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelGoodsName2 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelGoodsName1 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelGoodsCode = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelDetailDivision = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelDetailLineNo = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTitleGoodsName2 = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel48 = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel49 = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel50 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTitleGoodsName3 = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel52 = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel53 = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel54 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTitleConsumptionTaxMoney = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTitleBuyMoney = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel57 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTitleRemark = new Norlanex.Win.Controls.NorlanexLabel();
			this.buttonClose = new Norlanex.Win.Controls.NorlanexButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelTotalBuyMoney = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel17 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTotalConsumptionTaxMoney = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel15 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelInsideTaxTotalBuyMoney = new Norlanex.Win.Controls.NorlanexLabel();
			this.norlanexLabel4 = new Norlanex.Win.Controls.NorlanexLabel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.norlanexFormModeLabel1 = new Norlanex.Win.Controls.NorlanexFormModeLabel();
			this.panelDetail = new System.Windows.Forms.Panel();
			this.norlanexLabel2 = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTitleTheNoOfBox = new Norlanex.Win.Controls.NorlanexLabel();
			this.labelTitleTheNoOfInclude2 = new Norlanex.Win.Controls.NorlanexLabel();
			this.flowLayoutPanelDateil.SuspendLayout();
			this.panelDetailBase.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelDetail.SuspendLayout();
			this.SuspendLayout();
			// 
			// norlanexLabel1
			// 
			this.norlanexLabel1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel1.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel1.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel1.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel1.Location = new System.Drawing.Point(0, 22);
			this.norlanexLabel1.Name = "norlanexLabel1";
			this.norlanexLabel1.Size = new System.Drawing.Size(94, 21);
			this.norlanexLabel1.TabIndex = 0;
			this.norlanexLabel1.Text = "仕入日付";
			this.norlanexLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelBuyDate
			// 
			this.labelBuyDate.BackColor = System.Drawing.Color.White;
			this.labelBuyDate.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelBuyDate.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelBuyDate.Location = new System.Drawing.Point(94, 21);
			this.labelBuyDate.Name = "labelBuyDate";
			this.labelBuyDate.Size = new System.Drawing.Size(134, 22);
			this.labelBuyDate.TabIndex = 1;
			this.labelBuyDate.Text = "○○yy年MM月dd日";
			this.labelBuyDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// norlanexLabel3
			// 
			this.norlanexLabel3.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel3.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel3.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel3.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel3.Location = new System.Drawing.Point(228, 22);
			this.norlanexLabel3.Name = "norlanexLabel3";
			this.norlanexLabel3.Size = new System.Drawing.Size(94, 21);
			this.norlanexLabel3.TabIndex = 2;
			this.norlanexLabel3.Text = "精算日付";
			this.norlanexLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelAdjustmentDate
			// 
			this.labelAdjustmentDate.AutoEllipsis = true;
			this.labelAdjustmentDate.BackColor = System.Drawing.Color.White;
			this.labelAdjustmentDate.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelAdjustmentDate.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelAdjustmentDate.Location = new System.Drawing.Point(322, 21);
			this.labelAdjustmentDate.Name = "labelAdjustmentDate";
			this.labelAdjustmentDate.Size = new System.Drawing.Size(134, 22);
			this.labelAdjustmentDate.TabIndex = 3;
			this.labelAdjustmentDate.Text = "○○yy年MM月dd日";
			this.labelAdjustmentDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSlipNo
			// 
			this.labelSlipNo.AutoEllipsis = true;
			this.labelSlipNo.BackColor = System.Drawing.Color.White;
			this.labelSlipNo.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelSlipNo.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelSlipNo.Location = new System.Drawing.Point(550, 21);
			this.labelSlipNo.Name = "labelSlipNo";
			this.labelSlipNo.Size = new System.Drawing.Size(134, 22);
			this.labelSlipNo.TabIndex = 5;
			this.labelSlipNo.Text = "99999999999";
			this.labelSlipNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// norlanexLabel6
			// 
			this.norlanexLabel6.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel6.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel6.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel6.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel6.Location = new System.Drawing.Point(456, 22);
			this.norlanexLabel6.Name = "norlanexLabel6";
			this.norlanexLabel6.Size = new System.Drawing.Size(94, 21);
			this.norlanexLabel6.TabIndex = 4;
			this.norlanexLabel6.Text = "伝票No.";
			this.norlanexLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// norlanexLabel7
			// 
			this.norlanexLabel7.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel7.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel7.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel7.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel7.Location = new System.Drawing.Point(0, 43);
			this.norlanexLabel7.Name = "norlanexLabel7";
			this.norlanexLabel7.Size = new System.Drawing.Size(94, 42);
			this.norlanexLabel7.TabIndex = 6;
			this.norlanexLabel7.Text = "仕入先";
			this.norlanexLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// norlanexLabel8
			// 
			this.norlanexLabel8.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel8.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel8.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel8.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel8.Location = new System.Drawing.Point(0, 85);
			this.norlanexLabel8.Name = "norlanexLabel8";
			this.norlanexLabel8.Size = new System.Drawing.Size(94, 21);
			this.norlanexLabel8.TabIndex = 7;
			this.norlanexLabel8.Text = "仕入先担当者";
			this.norlanexLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// norlanexLabel9
			// 
			this.norlanexLabel9.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel9.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel9.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel9.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel9.Location = new System.Drawing.Point(0, 106);
			this.norlanexLabel9.Name = "norlanexLabel9";
			this.norlanexLabel9.Size = new System.Drawing.Size(94, 21);
			this.norlanexLabel9.TabIndex = 8;
			this.norlanexLabel9.Text = "部門";
			this.norlanexLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// norlanexLabel10
			// 
			this.norlanexLabel10.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel10.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel10.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel10.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel10.Location = new System.Drawing.Point(0, 127);
			this.norlanexLabel10.Name = "norlanexLabel10";
			this.norlanexLabel10.Size = new System.Drawing.Size(94, 21);
			this.norlanexLabel10.TabIndex = 9;
			this.norlanexLabel10.Text = "担当者";
			this.norlanexLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTitleProject
			// 
			this.labelTitleProject.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelTitleProject.ForeColor = System.Drawing.Color.White;
			this.labelTitleProject.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelTitleProject.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.labelTitleProject.Location = new System.Drawing.Point(0, 148);
			this.labelTitleProject.Name = "labelTitleProject";
			this.labelTitleProject.Size = new System.Drawing.Size(94, 21);
			this.labelTitleProject.TabIndex = 10;
			this.labelTitleProject.Text = "プロジェクト";
			this.labelTitleProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelSupplierCode
			// 
			this.labelSupplierCode.BackColor = System.Drawing.Color.White;
			this.labelSupplierCode.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelSupplierCode.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelSupplierCode.Location = new System.Drawing.Point(94, 42);
			this.labelSupplierCode.Name = "labelSupplierCode";
			this.labelSupplierCode.Size = new System.Drawing.Size(229, 22);
			this.labelSupplierCode.TabIndex = 11;
			this.labelSupplierCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSlipDivisionName
			// 
			this.labelSlipDivisionName.BackColor = System.Drawing.Color.Yellow;
			this.labelSlipDivisionName.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelSlipDivisionName.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelSlipDivisionName.Location = new System.Drawing.Point(94, 0);
			this.labelSlipDivisionName.Name = "labelSlipDivisionName";
			this.labelSlipDivisionName.Size = new System.Drawing.Size(229, 22);
			this.labelSlipDivisionName.TabIndex = 12;
			this.labelSlipDivisionName.Text = "掛仕入";
			this.labelSlipDivisionName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSupplierName1
			// 
			this.labelSupplierName1.BackColor = System.Drawing.Color.White;
			this.labelSupplierName1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelSupplierName1.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelSupplierName1.Location = new System.Drawing.Point(94, 63);
			this.labelSupplierName1.Name = "labelSupplierName1";
			this.labelSupplierName1.Size = new System.Drawing.Size(461, 22);
			this.labelSupplierName1.TabIndex = 13;
			this.labelSupplierName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSupplierName2
			// 
			this.labelSupplierName2.BackColor = System.Drawing.Color.White;
			this.labelSupplierName2.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelSupplierName2.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelSupplierName2.Location = new System.Drawing.Point(554, 63);
			this.labelSupplierName2.Name = "labelSupplierName2";
			this.labelSupplierName2.Size = new System.Drawing.Size(526, 22);
			this.labelSupplierName2.TabIndex = 14;
			this.labelSupplierName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSupplierChargePersonName
			// 
			this.labelSupplierChargePersonName.BackColor = System.Drawing.Color.White;
			this.labelSupplierChargePersonName.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelSupplierChargePersonName.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelSupplierChargePersonName.Location = new System.Drawing.Point(94, 84);
			this.labelSupplierChargePersonName.Name = "labelSupplierChargePersonName";
			this.labelSupplierChargePersonName.Size = new System.Drawing.Size(461, 22);
			this.labelSupplierChargePersonName.TabIndex = 15;
			this.labelSupplierChargePersonName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDepartmentCode
			// 
			this.labelDepartmentCode.BackColor = System.Drawing.Color.White;
			this.labelDepartmentCode.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelDepartmentCode.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelDepartmentCode.Location = new System.Drawing.Point(94, 105);
			this.labelDepartmentCode.Name = "labelDepartmentCode";
			this.labelDepartmentCode.Size = new System.Drawing.Size(163, 22);
			this.labelDepartmentCode.TabIndex = 16;
			this.labelDepartmentCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDepartmentName
			// 
			this.labelDepartmentName.BackColor = System.Drawing.Color.White;
			this.labelDepartmentName.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelDepartmentName.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelDepartmentName.Location = new System.Drawing.Point(256, 105);
			this.labelDepartmentName.Name = "labelDepartmentName";
			this.labelDepartmentName.Size = new System.Drawing.Size(299, 22);
			this.labelDepartmentName.TabIndex = 17;
			this.labelDepartmentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelChargePersonName
			// 
			this.labelChargePersonName.BackColor = System.Drawing.Color.White;
			this.labelChargePersonName.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelChargePersonName.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelChargePersonName.Location = new System.Drawing.Point(256, 126);
			this.labelChargePersonName.Name = "labelChargePersonName";
			this.labelChargePersonName.Size = new System.Drawing.Size(299, 22);
			this.labelChargePersonName.TabIndex = 19;
			this.labelChargePersonName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelChargePersonCode
			// 
			this.labelChargePersonCode.BackColor = System.Drawing.Color.White;
			this.labelChargePersonCode.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelChargePersonCode.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelChargePersonCode.Location = new System.Drawing.Point(94, 126);
			this.labelChargePersonCode.Name = "labelChargePersonCode";
			this.labelChargePersonCode.Size = new System.Drawing.Size(163, 22);
			this.labelChargePersonCode.TabIndex = 18;
			this.labelChargePersonCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelProjectName
			// 
			this.labelProjectName.BackColor = System.Drawing.Color.White;
			this.labelProjectName.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelProjectName.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelProjectName.Location = new System.Drawing.Point(256, 147);
			this.labelProjectName.Name = "labelProjectName";
			this.labelProjectName.Size = new System.Drawing.Size(299, 22);
			this.labelProjectName.TabIndex = 21;
			this.labelProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelProjectCode
			// 
			this.labelProjectCode.BackColor = System.Drawing.Color.White;
			this.labelProjectCode.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelProjectCode.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelProjectCode.Location = new System.Drawing.Point(94, 147);
			this.labelProjectCode.Name = "labelProjectCode";
			this.labelProjectCode.Size = new System.Drawing.Size(163, 22);
			this.labelProjectCode.TabIndex = 20;
			this.labelProjectCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSummaryTitle
			// 
			this.labelSummaryTitle.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelSummaryTitle.ForeColor = System.Drawing.Color.White;
			this.labelSummaryTitle.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelSummaryTitle.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.labelSummaryTitle.Location = new System.Drawing.Point(0, 169);
			this.labelSummaryTitle.Name = "labelSummaryTitle";
			this.labelSummaryTitle.Size = new System.Drawing.Size(94, 63);
			this.labelSummaryTitle.TabIndex = 22;
			this.labelSummaryTitle.Text = "摘要";
			this.labelSummaryTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// norlanexLabel24
			// 
			this.norlanexLabel24.BackColor = System.Drawing.Color.White;
			this.norlanexLabel24.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel24.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.norlanexLabel24.Location = new System.Drawing.Point(554, 84);
			this.norlanexLabel24.Name = "norlanexLabel24";
			this.norlanexLabel24.Size = new System.Drawing.Size(526, 22);
			this.norlanexLabel24.TabIndex = 23;
			this.norlanexLabel24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDestinationName1
			// 
			this.labelDestinationName1.BackColor = System.Drawing.Color.White;
			this.labelDestinationName1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelDestinationName1.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelDestinationName1.Location = new System.Drawing.Point(554, 105);
			this.labelDestinationName1.Name = "labelDestinationName1";
			this.labelDestinationName1.Size = new System.Drawing.Size(526, 22);
			this.labelDestinationName1.TabIndex = 26;
			this.labelDestinationName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDestinationName2
			// 
			this.labelDestinationName2.BackColor = System.Drawing.Color.White;
			this.labelDestinationName2.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelDestinationName2.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelDestinationName2.Location = new System.Drawing.Point(554, 126);
			this.labelDestinationName2.Name = "labelDestinationName2";
			this.labelDestinationName2.Size = new System.Drawing.Size(526, 22);
			this.labelDestinationName2.TabIndex = 27;
			this.labelDestinationName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSummary
			// 
			this.labelSummary.BackColor = System.Drawing.Color.White;
			this.labelSummary.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelSummary.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelSummary.Location = new System.Drawing.Point(256, 168);
			this.labelSummary.Name = "labelSummary";
			this.labelSummary.Size = new System.Drawing.Size(824, 22);
			this.labelSummary.TabIndex = 29;
			this.labelSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSummaryCode
			// 
			this.labelSummaryCode.BackColor = System.Drawing.Color.White;
			this.labelSummaryCode.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelSummaryCode.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelSummaryCode.Location = new System.Drawing.Point(94, 168);
			this.labelSummaryCode.Name = "labelSummaryCode";
			this.labelSummaryCode.Size = new System.Drawing.Size(163, 22);
			this.labelSummaryCode.TabIndex = 28;
			this.labelSummaryCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSummary2
			// 
			this.labelSummary2.BackColor = System.Drawing.Color.White;
			this.labelSummary2.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelSummary2.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelSummary2.Location = new System.Drawing.Point(256, 189);
			this.labelSummary2.Name = "labelSummary2";
			this.labelSummary2.Size = new System.Drawing.Size(824, 22);
			this.labelSummary2.TabIndex = 31;
			this.labelSummary2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSummaryCode2
			// 
			this.labelSummaryCode2.BackColor = System.Drawing.Color.White;
			this.labelSummaryCode2.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelSummaryCode2.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelSummaryCode2.Location = new System.Drawing.Point(94, 189);
			this.labelSummaryCode2.Name = "labelSummaryCode2";
			this.labelSummaryCode2.Size = new System.Drawing.Size(163, 22);
			this.labelSummaryCode2.TabIndex = 30;
			this.labelSummaryCode2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSummary3
			// 
			this.labelSummary3.BackColor = System.Drawing.Color.White;
			this.labelSummary3.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelSummary3.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelSummary3.Location = new System.Drawing.Point(256, 210);
			this.labelSummary3.Name = "labelSummary3";
			this.labelSummary3.Size = new System.Drawing.Size(824, 22);
			this.labelSummary3.TabIndex = 33;
			this.labelSummary3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSummaryCode3
			// 
			this.labelSummaryCode3.BackColor = System.Drawing.Color.White;
			this.labelSummaryCode3.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelSummaryCode3.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelSummaryCode3.Location = new System.Drawing.Point(94, 210);
			this.labelSummaryCode3.Name = "labelSummaryCode3";
			this.labelSummaryCode3.Size = new System.Drawing.Size(163, 22);
			this.labelSummaryCode3.TabIndex = 32;
			this.labelSummaryCode3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCreditCompanyName
			// 
			this.labelCreditCompanyName.BackColor = System.Drawing.Color.White;
			this.labelCreditCompanyName.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelCreditCompanyName.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelCreditCompanyName.Location = new System.Drawing.Point(554, 147);
			this.labelCreditCompanyName.Name = "labelCreditCompanyName";
			this.labelCreditCompanyName.Size = new System.Drawing.Size(526, 22);
			this.labelCreditCompanyName.TabIndex = 35;
			this.labelCreditCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// norlanexLabel37
			// 
			this.norlanexLabel37.BackColor = System.Drawing.Color.White;
			this.norlanexLabel37.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel37.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.norlanexLabel37.Location = new System.Drawing.Point(94, 0);
			this.norlanexLabel37.Name = "norlanexLabel37";
			this.norlanexLabel37.Size = new System.Drawing.Size(986, 22);
			this.norlanexLabel37.TabIndex = 36;
			this.norlanexLabel37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelNoticeTaxMoneyName
			// 
			this.labelNoticeTaxMoneyName.AutoEllipsis = true;
			this.labelNoticeTaxMoneyName.BackColor = System.Drawing.Color.White;
			this.labelNoticeTaxMoneyName.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelNoticeTaxMoneyName.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelNoticeTaxMoneyName.ForeColor = System.Drawing.Color.Green;
			this.labelNoticeTaxMoneyName.Location = new System.Drawing.Point(322, 42);
			this.labelNoticeTaxMoneyName.Name = "labelNoticeTaxMoneyName";
			this.labelNoticeTaxMoneyName.Size = new System.Drawing.Size(112, 22);
			this.labelNoticeTaxMoneyName.TabIndex = 37;
			this.labelNoticeTaxMoneyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelClosingDateDivisionCategoryName
			// 
			this.labelClosingDateDivisionCategoryName.AutoEllipsis = true;
			this.labelClosingDateDivisionCategoryName.BackColor = System.Drawing.Color.White;
			this.labelClosingDateDivisionCategoryName.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelClosingDateDivisionCategoryName.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelClosingDateDivisionCategoryName.ForeColor = System.Drawing.Color.Green;
			this.labelClosingDateDivisionCategoryName.Location = new System.Drawing.Point(433, 42);
			this.labelClosingDateDivisionCategoryName.Name = "labelClosingDateDivisionCategoryName";
			this.labelClosingDateDivisionCategoryName.Size = new System.Drawing.Size(187, 22);
			this.labelClosingDateDivisionCategoryName.TabIndex = 38;
			this.labelClosingDateDivisionCategoryName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// norlanexLabel42
			// 
			this.norlanexLabel42.AutoEllipsis = true;
			this.norlanexLabel42.BackColor = System.Drawing.Color.White;
			this.norlanexLabel42.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel42.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.norlanexLabel42.Location = new System.Drawing.Point(619, 42);
			this.norlanexLabel42.Name = "norlanexLabel42";
			this.norlanexLabel42.Size = new System.Drawing.Size(461, 22);
			this.norlanexLabel42.TabIndex = 41;
			this.norlanexLabel42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// norlanexLabel43
			// 
			this.norlanexLabel43.AutoEllipsis = true;
			this.norlanexLabel43.BackColor = System.Drawing.Color.White;
			this.norlanexLabel43.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel43.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.norlanexLabel43.Location = new System.Drawing.Point(683, 21);
			this.norlanexLabel43.Name = "norlanexLabel43";
			this.norlanexLabel43.Size = new System.Drawing.Size(397, 22);
			this.norlanexLabel43.TabIndex = 42;
			this.norlanexLabel43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// norlanexLabel44
			// 
			this.norlanexLabel44.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel44.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel44.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel44.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel44.Location = new System.Drawing.Point(0, 0);
			this.norlanexLabel44.Name = "norlanexLabel44";
			this.norlanexLabel44.Size = new System.Drawing.Size(23, 63);
			this.norlanexLabel44.TabIndex = 43;
			this.norlanexLabel44.Text = "行";
			this.norlanexLabel44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTitleGoodsName
			// 
			this.labelTitleGoodsName.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelTitleGoodsName.ForeColor = System.Drawing.Color.White;
			this.labelTitleGoodsName.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelTitleGoodsName.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.labelTitleGoodsName.Location = new System.Drawing.Point(48, 0);
			this.labelTitleGoodsName.Name = "labelTitleGoodsName";
			this.labelTitleGoodsName.Padding = new System.Windows.Forms.Padding(0, 0, 0, 12);
			this.labelTitleGoodsName.Size = new System.Drawing.Size(228, 63);
			this.labelTitleGoodsName.TabIndex = 44;
			this.labelTitleGoodsName.Text = "商品名";
			this.labelTitleGoodsName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// norlanexLabel46
			// 
			this.norlanexLabel46.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel46.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel46.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel46.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel46.Location = new System.Drawing.Point(24, 0);
			this.norlanexLabel46.Name = "norlanexLabel46";
			this.norlanexLabel46.Size = new System.Drawing.Size(23, 63);
			this.norlanexLabel46.TabIndex = 45;
			this.norlanexLabel46.Text = "区";
			this.norlanexLabel46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// flowLayoutPanelDateil
			// 
			this.flowLayoutPanelDateil.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)));
			this.flowLayoutPanelDateil.AutoScroll = true;
			this.flowLayoutPanelDateil.Controls.Add(this.panelDetailBase);
			this.flowLayoutPanelDateil.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanelDateil.Location = new System.Drawing.Point(0, 63);
			this.flowLayoutPanelDateil.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanelDateil.Name = "flowLayoutPanelDateil";
			this.flowLayoutPanelDateil.Size = new System.Drawing.Size(1099, 221);
			this.flowLayoutPanelDateil.TabIndex = 46;
			this.flowLayoutPanelDateil.WrapContents = false;
			// 
			// panelDetailBase
			// 
			this.panelDetailBase.BackColor = System.Drawing.Color.White;
			this.panelDetailBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelDetailBase.Controls.Add(this.labelRemark);
			this.panelDetailBase.Controls.Add(this.labelInsideTaxDivisionName);
			this.panelDetailBase.Controls.Add(this.labelTaxRatio);
			this.panelDetailBase.Controls.Add(this.labelConsumptionTaxMoney);
			this.panelDetailBase.Controls.Add(this.labelBuyMoney);
			this.panelDetailBase.Controls.Add(this.lableRemark2);
			this.panelDetailBase.Controls.Add(this.labelUnitPrice);
			this.panelDetailBase.Controls.Add(this.labelUnit);
			this.panelDetailBase.Controls.Add(this.labelTheNoOfBox);
			this.panelDetailBase.Controls.Add(this.labelQuantity);
			this.panelDetailBase.Controls.Add(this.labelTheNoOfInclude1);
			this.panelDetailBase.Controls.Add(this.labelOrderNo);
			this.panelDetailBase.Controls.Add(this.labelGoodsName3);
			this.panelDetailBase.Controls.Add(this.labelTheNoOfInclude2);
			this.panelDetailBase.Controls.Add(this.labelWarehouseCode);
			this.panelDetailBase.Controls.Add(this.labelGoodsName2);
			this.panelDetailBase.Controls.Add(this.labelGoodsName1);
			this.panelDetailBase.Controls.Add(this.labelGoodsCode);
			this.panelDetailBase.Controls.Add(this.labelDetailDivision);
			this.panelDetailBase.Controls.Add(this.labelDetailLineNo);
			this.panelDetailBase.GradientBackColor = System.Drawing.SystemColors.Control;
			this.panelDetailBase.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.None;
			this.panelDetailBase.Location = new System.Drawing.Point(0, 0);
			this.panelDetailBase.Margin = new System.Windows.Forms.Padding(0);
			this.panelDetailBase.Name = "panelDetailBase";
			this.panelDetailBase.Size = new System.Drawing.Size(1080, 64);
			this.panelDetailBase.TabIndex = 48;
			// 
			// labelRemark
			// 
			this.labelRemark.BackColor = System.Drawing.Color.White;
			this.labelRemark.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelRemark.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelRemark.Location = new System.Drawing.Point(992, 20);
			this.labelRemark.Name = "labelRemark";
			this.labelRemark.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.labelRemark.Size = new System.Drawing.Size(87, 43);
			this.labelRemark.TabIndex = 65;
			this.labelRemark.Text = "あいうえおかきくけこさしすせそたちつてと";
			// 
			// labelInsideTaxDivisionName
			// 
			this.labelInsideTaxDivisionName.BackColor = System.Drawing.Color.White;
			this.labelInsideTaxDivisionName.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelInsideTaxDivisionName.Location = new System.Drawing.Point(874, 22);
			this.labelInsideTaxDivisionName.Name = "labelInsideTaxDivisionName";
			this.labelInsideTaxDivisionName.Size = new System.Drawing.Size(59, 20);
			this.labelInsideTaxDivisionName.TabIndex = 64;
			this.labelInsideTaxDivisionName.Text = "税抜";
			this.labelInsideTaxDivisionName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTaxRatio
			// 
			this.labelTaxRatio.BackColor = System.Drawing.Color.White;
			this.labelTaxRatio.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelTaxRatio.Location = new System.Drawing.Point(929, 22);
			this.labelTaxRatio.Name = "labelTaxRatio";
			this.labelTaxRatio.Size = new System.Drawing.Size(47, 20);
			this.labelTaxRatio.TabIndex = 63;
			this.labelTaxRatio.Text = "10.0%";
			this.labelTaxRatio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelConsumptionTaxMoney
			// 
			this.labelConsumptionTaxMoney.BackColor = System.Drawing.Color.White;
			this.labelConsumptionTaxMoney.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelConsumptionTaxMoney.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelConsumptionTaxMoney.Location = new System.Drawing.Point(868, 20);
			this.labelConsumptionTaxMoney.Name = "labelConsumptionTaxMoney";
			this.labelConsumptionTaxMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelConsumptionTaxMoney.Size = new System.Drawing.Size(125, 43);
			this.labelConsumptionTaxMoney.TabIndex = 62;
			this.labelConsumptionTaxMoney.Text = "-999,999,999,999";
			this.labelConsumptionTaxMoney.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// labelBuyMoney
			// 
			this.labelBuyMoney.BackColor = System.Drawing.Color.White;
			this.labelBuyMoney.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelBuyMoney.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelBuyMoney.Location = new System.Drawing.Point(744, 20);
			this.labelBuyMoney.Name = "labelBuyMoney";
			this.labelBuyMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelBuyMoney.Size = new System.Drawing.Size(125, 43);
			this.labelBuyMoney.TabIndex = 60;
			this.labelBuyMoney.Text = "-999,999,999,999";
			this.labelBuyMoney.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lableRemark2
			// 
			this.lableRemark2.BackColor = System.Drawing.Color.White;
			this.lableRemark2.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.lableRemark2.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.lableRemark2.Location = new System.Drawing.Point(744, -1);
			this.lableRemark2.Name = "lableRemark2";
			this.lableRemark2.Size = new System.Drawing.Size(335, 22);
			this.lableRemark2.TabIndex = 59;
			this.lableRemark2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelUnitPrice
			// 
			this.labelUnitPrice.BackColor = System.Drawing.Color.White;
			this.labelUnitPrice.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelUnitPrice.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelUnitPrice.Location = new System.Drawing.Point(620, 20);
			this.labelUnitPrice.Name = "labelUnitPrice";
			this.labelUnitPrice.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelUnitPrice.Size = new System.Drawing.Size(125, 43);
			this.labelUnitPrice.TabIndex = 57;
			this.labelUnitPrice.Text = "999,999,999.999";
			this.labelUnitPrice.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// labelUnit
			// 
			this.labelUnit.BackColor = System.Drawing.Color.White;
			this.labelUnit.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelUnit.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelUnit.Location = new System.Drawing.Point(566, 20);
			this.labelUnit.Name = "labelUnit";
			this.labelUnit.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelUnit.Size = new System.Drawing.Size(55, 43);
			this.labelUnit.TabIndex = 56;
			this.labelUnit.Text = "XXXXXX";
			this.labelUnit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelTheNoOfBox
			// 
			this.labelTheNoOfBox.BackColor = System.Drawing.Color.White;
			this.labelTheNoOfBox.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelTheNoOfBox.Location = new System.Drawing.Point(447, 22);
			this.labelTheNoOfBox.Name = "labelTheNoOfBox";
			this.labelTheNoOfBox.Size = new System.Drawing.Size(119, 20);
			this.labelTheNoOfBox.TabIndex = 55;
			this.labelTheNoOfBox.Text = "9999";
			this.labelTheNoOfBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelQuantity
			// 
			this.labelQuantity.BackColor = System.Drawing.Color.White;
			this.labelQuantity.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelQuantity.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelQuantity.Location = new System.Drawing.Point(446, 20);
			this.labelQuantity.Name = "labelQuantity";
			this.labelQuantity.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelQuantity.Size = new System.Drawing.Size(121, 43);
			this.labelQuantity.TabIndex = 54;
			this.labelQuantity.Text = "-999,999,999.999";
			this.labelQuantity.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// labelTheNoOfInclude1
			// 
			this.labelTheNoOfInclude1.BackColor = System.Drawing.Color.White;
			this.labelTheNoOfInclude1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelTheNoOfInclude1.Location = new System.Drawing.Point(361, 21);
			this.labelTheNoOfInclude1.Name = "labelTheNoOfInclude1";
			this.labelTheNoOfInclude1.Size = new System.Drawing.Size(85, 20);
			this.labelTheNoOfInclude1.TabIndex = 53;
			this.labelTheNoOfInclude1.Text = "9999";
			this.labelTheNoOfInclude1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelOrderNo
			// 
			this.labelOrderNo.BackColor = System.Drawing.Color.White;
			this.labelOrderNo.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelOrderNo.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelOrderNo.Location = new System.Drawing.Point(566, -1);
			this.labelOrderNo.Name = "labelOrderNo";
			this.labelOrderNo.Size = new System.Drawing.Size(179, 22);
			this.labelOrderNo.TabIndex = 52;
			this.labelOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelGoodsName3
			// 
			this.labelGoodsName3.BackColor = System.Drawing.Color.White;
			this.labelGoodsName3.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelGoodsName3.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelGoodsName3.Location = new System.Drawing.Point(446, -1);
			this.labelGoodsName3.Name = "labelGoodsName3";
			this.labelGoodsName3.Size = new System.Drawing.Size(121, 22);
			this.labelGoodsName3.TabIndex = 51;
			this.labelGoodsName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTheNoOfInclude2
			// 
			this.labelTheNoOfInclude2.BackColor = System.Drawing.Color.White;
			this.labelTheNoOfInclude2.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelTheNoOfInclude2.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelTheNoOfInclude2.Location = new System.Drawing.Point(360, 20);
			this.labelTheNoOfInclude2.Name = "labelTheNoOfInclude2";
			this.labelTheNoOfInclude2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelTheNoOfInclude2.Size = new System.Drawing.Size(87, 43);
			this.labelTheNoOfInclude2.TabIndex = 50;
			this.labelTheNoOfInclude2.Text = "-9,999.9999";
			this.labelTheNoOfInclude2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// labelWarehouseCode
			// 
			this.labelWarehouseCode.BackColor = System.Drawing.Color.White;
			this.labelWarehouseCode.BorderColor = System.Drawing.Color.Silver;
			this.labelWarehouseCode.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelWarehouseCode.Location = new System.Drawing.Point(275, 20);
			this.labelWarehouseCode.Name = "labelWarehouseCode";
			this.labelWarehouseCode.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.labelWarehouseCode.Size = new System.Drawing.Size(86, 43);
			this.labelWarehouseCode.TabIndex = 49;
			this.labelWarehouseCode.Text = "9999";
			// 
			// labelGoodsName2
			// 
			this.labelGoodsName2.BackColor = System.Drawing.Color.White;
			this.labelGoodsName2.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelGoodsName2.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelGoodsName2.Location = new System.Drawing.Point(275, -1);
			this.labelGoodsName2.Name = "labelGoodsName2";
			this.labelGoodsName2.Size = new System.Drawing.Size(172, 22);
			this.labelGoodsName2.TabIndex = 48;
			this.labelGoodsName2.Text = "XXXXXXXXXXXXXXXXXXXX";
			this.labelGoodsName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelGoodsName1
			// 
			this.labelGoodsName1.BackColor = System.Drawing.Color.White;
			this.labelGoodsName1.BorderColor = System.Drawing.Color.Empty;
			this.labelGoodsName1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelGoodsName1.Location = new System.Drawing.Point(52, 26);
			this.labelGoodsName1.Name = "labelGoodsName1";
			this.labelGoodsName1.Size = new System.Drawing.Size(217, 30);
			this.labelGoodsName1.TabIndex = 47;
			this.labelGoodsName1.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
			// 
			// labelGoodsCode
			// 
			this.labelGoodsCode.BackColor = System.Drawing.Color.White;
			this.labelGoodsCode.BorderColor = System.Drawing.Color.WhiteSmoke;
			this.labelGoodsCode.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelGoodsCode.Location = new System.Drawing.Point(52, -1);
			this.labelGoodsCode.Name = "labelGoodsCode";
			this.labelGoodsCode.Size = new System.Drawing.Size(217, 22);
			this.labelGoodsCode.TabIndex = 46;
			this.labelGoodsCode.Text = "XXXXXXXXXXXXXXXXXXXX";
			this.labelGoodsCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDetailDivision
			// 
			this.labelDetailDivision.BackColor = System.Drawing.Color.White;
			this.labelDetailDivision.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelDetailDivision.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelDetailDivision.Location = new System.Drawing.Point(22, -1);
			this.labelDetailDivision.Name = "labelDetailDivision";
			this.labelDetailDivision.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.labelDetailDivision.Size = new System.Drawing.Size(24, 64);
			this.labelDetailDivision.TabIndex = 45;
			this.labelDetailDivision.Text = "0";
			this.labelDetailDivision.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelDetailLineNo
			// 
			this.labelDetailLineNo.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelDetailLineNo.ForeColor = System.Drawing.Color.White;
			this.labelDetailLineNo.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelDetailLineNo.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.labelDetailLineNo.Location = new System.Drawing.Point(-1, -1);
			this.labelDetailLineNo.Name = "labelDetailLineNo";
			this.labelDetailLineNo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.labelDetailLineNo.Size = new System.Drawing.Size(23, 63);
			this.labelDetailLineNo.TabIndex = 44;
			this.labelDetailLineNo.Text = "0";
			this.labelDetailLineNo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelTitleGoodsName2
			// 
			this.labelTitleGoodsName2.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelTitleGoodsName2.ForeColor = System.Drawing.Color.White;
			this.labelTitleGoodsName2.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelTitleGoodsName2.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.labelTitleGoodsName2.Location = new System.Drawing.Point(277, 0);
			this.labelTitleGoodsName2.Name = "labelTitleGoodsName2";
			this.labelTitleGoodsName2.Size = new System.Drawing.Size(171, 21);
			this.labelTitleGoodsName2.TabIndex = 47;
			this.labelTitleGoodsName2.Text = "商品名２";
			this.labelTitleGoodsName2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// norlanexLabel48
			// 
			this.norlanexLabel48.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel48.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel48.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel48.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel48.Location = new System.Drawing.Point(277, 21);
			this.norlanexLabel48.Name = "norlanexLabel48";
			this.norlanexLabel48.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.norlanexLabel48.Size = new System.Drawing.Size(85, 42);
			this.norlanexLabel48.TabIndex = 48;
			this.norlanexLabel48.Text = "倉庫コード";
			this.norlanexLabel48.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// norlanexLabel49
			// 
			this.norlanexLabel49.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel49.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel49.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel49.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel49.Location = new System.Drawing.Point(363, 21);
			this.norlanexLabel49.Name = "norlanexLabel49";
			this.norlanexLabel49.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.norlanexLabel49.Size = new System.Drawing.Size(85, 42);
			this.norlanexLabel49.TabIndex = 49;
			this.norlanexLabel49.Text = "入数１";
			this.norlanexLabel49.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// norlanexLabel50
			// 
			this.norlanexLabel50.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel50.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel50.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel50.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel50.Location = new System.Drawing.Point(449, 21);
			this.norlanexLabel50.Name = "norlanexLabel50";
			this.norlanexLabel50.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.norlanexLabel50.Size = new System.Drawing.Size(118, 42);
			this.norlanexLabel50.TabIndex = 51;
			this.norlanexLabel50.Text = "数量";
			this.norlanexLabel50.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelTitleGoodsName3
			// 
			this.labelTitleGoodsName3.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelTitleGoodsName3.ForeColor = System.Drawing.Color.White;
			this.labelTitleGoodsName3.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelTitleGoodsName3.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.labelTitleGoodsName3.Location = new System.Drawing.Point(449, 0);
			this.labelTitleGoodsName3.Name = "labelTitleGoodsName3";
			this.labelTitleGoodsName3.Size = new System.Drawing.Size(118, 21);
			this.labelTitleGoodsName3.TabIndex = 50;
			this.labelTitleGoodsName3.Text = "商品名３";
			this.labelTitleGoodsName3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// norlanexLabel52
			// 
			this.norlanexLabel52.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel52.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel52.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel52.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel52.Location = new System.Drawing.Point(623, 21);
			this.norlanexLabel52.Name = "norlanexLabel52";
			this.norlanexLabel52.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.norlanexLabel52.Size = new System.Drawing.Size(122, 42);
			this.norlanexLabel52.TabIndex = 54;
			this.norlanexLabel52.Text = "単価";
			this.norlanexLabel52.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// norlanexLabel53
			// 
			this.norlanexLabel53.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel53.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel53.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel53.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel53.Location = new System.Drawing.Point(568, 21);
			this.norlanexLabel53.Name = "norlanexLabel53";
			this.norlanexLabel53.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.norlanexLabel53.Size = new System.Drawing.Size(54, 42);
			this.norlanexLabel53.TabIndex = 53;
			this.norlanexLabel53.Text = "単位";
			this.norlanexLabel53.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// norlanexLabel54
			// 
			this.norlanexLabel54.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel54.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel54.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel54.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel54.Location = new System.Drawing.Point(568, 0);
			this.norlanexLabel54.Name = "norlanexLabel54";
			this.norlanexLabel54.Size = new System.Drawing.Size(177, 21);
			this.norlanexLabel54.TabIndex = 52;
			this.norlanexLabel54.Text = "注文No.";
			this.norlanexLabel54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTitleConsumptionTaxMoney
			// 
			this.labelTitleConsumptionTaxMoney.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelTitleConsumptionTaxMoney.ForeColor = System.Drawing.Color.White;
			this.labelTitleConsumptionTaxMoney.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelTitleConsumptionTaxMoney.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.labelTitleConsumptionTaxMoney.Location = new System.Drawing.Point(870, 21);
			this.labelTitleConsumptionTaxMoney.Name = "labelTitleConsumptionTaxMoney";
			this.labelTitleConsumptionTaxMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelTitleConsumptionTaxMoney.Size = new System.Drawing.Size(123, 42);
			this.labelTitleConsumptionTaxMoney.TabIndex = 57;
			this.labelTitleConsumptionTaxMoney.Text = "消費税";
			this.labelTitleConsumptionTaxMoney.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelTitleBuyMoney
			// 
			this.labelTitleBuyMoney.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelTitleBuyMoney.ForeColor = System.Drawing.Color.White;
			this.labelTitleBuyMoney.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelTitleBuyMoney.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.labelTitleBuyMoney.Location = new System.Drawing.Point(746, 21);
			this.labelTitleBuyMoney.Name = "labelTitleBuyMoney";
			this.labelTitleBuyMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelTitleBuyMoney.Size = new System.Drawing.Size(123, 42);
			this.labelTitleBuyMoney.TabIndex = 56;
			this.labelTitleBuyMoney.Text = "金額";
			this.labelTitleBuyMoney.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// norlanexLabel57
			// 
			this.norlanexLabel57.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel57.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel57.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel57.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel57.Location = new System.Drawing.Point(746, 0);
			this.norlanexLabel57.Name = "norlanexLabel57";
			this.norlanexLabel57.Size = new System.Drawing.Size(334, 21);
			this.norlanexLabel57.TabIndex = 55;
			this.norlanexLabel57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTitleRemark
			// 
			this.labelTitleRemark.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelTitleRemark.ForeColor = System.Drawing.Color.White;
			this.labelTitleRemark.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelTitleRemark.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.labelTitleRemark.Location = new System.Drawing.Point(994, 21);
			this.labelTitleRemark.Name = "labelTitleRemark";
			this.labelTitleRemark.Size = new System.Drawing.Size(86, 42);
			this.labelTitleRemark.TabIndex = 58;
			this.labelTitleRemark.Text = "備考";
			this.labelTitleRemark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(995, 7);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(95, 27);
			this.buttonClose.TabIndex = 59;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.labelTotalBuyMoney);
			this.panel1.Controls.Add(this.norlanexLabel17);
			this.panel1.Controls.Add(this.labelTotalConsumptionTaxMoney);
			this.panel1.Controls.Add(this.norlanexLabel15);
			this.panel1.Controls.Add(this.labelInsideTaxTotalBuyMoney);
			this.panel1.Controls.Add(this.norlanexLabel4);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 518);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1102, 43);
			this.panel1.TabIndex = 60;
			// 
			// labelTotalBuyMoney
			// 
			this.labelTotalBuyMoney.BackColor = System.Drawing.Color.White;
			this.labelTotalBuyMoney.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelTotalBuyMoney.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelTotalBuyMoney.Location = new System.Drawing.Point(314, 10);
			this.labelTotalBuyMoney.Name = "labelTotalBuyMoney";
			this.labelTotalBuyMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelTotalBuyMoney.Size = new System.Drawing.Size(125, 21);
			this.labelTotalBuyMoney.TabIndex = 65;
			this.labelTotalBuyMoney.Text = "-999,999,999,999";
			this.labelTotalBuyMoney.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// norlanexLabel17
			// 
			this.norlanexLabel17.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel17.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel17.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel17.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel17.Location = new System.Drawing.Point(229, 10);
			this.norlanexLabel17.Name = "norlanexLabel17";
			this.norlanexLabel17.Size = new System.Drawing.Size(86, 21);
			this.norlanexLabel17.TabIndex = 64;
			this.norlanexLabel17.Text = "税抜金額";
			this.norlanexLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTotalConsumptionTaxMoney
			// 
			this.labelTotalConsumptionTaxMoney.BackColor = System.Drawing.Color.White;
			this.labelTotalConsumptionTaxMoney.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelTotalConsumptionTaxMoney.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelTotalConsumptionTaxMoney.Location = new System.Drawing.Point(530, 10);
			this.labelTotalConsumptionTaxMoney.Name = "labelTotalConsumptionTaxMoney";
			this.labelTotalConsumptionTaxMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelTotalConsumptionTaxMoney.Size = new System.Drawing.Size(125, 21);
			this.labelTotalConsumptionTaxMoney.TabIndex = 63;
			this.labelTotalConsumptionTaxMoney.Text = "-999,999,999,999";
			this.labelTotalConsumptionTaxMoney.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// norlanexLabel15
			// 
			this.norlanexLabel15.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel15.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel15.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel15.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel15.Location = new System.Drawing.Point(445, 10);
			this.norlanexLabel15.Name = "norlanexLabel15";
			this.norlanexLabel15.Size = new System.Drawing.Size(86, 21);
			this.norlanexLabel15.TabIndex = 62;
			this.norlanexLabel15.Text = "消費税合計";
			this.norlanexLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelInsideTaxTotalBuyMoney
			// 
			this.labelInsideTaxTotalBuyMoney.BackColor = System.Drawing.Color.White;
			this.labelInsideTaxTotalBuyMoney.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.labelInsideTaxTotalBuyMoney.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelInsideTaxTotalBuyMoney.Location = new System.Drawing.Point(746, 10);
			this.labelInsideTaxTotalBuyMoney.Name = "labelInsideTaxTotalBuyMoney";
			this.labelInsideTaxTotalBuyMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelInsideTaxTotalBuyMoney.Size = new System.Drawing.Size(125, 21);
			this.labelInsideTaxTotalBuyMoney.TabIndex = 61;
			this.labelInsideTaxTotalBuyMoney.Text = "-999,999,999,999";
			this.labelInsideTaxTotalBuyMoney.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// norlanexLabel4
			// 
			this.norlanexLabel4.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.norlanexLabel4.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel4.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel4.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel4.Location = new System.Drawing.Point(661, 10);
			this.norlanexLabel4.Name = "norlanexLabel4";
			this.norlanexLabel4.Size = new System.Drawing.Size(86, 21);
			this.norlanexLabel4.TabIndex = 60;
			this.norlanexLabel4.Text = "合計";
			this.norlanexLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel2
			// 
			this.panel2.AutoScroll = true;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.norlanexFormModeLabel1);
			this.panel2.Controls.Add(this.panelDetail);
			this.panel2.Controls.Add(this.norlanexLabel43);
			this.panel2.Controls.Add(this.norlanexLabel42);
			this.panel2.Controls.Add(this.labelClosingDateDivisionCategoryName);
			this.panel2.Controls.Add(this.labelNoticeTaxMoneyName);
			this.panel2.Controls.Add(this.labelCreditCompanyName);
			this.panel2.Controls.Add(this.labelSummary3);
			this.panel2.Controls.Add(this.labelSummaryCode3);
			this.panel2.Controls.Add(this.labelSummary2);
			this.panel2.Controls.Add(this.labelSummaryCode2);
			this.panel2.Controls.Add(this.labelSummary);
			this.panel2.Controls.Add(this.labelSummaryCode);
			this.panel2.Controls.Add(this.labelDestinationName2);
			this.panel2.Controls.Add(this.labelDestinationName1);
			this.panel2.Controls.Add(this.norlanexLabel24);
			this.panel2.Controls.Add(this.labelSummaryTitle);
			this.panel2.Controls.Add(this.labelProjectName);
			this.panel2.Controls.Add(this.labelProjectCode);
			this.panel2.Controls.Add(this.labelChargePersonName);
			this.panel2.Controls.Add(this.labelChargePersonCode);
			this.panel2.Controls.Add(this.labelDepartmentName);
			this.panel2.Controls.Add(this.labelDepartmentCode);
			this.panel2.Controls.Add(this.labelSupplierChargePersonName);
			this.panel2.Controls.Add(this.labelSupplierName2);
			this.panel2.Controls.Add(this.labelSupplierName1);
			this.panel2.Controls.Add(this.labelSlipDivisionName);
			this.panel2.Controls.Add(this.labelSupplierCode);
			this.panel2.Controls.Add(this.labelTitleProject);
			this.panel2.Controls.Add(this.norlanexLabel10);
			this.panel2.Controls.Add(this.norlanexLabel9);
			this.panel2.Controls.Add(this.norlanexLabel8);
			this.panel2.Controls.Add(this.norlanexLabel7);
			this.panel2.Controls.Add(this.labelSlipNo);
			this.panel2.Controls.Add(this.norlanexLabel6);
			this.panel2.Controls.Add(this.labelAdjustmentDate);
			this.panel2.Controls.Add(this.norlanexLabel3);
			this.panel2.Controls.Add(this.labelBuyDate);
			this.panel2.Controls.Add(this.norlanexLabel1);
			this.panel2.Controls.Add(this.norlanexLabel37);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1102, 518);
			this.panel2.TabIndex = 61;
			// 
			// norlanexFormModeLabel1
			// 
			this.norlanexFormModeLabel1.Curvature = 0;
			this.norlanexFormModeLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.norlanexFormModeLabel1.Location = new System.Drawing.Point(0, 0);
			this.norlanexFormModeLabel1.Mode = Norlanex.Win.Controls.NorlanexFormMode.View;
			this.norlanexFormModeLabel1.Name = "norlanexFormModeLabel1";
			this.norlanexFormModeLabel1.Size = new System.Drawing.Size(94, 21);
			this.norlanexFormModeLabel1.TabIndex = 68;
			// 
			// panelDetail
			// 
			this.panelDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)));
			this.panelDetail.Controls.Add(this.norlanexLabel2);
			this.panelDetail.Controls.Add(this.labelTitleTheNoOfBox);
			this.panelDetail.Controls.Add(this.labelTitleTheNoOfInclude2);
			this.panelDetail.Controls.Add(this.labelTitleRemark);
			this.panelDetail.Controls.Add(this.labelTitleConsumptionTaxMoney);
			this.panelDetail.Controls.Add(this.labelTitleBuyMoney);
			this.panelDetail.Controls.Add(this.norlanexLabel57);
			this.panelDetail.Controls.Add(this.norlanexLabel52);
			this.panelDetail.Controls.Add(this.norlanexLabel53);
			this.panelDetail.Controls.Add(this.norlanexLabel54);
			this.panelDetail.Controls.Add(this.norlanexLabel50);
			this.panelDetail.Controls.Add(this.labelTitleGoodsName3);
			this.panelDetail.Controls.Add(this.norlanexLabel49);
			this.panelDetail.Controls.Add(this.norlanexLabel48);
			this.panelDetail.Controls.Add(this.labelTitleGoodsName2);
			this.panelDetail.Controls.Add(this.flowLayoutPanelDateil);
			this.panelDetail.Controls.Add(this.norlanexLabel46);
			this.panelDetail.Controls.Add(this.labelTitleGoodsName);
			this.panelDetail.Controls.Add(this.norlanexLabel44);
			this.panelDetail.Location = new System.Drawing.Point(0, 232);
			this.panelDetail.Name = "panelDetail";
			this.panelDetail.Size = new System.Drawing.Size(1099, 284);
			this.panelDetail.TabIndex = 63;
			// 
			// norlanexLabel2
			// 
			this.norlanexLabel2.BorderColor = System.Drawing.Color.WhiteSmoke;
			this.norlanexLabel2.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.Solid;
			this.norlanexLabel2.BorderWidth = 1;
			this.norlanexLabel2.ForeColor = System.Drawing.Color.White;
			this.norlanexLabel2.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.norlanexLabel2.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
			this.norlanexLabel2.Location = new System.Drawing.Point(53, 0);
			this.norlanexLabel2.Name = "norlanexLabel2";
			this.norlanexLabel2.Size = new System.Drawing.Size(217, 22);
			this.norlanexLabel2.TabIndex = 59;
			this.norlanexLabel2.Text = "商品コード";
			this.norlanexLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTitleTheNoOfBox
			// 
			this.labelTitleTheNoOfBox.BackColor = System.Drawing.Color.DimGray;
			this.labelTitleTheNoOfBox.BorderColor = System.Drawing.Color.Empty;
			this.labelTitleTheNoOfBox.ForeColor = System.Drawing.Color.White;
			this.labelTitleTheNoOfBox.Location = new System.Drawing.Point(454, 26);
			this.labelTitleTheNoOfBox.Name = "labelTitleTheNoOfBox";
			this.labelTitleTheNoOfBox.Size = new System.Drawing.Size(108, 13);
			this.labelTitleTheNoOfBox.TabIndex = 62;
			this.labelTitleTheNoOfBox.Text = "箱数";
			this.labelTitleTheNoOfBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTitleTheNoOfInclude2
			// 
			this.labelTitleTheNoOfInclude2.BackColor = System.Drawing.Color.DimGray;
			this.labelTitleTheNoOfInclude2.BorderColor = System.Drawing.Color.Empty;
			this.labelTitleTheNoOfInclude2.ForeColor = System.Drawing.Color.White;
			this.labelTitleTheNoOfInclude2.Location = new System.Drawing.Point(367, 46);
			this.labelTitleTheNoOfInclude2.Name = "labelTitleTheNoOfInclude2";
			this.labelTitleTheNoOfInclude2.Size = new System.Drawing.Size(77, 13);
			this.labelTitleTheNoOfInclude2.TabIndex = 61;
			this.labelTitleTheNoOfInclude2.Text = "入数２";
			this.labelTitleTheNoOfInclude2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BuySlipViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(1102, 561);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(1118, 999999);
			this.MinimumSize = new System.Drawing.Size(1024, 444);
			this.Name = "BuySlipViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.StateSerializable = true;
			this.Text = "仕入伝票 - 参照表示";
			this.Load += new System.EventHandler(this.BuySlipViewer_Load);
			this.flowLayoutPanelDateil.ResumeLayout(false);
			this.panelDetailBase.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelDetail.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel1;
		private Norlanex.Win.Controls.NorlanexLabel labelBuyDate;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel3;
		private Norlanex.Win.Controls.NorlanexLabel labelAdjustmentDate;
		private Norlanex.Win.Controls.NorlanexLabel labelSlipNo;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel6;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel7;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel8;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel9;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel10;
		private Norlanex.Win.Controls.NorlanexLabel labelTitleProject;
		private Norlanex.Win.Controls.NorlanexLabel labelSupplierCode;
		private Norlanex.Win.Controls.NorlanexLabel labelSlipDivisionName;
		private Norlanex.Win.Controls.NorlanexLabel labelSupplierName1;
		private Norlanex.Win.Controls.NorlanexLabel labelSupplierName2;
		private Norlanex.Win.Controls.NorlanexLabel labelSupplierChargePersonName;
		private Norlanex.Win.Controls.NorlanexLabel labelDepartmentCode;
		private Norlanex.Win.Controls.NorlanexLabel labelDepartmentName;
		private Norlanex.Win.Controls.NorlanexLabel labelChargePersonName;
		private Norlanex.Win.Controls.NorlanexLabel labelChargePersonCode;
		private Norlanex.Win.Controls.NorlanexLabel labelProjectName;
		private Norlanex.Win.Controls.NorlanexLabel labelProjectCode;
		private Norlanex.Win.Controls.NorlanexLabel labelSummaryTitle;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel24;
		private Norlanex.Win.Controls.NorlanexLabel labelDestinationName1;
		private Norlanex.Win.Controls.NorlanexLabel labelDestinationName2;
		private Norlanex.Win.Controls.NorlanexLabel labelSummary;
		private Norlanex.Win.Controls.NorlanexLabel labelSummaryCode;
		private Norlanex.Win.Controls.NorlanexLabel labelSummary2;
		private Norlanex.Win.Controls.NorlanexLabel labelSummaryCode2;
		private Norlanex.Win.Controls.NorlanexLabel labelSummary3;
		private Norlanex.Win.Controls.NorlanexLabel labelSummaryCode3;
		private Norlanex.Win.Controls.NorlanexLabel labelCreditCompanyName;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel37;
		private Norlanex.Win.Controls.NorlanexLabel labelNoticeTaxMoneyName;
		private Norlanex.Win.Controls.NorlanexLabel labelClosingDateDivisionCategoryName;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel42;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel43;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel44;
		private Norlanex.Win.Controls.NorlanexLabel labelTitleGoodsName;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel46;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelDateil;
		private Norlanex.Win.Controls.NorlanexPanel panelDetailBase;
		private Norlanex.Win.Controls.NorlanexLabel labelTheNoOfInclude2;
		private Norlanex.Win.Controls.NorlanexLabel labelWarehouseCode;
		private Norlanex.Win.Controls.NorlanexLabel labelGoodsName2;
		private Norlanex.Win.Controls.NorlanexLabel labelGoodsName1;
		private Norlanex.Win.Controls.NorlanexLabel labelGoodsCode;
		private Norlanex.Win.Controls.NorlanexLabel labelDetailDivision;
		private Norlanex.Win.Controls.NorlanexLabel labelDetailLineNo;
		private Norlanex.Win.Controls.NorlanexLabel labelTitleGoodsName2;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel48;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel49;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel50;
		private Norlanex.Win.Controls.NorlanexLabel labelTitleGoodsName3;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel52;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel53;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel54;
		private Norlanex.Win.Controls.NorlanexLabel labelTitleConsumptionTaxMoney;
		private Norlanex.Win.Controls.NorlanexLabel labelTitleBuyMoney;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel57;
		private Norlanex.Win.Controls.NorlanexLabel labelTitleRemark;
		private Norlanex.Win.Controls.NorlanexLabel labelGoodsName3;
		private Norlanex.Win.Controls.NorlanexLabel labelOrderNo;
		private Norlanex.Win.Controls.NorlanexLabel labelTheNoOfInclude1;
		private Norlanex.Win.Controls.NorlanexLabel labelTaxRatio;
		private Norlanex.Win.Controls.NorlanexLabel labelConsumptionTaxMoney;
		private Norlanex.Win.Controls.NorlanexLabel labelBuyMoney;
		private Norlanex.Win.Controls.NorlanexLabel lableRemark2;
		private Norlanex.Win.Controls.NorlanexLabel labelUnitPrice;
		private Norlanex.Win.Controls.NorlanexLabel labelUnit;
		private Norlanex.Win.Controls.NorlanexLabel labelTheNoOfBox;
		private Norlanex.Win.Controls.NorlanexLabel labelQuantity;
		private Norlanex.Win.Controls.NorlanexButton buttonClose;
		private Norlanex.Win.Controls.NorlanexLabel labelInsideTaxDivisionName;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private Norlanex.Win.Controls.NorlanexLabel labelRemark;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel2;
		private Norlanex.Win.Controls.NorlanexLabel labelTitleTheNoOfBox;
		private Norlanex.Win.Controls.NorlanexLabel labelTitleTheNoOfInclude2;
		private Norlanex.Win.Controls.NorlanexLabel labelTotalBuyMoney;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel17;
		private Norlanex.Win.Controls.NorlanexLabel labelTotalConsumptionTaxMoney;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel15;
		private Norlanex.Win.Controls.NorlanexLabel labelInsideTaxTotalBuyMoney;
		private Norlanex.Win.Controls.NorlanexLabel norlanexLabel4;
		private System.Windows.Forms.Panel panelDetail;
		private Norlanex.Win.Controls.NorlanexFormModeLabel norlanexFormModeLabel1;
	}
}
