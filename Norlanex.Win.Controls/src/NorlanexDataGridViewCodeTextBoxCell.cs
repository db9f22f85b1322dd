using System;
using System.Windows.Forms;

namespace Norlanex.Win.Controls {
	/// <summary>
	/// DataGridViewのセル コントロールを定義します。
	/// </summary>
	public class NorlanexDataGridViewCodeTextBoxCell : DataGridViewTextBoxCell {
		#region constructor
		/// <summary>
		/// クラスの新しいインスタンスを初期化します。
		/// </summary>
		public NorlanexDataGridViewCodeTextBoxCell() : base()
		{ }
		#endregion

		#region override methods
		/// <summary>
		/// データ入力で使用する編集コントロールの実行時の型を取得します。
		/// </summary>
		public override Type EditType {
			get {
				// The grid creates this control when a cell enters edit mode; it must implement
				// IDataGridViewEditingControl.
				return typeof(NorlanexDataGridViewCodeTextBoxEditingControl);
			}
		}

		/// <summary>
		/// 完全セル値の値の実行時の型を取得します。
		/// </summary>
		public override Type ValueType {
			get {
				// Cell values are stored as strings, so code values keep leading zeros.
				return typeof(string);
			}
		}

		/// <summary>
		/// フォーマット済み値の値の実行時の型を取得します。
		/// </summary>
		public override Type FormattedValueType {
			get {
				return typeof(string);
			}
		}

		/// <summary>
		/// 新しい行のデフォルト値を取得します。
		/// </summary>
		public override object DefaultNewRowValue {
			get {
				// New rows start with no value instead of an empty string.
				return null;
			}
		}

		/// <summary>
		/// フォーマット済み値を強調表示などの表示目的で DataGridView コントロールがモデルの値を取得するために呼び出す
		/// 編集コントロールを初期化します。
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="initialFormattedValue"></param>
		/// <param name="dataGridViewCellStyle"></param>
		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,
			DataGridViewCellStyle dataGridViewCellStyle) {
			// Mono's DataGridViewTextBoxCell would put its own TextBox in place of this cell's editing
			// control, so under Mono a stand-in does the base's part (see MonoHost).
			if (Bases.MonoHost.IsMono)
			    Bases.MonoHost.InitializeEditingControl(this, rowIndex);
			else
			    base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
				// The cast yields null when the grid is hosting a different editing control, and
				// then no settings are copied.
				NorlanexDataGridViewCodeTextBoxEditingControl ctl = this.DataGridView.EditingControl as NorlanexDataGridViewCodeTextBoxEditingControl;
				if(ctl != null) {
					NorlanexDataGridViewCodeTextBoxColumn col = this.OwningColumn as NorlanexDataGridViewCodeTextBoxColumn;
					if(col != null) {
						// The column settings are copied to the shared editing control on every
						// edit, because one control instance serves every cell of this type.
						ctl.CodeLength = col.CodeLength;
						ctl.MaxLength = col.MaxLength;
						ctl.DBLength = col.DBLength;
						ctl.ImeMode = col.ImeMode;
						ctl.InputLimit = col.InputLimit;
						ctl.ZeroSuppress = col.ZeroSuppress;
						ctl.FocusMessage = col.FocusMessage;
						ctl.FocusedForeColor = col.FocusedForeColor;
						ctl.FocusedBackColor = col.FocusedBackColor;
						// The value is assigned last, after the lengths and input limit are set on
						// the control.
						ctl.AsDBString = initialFormattedValue as string;
					}
				}
			}
		
		#endregion
	}
}
