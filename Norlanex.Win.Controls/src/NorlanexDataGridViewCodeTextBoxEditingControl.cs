/*
 * Serves as the editing control that a DataGridView hosts for a code cell. The grid fills in the
 * grid and row through the interface properties, writes the cell value into AsDBString and reads
 * it back from AsDBString as the formatted value. Each text change marks the current cell dirty,
 * and arrow keys stay inside the text until the caret reaches an edge.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Norlanex.Win.Controls.Bases;

namespace Norlanex.Win.Controls {
	/// <summary>
	/// IDataGridViewEditingControlインターフェイスを実装します。
	/// </summary>
	[ToolboxItem(false)]
	public class NorlanexDataGridViewCodeTextBoxEditingControl : NorlanexCodeTextBox, IDataGridViewEditingControl {
		#region private field
		/// <summary>
		/// Hosting grid, set by the grid through EditingControlDataGridView; OnTextChanged reports
		/// each edit to it.
		/// </summary>
		private DataGridView _dataGridView;
		private int _rowIndex;
		private bool _valueChanged;
		#endregion

		#region constructor
		/// <summary>
		/// クラスの新しいインスタンスを初期化します。
		/// </summary>
		public NorlanexDataGridViewCodeTextBoxEditingControl() {
			this.TabStop = false;
		}
		#endregion

		#region implement into IDataGridViewEditingControl
		public object EditingControlFormattedValue {
			get {
				return this.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
			}
			set {
				AsDBString = value as string;
			}
		}

		public DataGridView EditingControlDataGridView {
			get {
				return _dataGridView;
			}
			set {
				_dataGridView = value;
			}
		}

		public int EditingControlRowIndex {
			get {
				return _rowIndex;
			}
			set {
				_rowIndex = value;
			}
		}

		public bool EditingControlValueChanged {
			get {
				return _valueChanged;
			}
			set {
				_valueChanged = value;
			}
		}

		public Cursor EditingPanelCursor {
			get {
				return base.Cursor;
			}
		}

		public bool RepositionEditingControlOnValueChange {
			get {
				return false;
			}
		}

		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) {
			return this.AsDBString.ToString();
		}

		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle) {
			this.Font = dataGridViewCellStyle.Font;
			this.ForeColor = dataGridViewCellStyle.ForeColor;
			this.BackColor = dataGridViewCellStyle.BackColor;
			switch(dataGridViewCellStyle.Alignment) {
				case DataGridViewContentAlignment.TopCenter:
				case DataGridViewContentAlignment.MiddleCenter:
				case DataGridViewContentAlignment.BottomCenter:
					this.TextAlign = HorizontalAlignment.Center;
					break;
				case DataGridViewContentAlignment.TopRight:
				case DataGridViewContentAlignment.MiddleRight:
				case DataGridViewContentAlignment.BottomRight:
					this.TextAlign = HorizontalAlignment.Right;
					break;
				default:
					this.TextAlign = HorizontalAlignment.Left;
					break;
			}
		}

		public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey) {
			switch(keyData & Keys.KeyCode) {
				case Keys.Right:
					if(IsNull) return !dataGridViewWantsInputKey;
					// Right stays in the control unless the caret is at the end with no full
					// selection. For example, Text "123", SelectionStart 3, SelectionLength 0 and
					// a grid that wants the key give false, so the grid moves to the next cell.
					return SelectionStart != Text.Length || SelectionLength == Text.Length || !dataGridViewWantsInputKey;
				case Keys.Left:
					if(IsNull) return !dataGridViewWantsInputKey;
					return SelectionStart != 0 || SelectionLength == Text.Length || !dataGridViewWantsInputKey;
				case Keys.Home:
				case Keys.End:
					// Home and End always stay in the control, so the grid never takes them for
					// cell navigation.
					return true;
				default:
					return !dataGridViewWantsInputKey;
			}
		}

		public void PrepareEditingControlForEdit(bool selectAll) {
			if(selectAll) {
				// Selects all only when the selection is not already the whole text and there is
				// some text; otherwise the existing selection is kept.
				if(SelectionLength != TextLength)
					if(this.TextLength > 0) SelectAll();
			} else SelectionStart = TextLength;
		}
		#endregion

		#region control event
		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			this._valueChanged = true;
			// Marking the current cell dirty tells the grid that the cell holds an uncommitted
			// change.
			this._dataGridView.NotifyCurrentCellDirty(true);
		}
		/// <summary>
		/// These empty overrides do not call the base, so the inherited handling and the Validating
		/// and Leave events are not raised from here.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e) {}
		protected override void OnLeave(EventArgs e) {}
		#endregion
	}
}
