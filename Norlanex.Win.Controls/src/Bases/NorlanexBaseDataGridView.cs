/*
 * Extends DataGridView with painting and keyboard behavior that derived grids inherit. After the
 * base paint, OnPaint calls VirtualRowPaint, which fills the space below the last row with
 * alternately colored empty rows and with grid lines that follow CellBorderStyle, BorderStyle and
 * the scroll position. Property setters, resizing, horizontal scrolling and column reordering call
 * Refresh so that this area is redrawn. When EnterToTab is on, both key-processing overrides send
 * Enter to findNextCell, which works with OnCellValidating through three shared flags to move on
 * and then return to a cell that failed validation. OnCellPainting draws row numbers and, when
 * MonoHost.IsMono is true, clipped cell text; OnCellFormatting formats code and numeric columns.
 */
namespace Norlanex.Win.Controls.Bases
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Security.Permissions;
	using System.Windows.Forms;

	using Norlanex.Utilities;

	/// <summary>
	/// <see cref="DataGridView"/> に NORLANEX 用の機能を追加したコントロールです。
	/// 継承して使います。
	/// </summary>
	[ToolboxItem(false)]
	public class NorlanexBaseDataGridView : DataGridView
	{
		/// <summary>
		/// Set by findNextCell for the duration of an Enter move so OnCellValidating clears
		/// e.Cancel and the move is not blocked; both key-processing overrides clear it first on
		/// every key.
		/// </summary>
		private bool _isEnterLast;                                // エンターキーフラグ
		/// <summary>
		/// Copy of e.Cancel as raised by CellValidating handlers during the Enter move;
		/// findNextCell reads it afterwards to decide whether to go back to the starting cell.
		/// </summary>
		private bool _cellValidatingCancel;                       // エラーフラグ
		/// <summary>
		/// Raised only while findNextCell puts the current cell back, so OnCellValidating returns
		/// early and the move back does not validate again.
		/// </summary>
		private bool _suppressCellValidating;                     // CellValidatingの処理を抑止するかどうかを示す値

		private bool alwaysVScroll;                               // 垂直スクロールバーを常に表示するかどうか
		private bool _enterToTab;                                 // エンターキーをタブキーとして処理するかどうか
		/// <summary>
		/// Defaults to true, so new grids paint virtual rows unless this is turned off.
		/// </summary>
		private bool _virtualRow = true;                           // 仮想行表示フラグ
		private bool _readOnlyThrough;                            // エンターキーでのフォーカス移動時、ReadOnlyがtrueのセルを跳ばすかどうか
		/// <summary>
		/// Defaults here match the DefaultValue attributes on FocusedForeColor and
		/// FocusedBackColor, so the designer writes nothing for an unchanged grid.
		/// </summary>
		private System.Drawing.Color _focusedForeColor = SystemColors.WindowText;
		private System.Drawing.Color _focusedBackColor = Color.Yellow;
		private bool _rowNumberVisible;                           // 行ヘッダーに行番号を表示するかどうか
		/// <summary>
		/// Created in the constructor; ResetSerializeSetting and ShouldSerializeSerializeSetting
		/// call into it without a null check.
		/// </summary>
		private GridPropertiesSerializeSetting _serializeSetting; // フォームデザイナで各プロパティを保存するかどうか


		/// <summary>
		/// コンテナに必要なデザイナ変数です。
		/// </summary>
		private IContainer components;

		#region --- プロパティ ---

		/// <summary>
		/// データグリッドビューの垂直スクロールバーを常に表示するかどうかを設定します。
		/// </summary>
		[DefaultValue(false)]
		[Description("垂直スクロールバーを常に表示するか否かを設定します。")]
		[Category("表示")]
		public bool AlwaysVScrollBar
		{
			get
			{
				return this.alwaysVScroll;
			}
			set
			{
				// Refresh only on a real change, which repaints the grid; the scroll bar handler
				// reads this value the next time VerticalScrollBar.Visible changes.
				if ( this.alwaysVScroll != value )
				{
					this.alwaysVScroll = value;
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// データグリッドビューで仮想行を常に表示するか否かを設定します。
		/// </summary>
		[DefaultValue(true)]
		[Category("表示")]
		[Description("仮想行を常に表示するか否かを設定します。")]
		public bool VirtualRow
		{
			get
			{
				return this._virtualRow;
			}
			set
			{
				// Refresh so OnPaint runs VirtualRowPaint again, which returns at once when this
				// is false.
				if ( this._virtualRow != value )
				{
					this._virtualRow = value;
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// エンターキーをタブキーとして処理するか否かを設定します。
		/// </summary>
		[Category("動作")]
		[DefaultValue(false)]
		[Description("エンターキーをタブキーとして処理します。")]
		public bool EnterToTab
		{
			get
			{
				return this._enterToTab;
			}
			set
			{
				this._enterToTab = value;
			}
		}

		/// <summary>
		/// エンターキーでのフォーカス移動時、<see cref="DataGridViewTextBoxCell.ReadOnly"/> が <c>true</c> であるセルのフォーカスを飛ばすか否かを設定します。
		/// </summary>
		[DefaultValue(false)]
		[Category("動作")]
		[Description("エンターキーでのフォーカス移動時に、ReadOnlyプロパティがtureのセルを跳ばします。")]
		public bool ReadOnlyThrough
		{
			get
			{
				return this._readOnlyThrough;
			}
			set
			{
				// Read only by findNextCell, so it has effect only when EnterToTab is also on.
				this._readOnlyThrough = value;
			}
		}

		/// <summary>
		/// 編集用コントロールのフォーカス取得時の前景色を設定します。
		/// </summary>
		[DefaultValue(typeof(Color), "WindowText")]
		[Description("編集用コントロールのフォーカス取得時の前景色を設定")]
		[Category("表示")]
		public System.Drawing.Color FocusedForeColor
		{
			get
			{
				return this._focusedForeColor;
			}
			set
			{
				// On a change the new color is pushed into each existing column that implements
				// INorlanexDataGridViewColumn and whose ShouldSerializeFocusedForeColor returns
				// false; columns added later are not touched by this setter.
				if ( this._focusedForeColor != value )
				{
					this._focusedForeColor = value;

					foreach ( DataGridViewColumn col in this.Columns )
					{
						if ( col is Interfaces.INorlanexDataGridViewColumn && !(col as Interfaces.INorlanexDataGridViewColumn).ShouldSerializeFocusedForeColor() )
						{
							(col as Interfaces.INorlanexDataGridViewColumn).FocusedForeColor = this._focusedForeColor;
						}
					}
				}
			}
		}

		/// <summary>
		/// 編集用コントロールのフォーカス取得時の背景色を設定します。
		/// </summary>
		[DefaultValue(typeof(Color), "Yellow")]
		[Description("編集用コントロールのフォーカス取得時の背景色を設定")]
		[Category("表示")]
		public System.Drawing.Color FocusedBackColor
		{
			get
			{
				return this._focusedBackColor;
			}
			set
			{
				// Propagates the new color using the same column test as the FocusedForeColor
				// setter, then assigns FocusedBackColor on each matching column.
				if ( this._focusedBackColor != value )
				{
					this._focusedBackColor = value;

					foreach ( DataGridViewColumn col in this.Columns )
					{
						if ( col is Interfaces.INorlanexDataGridViewColumn && !(col as Interfaces.INorlanexDataGridViewColumn).ShouldSerializeFocusedForeColor() )
						{
							(col as Interfaces.INorlanexDataGridViewColumn).FocusedBackColor = this._focusedBackColor;
						}
					}
				}
			}
		}

		/// <summary>
		/// データグリッドビューの行ヘッダーに行番号を表示するかどうかを設定します。
		/// </summary>
		[DefaultValue(false)]
		[Category("表示")]
		[Description("RowHeadersVisibleプロパティがtrueの場合、行ヘッダーに行番号を表示します。")]
		public bool RowNumberVisible
		{
			get { return this._rowNumberVisible; }
			// No Refresh here; OnCellPainting reads the flag, so the numbers appear or vanish on
			// the next repaint of the row headers.
			set { this._rowNumberVisible = value; }
		}

		/// <summary>
		/// データグリッドビューの各プロパティを読み込み・保存するかどうかを示す <see cref="GridPropertiesSerializeSetting"/> を取得・設定します。
		/// </summary>
		[Category("その他")]
		[Description("データグリッドビューの各プロパティを読み込み・保存するかどうかを示します。")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridPropertiesSerializeSetting SerializeSetting
		{
			get { return this._serializeSetting; }
			// DesignerSerializationVisibility.Content makes the designer write the members of this
			// object instead of replacing it.
			set { this._serializeSetting = value; }
		}

		#region --- ｼﾘｱﾗｲｽﾞ判断メソッド ---

		/// <summary>
		/// 値を保存しないことを指定します。
		/// </summary>
		private void ResetSerializeSetting()
		{
			// The designer finds ResetXxx and ShouldSerializeXxx methods by name even when they
			// are private, so this and the next method control the SerializeSetting entry in the
			// property grid.
			this.SerializeSetting.Reset();
		}

		/// <summary>
		/// フォームデザイナで値をシリアライズする（値がデフォルト値ではない）かどうかを示す値を返します。
		/// </summary>
		/// <returns>値がデフォルトではない場合は <c>true</c> ; それ以外の場合は <c>false</c>。</returns>
		private bool ShouldSerializeSerializeSetting()
		{
			// Whether the designer writes SerializeSetting is left entirely to the settings
			// object.
			return this.SerializeSetting.ShouldSerialize();
		}

		#endregion --- ｼﾘｱﾗｲｽﾞ判断メソッド ---
		#endregion --- プロパティ ---

		#region --- コンストラクタ・初期処理 ---

		/// <summary>
		/// <see cref="NorlanexBaseDataGridView"/> クラスのインスタンスを生成します。
		/// </summary>
		public NorlanexBaseDataGridView()
		{
			// 垂直スクロールバーの取得
			this.FindVScrollBar();

			// FindVScrollBar has already hooked VerticalScrollBar.VisibleChanged before this runs;
			// its handler does nothing yet because AlwaysVScrollBar is still false.
			this.InitializeComponent();

			// ダブルバッファにする
			this.DoubleBuffered = true;

			// 水平スクロールバーのスクロール時に再描画
			this.HorizontalScrollBar.Scroll += new ScrollEventHandler(this.HorizontalScrollBar_Scroll);

			// シリアライズ設定の初期化
			this._serializeSetting = new GridPropertiesSerializeSetting();
		}

		#endregion --- コンストラクタ・初期処理 ---

		#region --- メソッド ---

		#region --- パブリック ---

		/// <summary>
		/// 指定されたセルの小数点以下の有効桁数を設定します。
		/// </summary>
		/// <param name="columnIndex">小数点以下の有効桁数を設定するセルの属する列のインデックス。</param>
		/// <param name="rowIndex">小数点以下の有効桁数を設定するセルの属する行のインデックス。</param>
		/// <param name="decimalDigits">小数点以下の有効桁数。</param>
		public void SetCellDecimalDigits(int columnIndex, int rowIndex, byte decimalDigits)
		{
			// Any other cell type is ignored without error; out-of-range indexes throw from the
			// DataGridView indexer before this test.
			if ( this[columnIndex, rowIndex] is NorlanexDataGridViewNumericTextBoxCell )
			{
				// DecimalDigits 設定
				NorlanexDataGridViewNumericTextBoxCell cell = this[columnIndex, rowIndex] as NorlanexDataGridViewNumericTextBoxCell;
				// The as cast repeats the type test above, so this check always passes once inside
				// the if.
				if ( cell != null )
				{
					cell.DecimalDigits = decimalDigits;
				}
			}
		}

		/// <summary>
		/// Scans in collection order and returns the first column whose DisplayIndex equals
		/// displayIndex and whose State value differs from state; returns null when no column
		/// matches. findNextCell uses it to walk columns in screen order.
		/// </summary>
		public DataGridViewColumn GetColumnByDisplayIndex(int displayIndex, DataGridViewElementStates state)
		{
			DataGridViewColumn column = null;
			for ( int i = 0; i < this.Columns.Count; i++ )
			{
				if ( this.Columns[i].DisplayIndex == displayIndex && this.Columns[i].State.CompareTo(state) != 0 )
				{
					column = this.Columns[i];
					break;
				}
			}

			return column;
		}

		#endregion --- パブリック ---

		#region --- オーバーライド メソッド ---

		/// <summary>
		/// 仮想行を描画します。
		/// </summary>
		/// <param name="g">描画に使用する <see cref="Graphics"/>。</param>
		private void VirtualRowPaint(Graphics g)
		{
			//
			// 仮想行を常に表示しない場合は終了
			//
			if ( !this._virtualRow ) return;

			//
			// 仮想行をペイントしない場合は終了
			//
			if ( this.Columns.Count == 0 ) return;

			#region --- 仮想行表示 ---
			// Virtual rows are drawn only when the real rows, not counting the column header, are
			// no taller than the control and the vertical scroll bar is disabled; otherwise the
			// real rows already fill the view.
			int rowsHeight = 0;
			foreach ( DataGridViewRow row in this.Rows )
			{
				rowsHeight += row.Height;
			}
			//
			// グリッドの行の合計高さが表示可能域より大きい場合は終了
			//
			if ( rowsHeight > this.Height ) return;

			//
			// 垂直スクロールバーが表示されている場合は終了
			//
			if ( this.VerticalScrollBar.Enabled ) return;

			#region --- 描画に必要な道具 ---

			// 描画オブジェクト
			Pen gridPen	= new Pen(this.GridColor);
			// Pens are used for their color and their Brush; headerPen supplies the white
			// highlight lines of the Raised and Sunken passes.
			Pen headerPen = new Pen(Color.White);
			Pen blankPen = new Pen(this.RowsDefaultCellStyle.BackColor);
			Pen altPen = new Pen(this.AlternatingRowsDefaultCellStyle.BackColor);
			Pen bkPen = new Pen(this.BackgroundColor);

			// デフォルトの行背景色
			if (this.RowsDefaultCellStyle.BackColor.G == 0 &&
				this.RowsDefaultCellStyle.BackColor.R == 0 &&
				this.RowsDefaultCellStyle.BackColor.B == 0 &&
				this.RowsDefaultCellStyle.BackColor.A == 0)
			{
				// A back color whose A, R, G and B are all 0, as Color.Empty has when no style
				// color was set, falls back to SystemColors.Window so the empty rows match the
				// default row color.
				blankPen.Color = System.Drawing.SystemColors.Window;
			}

			// デフォルトの交互行背景色
			if (this.AlternatingRowsDefaultCellStyle.BackColor.G == 0 &&
				this.AlternatingRowsDefaultCellStyle.BackColor.R == 0 &&
				this.AlternatingRowsDefaultCellStyle.BackColor.B == 0 &&
				this.AlternatingRowsDefaultCellStyle.BackColor.A == 0)
			{
				altPen.Color = System.Drawing.SystemColors.Window;
			}

			#endregion --- 描画に必要な道具 ---

			// ペンの線幅
			int gridline = 0;

			// 罫線スタイルを取得
			switch ( this.CellBorderStyle )
			{
				// Only the 3D border styles use a ControlDark grid pen and a 1-pixel gridline
				// correction; the other styles keep GridColor and 0.
				case DataGridViewCellBorderStyle.None:
					break;
				case DataGridViewCellBorderStyle.Single:
					break;
				case DataGridViewCellBorderStyle.Raised:
				case DataGridViewCellBorderStyle.RaisedVertical:
				case DataGridViewCellBorderStyle.RaisedHorizontal:
					gridPen.Color = SystemColors.ControlDark;
					gridline = 1;
					break;
				case DataGridViewCellBorderStyle.Sunken:
				case DataGridViewCellBorderStyle.SunkenVertical:
				case DataGridViewCellBorderStyle.SunkenHorizontal:
					gridPen.Color = SystemColors.ControlDark;
					gridline = 1;
					break;
				default:
					break;
			}

			// headerline is 1 only for Raised styles; it shifts the vertical lines one pixel left
			// in the main pass and suppresses the plain left-edge line there.
			int headerline = 0;
			if ( this.CellBorderStyle == DataGridViewCellBorderStyle.Raised ||
				this.CellBorderStyle == DataGridViewCellBorderStyle.RaisedVertical ||
				this.CellBorderStyle == DataGridViewCellBorderStyle.RaisedHorizontal )
			{
				headerline = 1;
			}

			// 3Dスタイルの判断
			int yjustify = 1;
			// Without visual styles the 3D border is not reduced by one pixel, so border_width
			// equals Border3DSize.Width.
			if ( !Application.RenderWithVisualStyles )
			{
				yjustify = 0;
			}

			int border_width = 0;
			int border_height = 0;
			int margine_width = 0;

			// DataGridView自身の境界線の大きさを求める
			switch ( this.BorderStyle )
			{
				// For example, if Border3DSize.Width were 2 with visual styles, border_width would
				// be 1 and margine_width 1, so x starts exactly at RowHeadersWidth.
				case BorderStyle.Fixed3D:
					border_width = SystemInformation.Border3DSize.Width - yjustify;
					border_height = SystemInformation.Border3DSize.Height - yjustify;
					margine_width = SystemInformation.Border3DSize.Width - 1;
					break;
				case BorderStyle.FixedSingle:
					border_width = SystemInformation.BorderSize.Width;
					border_height = SystemInformation.BorderSize.Height;
					margine_width = SystemInformation.BorderSize.Width;
					break;
				// With no border the margin still equals BorderSize.Width, which moves x left by
				// that amount when row headers are shown.
				case BorderStyle.None:
					border_width = 0;
					border_height = 0;
					margine_width = SystemInformation.BorderSize.Width;
					break;
				default:
					break;
			}

			// 縦線のみのスタイルでの仮想行の位置補正
			int lineOffset = 0;
			// Vertical-only styles draw no horizontal line under the last row, so the fill starts
			// one pixel lower to meet the last real row.
			switch ( this.CellBorderStyle )
			{
				case DataGridViewCellBorderStyle.SingleVertical:
				case DataGridViewCellBorderStyle.RaisedVertical:
				case DataGridViewCellBorderStyle.SunkenVertical:
					lineOffset = 1;
					break;
				default:
					break;
			}

			// 行ヘッダーがない場合は描画しない
			if ( !this.RowHeadersVisible )
				margine_width = 0;

			// The horizontal scroll bar height is removed from the usable height so virtual rows
			// stop above it.
			int HScroll = 0;
			if ( this.HorizontalScrollBar.Visible )
			{
				HScroll = this.HorizontalScrollBar.Height;
			}

			bool horizontalLineDraw = true;
			bool verticalLineDraw = true;

			// These flags drop horizontal or vertical lines for styles that do not draw them; None
			// drops both.
			switch ( this.CellBorderStyle )
			{
				case DataGridViewCellBorderStyle.None:
					horizontalLineDraw = false;
					verticalLineDraw = false;
					break;
				case DataGridViewCellBorderStyle.Single:
					break;
				case DataGridViewCellBorderStyle.SingleHorizontal:
				case DataGridViewCellBorderStyle.RaisedHorizontal:
				case DataGridViewCellBorderStyle.SunkenHorizontal:
					verticalLineDraw = false;
					break;
				case DataGridViewCellBorderStyle.SingleVertical:
				case DataGridViewCellBorderStyle.RaisedVertical:
				case DataGridViewCellBorderStyle.SunkenVertical:
					horizontalLineDraw = false;
					break;
				default:
					break;
			}

			//
			// 表示された列順に Index と DisplayIndex からなるデータテーブルを作成
			//
			DataTable dt = new DataTable();
			// Only columns currently displayed are listed, with their collection index and screen
			// position.
			dt.Columns.Add("Index", typeof(int));
			dt.Columns.Add("DisplayIndex", typeof(int));

			for ( int i = 0; i < this.Columns.Count; i++ )
			{
				if ( this.Columns[i].Displayed )
				{
					DataRow row = dt.NewRow();
					row["Index"] = this.Columns[i].Index;
					row["DisplayIndex"] = this.Columns[i].DisplayIndex;
					dt.Rows.Add(row);
				}
			}

			//
			// 表示順ソート済みの列コレクションを作る
			//
			DataView view = new DataView(dt);
			// Sorting by DisplayIndex lets the later column walks advance x in the same
			// left-to-right order the user sees, even after columns are reordered.
			view.Sort = "DisplayIndex ASC";

			// CalcColumnRectangle；以下使用のための変数
			int columnIndex = 0;
			int viewIndex = 0;
			int x = 0;
			int y = 0;
			int width = 0;
			int height = 0;
			int vertScrollBarValue = 0;
			int count;
			bool outflag = false;
			bool cellRightLine = true;
			bool frozen = false;

			// Every virtual row uses the template height; only the last one is shortened to fit.
			int RowBaseHeight = this.RowTemplate.Height;

			// Start of the fill pass: x is the left edge after the row headers and y the bottom of
			// the last real row.
			x = this.RowHeadersVisible ? this.RowHeadersWidth : 0;
			y = this.ColumnHeadersVisible ? this.ColumnHeadersHeight : 0;

			foreach ( DataGridViewRow row in this.Rows )
			{
				y += row.Height;
			}

			// With headers shown and no border, y moves up one pixel so the fill covers the line
			// under the last row.
			if ( this.ColumnHeadersVisible && this.BorderStyle == BorderStyle.None )
			{
				--y;
			}

			x += border_width - margine_width;
			// Row count seeds the alternation, so virtual rows continue the striping of the real
			// rows.
			vertScrollBarValue = this.RowCount;
			count = 0;

			RowBaseHeight = this.RowTemplate.Height;

			// ---列ループ---
			width = 0;

			// Width is the sum of the visible parts of the displayed columns (cut at the control
			// edge), so fills never extend past the last column.
			foreach ( DataGridViewColumn column in this.Columns )
			{
				if ( column.Displayed )
				{
					width += this.GetColumnDisplayRectangle(column.Index, true).Width;
				}
			}

			// Without a border one extra pixel is added to reach the right edge.
			if ( this.BorderStyle == BorderStyle.None )
				width += border_width + 1;
			else
				width += border_width;

			y += lineOffset; //線幅が引かれた分だけ線幅を戻し、仮想行を最終行の直下に描画する

			outflag = false;
			cellRightLine = true;
			frozen = false;

			// ---クライアント領域を超えるまでループ---
			#region --- アウトループ ---

			while ( y < this.Height )
			{
				count++;
				// count + RowCount is even for the row that would have an odd index; for example
				// with 3 rows the first virtual row gives 1 + 3 = 4, uses the alternating color
				// and so looks like row index 3.
				Brush outbrush = ( (count + vertScrollBarValue) % 2 == 0 ) ? altPen.Brush : blankPen.Brush;

				// 最下行より下であり、垂直スクロールバーがない場合
				if ( y + this.RowTemplate.Height >= this.Height - HScroll )
				{
					// The row that would cross the bottom is shortened to the remaining height;
					// for example Height 200, no scroll bar, border_height 2 and y 180 give 18,
					// and a negative result becomes 0.
					int tempcalc = this.Height - HScroll - border_height - y;
					RowBaseHeight = tempcalc < 0 ? 0 : tempcalc;
				}

				// 空行
				g.FillRectangle(outbrush, x, y, width, RowBaseHeight);

				// y advances by the full template height even after shortening, which ends the
				// loop.
				y += this.RowTemplate.Height;
			}

			#endregion --- アウトループ ---

			// 凹凸描画の関係
			if ( this.CellBorderStyle == DataGridViewCellBorderStyle.Raised ||
			this.CellBorderStyle == DataGridViewCellBorderStyle.RaisedVertical ||
			this.CellBorderStyle == DataGridViewCellBorderStyle.RaisedHorizontal )
			{
				// ---アウトループ---
				#region --- アウトループ2 ---

				// DataGridView自身の境界線の大きさを求める
				x = this.RowHeadersVisible ? this.RowHeadersWidth : 0;
				// Raised pass: repeats the fill geometry but draws white lines one pixel below
				// each virtual row line to give the raised look.
				y = this.ColumnHeadersVisible ? this.ColumnHeadersHeight : 0;

				foreach ( DataGridViewRow row in this.Rows )
				{
					y += row.Height;
				}

				if ( this.ColumnHeadersVisible && this.BorderStyle == BorderStyle.None )
				{
					--y;
				}

				x += border_width - margine_width;
				width = 0;
				vertScrollBarValue = this.RowCount;
				count = 0;

				RowBaseHeight = this.RowTemplate.Height;

				// ---列ループ---
				foreach ( DataGridViewColumn column in this.Columns )
				{
					if ( column.Displayed )
					{
						width += this.GetColumnDisplayRectangle(column.Index, true).Width;
					}
				}

				width += border_width;

				// ---クライアント領域を超えるまでループ---
				while ( y + 1 < this.Height )
				{
					count++;
					Brush outbrush = ( ( count + vertScrollBarValue ) % 2 == 0 ) ? altPen.Brush : blankPen.Brush;

					// 最下行より下であり、垂直スクロールバーがない場合
					if ( y + this.RowTemplate.Height >= this.Height - HScroll )
					{
						int calc1 = this.Height - HScroll - border_height - y;
						RowBaseHeight = calc1 < 0 ? 0 : calc1;
					}

					// A zero-height clipped row gets no line, so nothing is drawn over the scroll
					// bar or border.
					if ( horizontalLineDraw && RowBaseHeight > 0 )
					{
						g.DrawLine(headerPen, x, y + 1, width + ( this.RowHeadersVisible ? this.RowHeadersWidth - border_width : 0 ) - gridline, y + 1);
					}

					y += this.RowTemplate.Height;
				}

				// The vertical lines start at the bottom of the real rows and run down to height,
				// which excludes both borders and the horizontal scroll bar.
				viewIndex = 0;
				y = 0;

				foreach ( DataGridViewRow row in this.Rows )
				{
					y += row.Height;
				}

				y += this.ColumnHeadersVisible ? this.ColumnHeadersHeight : 0;
				height = this.Height - border_height * 2;

				if ( HScroll > 0 )
				{
					height -= HScroll;
				}

				x = 0;
				width = 0;

				if ( this.RowHeadersVisible )
				{
					x = this.RowHeadersWidth;
					width = x;
				}

				frozen = false;

				// Any frozen column stays at the left edge while scrolling, so the left edge line
				// is drawn whenever one exists.
				foreach ( DataGridViewColumn column in this.Columns )
				{
					if ( column.Frozen )
					{
						frozen = true;
						break;
					}
				}

				// The left edge line is drawn only when the leftmost column is actually at the
				// left: no scroll bar, scrolled to 0, or a frozen column present.
				if ( this.HorizontalScrollBar.Visible && this.HorizontalScrollBar.Value == 0 ||
				!this.HorizontalScrollBar.Visible || frozen )
				{
					// 左端の線
					if ( verticalLineDraw )
					{
						int minusLine = this.RowHeadersVisible ? 1 : 0;
						g.DrawLine(headerPen, x + border_width - margine_width + minusLine, y, width + border_width - margine_width + minusLine, height);
					}

					g.DrawLine(gridPen, x - 1, y, width - 1, height);
				}

				outflag = false;

				while ( x < this.Width )
				{
					outflag = false;
					if ( viewIndex >= view.Count )
					{
						break;
					}

					// Map the screen-order position back to the column's collection index.
					columnIndex = (int)view[viewIndex].Row["Index"];

					DataGridViewColumn nextColumn = null;
					// Exceptions from GetNextColumn are swallowed, leaving nextColumn null.
					try
					{
						nextColumn = this.Columns.GetNextColumn(this.Columns[columnIndex], DataGridViewElementStates.Visible, DataGridViewElementStates.Frozen);
					}
					catch ( Exception )
					{
					}

					// outflag suppresses the highlight line for the last visible column and for a
					// column shown narrower than its Width when another column follows.
					if ( columnIndex == this.Columns.GetColumnCount(DataGridViewElementStates.Visible) - 1 ||
					( nextColumn != null && ( this.Columns[columnIndex].Width != this.GetColumnDisplayRectangle(columnIndex, true).Width && 
					columnIndex + 1 != this.Columns.GetColumnCount(DataGridViewElementStates.Visible) - 1 ) ) )
					{
						outflag = true;
					}

					// x moves to the column's right edge on screen; width mirrors it because each
					// line is vertical from (x, y) to (width, height).
					x += this.GetColumnDisplayRectangle(columnIndex, true).Width;
					width = x;
					viewIndex++;

					if ( !outflag && verticalLineDraw )
					{
						g.DrawLine(headerPen, x + border_width - margine_width + ( this.RowHeadersVisible ? gridline : 0 ), y, width + border_width - margine_width + ( this.RowHeadersVisible ? gridline : 0 ), height);
					}
				}

				#endregion --- アウトループ2 ---
			}

			// ---罫線描画---
			x = this.RowHeadersVisible ? this.RowHeadersWidth : 0;
			// Main grid pass, run for every style: draws the horizontal grid lines across the
			// virtual rows, then the left edge and column dividers.
			y = this.ColumnHeadersVisible ? this.ColumnHeadersHeight : 0;

			foreach ( DataGridViewRow row in this.Rows )
			{
				y += row.Height;
			}

			if ( this.ColumnHeadersVisible && this.BorderStyle == BorderStyle.None )
			{
				--y;
			}

			x += border_width - margine_width;
			vertScrollBarValue = this.RowCount;
			count = 0;

			RowBaseHeight = this.RowTemplate.Height;

			// ---列ループ---
			width = 0;

			foreach ( DataGridViewColumn column in this.Columns )
			{
				if ( column.Displayed )
				{
					width += this.GetColumnDisplayRectangle(column.Index, true).Width;
				}
			}

			width += border_width;
			y += lineOffset;

			outflag = false;
			cellRightLine = true;
			frozen = false;

			// ---クライアント領域を超えるまでループ---
			while ( y < this.Height )
			{
				count++;
				Brush outbrush = ( ( count + vertScrollBarValue ) % 2 == 0 ) ? altPen.Brush : blankPen.Brush;

				// 最下行より下であり、垂直スクロールバーがない場合
				if ( y + this.RowTemplate.Height >= this.Height - HScroll )
				{
					int calc2 = this.Height - HScroll - border_height - y;
					RowBaseHeight = calc2 < 0 ? 0 : calc2;
				}

				if ( horizontalLineDraw && RowBaseHeight > 0 )
				{
					// Lines span from the left edge over row headers and columns, minus the
					// 1-pixel correction for 3D styles.
					g.DrawLine(gridPen, x, y, width + ( this.RowHeadersVisible ? this.RowHeadersWidth - border_width : 0 ) - gridline, y);
				}

				y += this.RowTemplate.Height;
			}

			y = 0;
			// Divider lines start near the top of the control: at 1, or 2 when the column header
			// is visible.
			int dividerTop = 1;

			foreach ( DataGridViewRow row in this.Rows )
			{
				y += row.Height;
			}

			y += this.ColumnHeadersVisible ? this.ColumnHeadersHeight : 0;
			dividerTop += this.ColumnHeadersVisible ? 1 : 0;
			height = this.Height - border_height * 2;

			if ( HScroll > 0 )
			{
				height -= HScroll;
			}

			x = 0;
			width = 0;

			if ( this.RowHeadersVisible )
			{
				x = this.RowHeadersWidth;
				width = x;
			}

			foreach ( DataGridViewColumn column in this.Columns )
			{
				if ( column.Frozen )
				{
					frozen = true;
					break;
				}
			}

			// Same left edge rule as the Raised pass; Raised styles skip it because that pass
			// already drew the edge.
			if ( this.HorizontalScrollBar.Visible && this.HorizontalScrollBar.Value == 0 ||
			!this.HorizontalScrollBar.Visible || frozen )
			{
				// 左端の線
				if ( verticalLineDraw && headerline == 0 )
				{
					g.DrawLine(gridPen, x + border_width - margine_width, y, width + border_width - margine_width, height);
				}
			}

			viewIndex = 0;

			// Walk displayed columns in screen order and draw a grid line at each right edge that
			// qualifies.
			while ( x < this.Width )
			{
				outflag = false;
				if ( viewIndex >= view.Count )
				{
					break;
				}

				columnIndex = (int)view[viewIndex].Row["Index"];

				DataGridViewColumn nextColumn = null;
				try
				{
					nextColumn = this.Columns.GetNextColumn(this.Columns[columnIndex], DataGridViewElementStates.Visible, DataGridViewElementStates.Frozen);
				}
				catch ( Exception )
				{
				}

				// A right line qualifies when the next unfrozen visible column is displayed, when
				// this is the last visible column and the scroll bar value matches the end
				// expression, or when the column is shown at full width.
				if ( ( nextColumn != null && nextColumn.Displayed ) ||
					( columnIndex == this.Columns.GetColumnCount(DataGridViewElementStates.Visible) - 1 &&
					this.HorizontalScrollBar.Value == this.HorizontalScrollBar.Maximum - this.HorizontalScrollBar.Width + border_width * 2 ) || 
					this.Columns[columnIndex].Width == this.GetColumnDisplayRectangle(columnIndex, true).Width )
				{
					outflag = true;

					// Sunken styles draw no right line after the last visible column;
					// cellRightLine is cleared too, which also blocks lines when no horizontal
					// scroll bar is shown.
					if ( this.CellBorderStyle == DataGridViewCellBorderStyle.Sunken ||
						this.CellBorderStyle == DataGridViewCellBorderStyle.SunkenVertical )
					{
						if ( columnIndex == this.Columns.GetColumnCount(DataGridViewElementStates.Visible) - 1 )
						{
							outflag = false;
							cellRightLine = false;
						}
					}
				}

				if ( this.CellBorderStyle == DataGridViewCellBorderStyle.Sunken ||
					this.CellBorderStyle == DataGridViewCellBorderStyle.SunkenVertical )
				{
					// For Sunken styles, a frozen column followed by a partly scrolled-off
					// unfrozen column gets no right line.
					nextColumn = this.Columns.GetNextColumn(this.Columns[columnIndex], DataGridViewElementStates.Visible, DataGridViewElementStates.None);
					if ( this.Columns[columnIndex].Frozen && nextColumn != null && nextColumn.Displayed )
					{
						if ( nextColumn.Width != this.GetColumnDisplayRectangle(columnIndex + 1, true).Width && !nextColumn.Frozen )
						{
							outflag = false;
							cellRightLine = false;
						}
					}
				}

				x += this.GetColumnDisplayRectangle(columnIndex, true).Width;
				width = x;
				viewIndex++;

				// With a horizontal scroll bar outflag decides; without one cellRightLine decides.
				if ( ( this.HorizontalScrollBar.Visible && outflag != false ) || ( !this.HorizontalScrollBar.Visible && cellRightLine != false ) )
				{
					if ( verticalLineDraw )
					{
						if ( this.Columns[columnIndex].DividerWidth > 0 )
						{
							// 区切り線の幅を含めて描画
							Pen dividerPen = (Pen)gridPen.Clone();
							// The divider pen is the grid pen widened by DividerWidth and centered
							// on the edge; for example DividerWidth 4 with a 1-pixel pen gives a
							// 5-pixel pen moved 2 pixels left.
							dividerPen.Width = gridPen.Width + this.Columns[columnIndex].DividerWidth;
							int dividerX1 = x - this.Columns[columnIndex].DividerWidth / 2;
							int dividerX2 = width - this.Columns[columnIndex].DividerWidth / 2;
							g.DrawLine(
								dividerPen,
								dividerX1 + border_width - margine_width + ( this.RowHeadersVisible ? gridline : 0 ) - headerline,
								dividerTop,
								dividerX2 + border_width - margine_width + ( this.RowHeadersVisible ? gridline : 0 ) - headerline,
								height
							);
						}
						else
						{
							g.DrawLine(
								gridPen,
								x + border_width - margine_width + ( this.RowHeadersVisible ? gridline : 0 ) - headerline,
								y,
								width + border_width - margine_width + ( this.RowHeadersVisible ? gridline : 0 ) - headerline,
								height
							);
						}
					}
				}
			}

			// 以下の処理をXP環境等で実行すると罫線描画で不具合が出るので限定する
			if ( this.CellBorderStyle == DataGridViewCellBorderStyle.Sunken ||
					this.CellBorderStyle == DataGridViewCellBorderStyle.SunkenVertical ||
					this.CellBorderStyle == DataGridViewCellBorderStyle.SunkenHorizontal )
			{
				// ---アウトループ---
				#region --- アウトループ3 ---

				// DataGridView自身の境界線の大きさを求める
				x = this.RowHeadersVisible ? this.RowHeadersWidth : 0;
				// Sunken pass: white lines one pixel above each horizontal line and one pixel left
				// of each vertical line give the sunken look.
				y = this.ColumnHeadersVisible ? this.ColumnHeadersHeight : 0;

				foreach ( DataGridViewRow row in this.Rows )
				{
					y += row.Height;
				}

				if ( this.ColumnHeadersVisible && this.BorderStyle == BorderStyle.None )
				{
					--y;
				}

				x += border_width - margine_width;
				width = 0;
				vertScrollBarValue = this.RowCount;
				count = 0;

				RowBaseHeight = this.RowTemplate.Height;

				// ---列ループ---
				foreach ( DataGridViewColumn column in this.Columns )
				{
					if ( column.Displayed )
					{
						width += this.GetColumnDisplayRectangle(column.Index, true).Width;
					}
				}

				width += border_width;

				// ---クライアント領域を超えるまでループ---
				while ( y < this.Height )
				{
					count++;
					Brush outbrush = ( ( count + vertScrollBarValue ) % 2 == 0 ) ? altPen.Brush : blankPen.Brush;

					// 最下行より下であり、垂直スクロールバーがない場合
					if ( y + this.RowTemplate.Height >= this.Height - HScroll )
					{
						int calc2 = this.Height - HScroll - border_height - y;
						RowBaseHeight = calc2 < 0 ? 0 : calc2;
					}

					if ( horizontalLineDraw && RowBaseHeight > 0 )
					{
						g.DrawLine(headerPen, x + 1, y - 1, width + ( this.RowHeadersVisible ? this.RowHeadersWidth - border_width : 0 ) - gridline, y - 1);
					}

					y += this.RowTemplate.Height;
				}

				viewIndex = 0;
				y = 0;

				foreach ( DataGridViewRow row in this.Rows )
				{
					y += row.Height;
				}

				y += this.ColumnHeadersVisible ? this.ColumnHeadersHeight : 0;
				height = this.Height - border_height * 2;

				if ( HScroll > 0 )
				{
					height -= HScroll;
				}

				x = 0;
				width = 0;

				if ( this.RowHeadersVisible )
				{
					x = this.RowHeadersWidth;
					width = x;
				}

				frozen = false;

				foreach ( DataGridViewColumn column in this.Columns )
				{
					if ( column.Frozen )
					{
						frozen = true;
						break;
					}
				}

				// Two grid lines at offsets of one pixel thicken the left edge for the sunken
				// look.
				if ( this.HorizontalScrollBar.Visible && this.HorizontalScrollBar.Value == 0 ||
					!this.HorizontalScrollBar.Visible || frozen )
				{
					// 左端の線
					g.DrawLine(gridPen, x - 1, y - 1, width, height);
					g.DrawLine(gridPen, x, y, width, height);
				}

				outflag = false;

				while ( x < this.Width )
				{
					outflag = false;
					if ( viewIndex >= view.Count )
					{
						// Running out of displayed columns ends the whole method here, since this
						// pass is the last step.
						return;
					}

					columnIndex = (int)view[viewIndex].Row["Index"];

					DataGridViewColumn nextColumn = null;
					try
					{
						nextColumn = this.Columns.GetNextColumn(this.Columns[columnIndex], DataGridViewElementStates.Visible, DataGridViewElementStates.Frozen);
					}
					catch ( Exception )
					{
					}

					if ( ( nextColumn != null && nextColumn.Displayed ) ||
						( columnIndex == this.Columns.GetColumnCount(DataGridViewElementStates.Visible) - 1 &&
						this.HorizontalScrollBar.Value == this.HorizontalScrollBar.Maximum - this.HorizontalScrollBar.Width + border_width * 2 ) || 
						this.Columns[columnIndex].Width == this.GetColumnDisplayRectangle(columnIndex, true).Width )
					{
						outflag = true;
					}

					x += this.GetColumnDisplayRectangle(columnIndex, true).Width;
					width = x;
					viewIndex++;

					// Without a horizontal scroll bar every column gets the highlight line.
					if ( ( this.HorizontalScrollBar.Visible && outflag != false ) || !this.HorizontalScrollBar.Visible )
					{
						if ( verticalLineDraw )
						{
							g.DrawLine(headerPen, x + border_width - margine_width + ( this.RowHeadersVisible ? gridline : 0 ) - 1, y, width + border_width - margine_width + ( this.RowHeadersVisible ? gridline : 0 ) - 1, height);
						}
					}
				}

				#endregion --- アウトループ3 ---
			}

			#endregion --- 仮想行表示 ---
		}

		/// <summary>
		/// フォーカスがある次のセルを求める
		/// </summary>
		/// <returns>処理が成功した場合は <c>true</c> ; それ以外の場合は <c>false</c>。</returns>
		private bool findNextCell()
		{
			// Returns true once the move is done, even when no next cell exists, so the caller
			// treats Enter as handled; returns false only when an exception is thrown.
			bool rtn = false;

			// No current cell means there is nothing to move from.
			if ( this.CurrentCellAddress.X < 0 || this.CurrentCellAddress.Y < 0 )
				return false;

			// Validation triggered by the CurrentCell changes below sees this flag, records its
			// result in _cellValidatingCancel and lets the move proceed.
			_isEnterLast = true; // エンターキーフラグオン
			_cellValidatingCancel = false;

			DataGridViewCell current = this.CurrentCell;

			DataGridViewColumn column = null;

			// The current cell is remembered so the grid can go back to it if validation rejected
			// its value.
			int initCol = this.CurrentCellAddress.X;
			int initRow = this.CurrentCellAddress.Y;

			try
			{
				while ( true )
				{
					if ( column != null )
						initCol = column.Index;

					// GetNextColumn skips hidden columns and columns in the ReadOnly state; null
					// means the current row has no further column.
					column = this.Columns.GetNextColumn( this.Columns[initCol], DataGridViewElementStates.Visible, 
														DataGridViewElementStates.ReadOnly );

					// The skip test reduces to cell ReadOnly and _readOnlyThrough, so read-only
					// cells are skipped only when ReadOnlyThrough is on; continue searches from
					// the skipped column.
					if ( column != null )
					{
						//ReadOnlyを跳ばすフラグがオン且つReadOnlyがtrueのセルはskip
						if ( this[column.Index, initRow].ReadOnly && ( !this[column.Index, initRow].ReadOnly || _readOnlyThrough ) )
							continue;

						// Setting CurrentCell commits the edit and raises CellValidating through
						// OnCellValidating.
						CurrentCell = this[column.Index, initRow];
					}
			
					break;
				}
				// ないなら次の行へ
				if ( column == null && initRow != this.Rows.Count - 1 )
				{
					// On the last row nothing moves; otherwise the first column in display order
					// whose cell in the next row passes the read-only test becomes current.
					for ( int i = 0; i < this.Columns.Count; i++ )
					{
						column = this.GetColumnByDisplayIndex( i, DataGridViewElementStates.Visible );
						if ( column != null && column.Visible && ( !this[column.Index, initRow + 1].ReadOnly || !_readOnlyThrough ) )
						{
							break;
						}
					}

					if ( column != null )
						CurrentCell = this[column.Index, initRow + 1];
				}

				// If a handler cancelled validation, the grid goes back to the original cell,
				// reopens the editor and marks the cell dirty so the rejected value stays for
				// correction.
				if ( _cellValidatingCancel )
				{
					// Suppressing validation here keeps the move back from triggering the same
					// rejection again.
					_suppressCellValidating = true;
					CurrentCell = current;
					this.BeginEdit( false );
					NotifyCurrentCellDirty( true );
					_suppressCellValidating = false;
				}

				rtn = true;
			}
			catch
			{
				// An exception anywhere in the move, such as from setting CurrentCell, makes Enter
				// unhandled.
				rtn = false;
			}

			return rtn;
		}

		#endregion --- オーバーライド メソッド ---

		#region --- イベント ---

		/// <summary>
		/// 水平スクロールバーがスクロールされた時に発生します。
		/// </summary>
		/// <param name="sender">イベントの発生源。</param>
		/// <param name="e">発生したイベントデータを格納している <see cref="ScrollEventArgs"/>。</param>
		private void HorizontalScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			// A full repaint is needed because virtual row lines depend on
			// HorizontalScrollBar.Value and on which columns are displayed.
			this.Refresh();
		}

		#endregion --- イベント ---

		#region --- 仮想メソッド定義 ---

		/// <summary>
		/// <see cref="Control.Paint"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">イベント ハンドラに渡すデータを格納している <see cref="PaintEventArgs"/>。</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The base paint runs first so the virtual rows are drawn on top of the grid's empty
			// background.
			base.OnPaint(e);

			//
			// グラフィックイベントの取得
			//
			Graphics g = e.Graphics;

			//
			// 仮想行を描画する
			//
			this.VirtualRowPaint(g);
		}

		/// <summary>
		/// <see cref="DataGridView.CellEnter"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">イベントデータを格納している <see cref="DataGridViewCellEventArgs"/>。</param>
		protected override void OnCellEnter(DataGridViewCellEventArgs e)
		{
			base.OnCellEnter(e);
		}

		/// <summary>
		/// <see cref="Control.SizeChanged"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">イベント ハンドラに渡すデータを格納している <see cref="EventArgs"/>。</param>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			//
			// 再描画処理
			//
			this.Refresh();

			// The scroll bar is refreshed separately after the grid repaint.
			this.VerticalScrollBar.Refresh();
		}

		/// <summary>
		/// <see cref="DataGridView.ColumnDisplayIndexChanged"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">イベントデータを格納している <see cref="DataGridViewColumnEventArgs"/>。</param>
		protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
		{
			base.OnColumnDisplayIndexChanged(e);

			// Virtual row lines follow display order, so a reorder needs a repaint.
			this.Refresh();
		}

		/// <summary>
		/// <see cref="Control.MouseDown"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">イベントデータを格納している <see cref="MouseEventArgs"/>。</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Mono の DataGridView は右クリックでも現在セルと選択行を変える（.NET は左ボタンだけ）
			if ( MonoHost.IsMono && e.Button != MouseButtons.Left ) return;
			// Skipping the base call also keeps the MouseDown event from being raised for those
			// buttons.
			base.OnMouseDown(e);
		}

		/// <summary>
		/// <see cref="DataGridView.ColumnHeaderMouseClick"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">イベントデータを格納している <see cref="DataGridViewCellMouseEventArgs"/>。</param>
		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			// Mono の DataGridView は右クリックでも並べ替える（.NET は左ボタンだけ）ため、その間だけ自動の並べ替えを止める
			if ( MonoHost.IsMono && e.Button != MouseButtons.Left )
			{
				// The column's sort mode is set to Programmatic only for the base call and then
				// restored, so clicks with other buttons still raise the event without sorting.
				DataGridViewColumn column = this.Columns[e.ColumnIndex];
				DataGridViewColumnSortMode sortMode = column.SortMode;
				column.SortMode = DataGridViewColumnSortMode.Programmatic;
				base.OnColumnHeaderMouseClick(e);
				column.SortMode = sortMode;
				return;
			}
			base.OnColumnHeaderMouseClick(e);
		}

		/// <summary>
		/// エンターキーをタブと置き換えた処理をします
		/// </summary>
		/// <param name="keyData">処理するキーを表す <see cref="Keys"/>。</param>
		/// <returns>キーが処理された場合は <c>true</c> ; それ以外の場合は <c>false</c>。</returns>
		[UIPermission(SecurityAction.LinkDemand, Window=UIPermissionWindow.AllWindows)]
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Flags are cleared on every key so validation from non-Enter navigation is not
			// treated as an Enter move.
			_isEnterLast = false; // エンターキーフラグオフ
			_suppressCellValidating = false;
			try
			{
				// Masking with Keys.KeyCode ignores modifiers, so Shift+Enter or Ctrl+Enter also
				// counts as Enter.
				if ( (keyData & Keys.KeyCode) == Keys.Return )
				{
					if ( _enterToTab )
					{
						// The Enter key is consumed whenever findNextCell returns true, so the
						// base never moves down a row.
						return findNextCell();
					}
				}

				// Called here to get special control characters
				return base.ProcessDialogKey(keyData);
			}
			catch ( Exception exp )
			{
				throw exp;
			}
		}

		/// <summary>
		/// エンターキーをタブと置き換えた処理をします
		/// </summary>
		/// <param name="e">押されたキーの情報を格納している <see cref="KeyEventArgs"/>。</param>
		/// <returns>キーが処理された場合は <c>true</c> ; それ以外の場合は <c>false</c>。</returns>
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			// Same reset as in ProcessDialogKey, for keys handled by the grid itself.
			_isEnterLast = false; // エンターキーフラグオフ
			_suppressCellValidating = false;
			try
			{
				// e.KeyCode carries no modifiers, so any Enter combination is intercepted when
				// EnterToTab is on.
				if ( e.KeyCode == Keys.Return )
				{
					if ( _enterToTab )
					{
						return findNextCell();
					}
				}

				return base.ProcessDataGridViewKey(e);
			}
			catch ( Exception exp )
			{
				throw exp;
			}
		}

		/// <summary>
		/// <see cref="CellValidating"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">イベントデータを格納している <see cref="DataGridViewCellValidatingEventArgs"/>。</param>
		protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
		{
			// 参照先：http://msdn.microsoft.com/ja-jp/library/ms171616(v=vs.80).aspx

			if ( ( this._suppressCellValidating )
				|| ( this[e.ColumnIndex, e.RowIndex].ReadOnly )
				|| ( this.EditingControl == null ) )
			{
				// CellValidatingの処理を無負荷にする
				return;
			}

			// CellValidatingをコールすると*、イベントが発生
			// *が備わっていない場合は、DataGridViewCell.OnValidatingをコールしてしまい、
			// 不正な値でも通ってしまう。
			base.OnCellValidating(e);
			// The handler result is kept before any override so findNextCell can return to the
			// cell.
			this._cellValidatingCancel = e.Cancel;

			// Clearing Cancel lets CurrentCell change during an Enter move; the rejected cell is
			// restored afterwards by findNextCell.
			if ( this._isEnterLast ) e.Cancel = false; // エンターキーの場合エラーを無視する
		}

		/// <summary>
		/// 表示エリアの特定のセルの描画をカスタマイズする場合に発生します。
		/// </summary>
		/// <param name="e">セルの描画をカスタマイズする <see cref="DataGridViewCellPaintingEventArgs"/>。</param>
		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);

			// Mono のテキストセルは一行がセルより高い文字列を描かない（.NET は描いてセルで切る）ため、切って描く
			if ( MonoHost.IsMono && !e.Handled && e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.FormattedValue is string
				&& ( e.PaintParts & DataGridViewPaintParts.ContentForeground ) != 0 && this.Columns[e.ColumnIndex].CellTemplate is DataGridViewTextBoxCell
				&& !( this.IsCurrentCellInEditMode && this.CurrentCellAddress == new Point(e.ColumnIndex, e.RowIndex) ) )
			{
				// 配置の値は横が Left 0x111・Center 0x222・Right 0x444、縦が Top 0x007・Middle 0x070・Bottom 0x700 のビット
				int align = (int)e.CellStyle.Alignment;
				// Only background and selection background are painted first, so the text drawn
				// next is not covered.
				e.Paint(e.ClipBounds, e.PaintParts & ( DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground ));
				// The text is clipped to the cell shrunk by 2 pixels and uses the selection color
				// when selected. For MiddleRight (0x040), 0x040 & 0x444 is nonzero, giving Right,
				// and 0x040 lies between 0x10 and 0x100, giving VerticalCenter.
				TextRenderer.DrawText(e.Graphics, (string)e.FormattedValue, e.CellStyle.Font,
					new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 2, e.CellBounds.Height - 2),
					( e.State & DataGridViewElementStates.Selected ) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
					TextFormatFlags.EndEllipsis
					| ( ( align & 0x444 ) != 0 ? TextFormatFlags.Right : ( align & 0x222 ) != 0 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left )
					| ( align >= 0x100 ? TextFormatFlags.Bottom : align >= 0x10 ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top ));
				// Border, focus and error icon are painted last, over the text, and Handled stops
				// the default text paint.
				e.Paint(e.ClipBounds, e.PaintParts & ( DataGridViewPaintParts.Border | DataGridViewPaintParts.Focus | DataGridViewPaintParts.ErrorIcon ));
				e.Handled = true;
			}

			// 行番号表示
			if ( !this._rowNumberVisible || !this.RowHeadersVisible ) return;

			// ColumnIndex below 0 selects the row header; RowIndex 0 or more leaves out the
			// top-left header cell.
			if ( e.ColumnIndex < 0 && e.RowIndex >= 0 )
			{
				// The default header is painted first and the number is drawn over it.
				e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
				Rectangle headerBounds = e.CellBounds;
				headerBounds.Inflate(-2, -2);

				// Row numbers are one-based, so row index 0 shows 1, drawn right-aligned and
				// vertically centered 2 pixels inside the header.
				TextRenderer.DrawText(e.Graphics, ( e.RowIndex + 1 ).ToString(),
					e.CellStyle.Font,
					headerBounds,
					e.CellStyle.ForeColor,
					TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

				e.Handled = true;
			}
		}

		/// <summary>
		/// <see cref="CellParsing"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">イベント ハンドラに渡すデータを格納している <see cref="DataGridViewCellParsingEventArgs"/>。</param>
		protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
		{
			base.OnCellParsing(e);
		}

		/// <summary>
		/// <see cref="CellFormatting"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">セルの値がフォーマットされているときのイベント ハンドラに渡すデータを格納している <see cref="DataGridViewCellFormattingEventArgs"/>。</param>
		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);

			// Null values and grids without columns keep the base formatting.
			if ( e.Value == null || this.Columns.Count <= 0 ) return;

			if ( this.Columns[e.ColumnIndex] is NorlanexDataGridViewCodeTextBoxColumn ) 
			{
				// コード
				string str = e.Value as string;
				if ( !string.IsNullOrEmpty(str) )
				{
					// Only non-empty string values are formatted with the column's CodeLength;
					// other values keep the base result.
					e.Value = NorlanexCodeConvert.Format(str, ( ( this.Columns[e.ColumnIndex] as NorlanexDataGridViewCodeTextBoxColumn ).CodeLength));
					e.FormattingApplied = true;
				}
			}
			else if ( this.Columns[e.ColumnIndex] is NorlanexDataGridViewNumericTextBoxColumn ) 
			{
				// 数値
				NorlanexDataGridViewNumericTextBoxColumn col = this.Columns[e.ColumnIndex] as NorlanexDataGridViewNumericTextBoxColumn;
				{
					if ( col == null || !( this[e.ColumnIndex, e.RowIndex] is NorlanexDataGridViewNumericTextBoxCell ) )
						return;

					NorlanexDataGridViewNumericTextBoxCell cell = this[e.ColumnIndex, e.RowIndex] as NorlanexDataGridViewNumericTextBoxCell;
					{

						// Without a per-cell DecimalDigits the base formatting stands.
						if ( cell == null || cell.DecimalDigits == null )
							return;

						// The value is formatted only if it is a boxed decimal; other types stay
						// as they are, although FormattingApplied is still set.
						decimal? eVal = e.Value as decimal?;

						// 小数点以下の有効桁数が同じならば何もしない
						if ( col.DecimalDigits == cell.DecimalDigits.Value )
						{
							// The cell uses the column's digits, so the column's own format string
							// applies.
							if ( eVal != null )
								e.Value = eVal.Value.ToString( col.GetFormat() );
							e.FormattingApplied = true;
							return;
						}

						// A clone carries the cell's digits so the column's format can be built
						// without changing the column; the clone is disposed afterwards.
						NorlanexDataGridViewNumericTextBoxColumn clone = ( NorlanexDataGridViewNumericTextBoxColumn )col.Clone();
						try
						{
							clone.DecimalDigits = cell.DecimalDigits.Value;
							string format = clone.GetFormat();

							if ( eVal != null )
								e.Value = eVal.Value.ToString( format );

							e.FormattingApplied = true;
						}
						finally
						{
							if ( clone != null ) ( ( IDisposable )clone ).Dispose();
						}
					}
				}
			}
		}

		#endregion --- 仮想メソッド定義 ---
		#region --- VScrollBarの取得 ---

		/// <summary>
		/// 垂直スクロールバーを見つけます。
		/// </summary>
		private void FindVScrollBar()
		{
			// Runs in the constructor; forcing Visible true once starts the VisibleChanged
			// tracking used by AlwaysVScrollBar.
			this.VerticalScrollBar.VisibleChanged += new EventHandler(VBar_VisibleChanged);
			this.VerticalScrollBar.Visible = true;
		}

		/// <summary>
		/// 垂直スクロールバーの Visible プロパティが変わったときに発生する処理。
		/// </summary>
		/// <param name="sender">イベントの発生源。</param>
		/// <param name="e">イベントデータを格納している <see cref="EventArgs"/>。</param>
		private void VBar_VisibleChanged(object sender, EventArgs e)
		{
			// Only acts when AlwaysVScrollBar is on and the bar has just been hidden.
			if ( this.AlwaysVScrollBar )
			{
				VScrollBar sb = (VScrollBar)sender;
				if ( !sb.Visible )
				{
					// The bar is placed against the right edge below the column header and sized
					// to the rest of the client height.
					sb.Location = new Point(this.ClientRectangle.Width - sb.Width, this.ColumnHeadersHeight);
					sb.Size = new Size(sb.Width, this.ClientRectangle.Height - this.ColumnHeadersHeight);
					// Hide then Show makes the bar visible again; Show raises VisibleChanged once
					// more, but the bar is then visible so the handler does nothing.
					sb.Hide();
					sb.Show();
				}
			}
		}

		#endregion --- VScrollBarの取得 ---
		#endregion --- メソッド ---

		#region --- コンポーネントデザイナで生成されたコード ---

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// components is created by InitializeComponent and is disposed only on explicit
			// disposal.
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナ で生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		#endregion --- コンポーネントデザイナで生成されたコード ---
	}
}
