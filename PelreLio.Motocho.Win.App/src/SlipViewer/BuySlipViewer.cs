/*
 * Fills a read-only view of one purchase slip from the database and lets the user browse and
 * highlight its detail rows. SetSlipData reads the slip header into fixed labels, then builds one
 * row panel per detail line by cloning the hidden template row panelDetailBase and each template
 * label in it. It sums per-row figures into the totals footer, and it returns false instead of
 * throwing when anything fails. The Load handler adjusts the window width, the summary rows and
 * the column titles from configuration. Labels created for the rows share a click handler that
 * keeps a single highlighted row in _beforePanel, and a form-level wheel handler scrolls the row
 * list one row at a time.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Norlanex.Bugyo.Connection;
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Bugyo.Types;
using Norlanex.Bugyo.Win.Forms;
using Norlanex.Data;
using Norlanex.Extensions;
using PelreLio.Motocho.Win.App.Properties;
using Norlanex.Utilities;
using Norlanex.Win.Controls;

#endregion

namespace PelreLio.Motocho.Win.App.SlipViewer
{
	/// <summary>
	///   伝票参照表示画面
	/// </summary>
	public partial class BuySlipViewer : NorlanexBaseForm
	{
		#region イベント処理

		#region フォームイベント

		/// <summary>
		///   フォームロード処理
		/// </summary>
		private void BuySlipViewer_Load(object sender, EventArgs e)
		{
			// 常に前面表示の設定
			TopMost = Settings.Default.AlwaysOnTop;

			// モニターの解像度に応じて最小サイズを変更
			if (Screen.FromControl(this).Bounds.Width >= MaximumSize.Width)
			{
				// The screen is wide enough, so the minimum width is raised to the maximum width
				// (1118 in the designer), which pins the window at that width.
				MinimumSize = new Size(MaximumSize.Width, MinimumSize.Height);
			}
			else
			{
				// On a narrower screen the width drops back to the minimum (1024 in the designer)
				// and the current height is kept.
				Size = new Size(MinimumSize.Width, Height);
			}

			// プロジェクトラベルの表示切替
			labelTitleProject.Text = MotochoWinApp.CorpOperationConfig.ProjectItemName;

			// 摘要表示の調整
			int _sumCount = MotochoWinApp.CorpOperationConfig.ConfigSummaryCountOfBuySlip;
			// Each summary row is 21 px high, so a count of 2 gives a 42 px summary block.
			int _sumHight = 21 * _sumCount;

			labelSummaryTitle.Height = _sumHight;

			// Only rows 2 and 3 are ever hidden; the first summary row stays visible whatever the
			// count is.
			if (_sumCount < 3)
			{
				labelSummaryCode3.Visible = false;
				labelSummary3.Visible = false;
			}

			if (_sumCount < 2)
			{
				labelSummaryCode2.Visible = false;
				labelSummary2.Visible = false;
			}

			// Moves the detail area up to sit directly under the last visible summary row: with a
			// count of 1 the title is at Y 169 and 21 high, so the detail area starts at 190
			// instead of the designer's 232.
			panelDetail.Location = new Point(panelDetail.Location.X,
			                                 labelSummaryTitle.Location.Y + labelSummaryTitle.Height);
			// Gives the height freed by hidden summary rows to the detail area: a count of 1 adds
			// 63 - 21 = 42 px and a count of 3 adds nothing.
			panelDetail.Height += 63 - _sumHight;

			// 商品名２ラベル表示切替
			if (MotochoWinApp.CorpOperationConfig.ConfigUseGoodsName2 == DoOrNot.Do)
			{
				// The title is passed through CutString with a larger limit here than for the
				// third goods name, matching the wider column (171 px against 118 px).
				labelTitleGoodsName2.Text = MotochoWinApp.CorpOperationConfig.GoodsName2ItemName.CutString(23);
			}
			else
			{
				labelTitleGoodsName2.Text = string.Empty;
			}

			// 商品名３ラベル表示切替
			if (MotochoWinApp.CorpOperationConfig.ConfigUseGoodsName3 == DoOrNot.Do)
			{
				labelTitleGoodsName3.Text = MotochoWinApp.CorpOperationConfig.GoodsName3ItemName.CutString(15);
			}
			else
			{
				labelTitleGoodsName3.Text = string.Empty;
			}

			// 箱数ラベル表示切替
			if (MotochoWinApp.CorpOperationConfig.ConfigUseTheNoOfInclude2 != DoOrNot.Do)
			{
				// When the second include count is off, SetSlipData puts the box count (or the
				// price-division tag) in the include-2 column and leaves the box column empty, so
				// the titles are moved to match.
				labelTitleTheNoOfInclude2.Text = "箱数";
				labelTitleTheNoOfBox.Text = string.Empty;
			}

			// 備考ラベル表示切替
			if (MotochoWinApp.CorpOperationConfig.ConfigUseDetailRemarkOfBuySlip == DoOrNot.Do)
			{
				// The remark title is only toggled; SetSlipData adds the remark cell to every row
				// either way.
				labelTitleRemark.Text = "備考";
			}
			else
			{
				labelTitleRemark.Text = string.Empty;
			}
		}

		/// <summary>
		///   マウスホイールのスクロール処理
		/// </summary>
		private void BuySlipViewer_MouseWheel(object sender, MouseEventArgs e)
		{
			// スクロールバーが非表示の場合
			if (!flowLayoutPanelDateil.VerticalScroll.Visible)
			{
				// Without a visible scroll bar all rows already fit, so there is nothing to
				// scroll.
				return;
			}

			// マウスの位置を特定
			Point _mousePosition = MousePosition;
			Point _clientMousePosition = flowLayoutPanelDateil.PointToClient(_mousePosition);

			// The wheel event is subscribed on the whole form, so it is ignored unless the pointer
			// is actually over the detail list.
			if (!flowLayoutPanelDateil.ClientRectangle.Contains(_clientMousePosition))
			{
				return;
			}

			int _scroolValue = 0;

			// 上にスクロール
			if (e.Delta > 0)
			{
				// Scrolls by one row pitch, the template panel's height (64 px). The template is
				// removed from the list after loading but is still held by its field, so its size
				// stays valid.
				_scroolValue = flowLayoutPanelDateil.VerticalScroll.Value - panelDetailBase.Size.Height;

				if (_scroolValue < flowLayoutPanelDateil.VerticalScroll.Minimum)
				{
					_scroolValue = flowLayoutPanelDateil.VerticalScroll.Minimum;
				}
			}
				// 下にスクロール
			else
			{
				// A zero Delta also takes this downward branch; the result is clamped to the
				// scroll maximum and then applied as a positive AutoScrollPosition.
				_scroolValue = flowLayoutPanelDateil.VerticalScroll.Value + panelDetailBase.Size.Height;

				if (_scroolValue > flowLayoutPanelDateil.VerticalScroll.Maximum)
				{
					_scroolValue = flowLayoutPanelDateil.VerticalScroll.Maximum;
				}
			}

			// 画面スクロール
			flowLayoutPanelDateil.AutoScrollPosition = new Point(0, _scroolValue);
		}

		#endregion

		#region その他のイベント

		/// <summary>
		///   閉じるボタンクリック
		/// </summary>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			// The designer also sets this button as the form's CancelButton, so the Esc key takes
			// the same path.
			Close();
		}

		/// <summary>
		///   ラベルマウスクリック処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void label_MouseClick(object sender, MouseEventArgs e)
		{
			// 左ボタンシングルクリック以外は処理を行わない
			if (e.Button != MouseButtons.Left || e.Clicks != 1)
			{
				// Right clicks and double clicks leave the current highlight unchanged.
				return;
			}

			// Only labels that sit directly in a row panel are handled; in this form that means
			// the labels added by AddLabelControl.
			if (!(sender is NorlanexLabel) || !((sender as Control).Parent is NorlanexPanel))
			{
				return;
			}

			NorlanexLabel _baseLabel = sender as NorlanexLabel;
			NorlanexPanel _selectPanel = (_baseLabel.Parent) as NorlanexPanel;

			// The highlight colour doubles as a marker: the restore step below finds highlighted
			// labels by comparing against this exact value.
			Color _selectPanelBackColor = Color.FromArgb(223, 231, 241);

			// Un-highlights the previous row. Only labels currently in the highlight colour go
			// back to white, so labels with their own colour, such as the blue price-division
			// tags, are untouched.
			if (_beforePanel != null)
			{
				_beforePanel.BackColor = Color.White;

				foreach (Control _ctrl in _beforePanel.Controls)
				{
					if (_ctrl is NorlanexLabel && (_ctrl as NorlanexLabel).BackColor == _selectPanelBackColor)
					{
						(_ctrl as NorlanexLabel).BackColor = Color.White;
					}
				}
			}

			// Clicking the row that is already selected first resets it to white above and then
			// highlights it again, so it stays selected.
			_beforePanel = _selectPanel;

			_selectPanel.BackColor = _selectPanelBackColor;

			// Only white labels take the highlight, so specially coloured cells keep their colour
			// while the row is selected.
			foreach (Control _ctrl in _selectPanel.Controls)
			{
				if (_ctrl is NorlanexLabel && (_ctrl as NorlanexLabel).BackColor == Color.White)
				{
					(_ctrl as NorlanexLabel).BackColor = _selectPanel.BackColor;
				}
			}
		}

		#endregion

		#endregion

		#region 各種メソッド

		/// <summary>
		///   コントロールのプロパティをコピー
		/// </summary>
		private void ControlPropertiesCopy(Control newControl, Control baseControl)
		{
			// 型が異なる場合は処理を行わない
			if (newControl.GetType() != baseControl.GetType())
			{
				// Both controls must be of the same runtime type; otherwise nothing at all is
				// copied.
				return;
			}

			// Location, Size and Margin are copied as they are, so each clone lands at the same
			// spot inside its row that the template holds inside panelDetailBase, and rows stack
			// with no gap in the top-down flow panel.
			newControl.Margin = baseControl.Margin;
			newControl.Padding = baseControl.Padding;
			newControl.Location = baseControl.Location;
			newControl.Font = baseControl.Font;
			newControl.Size = baseControl.Size;
			newControl.Dock = baseControl.Dock;
			newControl.BackColor = baseControl.BackColor;
			newControl.ForeColor = baseControl.ForeColor;

			// Panels get the border style as well, so every cloned row keeps the template's
			// single-line frame.
			if (newControl is NorlanexPanel)
			{
				(newControl as NorlanexPanel).BorderStyle = (baseControl as NorlanexPanel).BorderStyle;
			}

			if (newControl is NorlanexLabel)
			{
				NorlanexLabel _newLabel = newControl as NorlanexLabel;
				NorlanexLabel _baseLabel = baseControl as NorlanexLabel;

				_newLabel.BorderStyle = _baseLabel.BorderStyle;
				_newLabel.BorderColor = _baseLabel.BorderColor;
				_newLabel.GradientMode = _baseLabel.GradientMode;

				// The gradient design mode is copied only when the template actually draws a
				// gradient, which in the row template is only the line-number label.
				if (_newLabel.GradientMode != NorlanexGradientMode.None)
				{
					_newLabel.GradientDesignMode = _baseLabel.GradientDesignMode;
				}

				// Text, AutoEllipsis, Name and event handlers are not copied; callers set the text
				// and hook the click handler themselves.
				_newLabel.TextAlign = _baseLabel.TextAlign;
				_newLabel.BackColor = _baseLabel.BackColor;
			}
		}

		/// <summary>
		///   明細パネルにラベルを追加
		/// </summary>
		private NorlanexLabel AddLabelControl(String text,
		                                  NorlanexPanel tergetPanel,
		                                  NorlanexLabel templeteLabel)
		{
			NorlanexLabel _label = new NorlanexLabel();

			// Each label is appended to its row, and in Windows Forms an earlier index draws on
			// top. So the order of AddLabelControl calls in SetSlipData decides overlap, for
			// example the box count label stays above the quantity cell it sits inside.
			tergetPanel.Controls.Add(_label);

			ControlPropertiesCopy(_label, templeteLabel);

			_label.Text = text;
			// Every generated label forwards clicks so that clicking anywhere in a row selects the
			// whole row.
			_label.MouseClick += label_MouseClick;

			return _label;
		}

		/// <summary>
		///   仕入伝票データの設定
		/// </summary>
		public Boolean SetSlipData(String databaseName,
		                           int headerID)
		{
			#region 変数宣言

			// Holds the header's NoticeTaxMoney value. It stays 0 if that value does not parse,
			// which then blanks the consumption-tax cell of every row.
			int _insideTaxDivision = 0;
			// Scratch value that is reused for the slip division and for the two header tax
			// settings.
			int _taxTypeDivision = 0;
			decimal _totalBuyMoney = 0;
			decimal _totalConsumptionTaxMoney = 0;
			// Sum of consumption tax over detail rows whose InsideTaxDivision is 1; it is
			// subtracted from the footer total below.
			decimal _insideTaxTotalMoney = 0;

			// Stays false unless both queries complete and the template row has been removed.
			Boolean _result = false;

			#endregion

			// Any exception, including the deliberate one for a missing header, ends up in the
			// empty catch and makes the method return false. Labels and rows already filled by
			// then stay on screen.
			try
			{
				#region ヘッダー

				#region 組立SQLコマンド

				SqlSelectCommandBuilder _sqlCommandBuilder = new SqlSelectCommandBuilder();

				// When SupplierID is 1, the supplier names come from the slip's own columns; for
				// any other supplier they come from the business-connection master.
				_sqlCommandBuilder.Select = @"[SlipHeader].[BuySlipHeaderID]
      ,[SlipHeader].[SlipDivision]
      ,[SlipHeader].[BuyDate]
      ,[SlipHeader].[AdjustmentDate]
      ,[SlipHeader].[SlipNo]
      ,[SlipHeader].[SupplierID]

			,[Supplier].[SupplierCode]

      ,CASE [SlipHeader].[SupplierID] WHEN 1 THEN [SlipHeader].[SupplierName1] ELSE [bcSupplier].[BusinessConnectionName1] END AS [SupplierName1]
      ,CASE [SlipHeader].[SupplierID] WHEN 1 THEN [SlipHeader].[SupplierName2] ELSE [bcSupplier].[BusinessConnectionName2] END AS [SupplierName2]
			,[SlipSupplierPerson].[SupplierChargePersonName]

      ,[SlipHeader].[PayeeID]

      ,[SlipHeader].[DepartmentID]
			,[Department].[DepartmentCode]
			,[Department].[DepartmentName]

      ,[SlipHeader].[ChargePersonID]
			,[Person].[ChargePersonCode]
			,[Person].[ChargePersonName]

      ,[SlipHeader].[ProjectID]
			,[Project].[ProjectCode]
			,[Project].[ProjectName]

      ,[SlipHeader].[Summary]

      ,[SlipHeader].[NoticeTaxMoney]

      ,[SlipHeader].[FreePrintItem1]
      ,[SlipHeader].[FreePrintItem2]
      ,[SlipHeader].[FreePrintItem3]
      ,[SlipHeader].[FreePrintItem4]
      ,[SlipHeader].[FreePrintItem5]

      ,[SlipHeader].[TheNoOfDetailLine]
      ,[SlipHeader].[TheNoOfBreakdownLine]
      ,[SlipHeader].[CreatedProcess]

      ,[SlipHeader].[SlipFlag]
      ,[SlipHeader].[RowVersion]

      ,[SlipHeader].[LastRenewalUserID]
      ,[SlipHeader].[InsertDate]
      ,[SlipHeader].[InsertUser]
      ,[SlipHeader].[UpdateDate]
      ,[SlipHeader].[UpdateUser]

      ,[SlipHeader].[TotalBuyMoney]
      ,[SlipHeader].[TotalConsumptionTaxMoney]

      ,[SlipHeader].[Summary2]
      ,[SlipHeader].[Summary3]

			,[PayeeInfo].[InsideTaxDivisionConfig]

			,[ClosingDateDivisionCategory].[ClosingDateDivisionCategoryCode]
			,[ClosingDateDivisionCategory].[ClosingDateDivisionCategoryName]
";

				// Because the detail table is inner-joined, a header with no detail rows returns
				// nothing and the load fails. A header with several details returns several
				// identical header rows, of which only the first is read. Every other inner join
				// also drops the header if its master row is missing.
				_sqlCommandBuilder.From = @"[dbo].[tbBuySlipHeader] AS [SlipHeader]
INNER JOIN [dbo].[tbBuySlipDetail] AS [SlipDetail] ON ([SlipHeader].[BuySlipHeaderID] = [SlipDetail].[BuySlipHeaderID])
INNER JOIN [dbo].[tbSupplier] AS [Supplier] ON ([SlipHeader].[SupplierID] = [Supplier].[SupplierID])
INNER JOIN [dbo].[tbBusinessConnection] AS [bcSupplier] ON ([Supplier].[BusinessConnectionID] = [bcSupplier].[BusinessConnectionID])

INNER JOIN [dbo].[tbSupplier] AS [Payee] ON ([SlipHeader].[PayeeID] = [Payee].[SupplierID])
INNER JOIN [dbo].[tbBusinessConnection] AS [bcPayee] ON ([Payee].[BusinessConnectionID] = [bcPayee].[BusinessConnectionID])
INNER JOIN [dbo].[tbPayeeInfo] AS [PayeeInfo] ON ([PayeeInfo].[PayeeID] = [Payee].[SupplierID])
INNER JOIN [dbo].[tbPayClosingDateDivisionCategory] AS [ClosingDateDivisionCategory] ON ([ClosingDateDivisionCategory].[ClosingDateDivisionCategoryID] = [PayeeInfo].[ClosingDateDivisionID])

INNER JOIN [dbo].[tbDepartment] AS [Department] ON ([SlipHeader].[DepartmentID] = [Department].[DepartmentID])
INNER JOIN [dbo].[tbChargePerson] AS [Person] ON ([SlipHeader].[ChargePersonID] = [Person].[ChargePersonID])
INNER JOIN [dbo].[tbProject] AS [Project] ON ([SlipHeader].[ProjectID] = [Project].[ProjectID])
LEFT OUTER JOIN [dbo].[tbBuySlipSupplierChargePerson] AS [SlipSupplierPerson] ON ([SlipHeader].[BuySlipHeaderID] = [SlipSupplierPerson].[BuySlipHeaderID])
";

				// The header ID goes in as a parameter, not as concatenated text.
				_sqlCommandBuilder.Where = "[SlipHeader].[BuySlipHeaderID] = @HeaderID";

				#endregion

				#region 実行

				// The connection string is chosen by database name, so the same viewer can show
				// slips from whichever company database the caller names.
				String _connectionString = MotochoWinApp.AppContainer.BugyoDBConfig.GetCorpConnectionString(databaseName);

				CorpOperationConfig_SA _corpConfig = MotochoWinApp.CorpOperationConfig;

				// With AlignCodeFigure set, code widths and padding come from the target
				// database's own configuration. The column titles set in Load still read the
				// app-wide configuration.
				if (Settings.Default.AlignCodeFigure)
				{
					_corpConfig = new CorpOperationConfig_SA(_connectionString);
				}

				using (SqlConnection _connection = new SqlConnection(_connectionString))
				{
					using (SqlCommand _sqlCommand = new SqlCommand(_sqlCommandBuilder.ToSQL(), _connection))
					{
						_sqlCommand.Parameters.Clear();
						_sqlCommand.Parameters.AddWithValue("@HeaderID", headerID);

						_connection.Open();

						SqlDataReader _reader = _sqlCommand.ExecuteReader();

						#region ヘッダー情報取得

						// No header row raises a bare exception, so the caller only sees false.
						if (_reader.HasRows && _reader.Read())
						{
							int.TryParse(_reader["SlipDivision"].ToString(), out _taxTypeDivision);

							// Values 0 to 3 each set a text and colour pair; any other value
							// leaves the designer's default text on its yellow background.
							switch (_taxTypeDivision)
							{
								case 0:
									labelSlipDivisionName.Text = "掛仕入";
									labelSlipDivisionName.BackColor = Color.Yellow;
									labelSlipDivisionName.ForeColor = Color.Black;

									break;

								case 1:
									labelSlipDivisionName.Text = "現金仕入";
									labelSlipDivisionName.BackColor = Color.Lime;
									labelSlipDivisionName.ForeColor = Color.Black;

									break;

								case 2:
									labelSlipDivisionName.Text = "未払買入";
									labelSlipDivisionName.BackColor = Color.Aqua;
									labelSlipDivisionName.ForeColor = Color.Black;
									break;

								case 3:
									labelSlipDivisionName.Text = "現金買入";
									labelSlipDivisionName.BackColor = Color.Red;
									labelSlipDivisionName.ForeColor = Color.White;
									break;
							}

							DateTime _setDate;
							// If parsing fails, TryParse leaves DateTime.MinValue, and that value
							// is still formatted and shown.
							DateTime.TryParse(_reader["BuyDate"].ToString(), out _setDate);

							labelBuyDate.Text = ((NorlanexFullDateTime)(NorlanexDate)_setDate).ToString(MotochoWinApp.AppContainer.LongDateFormatJP);

							// The same variable is overwritten here, so a bad adjustment date
							// shows MinValue rather than the buy date.
							DateTime.TryParse(_reader["AdjustmentDate"].ToString(), out _setDate);

							labelAdjustmentDate.Text =
								((NorlanexFullDateTime)(NorlanexDate)_setDate).ToString(MotochoWinApp.AppContainer.LongDateFormatJP);

							// Slip and supplier codes are reformatted to the configured digit
							// count and padding type before display.
							labelSlipNo.Text = NorlanexCodeConvert.Format(_reader["SlipNo"].ToString(),
							                                          _corpConfig.TheNoOfSlipsNumberFigure,
							                                          _corpConfig.PaddingTypeOfSlipNo);

							labelSupplierCode.Text = NorlanexCodeConvert.Format(_reader["SupplierCode"].ToString(),
							                                                _corpConfig.TheNoOfSupplierCodeFigure,
							                                                _corpConfig.PaddingTypeOfSupplierCode);


							labelSupplierName1.Text = _reader["SupplierName1"].ToString();
							labelSupplierName2.Text = _reader["SupplierName2"].ToString();

							labelSupplierChargePersonName.Text = _reader["SupplierChargePersonName"].ToString();

							// The parsed value is kept in _insideTaxDivision, which later decides
							// whether row tax cells are shown and how the footer total is
							// computed.
							if (int.TryParse(_reader["NoticeTaxMoney"].ToString(), out _taxTypeDivision))
							{
								_insideTaxDivision = _taxTypeDivision;

								switch (_taxTypeDivision)
								{
									case 0:
										labelNoticeTaxMoneyName.Text = "伝票単位";
										break;
									case 1:
										labelNoticeTaxMoneyName.Text = "請求書単位";
										break;
									case 2:
										labelNoticeTaxMoneyName.Text = "免税";
										break;
									case 3:
										labelNoticeTaxMoneyName.Text = "無税";
										break;
									case 4:
										labelNoticeTaxMoneyName.Text = "明細単位";
										break;
									case 5:
										labelNoticeTaxMoneyName.Text = "明細請求書単位";
										break;
									case 6:
										labelNoticeTaxMoneyName.Text = "明細伝票単位";
										break;
								}
							}
							else
							{
								// A missing or non-numeric value clears the label. A number
								// outside 0 to 6 leaves it as it is, empty from the designer.
								labelNoticeTaxMoneyName.Text = string.Empty;
							}

							labelClosingDateDivisionCategoryName.Text =
								_reader["ClosingDateDivisionCategoryName"].ToString();

							if (int.TryParse(_reader["InsideTaxDivisionConfig"].ToString(), out _taxTypeDivision))
							{
								if (_taxTypeDivision == 1)
								{
									// The suffix is joined with a full-width space; values other
									// than 1 and 2 add no suffix.
									labelClosingDateDivisionCategoryName.Text += "　税抜";
								}
								else if (_taxTypeDivision == 2)
								{
									labelClosingDateDivisionCategoryName.Text += "　税込";
								}
							}

							// A code that is blank or all zeros, for example "000", trims to an
							// empty string, so both the code and name labels stay empty. "0010"
							// trims to "10" and is shown formatted.
							if (_reader["ChargePersonCode"].ToString().TrimStart('0').Trim().Length > 0)
							{
								labelChargePersonCode.Text = NorlanexCodeConvert.Format(_reader["ChargePersonCode"].ToString(),
								                                                    _corpConfig.TheNoOfChargePersonCodeFigure,
								                                                    _corpConfig.PaddingTypeOfChargePersonCode);

								labelChargePersonName.Text = _reader["ChargePersonName"].ToString();
							}

							if (_reader["DepartmentCode"].ToString().TrimStart('0').Trim().Length > 0)
							{
								labelDepartmentCode.Text = NorlanexCodeConvert.Format(_reader["DepartmentCode"].ToString(),
								                                                  _corpConfig.TheNoOfDepartmentCodeFigure,
								                                                  _corpConfig.PaddingTypeOfDepartmentCode);

								labelDepartmentName.Text = _reader["DepartmentName"].ToString();
							}

							if (_reader["ProjectCode"].ToString().TrimStart('0').Trim().Length > 0)
							{
								labelProjectCode.Text = NorlanexCodeConvert.Format(_reader["ProjectCode"].ToString(),
								                                               _corpConfig.TheNoOfProjectCodeFigure,
								                                               _corpConfig.PaddingTypeOfProjectCode);

								labelProjectName.Text = _reader["ProjectName"].ToString();
							}

							// All three summaries are filled even when Load has hidden the second
							// or third row.
							labelSummary.Text = _reader["Summary"].ToString();
							labelSummary2.Text = _reader["Summary2"].ToString();
							labelSummary3.Text = _reader["Summary3"].ToString();

							// Footer totals come from the header, not from summing rows; a value
							// that does not parse stays 0.
							decimal.TryParse(_reader["TotalBuyMoney"].ToString(), out _totalBuyMoney);
							decimal.TryParse(_reader["TotalConsumptionTaxMoney"].ToString(), out _totalConsumptionTaxMoney);
						}
						else
						{
							throw new Exception();
						}

						// The reader is closed explicitly because it is not wrapped in a using
						// block.
						_reader.Close();
						_connection.Close();

						#endregion
					}
				}

				#endregion

				#endregion

				#region 明細

				#region 明細情報検索

				// The detail query opens a fresh connection with the same connection string.
				using (SqlConnection _connection = new SqlConnection(_connectionString))
				{
					// Details are read in line order, and the inner joins mean a detail whose
					// goods, warehouse or tax-ratio master is missing is silently left out.
					using (SqlCommand _sqlCommand = new SqlCommand(@"SELECT 
       [SlipDetail].[BuySlipDetailID]
      ,[SlipDetail].[DetailLineNo]
      ,[SlipDetail].[BreakdownLineNo]

      ,[SlipDetail].[WarehouseID]
			,[Warehouse].[WarehouseCode]
			,[Warehouse].[WarehouseName]

      ,[SlipDetail].[GoodsID]
      ,[SlipDetail].[DetailDivision]
      ,[SlipDetail].[DetailDivisionCategoryID]
      ,[SlipDetail].[RelationDivision]
      ,[SlipDetail].[SelectedGoodsCodeKind]

      ,[Goods].[GoodsCode]
			,[Goods].[GoodsSubCode1]
			,[Goods].[GoodsSubCode2]
			,[Goods].[GoodsSubCode3]
			,[Goods].[GoodsSubCode4]

      ,[SlipDetail].[GoodsName1]
      ,[SlipDetail].[GoodsName2]
      ,[SlipDetail].[GoodsName3]
      ,[SlipDetail].[GoodsName4]
      ,[SlipDetail].[GoodsName5]
      ,[SlipDetail].[GoodsName6]
      ,[SlipDetail].[OrderNo]

      ,[SlipDetail].[TheNoOfInclude1]
      ,[SlipDetail].[TheNoOfInclude2]
      ,[SlipDetail].[TheNoOfBox]
      ,[SlipDetail].[Quantity]
      ,[SlipDetail].[Unit]
      ,[SlipDetail].[UnitPrice]
      ,[SlipDetail].[BuyMoney]
      ,[SlipDetail].[ConsumptionTaxMoney]
      ,[SlipDetail].[TaxationDivisionID]
      ,[SlipDetail].[TaxRatioDivisionID]
      
			,[SlipDetail].[DeclareStatementCalcDivisionID]
      ,[SlipDetail].[InsideTaxDivision]
      ,[SlipDetail].[Remark]
      ,[SlipDetail].[DecimalTheNoOfInclude1]
      ,[SlipDetail].[DecimalTheNoOfInclude2]
      ,[SlipDetail].[DecimalTheNoOfBox]
      ,[SlipDetail].[DecimalQuantity]
      ,[SlipDetail].[DecimalUnitPrice]
      ,[SlipDetail].[TheNoOfStockDetailLine]
      ,[SlipDetail].[DetailBreakdownType]
      ,[SlipDetail].[PriceDivision]
      ,[SlipDetail].[PriceDivisionQuantity]

			,[TaxRatioDiv].[TaxRatio]

FROM [dbo].[tbBuySlipDetail] AS [SlipDetail]
INNER JOIN [dbo].[tbGoods] AS [Goods] ON ([SlipDetail].[GoodsID] = [Goods].[GoodsID])
INNER JOIN [dbo].[tbWarehouse] AS [Warehouse] ON ([SlipDetail].[WarehouseID] = [Warehouse].[WarehouseID])
INNER JOIN [dbo].[tbTaxRatioDivision] AS [TaxRatioDiv] ON ([SlipDetail].[TaxRatioDivisionID] = [TaxRatioDiv].[TaxRatioDivisionID])

WHERE [SlipDetail].[BuySlipHeaderID] = @HeaderID
ORDER BY [SlipDetail].[DetailLineNo]", _connection))
					{
						_sqlCommand.Parameters.Clear();
						_sqlCommand.Parameters.AddWithValue("@HeaderID", headerID);

						_connection.Open();

						SqlDataReader _reader = _sqlCommand.ExecuteReader();

						if (_reader.HasRows)
						{
							// Each row read here becomes one row panel; zero rows leave only the
							// totals to be filled.
							while (_reader.Read())
							{
								int _relationDivision = 0;
								int _lineNo = 0;

								// _lineNo is a scratch variable reused for every later integer
								// parse in this row. The stored line number is zero-based, so a
								// stored 0 is shown as "1".
								int.TryParse(_reader["DetailLineNo"].ToString(), out _lineNo);
								_lineNo++;

								String _lineNoStr = _lineNo.ToString();

								#region 明細情報用のパネル

								decimal _taxRatio = 0;
								NorlanexPanel _detailPanel = new NorlanexPanel();

								// Each row starts as a copy of the template panel's size, border
								// and colours.
								ControlPropertiesCopy(_detailPanel, panelDetailBase);

								#region 行

								AddLabelControl(_lineNoStr, _detailPanel, labelDetailLineNo);

								#endregion

								#region 区分

								// The detail division is kept in _relationDivision and drives
								// colours, money and tax handling further down; it is 0 if the
								// value does not parse.
								int.TryParse(_reader["DetailDivision"].ToString(), out _relationDivision);

								NorlanexLabel _label = AddLabelControl(_relationDivision.ToString(), _detailPanel, labelDetailDivision);

								// Divisions 1 and 2 show their number in red.
								if (_relationDivision == 1 || _relationDivision == 2)
								{
									_label.ForeColor = Color.Red;
								}

								#endregion

								#region 商品コード

								// This is a direct unboxing, so the column must arrive as a byte.
								// Any other type throws, and the whole load returns false.
								Byte _selectedGoodsCodeKind = (Byte)_reader["SelectedGoodsCodeKind"];

								// A kind that matches none of the cases adds no goods-code cell,
								// leaving a gap in the row.
								switch (_selectedGoodsCodeKind)
								{
									case (Byte)SelectedGoodsCodeKind.GoodsCode:

										AddLabelControl(NorlanexCodeConvert.Format(_reader["GoodsCode"].ToString(),
										                                       _corpConfig.TheNoOfGoodsCodeFigure,
										                                       _corpConfig.PaddingTypeOfGoodsCode),
										                                       _detailPanel,
										                                       labelGoodsCode);
										break;

									case (Byte)SelectedGoodsCodeKind.SubCode1:

										// Sub codes are formatted with a digit count only; only
										// the main goods code also passes a padding type.
										AddLabelControl(NorlanexCodeConvert.Format(_reader["GoodsSubCode1"].ToString(),
										                                       _corpConfig.TheNoOfSubCode1CodeFigure),
										                                       _detailPanel,
										                                       labelGoodsCode);
										break;

									case (Byte)SelectedGoodsCodeKind.SubCode2:

										AddLabelControl(NorlanexCodeConvert.Format(_reader["GoodsSubCode2"].ToString(),
										                                       _corpConfig.TheNoOfSubCode2CodeFigure),
										                                       _detailPanel,
										                                       labelGoodsCode);
										break;

									case (Byte)SelectedGoodsCodeKind.SubCode3:

										AddLabelControl(NorlanexCodeConvert.Format(_reader["GoodsSubCode3"].ToString(),
										                                       _corpConfig.TheNoOfSubCode3CodeFigure),
										                                       _detailPanel,
										                                       labelGoodsCode);
										break;

									case (Byte)SelectedGoodsCodeKind.SubCode4:

										AddLabelControl(NorlanexCodeConvert.Format(_reader["GoodsSubCode4"].ToString(),
										                                       _corpConfig.TheNoOfSubCode4CodeFigure),
										                                       _detailPanel,
										                                       labelGoodsCode);
										break;
								}

								#endregion

								#region 商品名

								AddLabelControl(_reader["GoodsName1"].ToString(),
								                _detailPanel,
								                labelGoodsName1);

								if (_corpConfig.ConfigUseGoodsName2 == DoOrNot.Do)
								{
									AddLabelControl(_reader["GoodsName2"].ToString(),
									                _detailPanel,
									                labelGoodsName2);
								}
								else
								{
									// An empty label is still added so that the row keeps the
									// bordered cell even when the column is turned off.
									AddLabelControl(string.Empty,
									                _detailPanel,
									                labelGoodsName2);
								}

								if (_corpConfig.ConfigUseGoodsName3 == DoOrNot.Do)
								{
									AddLabelControl(_reader["GoodsName3"].ToString(),
									                _detailPanel,
									                labelGoodsName3);
								}
								else
								{
									AddLabelControl(string.Empty,
									                _detailPanel,
									                labelGoodsName3);
								}

								#endregion

								#region オーダーNo

								AddLabelControl(_reader["OrderNo"].ToString(),
								                _detailPanel,
								                labelOrderNo);

								#endregion

								#region 倉庫

								// Same all-zero rule as the header codes: a warehouse code made
								// only of zeros shows an empty cell.
								if (_reader["WarehouseCode"].ToString().TrimStart('0').Trim().Length > 0)
								{
									AddLabelControl(NorlanexCodeConvert.Format(_reader["WarehouseCode"].ToString(),
									                                       _corpConfig.TheNoOfWarehouseCodeFigure,
									                                       _corpConfig.PaddingTypeOfWarehouseCode),
									                                       _detailPanel,
									                                       labelWarehouseCode);
								}
								else
								{
									AddLabelControl(string.Empty,
									                _detailPanel,
									                labelWarehouseCode);
								}

								#endregion

								#region 入数

								decimal _theNoOfInclude1value;

								if (decimal.TryParse(_reader["TheNoOfInclude1"].ToString(), out _theNoOfInclude1value))
								{
									// The decimal count comes from the matching Decimal column; if
									// it does not parse, _lineNo becomes 0.
									int.TryParse(_reader["DecimalTheNoOfInclude1"].ToString(), out _lineNo);

									AddLabelControl(_theNoOfInclude1value.ToString(_lineNo, true, false),
									                _detailPanel,
									                labelTheNoOfInclude1);
								}
								else
								{
									AddLabelControl(string.Empty,
									                _detailPanel,
									                labelTheNoOfInclude1);
								}

								#endregion

								#region 入数２または箱数

								// With the second include count on, this column shows it.
								// Otherwise it shows the box count, or a price-division tag,
								// depending on PriceDivision.
								if (_corpConfig.ConfigUseTheNoOfInclude2 == DoOrNot.Do)
								{
									if (decimal.TryParse(_reader["TheNoOfInclude2"].ToString(), out _theNoOfInclude1value))
									{
										int.TryParse(_reader["DecimalTheNoOfInclude2"].ToString(), out _lineNo);

										AddLabelControl(_theNoOfInclude1value.ToString(_lineNo, true, false),
										                _detailPanel,
										                labelTheNoOfInclude2);
									}
									else
									{
										AddLabelControl(string.Empty,
										                _detailPanel,
										                labelTheNoOfInclude2);
									}
								}
									// 価格区分によって表示を切り替える
								else if (int.TryParse(_reader["PriceDivision"].ToString(), out _lineNo))
								{
									// Price division 0 means the box count belongs in this column.
									if (_lineNo == 0)
									{
										if (decimal.TryParse(_reader["TheNoOfBox"].ToString(), out _theNoOfInclude1value))
										{
											int.TryParse(_reader["DecimalTheNoOfBox"].ToString(), out _lineNo);

											AddLabelControl(_theNoOfInclude1value.ToString(_lineNo, true, false),
											                _detailPanel,
											                labelTheNoOfInclude2);
										}
										else
										{
											AddLabelControl(string.Empty,
											                _detailPanel,
											                labelTheNoOfInclude2);
										}
									}
									else
									{
										// A non-zero price division shows a blue tag numbered one
										// higher, so PriceDivision 1 is shown with the number 2.
										_label = AddLabelControl("単価区分" + (_lineNo + 1), _detailPanel, labelTheNoOfInclude2);

										_label.BackColor = Color.Blue;
										_label.ForeColor = Color.White;
									}
								}
								else
								{
									AddLabelControl(string.Empty,
									                _detailPanel,
									                labelTheNoOfInclude2);
								}

								#endregion

								#region 箱数または数量

								// Price division 0 shows the ordinary quantity; any other value
								// shows PriceDivisionQuantity instead. A non-numeric price
								// division leaves the quantity blank.
								if (int.TryParse(_reader["PriceDivision"].ToString(), out _lineNo))
								{
									if (_lineNo == 0)
									{
										// The box column is filled only when the second include
										// count is on; otherwise the box value has already been
										// shown in the include-2 column above.
										if (_corpConfig.ConfigUseTheNoOfInclude2 == DoOrNot.Do)
										{
											if (decimal.TryParse(_reader["TheNoOfBox"].ToString(), out _theNoOfInclude1value))
											{
												int.TryParse(_reader["DecimalTheNoOfBox"].ToString(), out _lineNo);

												AddLabelControl(_theNoOfInclude1value.ToString(_lineNo, true, false),
												                _detailPanel,
												                labelTheNoOfBox);
											}
											else
											{
												AddLabelControl(string.Empty,
												                _detailPanel,
												                labelTheNoOfBox);
											}
										}

										if (decimal.TryParse(_reader["Quantity"].ToString(), out _theNoOfInclude1value))
										{
											int.TryParse(_reader["DecimalQuantity"].ToString(), out _lineNo);

											_label = AddLabelControl(_theNoOfInclude1value.ToString(_lineNo, true, false),
											                         _detailPanel,
											                         labelQuantity);

											// Negative quantities are shown in red.
											if (_theNoOfInclude1value < 0)
											{
												_label.ForeColor = Color.Red;
											}
										}
										else
										{
											AddLabelControl(string.Empty,
											                _detailPanel,
											                labelQuantity);
										}
									}
									else
									{
										// In the price-division case the box column gets the same
										// blue tag as above, but only when the include-2 column is
										// occupied by its own value.
										if (_corpConfig.ConfigUseTheNoOfInclude2 == DoOrNot.Do)
										{
											_label = AddLabelControl("単価区分" + (_lineNo + 1), _detailPanel, labelTheNoOfBox);

											_label.BackColor = Color.Blue;
											_label.ForeColor = Color.White;
										}

										// The decimal count still comes from DecimalQuantity, even
										// though the value comes from PriceDivisionQuantity.
										if (decimal.TryParse(_reader["PriceDivisionQuantity"].ToString(), out _theNoOfInclude1value))
										{
											int.TryParse(_reader["DecimalQuantity"].ToString(), out _lineNo);

											_label = AddLabelControl(_theNoOfInclude1value.ToString(_lineNo, true, false),
											                         _detailPanel,
											                         labelQuantity);

											if (_theNoOfInclude1value < 0)
											{
												_label.ForeColor = Color.Red;
											}
										}
										else
										{
											AddLabelControl(string.Empty,
											                _detailPanel,
											                labelQuantity);
										}
									}
								}
								else
								{
									AddLabelControl(string.Empty,
									                _detailPanel,
									                labelQuantity);
								}

								#endregion

								#region 単位

								AddLabelControl(_reader["Unit"].ToString(),
								                _detailPanel,
								                labelUnit);

								#endregion

								#region 単価

								// Unlike other columns, no label at all is added when the unit
								// price does not parse, so that cell is missing rather than blank.
								if (decimal.TryParse(_reader["UnitPrice"].ToString(), out _theNoOfInclude1value))
								{
									int.TryParse(_reader["DecimalUnitPrice"].ToString(), out _lineNo);

									AddLabelControl(_theNoOfInclude1value.ToString(_lineNo, true, false),
									                _detailPanel,
									                labelUnitPrice);
								}

								#endregion

								#region 金額

								decimal _totalMoney = 0;
								decimal _Money = 0;
								decimal _consumptionTaxMoney = 0;

								decimal.TryParse(_reader["BuyMoney"].ToString(), out _Money);
								decimal.TryParse(_reader["ConsumptionTaxMoney"].ToString(), out _consumptionTaxMoney);

								// The money shown depends on the row's InsideTaxDivision, except
								// for detail division 7, which always shows the tax amount itself.
								if (int.TryParse(_reader["InsideTaxDivision"].ToString(), out _lineNo))
								{
									if (_relationDivision == 7)
									{
										_totalMoney = _consumptionTaxMoney;
									}
									else if (_lineNo == 1)
									{
										// Division 1 shows the money alone and adds the row's tax
										// into _insideTaxTotalMoney for the footer.
										_totalMoney = _Money;
										_insideTaxTotalMoney += _consumptionTaxMoney;
									}
									else if (_lineNo == 2)
									{
										// Division 2 shows money plus tax, so 1,000 with 100 tax
										// shows 1,100.
										_totalMoney = _Money + _consumptionTaxMoney;
									}
									else
									{
										// Any other division shows 0 rather than leaving the cell
										// blank.
										_totalMoney = 0;
									}

									_label = AddLabelControl(_totalMoney.ToString(0, true, false), _detailPanel, labelBuyMoney);

									if (_totalMoney < 0)
									{
										_label.ForeColor = Color.Red;
									}
								}
								else
								{
									AddLabelControl(string.Empty, _detailPanel, labelBuyMoney);
								}

								#endregion

								#region 課税区分

								// Taxation labels are added only for detail divisions below 6; IDs
								// outside 1 to 4 add no label.
								if (_relationDivision < 6 && int.TryParse(_reader["TaxationDivisionID"].ToString(), out _lineNo))
								{
									if (_lineNo == 1)
									{
										_label = AddLabelControl("不課税", _detailPanel, labelInsideTaxDivisionName);
									}
									else if (_lineNo == 2)
									{
										// Taxation 2 compares InsideTaxDivision as text, so only
										// the exact string "2" gives the red label; everything
										// else gives the blue one.
										if (_reader["InsideTaxDivision"].ToString() == "2")
										{
											_label = AddLabelControl("税込", _detailPanel, labelInsideTaxDivisionName);
											_label.ForeColor = Color.Red;
										}
										else
										{
											_label = AddLabelControl("税抜", _detailPanel, labelInsideTaxDivisionName);
											_label.ForeColor = Color.Blue;
										}
									}
									else if (_lineNo == 3)
									{
										_label = AddLabelControl("非課税", _detailPanel, labelInsideTaxDivisionName);
									}
									else if (_lineNo == 4)
									{
										_label = AddLabelControl("免税", _detailPanel, labelInsideTaxDivisionName);
									}
								}

								// The ratio comes from the joined tax-ratio table and stays 0 if
								// it does not parse.
								decimal.TryParse(_reader["TaxRatio"].ToString(), out _taxRatio);

								#endregion

								#region 課税率

								if (_taxRatio != 0)
								{
									// A ratio of 0 adds no label. Otherwise 10 shows as "10.0%",
									// and 0.5 shows as ".5%" because the format has no forced
									// leading digit.
									_label = AddLabelControl(_taxRatio.ToString("#.0") + "%", _detailPanel, labelTaxRatio);
								}

								#endregion

								#region 消費税額

								// The tax cell is blank for division 7 rows, since their tax is
								// already shown as money, and for every row when the header value
								// is 0 or 6.
								if (_relationDivision == 7 || _insideTaxDivision == 0 || _insideTaxDivision == 6)
								{
									AddLabelControl(string.Empty,
									                _detailPanel,
									                labelConsumptionTaxMoney);
								}
								else
								{
									_label = AddLabelControl(_consumptionTaxMoney.ToString(0, true, false),
									                         _detailPanel,
									                         labelConsumptionTaxMoney);

									// The red colour follows the row's displayed money, not the
									// tax itself, so it never turns red when the money fell back
									// to 0.
									if (_totalMoney < 0)
									{
										_label.ForeColor = Color.Red;
									}
								}

								#endregion

								#region 備考

								AddLabelControl(_reader["Remark"].ToString(),
								                _detailPanel,
								                labelRemark);

								#endregion

								#endregion

								// The finished row joins the top-down flow after the template and
								// the rows before it.
								flowLayoutPanelDateil.Controls.Add(_detailPanel);
							}
						}

						#endregion

						#region 合計and消費税合計&税抜金額&税込金額

						// Footer amounts are shown as whole numbers with thousands separators.
						labelTotalBuyMoney.Text = _totalBuyMoney.ToString("#,##0");
						labelTotalConsumptionTaxMoney.Text = _totalConsumptionTaxMoney.ToString("#,##0");

						// For header values 1 and 5, tax on division-1 rows is taken back out. For
						// example, a total of 10,000 with 1,000 tax and row taxes of 300 and 200
						// gives 10,500; any other value gives 11,000.
						if (_insideTaxDivision == 1 || _insideTaxDivision == 5)
						{
							labelInsideTaxTotalBuyMoney.Text =
								(_totalBuyMoney + _totalConsumptionTaxMoney - _insideTaxTotalMoney).ToString("#,##0");
						}
						else
						{
							labelInsideTaxTotalBuyMoney.Text = (_totalBuyMoney + _totalConsumptionTaxMoney).ToString("#,##0");
						}

						#endregion
					}
				}

				#endregion

				// The template row leaves the list only on success; if loading fails, its
				// placeholder text stays visible. Nothing clears earlier rows, so a second call
				// appends another full set.
				flowLayoutPanelDateil.Controls.Remove(panelDetailBase);

				_result = true;
			}
			catch (Exception) {}

			// false means the header was missing or some step threw; the caller gets no reason.
			return _result;
		}

		#endregion

		/// <summary>
		/// The row panel highlighted last, or null before the first click; it is used to undo that
		/// highlight.
		/// </summary>
		private NorlanexPanel _beforePanel;

		/// <summary>
		///   コンストラクタ
		/// </summary>
		public BuySlipViewer()
		{
			InitializeComponent();

			// The wheel handler is attached here, not in the designer, and it listens on the whole
			// form; the handler itself filters by pointer position.
			MouseWheel += BuySlipViewer_MouseWheel;
		}
	}
}
