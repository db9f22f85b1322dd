using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Norlanex.Types;
using System.Globalization;

namespace Norlanex.Win.Controls
{
	/// <summary>
	/// 日付データに対するデータグリッドビューセルフィールドのエディティングコントロール
	/// </summary>
	/// <remarks></remarks>
	[ToolboxItem(false)]
	public class NorlanexDataGridViewDateMaskedTextBoxEditingControl : NorlanexDateMaskedTextBox, IDataGridViewEditingControl
	{
		#region Property Variable

		private DataGridView _dataGridView;
		private int _rowIndex;
		private bool _valueChanged;

		#endregion

		#region Properties

		/// <summary>
		/// 編集コントロールが表示している値を取得する/設定する。
		/// </summary>
		/// <value></value>
		/// <returns>編集コントロールを表示している値。</returns>
		/// <remarks></remarks>
		public object EditingControlFormattedValue
		{
			get
			{
				return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
			}
			set
			{
				// Only a non-empty string that DateTime.TryParse accepts under the current culture
				// is applied; null, empty or unparsable input leaves DateTimeValue as it was.
				string _tmp_   = value as string;
				DateTime _date ;
				if(!string.IsNullOrEmpty(_tmp_) && DateTime.TryParse(_tmp_,out _date))
				{
					DateTimeValue = _date;
				}
			}
		}

		/// <summary>
		/// コントロールを含んでいるDataGridViewを取得する/設定する。
		/// </summary>
		/// <value></value>
		/// <returns>編集コントロールを含んでいるDataGridView。</returns>
		/// <remarks></remarks>
		public DataGridView EditingControlDataGridView
		{
			get
			{
				return _dataGridView;
			}
			set
			{
				_dataGridView = value;
			}
		}

		/// <summary>
		/// 編集のためにコントロールが配置されているセルの行のインデックスを取得する/設定する。
		/// </summary>
		/// <value></value>
		/// <returns>編集のためにコントロールを配置したセルの行のインデックス。</returns>
		/// <remarks></remarks>
		public int EditingControlRowIndex
		{
			get
			{
				return _rowIndex;
			}
			set
			{
				_rowIndex = value;
			}
		}

		/// <summary>
		/// 編集コントロールで表示される値が変更されているかどうかを取得する/設定する。
		/// </summary>
		/// <value></value>
		/// <returns>編集コントロールの値が変更されている場合はtrue。それ以外の場合はfalse。</returns>
		/// <remarks></remarks>
		public bool EditingControlValueChanged
		{
			get
			{
				return _valueChanged;
			}
			set
			{
				_valueChanged = value;
			}
		}

		/// <summary>
		/// 編集コントロールに影響のある場合に使用されるカーソルを取得する。
		/// </summary>
		/// <value></value>
		/// <returns>実行時にセルの編集パネルにカーソル (Cursorプロパティ)設定を使用する場合はnullに設定されます。</returns>
		/// <remarks></remarks>
		public Cursor EditingPanelCursor
		{
			get
			{
				return Cursor;
			}
		}

		/// <summary>
		/// コントロールの外観に影響する値を編集コントロールが変更した場合、セルの境界線を再配置するか
		/// </summary>
		/// <value></value>
		/// <returns>コントロールの外観に影響する値を編集コントロールが変更した場合はtrue。それ以外の場合はfalse。</returns>
		/// <remarks></remarks>
		public bool RepositionEditingControlOnValueChange
		{
			get
			{
				return false;
			}
		}

		#endregion Properties

		#region Constructors

		/// <summary>
		/// 編集コントロールを生成
		/// </summary>
		/// <remarks></remarks>
		public NorlanexDataGridViewDateMaskedTextBoxEditingControl()
		{
			TabStop = false;
		}
		#endregion

		#region IDataGridViewEditingControl メンバ

		/// <summary>
		/// 編集中のセルの値を取得する
		/// </summary>
		/// <param name="context">現在編集中のセルを格納しているDataGridViewの状態</param>
		/// <returns>編集中のセルの値</returns>
		/// <remarks>
		/// DataGridViewDataErrorContextsに格納される現在のDataGridViewの状態に応じて、様々な値で当メソッドが呼ばれる
		/// 詳細はMSDNの「DataGridViewCell.GetFormattedValueメソッド」を参照
		/// </remarks>
		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
		{
			DateTime? dtResult;

			dtResult = null;

			try
			{
				// Format設定
				string _tmp_ = GetText(true).Trim();
				CultureInfo _pro_;
				// The ChristianFull and ChristianShort era formats are parsed with the invariant
				// culture, and every other format with ja-JP using the Japanese calendar, so era
				// text in the box can be read back as a date.
				if(EraFormat == EraFormatType.ChristianFull || EraFormat == EraFormatType.ChristianShort)
				{
					_pro_=CultureInfo.InvariantCulture;
				}
				else
				{
					_pro_ = new CultureInfo("ja-JP");
					_pro_.DateTimeFormat.Calendar = new JapaneseCalendar();
				}
				// DateTime.Parse throws on text it cannot read, such as a partly typed mask, and
				// the catch turns that into a null value instead of an error.
				dtResult = DateTime.Parse(_tmp_, _pro_);
			}
			catch
			{
				dtResult = null;
			}

			return dtResult;
		}

		/// <summary>
		/// 編集コントロールにセルスタイルを適用する
		/// </summary>
		/// <param name="dataGridViewCellStyle">セルに適用するDataGridViewCellStyle</param>
		/// <remarks></remarks>
		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
		{
			// Apply DataGridViewCellStyle
			Font      = dataGridViewCellStyle.Font;
			ForeColor = dataGridViewCellStyle.ForeColor;
			BackColor = dataGridViewCellStyle.BackColor;

			switch(dataGridViewCellStyle.Alignment)
			{
				case DataGridViewContentAlignment.BottomCenter:
				case DataGridViewContentAlignment.MiddleCenter:
				case DataGridViewContentAlignment.TopCenter:
					TextAlign = HorizontalAlignment.Center;
					break;

				case DataGridViewContentAlignment.BottomRight:
				case DataGridViewContentAlignment.MiddleRight:
				case DataGridViewContentAlignment.TopRight:
					TextAlign = HorizontalAlignment.Right;
					break;

				default:
					TextAlign = HorizontalAlignment.Left;
					break;
			}
		}

		/// <summary>
		/// 光源キーをコントロールに送信する
		/// </summary>
		/// <param name="keyData">適用するセルの値に関連付けられている光源キー</param>
		/// <param name="dataGridViewWantsInputKey">データグリッドビューに渡す必要のある光源キーである場合は、true。それ以外の場合は、false。</param>
		/// <returns>光源キーを編集コントロールが処理する場合はtrue。それ以外の場合はfalse。</returns>
		/// <remarks></remarks>
		public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
		{
			bool bResult;

			bResult = dataGridViewWantsInputKey;

			// The return value decides who handles the key. Returning true keeps the key in this
			// control, and returning the inverse of dataGridViewWantsInputKey lets the grid take
			// the key instead.
			switch(keyData & Keys.KeyCode)
			{
				// 「←」ボタン
				case Keys.Left:
					switch(DateMask)
					{
						case DateMaskType.Date:
						case DateMaskType.YearMonth:
						case DateMaskType.DateTime:
						case DateMaskType.MonthDay:
							//先頭にカーソルがある場合
							if(SelectedPosition()==(InputEraCode ? DateCursorPosition.Era : Positions[0]))
							{
								bResult = !dataGridViewWantsInputKey;
							}
							break;
						case DateMaskType.Time:
						case DateMaskType.HourMinute:
							//先頭にカーソルがある場合
							if(SelectedPosition()==DateCursorPosition.Hour)
							{
								bResult = !dataGridViewWantsInputKey;
							}
							break;
					}
					break;

				// 「END」ボタン
				// 「Home」ボタン
				case Keys.End:
				// Home and End are always kept by the control so they move within the mask and
				// never jump to another grid cell.
				case Keys.Home:
					bResult = true;
					break;

				// 「Tab」ボタン
				// 「Return」ボタン
				// 「→」ボタン
				case Keys.Tab:
				case Keys.Return:
				case Keys.Right:
					// Each mask has its own final part (Day, Second, Minute or Month), and only at
					// that part do Tab, Return and Right get passed on to move out of the cell.
					switch(DateMask)
					{
						case DateMaskType.Date:
						case DateMaskType.MonthDay:
							if(SelectedPosition()==DateCursorPosition.Day)
							{
								bResult = !dataGridViewWantsInputKey;
							}
							break;

						case DateMaskType.DateTime:
						case DateMaskType.Time:
							if(SelectedPosition()==DateCursorPosition.Second)
							{
								bResult = !dataGridViewWantsInputKey;
							}
							break;

						case DateMaskType.HourMinute:
							if(SelectedPosition()==DateCursorPosition.Minute)
							{
								bResult = !dataGridViewWantsInputKey;
							}
							break;

						case DateMaskType.YearMonth:
							//月にカーソルがある場合
							if(SelectedPosition()==DateCursorPosition.Month)
							{
								bResult = !dataGridViewWantsInputKey;
							}
							break;
					}

					// A partly filled mask has the active part committed before focus can move, so
					// the typed digits are not lost.
					if(!MaskFull)
					{
						ActivePositionCommit();
					}
					break;

				default:
					// Any key not listed above has its ownership switched from what the grid asked
					// for.
					bResult = !dataGridViewWantsInputKey;
					break;
			}

			return bResult;
		}

		/// <summary>
		/// コンテンツを選択して初めて編集する場合に、コントロールを変更させる
		/// </summary>
		/// <param name="selectAll">コントロールのコンテンツは編集状態になった時に選択している場合、true。それ以外の場合は、false。</param>
		/// <remarks></remarks>
		public void PrepareEditingControlForEdit(bool selectAll)
		{
		}


		#endregion IDataGridViewEditingControl メンバ

		#region Override Events
		/// <summary>
		/// テキストが変更されたときに発生する
		/// </summary>
		/// <param name="e">イベントデータ</param>
		/// <remarks></remarks>
		protected override void OnTextChanged(EventArgs e)
		{
			// Text changes made before the control is attached to a grid are ignored. This also
			// skips base.OnTextChanged, so no TextChanged event is raised and the cell is not
			// marked dirty.
			if(_dataGridView!=null)
			{
				base.OnTextChanged(e);
				_valueChanged = true;
				// Marking the cell dirty tells the grid to commit the value when editing ends.
				_dataGridView.NotifyCurrentCellDirty(true);
			}
		}

		/// <summary>
		/// プレビュー用に存在する光源キー検出単位
		/// </summary>
		/// <param name="e">イベントを含んでいる System.Windows.Forms.PreviewKeyDownEventArgs</param>
		/// <remarks></remarks>
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			// Every key is marked as an input key, so arrows and Tab reach the control's key
			// handling before the form treats them as navigation.
			e.IsInputKey = true;
			base.OnPreviewKeyDown(e);
		}

		/// <summary>
		/// フォーカスが他のコントロールに移動する直前とCausesValidationプロパティがTrueに設定されているときに発生する
		/// </summary>
		/// <param name="e">イベント引数</param>
		/// <remarks></remarks>
		protected override void OnValidating(CancelEventArgs e)
		{
			#region 値格納
			try
			{
				// Every date part is committed so a partly typed part is saved before the value is
				// read. Errors from this are swallowed so that validation itself never fails.
				foreach(DateCursorPosition _position_ in Positions)
				{
					PositionCommit(_position_);
				}
			}
			catch(Exception)
			{}
			#endregion

			#region 入力元元号設定
			// The era code is re-masked only at run time, and only when InputEraCode is set.
			if(this.InputEraCode && this.DesignMode==false)
			{
				string _tmp_=GetggLiteral();
				bool _bln=false;
				Masked(_tmp_,_bln);
			}
			#endregion
		}

		/// <summary>
		/// フォーカスがコントロールから離れたときに発生する
		/// </summary>
		/// <param name="e">イベント引数</param>
		/// <remarks></remarks>
		protected override void OnLeave(EventArgs e)
		{
		}
		#endregion
	}
}
