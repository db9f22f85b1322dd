/*
 * Holds the number-format settings for a grid column and rebuilds the column's
 * DefaultCellStyle.Format whenever a display-related setting changes. GetFormat produces that
 * format by building a throwaway NorlanexNumericTextBox. The numeric cell's
 * InitializeEditingControl copies every setting here onto the editing control when a cell starts
 * editing. The two focus colours treat WindowText and Yellow as "not set": while a colour holds
 * that value, its getter returns the owning NorlanexBaseDataGridView's colour instead.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Norlanex.Win.Controls.Interfaces;
using Norlanex.Win.Controls.Bases;

namespace Norlanex.Win.Controls
{
	/// <summary>
	/// 数値をセットするセルフォーマット用のデータグリッドビューコラム
	/// </summary>
	public class NorlanexDataGridViewNumericTextBoxColumn : System.Windows.Forms.DataGridViewColumn ,INorlanexDataGridViewColumn
	{
		#region Property Variable

		/// <summary>
		/// WindowText is both the default and the marker that tells FocusedForeColor to defer to
		/// the grid's colour.
		/// </summary>
		private Color _focusedForeColor = SystemColors.WindowText                         ;
		/// <summary>
		/// Yellow plays the same marker role for FocusedBackColor.
		/// </summary>
		private Color _focusedBackColor = Color                   .Yellow                 ;
		private bool  _minusDisp        = true                                            ;
		private bool  _zeroDisplay      = true                                            ;
		/// <summary>
		/// Thirteen integral digits is the default and agrees with the DefaultValue(13) attribute,
		/// so an unchanged value is not serialized.
		/// </summary>
		private byte  _integralCount    = 13                                              ;
		private bool  _delimits         = true                                            ;
		private NorlanexInputMessage     _focusMessage                                        ;
		/// <summary>
		/// Starts at 0 decimal places. A cell whose own nullable DecimalDigits is set overrides
		/// this value when it starts editing.
		/// </summary>
		private byte  _decimalDigits    ;
		private NorlanexDecimalFraction _decimalFraction                                         ;
		private NorlanexNumRange _range;
		/// <summary>
		/// RangeCheck and Range are only handed to the editing control and never feed GetFormat, so
		/// changing them leaves the format string alone.
		/// </summary>
		private bool _rangeCheck;

		#endregion Property Variable
		#region Properties

		/// <summary>
		/// フォーカスを受け取る入力メッセージ
		/// </summary>
		[Category("フォーカス制御")]
		[Description("フォーカスメッセージ")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public NorlanexInputMessage FocusMessage
		{
			get
			{
				return _focusMessage;
			}
			set
			{
				_focusMessage = value;
			}
		}
		/// <summary>
		/// フォーカス取得時の前景色を設定する
		/// </summary>
		[Category("表示")]
		[Description("フォーカス取得時の前景色を設定")]
		[AmbientValue(typeof(Color),"WindowText")]
		public Color FocusedForeColor
		{
			get
			{
				// For example, if the stored value is WindowText and the grid's FocusedForeColor
				// is Blue, this returns Blue. Once any other colour is stored, that colour wins.
				if(this._focusedForeColor==SystemColors.WindowText && this.DataGridView is NorlanexBaseDataGridView)
				{
					return(this.DataGridView as NorlanexBaseDataGridView).FocusedForeColor;
				}
				return this._focusedForeColor;
			}
			set
			{
				this._focusedForeColor=value;
			}
		}
		/// <summary>
		/// フォーマットを変換する
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeFocusedForeColor()
		{
			if(this.DataGridView!=null)
			{
				if(this.DataGridView is NorlanexBaseDataGridView)
				{
					// Under an NorlanexBaseDataGridView, the colour is saved only when it differs from
					// the grid's colour. Under any other grid, or no grid, it is saved only when
					// it differs from WindowText.
					return(this._focusedForeColor!=(this.DataGridView as NorlanexBaseDataGridView).FocusedForeColor);
				}
				return(this._focusedForeColor!=SystemColors.WindowText);
			}
			return(this._focusedForeColor!=SystemColors.WindowText);
		}
		/// <summary>
		/// 前景色の状態を既定値にリセットする
		/// </summary>
		public void ResetFocusedForeColor()
		{
			// Putting the marker value back makes the getter follow the grid's colour again.
			this._focusedForeColor=SystemColors.WindowText;
		}
		/// <summary>
		/// フォーカス取得時の背景色
		/// </summary>
		[Description("フォーカス取得時の背景色を設定")]
		[Category("表示")]
		[AmbientValue(typeof(Color),"Yellow")]
		public Color FocusedBackColor
		{
			get
			{
				// This follows the same fallback as FocusedForeColor, with Yellow as the marker.
				if (this._focusedBackColor==Color.Yellow && this.DataGridView is NorlanexBaseDataGridView)
				{
					return(this.DataGridView as NorlanexBaseDataGridView).FocusedBackColor;
				}
				return this._focusedBackColor;
			}
			set
			{
				this._focusedBackColor=value;
			}
		}
		/// <summary>
		/// データグリッドビューのフォーカス取得時の背景色を決定するかを示す決定のフラグ
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeFocusedBackColor()
		{
			if(this.DataGridView!=null)
			{
				if(this.DataGridView is NorlanexBaseDataGridView)
				{
					// This mirrors ShouldSerializeFocusedForeColor, with Yellow in place of
					// WindowText.
					return(this._focusedBackColor!=(this.DataGridView as NorlanexBaseDataGridView).FocusedBackColor);
				}
				return(this._focusedBackColor!=Color.Yellow);
			}
			return(this._focusedBackColor!=Color.Yellow);
		}
		/// <summary>
		/// フォーカス取得時の背景色を既定の色にリセットする
		/// </summary>
		public void ResetFocusedBackColor()
		{
			this._focusedBackColor=Color.Yellow;
		}
		/// <summary>
		/// マイナス表示を許可/禁止する
		/// </summary>
		[Category("数値表示制御")]
		[Description("-符号の入力/表示を許可する")]
		[DefaultValue(true)]
		public bool MinusDisplay
		{
			get
			{
				return this._minusDisp;
			}
			set
			{
				// The equality guard skips rebuilding the format, which creates and disposes a
				// control, when the value does not change.
				if(this._minusDisp!=value)
				{
					this._minusDisp=value;
					// The whole format is regenerated from all six display settings, not patched,
					// so DefaultCellStyle.Format always reflects the current combination.
					this.DefaultCellStyle.Format=this.GetFormat();
				}
			}
		}
		/// <summary>
		/// ゼロを表示するか
		/// </summary>
		[Description("値が0の時、Text表示する")]
		[DefaultValue(true)]
		[Category("数値表示制御")]
		public bool ZeroDisplay
		{
			get
			{
				return this._zeroDisplay;
			}
			set
			{
				if(_zeroDisplay!= value)
				{
					this._zeroDisplay=value;
					// Whether zero is shown is encoded in the format string itself, so this must
					// refresh the format like the other display settings.
					this.DefaultCellStyle.Format=this.GetFormat();
				}
			}
		}
		/// <summary>
		/// 入力文字数指定
		/// </summary>
		[Category("数値表示制御")]
		[Description("整数桁数")]
		[DefaultValue(13)]
		public byte IntegralCount
		{
			get
			{
				return _integralCount;
			}
			set
			{
				if(this._integralCount!=value)
				{
					this._integralCount=value;
					this.DefaultCellStyle.Format=this.GetFormat();
				}
			}
		}
		/// <summary>
		/// 小数桁数
		/// </summary>
		[Category("数値表示制御")]
		[DefaultValue(0)]
		[Description("少数桁数")]
		public byte DecimalDigits
		{
			get
			{
				return _decimalDigits;
			}
			set
			{
				if(_decimalDigits!=value)
				{
					_decimalDigits=value;
					// This updates only the column's default format. A cell with its own digits
					// writes the editor's format into its own Style when it starts editing.
					this.DefaultCellStyle.Format=this.GetFormat();
				}
			}
		}
		/// <summary>
		/// 数値表示-区切の有無
		/// </summary>
		[Category("数値表示制御")]
		[Description("TRUE:３桁毎に区切り文字を付加する")]
		[DefaultValue(true)]
		public bool Delimits
		{
			get
			{
				return this._delimits;
			}
			set
			{
				if(_delimits!=value)
				{
					this._delimits=value;
					this.DefaultCellStyle.Format=this.GetFormat();
				}
			}
		}
		/// <summary>
		/// 小数点以上に数値が存在した場合の端数処理
		/// </summary>
		[Category("数値表示制御")]
		[DefaultValue(NorlanexDecimalFraction.Floor)]
		[Description("このコントロールに指定小数点以上の数値をセットした場合の端数処理")]
		public NorlanexDecimalFraction DecimalFraction 
		{
			get
			{
				return _decimalFraction;
			}
			set
			{
				if(_decimalFraction!=value)
				{
					_decimalFraction=value;
					// The rounding mode also feeds GetFormat, so changing it refreshes the format
					// as well.
					this.DefaultCellStyle.Format=this.GetFormat();
				}
			}
		}
		/// <summary>
		/// 入力可能範囲
		/// </summary>
		[Description("入力可能範囲の設定")]
		[Category("数値表示制御")]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All) ]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public NorlanexNumRange Range
		{
			get
			{
				return _range;
			}
			set
			{
				// The object is stored by reference and is not validated.
				_range = value;
			}
		}
		/// <summary>
		/// 入力可能範囲を超えた場合の処理を行うのか
		/// </summary>
		[Category("数値表示制御")]
		[DefaultValue(false)]
		[Description("入力可能範囲を検査する")]
		public bool RangeCheck
		{
			get
			{
				return _rangeCheck;
			}
			set
			{
				_rangeCheck = value;
			}
		}
		#endregion
		#region Constructors
		/// <summary>
		/// クラスのインスタンスを初期化する
		/// </summary>
		public NorlanexDataGridViewNumericTextBoxColumn() : base(new NorlanexDataGridViewNumericTextBoxCell())
		{
			// Range and FocusMessage are created here so both are non-null for the designer's
			// Content serialization and for the editing control.
			_range=new NorlanexNumRange();
			_focusMessage            =new NorlanexInputMessage             ();
			// An alignment that is already set is kept. Only NotSet becomes right-aligned.
			if(this.DefaultCellStyle.Alignment==DataGridViewContentAlignment.NotSet)
			{
				this.DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
			}
			// The initial format is built from the field defaults: 13 integral digits, 0 decimals,
			// delimiters on, minus and zero shown.
			this.DefaultCellStyle.Format=this.GetFormat();
		}
		#endregion Constructors
		#region Override Methods
		/// <summary>
		/// クローン
		/// </summary>
		/// <returns>DataGridViewColumnオブジェクトの設定済みクローン</returns>
		public override object Clone()
		{
			// base.Clone copies the DataGridViewColumn state. The fields added by this class are
			// assigned after it.
			NorlanexDataGridViewNumericTextBoxColumn _column=(NorlanexDataGridViewNumericTextBoxColumn)base.Clone();
			// These assignments go through the property setters, so any value that differs from
			// the new column's defaults rebuilds the clone's format.
			_column.DecimalDigits      =this._decimalDigits         ;
			_column.DecimalFraction    =this._decimalFraction       ;
			_column.Delimits           =this._delimits              ;
			_column.IntegralCount      =this._integralCount         ;
			_column.MinusDisplay       =this._minusDisp             ;
			_column.ZeroDisplay        = this._zeroDisplay          ;
			// FocusMessage and Range are assigned by reference, so the clone and the original
			// share the same two objects.
			_column.FocusMessage       =this._focusMessage          ;
			// The raw fields are copied rather than the getters' results, so a colour left at its
			// marker value in the original stays a marker in the clone and keeps following its
			// grid.
			_column.FocusedForeColor   =this._focusedForeColor      ;
			_column.FocusedBackColor   =this._focusedBackColor      ;
			_column.RangeCheck         =this._rangeCheck            ;
			_column.Range               = this._range               ;

			return _column;
		}
		/// <summary>
		/// 関連するDataGridViewCellオブジェクトを取得または設定する
		/// </summary>
		public override DataGridViewCell CellTemplate
		{
			get
			{
				return base.CellTemplate;
			}
			set
			{
				// This rejects null and every other cell type, so every cell in the column uses
				// the numeric editing control and its InitializeEditingControl.
				if(!(value is NorlanexDataGridViewNumericTextBoxCell))
				{
					throw new InvalidCastException("NorlanexDataGridViewNumericTextBoxCellオブジェクトを指定してください。");
				}
				base.CellTemplate = value;
			}
		}
		#endregion Override Methods
		#region Method
		/// <summary>
		/// NorlanexNumericTextBoxのFormatを取得する
		/// </summary>
		/// <returns>Format</returns>
		public string GetFormat()
		{
			// A temporary NorlanexNumericTextBox is built only so its own format logic turns these
			// settings into a format string. It is disposed at once.
			String Result = String.Empty;
			// The using block disposes the temporary text box as soon as its Format has been read.
			using(NorlanexNumericTextBox txt = new NorlanexNumericTextBox())
			{
				txt.DecimalDigits     =_decimalDigits              ;
				txt.DecimalFraction   =_decimalFraction            ;
				txt.Delimits          =_delimits                   ;
				txt.IntegralCount     =_integralCount              ;
				txt.MinusDisplay      =_minusDisp                  ;
				txt.ZeroDisplay       = _zeroDisplay               ;
				// Format is read only after all six settings are applied, because each one affects
				// the string it produces.
				Result = txt.Format;

			}

			return Result;
		}
	


		#endregion

		/// <summary>
		/// DataGridViewプロパティの値が変更されるたびに発生する
		/// </summary>
		protected override void OnDataGridViewChanged()
		{
			// The base runs first so DataGridView already refers to the new grid before the colour
			// checks below.
			base.OnDataGridViewChanged ();
            // When the column joins an NorlanexBaseDataGridView, any focus colour that was never
            // customised takes the grid's colour.
            if (this.DataGridView is NorlanexBaseDataGridView)
            {
                if (!this.ShouldSerializeFocusedForeColor())
                {
                    this._focusedForeColor = (this.DataGridView as NorlanexBaseDataGridView).FocusedForeColor;
                }
                if (!this.ShouldSerializeFocusedBackColor())
                {
                    this._focusedBackColor = (this.DataGridView as NorlanexBaseDataGridView).FocusedBackColor;
                }
            }
		}
	}
}
