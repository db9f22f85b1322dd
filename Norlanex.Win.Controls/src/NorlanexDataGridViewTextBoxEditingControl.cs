/*
 * Hosts NorlanexTextBox as the editor of NorlanexDataGridViewTextBoxCell through
 * IDataGridViewEditingControl. The grid supplies the owning grid, row, style and initial text. The
 * cell then copies its column's maximum length, IME mode, focus message, focus colours and
 * AsDBString onto this control. Typing raises OnTextChanged, which flags the value as changed and
 * marks the current cell dirty, and the grid reads the edited text back unchanged. Key routing and
 * selection follow the same rules as the numeric editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// データグリッドビューのセルエディットテキストコントロールを表すクラスです。
    /// </summary>
    [ToolboxItem(false)]
    public class NorlanexDataGridViewTextBoxEditingControl : NorlanexTextBox, IDataGridViewEditingControl
    {
        /// <summary>
        /// Assigned by the grid before editing; OnTextChanged dereferences it to report the dirty
        /// cell.
        /// </summary>
        private DataGridView _dataGridView;
        private int _rowIndex;
        private bool _valueChanged;

        public object EditingControlFormattedValue
        {
            get
            {
                return this.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
            }
            // A non-string value is passed on as null rather than converted. Setting Text raises
            // OnTextChanged when the text differs, which marks the cell dirty.
            set
            {
                this.Text = value as string;

            }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return this._dataGridView;
            }
            set
            {
                this._dataGridView = value;
            }
        }

        public int EditingControlRowIndex
        {
            get
            {
                return this._rowIndex;
            }
            set
            {
                this._rowIndex = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return this._valueChanged;
            }
            set
            {
                this._valueChanged = value;
            }
        }

        public Cursor EditingPanelCursor
        {
            get
            {
                return this.Cursor;
            }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// クラス初期化
        /// </summary>
        public NorlanexDataGridViewTextBoxEditingControl() : base()
        {
            TabStop = false;
        }

        /// <summary>
        /// 型変換された値を取得します。
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Returns the raw Text for every context, so the cell receives exactly what was typed,
            // with no trimming or conversion.
            return this.Text;
        }

        /// <summary>
        /// ビューで表示する際のスタイルを適用します。
        /// </summary>
        /// <param name="dataGridViewCellStyle"></param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;

            // Unlike the numeric editor, left alignments, NotSet and any other non-center,
            // non-right value map to Left.
            switch (dataGridViewCellStyle.Alignment)
            {
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    this.TextAlign = HorizontalAlignment.Center;
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.BottomRight:
                    this.TextAlign = HorizontalAlignment.Right;
                    break;
                default:
                    this.TextAlign = HorizontalAlignment.Left;
                    break;
            }
        }

        /// <summary>
        /// 指定された値を、DataGridViewセル エディットコントロールが処理するかどうか判断します。
        /// </summary>
        /// <param name="keyData"></param>
        /// <param name="dataGridViewWantsInputKey"></param>
        /// <returns></returns>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Home and End always stay in the editor, and keys other than the arrows go to the
            // grid whenever it wants them. While IsNull is set, Left and Right also go to the grid
            // whenever it asks.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Right:
                    if (this.IsNull)
                    {
                        return !dataGridViewWantsInputKey;
                    }
                    else
                    {
                        // With text "abc" and the caret at 1, Right stays here. With the caret at
                        // 3 and no selection, Right goes to a grid that wants it and moves to the
                        // next cell. Selecting all the text keeps both arrows in the editor.
                        return this.SelectionStart != this.Text.Length || this.SelectionLength == this.Text.Length || !dataGridViewWantsInputKey;
                    }
                case Keys.Left:
                    if (this.IsNull)
                    {
                        return !dataGridViewWantsInputKey;
                    }
                    else
                    {
                        return this.SelectionStart != 0 || this.SelectionLength == this.Text.Length || !dataGridViewWantsInputKey;
                    }
                case Keys.End:
                case Keys.Home:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        /// <summary>
        /// Called by the grid when editing starts. With selectAll, non-empty text that is not
        /// already fully selected gets selected; otherwise the caret moves after the last
        /// character.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                if (this.SelectionLength != this.TextLength && this.TextLength > 0)
                {
                    this.SelectAll();
                }
            }
            else
            {
                this.SelectionStart = this.TextLength;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Notify the DataGridView that the contents of the cell
            // have changed.

            base.OnTextChanged(e);

            // The flag is what EditingControlValueChanged reports, and NotifyCurrentCellDirty
            // tells the grid this text must be committed when the edit ends.
            this._valueChanged = true;
            this._dataGridView.NotifyCurrentCellDirty(true);
        }

        /// <summary>
        /// Does not call the base, so Validating handlers on this control and the base validation
        /// do not run while it edits a cell.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
        }

        /// <summary>
        /// Skips the base Leave handling and the Leave event in the same way.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
        }
    }
}
