using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Norlanex.Win.Controls.Interfaces;
using Norlanex.Win.Controls.Bases;

namespace Norlanex.Win.Controls {
	/// <summary>
	/// DataGridViewの列コントロールを定義します。
	/// </summary>
	public class NorlanexDataGridViewCodeTextBoxColumn : DataGridViewColumn, INorlanexDataGridViewColumn {
		// プロパティ用の変数
		private NorlanexInputMessage _focusMessage;
		/// <summary>
		/// WindowText acts as an "unset" marker: while the field holds it, the getter returns the
		/// grid's colour instead.
		/// </summary>
		private Color _focusedForeColor = SystemColors.WindowText;
		/// <summary>
		/// Yellow plays the same "unset" role for the back colour, so an explicit Yellow cannot be
		/// told apart from inheriting the grid's colour.
		/// </summary>
		private Color _focusedBackColor = Color.Yellow;
		/// <summary>
		/// CodeLength and MaxLength are kept equal by their setters, so these two defaults must
		/// match.
		/// </summary>
		private int _codeLength = 13;
		private int _maxLength = 13;
		private int _dBLength = 13;
		private System.Windows.Forms.ImeMode _imeMode;
		private NorlanexInputType _inputLimit = NorlanexInputType.Numeric;
		private bool _zeroSuppress = true;

		/// <summary>
		/// NorlanexGridCodeTextBoxColumnクラスのインスタンスを初期化します。
		/// </summary>
		public NorlanexDataGridViewCodeTextBoxColumn()
			: base(new NorlanexDataGridViewCodeTextBoxCell()) {
			this._focusMessage = new NorlanexInputMessage();
		}

		#region public property
		/// <summary>
		/// フォーカスを取得した時の状態からフォーカスメッセージを使用する際のインスタンスを返します。
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("フォーカス制御")]
		[Description("フォーカスメッセージ")]
		public NorlanexInputMessage FocusMessage {
			get { return this._focusMessage; }
			set { this._focusMessage = value; }
		}

		/// <summary>
		/// フォーカス取得時の前景色を取得または設定します。
		/// </summary>
		[Category("表示")]
		[Description("フォーカス取得時の前景色を設定")]
		[AmbientValue(typeof(Color), "WindowText")]
		public Color FocusedForeColor {
			get {
				// Falls back to the owning grid only when the column still holds the marker colour
				// and the grid is an NorlanexBaseDataGridView; any other grid gets WindowText itself.
				if(this._focusedForeColor == SystemColors.WindowText) {
					if(this.DataGridView is NorlanexBaseDataGridView) {
						return (this.DataGridView as NorlanexBaseDataGridView).FocusedForeColor;
					}
				}
				return this._focusedForeColor;
			}
			set { this._focusedForeColor = value; }
		}
		/// <summary>
		/// プロパティエディタに目的のプロパティ値をシリアル化するかどうかを示す値を返します。
		/// </summary>
		/// <returns>既定値である場合は false 、それ以外は true を返します。</returns>
		public bool ShouldSerializeFocusedForeColor() {
			// Compares against the grid's colour when one is attached, so a colour copied from the
			// grid is not written by the designer.
			if(this.DataGridView != null) {
				if(this.DataGridView is NorlanexBaseDataGridView) {
					return this._focusedForeColor != (this.DataGridView as NorlanexBaseDataGridView).FocusedForeColor;
				} else return this._focusedForeColor != SystemColors.WindowText;
			} else return this._focusedForeColor != SystemColors.WindowText;
		}

		/// <summary>
		/// プロパティの値を既定値にリセットします。
		/// </summary>
		public void ResetFocusedForeColor() {
			this._focusedForeColor = SystemColors.WindowText;
		}

		/// <summary>
		/// フォーカス取得時の背景色を取得または設定します。
		/// </summary>
		[Category("表示")]
		[Description("フォーカス取得時の背景色を設定")]
		[AmbientValue(typeof(Color), "Yellow")]
		public Color FocusedBackColor {
			get {
				// Same fallback as the fore colour, keyed on Yellow.
				if(this._focusedBackColor == Color.Yellow) {
					if(this.DataGridView is NorlanexBaseDataGridView) {
						return (this.DataGridView as NorlanexBaseDataGridView).FocusedBackColor;
					}
				}
				return this._focusedBackColor;
			}
			set { this._focusedBackColor = value; }
		}
		/// <summary>
		/// プロパティエディタに目的のプロパティ値をシリアル化するかどうかを示す値を返します。
		/// </summary>
		/// <returns>既定値である場合は false 、それ以外は true を返します。</returns>
		public bool ShouldSerializeFocusedBackColor() {
			// Mirrors ShouldSerializeFocusedForeColor for the back colour.
			if(this.DataGridView != null) {
				if(this.DataGridView is NorlanexBaseDataGridView) {
					return this._focusedBackColor != (this.DataGridView as NorlanexBaseDataGridView).FocusedBackColor;
				} else return this._focusedBackColor != Color.Yellow;
			} else return this._focusedBackColor != Color.Yellow;
		}
		/// <summary>
		/// プロパティの値を既定値にリセットします。
		/// </summary>
		public void ResetFocusedBackColor() {
			this._focusedBackColor = Color.Yellow;
		}

		/// <summary>
		/// 入力できるコード桁数の最大文字数を取得または設定します。
		/// マスク文字を含む。
		/// </summary>
		[Category("コード表示制御")]
		[Description("入力可能なコード桁数の設定")]
		[DefaultValue(13)]
		public int CodeLength {
			get {
				return _codeLength;
			}
			set {
				_codeLength = value;
				// Setting either length also sets the other, so the last one assigned wins; for
				// example, CodeLength = 8 then MaxLength = 10 leaves both at 10.
				if(this._maxLength != value) this._maxLength = value;
			}
		}

		/// <summary>
		/// エディットコントロールに入力できる最大文字数を取得または設定します。
		/// </summary>
		[Category("動作")]
		[Description("エディットコントロールに入力できる最大文字数を指定します。")]
		[DefaultValue(13)]
		public int MaxLength {
			get {
				return _maxLength;
			}
			set {
				_maxLength = value;
				// Keeps CodeLength in step with MaxLength; see CodeLength.
				if(this._codeLength != value) this._codeLength = value;
			}
		}

		/// <summary>
		/// データベースに格納するコードの桁数を取得または設定します。
		/// </summary>
		[Category("コード表示制御")]
		[Description("データベースに登録可能なコード桁数の設定")]
		[DefaultValue(13)]
		public int DBLength {
			get {
				return _dBLength;
			}
			set {
				_dBLength = value;
			}
		}

		/// <summary>
		/// 選択された時のオブジェクトのIME状態を取得または設定します。
		/// </summary>
		[Description("選択された時のオブジェクトのIME状態を決定します。")]
		[DefaultValue(System.Windows.Forms.ImeMode.NoControl)]
		[Category("動作")]
		public System.Windows.Forms.ImeMode ImeMode {
			get {
				return _imeMode;
			}
			set {
				_imeMode = value;
			}
		}

		/// <summary>
		/// ユーザー入力を制限する文字列を取得または設定します。
		/// </summary>
		[Category("コード表示制御")]
		[Description("入力制限の設定")]
		[DefaultValue(NorlanexInputType.Numeric)]
		public NorlanexInputType InputLimit {
			get {
				return _inputLimit;
			}
			set {
				_inputLimit = value;
			}
		}

		/// <summary>
		/// ゼロサプレスするかどうかを設定/取得します。
		/// </summary>
		[Category("コード表示制御")]
		[Description("前方Zero/後方spaceを表示する")]
		[DefaultValue(true)]
		public bool ZeroSuppress {
			get {
				return _zeroSuppress;
			}
			set {
				_zeroSuppress = value;
			}
		}
		#endregion

		#region override methods
		/// <summary>
		/// 現在の NorlanexGridCodeTextBoxColumn インスタンスと同じプロパティ値で、新規の NorlanexGridCodeTextBoxColumn インスタンスを作成します。
		/// </summary>
		/// <returns>レコードセットの複製に使用される複製 NorlanexGridCodeTextBoxColumn です。</returns>
		public override object Clone() {
			NorlanexDataGridViewCodeTextBoxColumn col = (NorlanexDataGridViewCodeTextBoxColumn)base.Clone();
			// Each assignment goes through the property setters, so the later MaxLength write also
			// overwrites CodeLength; both hold the same value anyway.
			col.CodeLength = this._codeLength;
			col.MaxLength = this._maxLength;
			col.DBLength = this._dBLength;
			col.ImeMode = this._imeMode;
			col.InputLimit = this._inputLimit;
			col.ZeroSuppress = this._zeroSuppress;
			// Assigns the same NorlanexInputMessage instance, so the clone and the source share one
			// focus message object.
			col.FocusMessage = this._focusMessage;
			// Copies the raw fields rather than the getters, so a clone still inherits from
			// whatever grid it is later attached to.
			col.FocusedForeColor = this._focusedForeColor;
			col.FocusedBackColor = this._focusedBackColor;
			return col;
		}


		/// <summary>
		/// 指定した列に対し、NorlanexDataGridViewCodeTextBoxCellおよび関連アクセス許可
		/// 既定でデフォルトセル スタイルを取得します。
		/// 派生データグリッドビュー列型のセルを、派生データグリッドビュー セルでのみ使用することを確認。
		/// </summary>
		public override DataGridViewCell CellTemplate {
			get {
				return base.CellTemplate;
			}
			set {
				// Rejects any other cell type, because the cell must create the code editing
				// control and read its settings from this column.
				if(!(value is NorlanexDataGridViewCodeTextBoxCell))
					throw new InvalidCastException("NorlanexDataGridViewCodeTextBoxCellオブジェクトを指定してください。");
				base.CellTemplate = value;
			}
		}

		/// <summary>
		/// DataGridViewプロパティの値が変更されたときに発生します。
		/// </summary>
		protected override void OnDataGridViewChanged() {
			base.OnDataGridViewChanged();
			// When the column is attached to an NorlanexBaseDataGridView, colours not set explicitly
			// are replaced with the grid's current colours, so they stop following later changes
			// to the grid.
			if(this.DataGridView is NorlanexBaseDataGridView) {
				if(!this.ShouldSerializeFocusedForeColor()) {
					this._focusedForeColor = (this.DataGridView as NorlanexBaseDataGridView).FocusedForeColor;
				}
				if(!this.ShouldSerializeFocusedBackColor()) {
					this._focusedBackColor = (this.DataGridView as NorlanexBaseDataGridView).FocusedBackColor;
				}
			}
		}
		#endregion
	}
}
