/*
 * Hosts NorlanexNumericTextBox as a DataGridView cell editor through IDataGridViewEditingControl.
 * The grid hands it the owning grid, row index, cell style and formatted value, asks which keys it
 * keeps, and prepares the selection when editing starts. Typing raises OnTextChanged, which flags
 * the value as changed and marks the current cell dirty. The grid then reads the value back
 * through GetEditingControlFormattedValue. The number travels as a string in both directions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
    [ToolboxItem(false)]
    public class NorlanexDataGridViewNumericTextBoxEditingControl : NorlanexNumericTextBox, IDataGridViewEditingControl
    {
        /// <summary>
        /// Assigned by the grid through EditingControlDataGridView before editing; OnTextChanged
        /// uses it to report the dirty cell.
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
            // Only strings that decimal.TryParse accepts under the current culture change Value.
            // Null, empty or non-numeric input leaves the previous value, so "12.5" sets 12.5
            // while "abc" is ignored.
            set
            {
                var str = value as string;
                decimal val;
                if (
                    str != null &&
                    !string.IsNullOrEmpty(str) &&
                    decimal.TryParse(str, out val)
                    )
                {
                    this.Value = val;
                }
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

        public NorlanexDataGridViewNumericTextBoxEditingControl() : base()
        {
            TabStop = false;
        }

        /// <summary>
        /// Ignores the context and returns the ToString form of Value, which is also what the
        /// EditingControlFormattedValue getter yields.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.Value.ToString();
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;

            // Center alignments map to Center. Right alignments, and every other value including
            // left ones and NotSet, map to Right, so numbers right-align unless the style asks for
            // centering.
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
                    this.TextAlign = HorizontalAlignment.Right;
                    break;
            }
        }

        /// <summary>
        /// Returning true keeps the key in the editor, and false lets the grid handle it. Home and
        /// End always stay here, and any key other than the arrows, Home and End is kept only when
        /// the grid does not want it.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Right:
                    if (this.IsNull)
                    {
                        return !dataGridViewWantsInputKey;
                    }
                    else
                    {
                        // Right stays in the editor while the caret can still move or the whole
                        // text is selected. With text "123", the caret at 3 and nothing selected,
                        // a grid that wants the key gets it and moves to the next cell.
                        return this.SelectionStart != this.Text.Length || this.SelectionLength == this.Text.Length || !dataGridViewWantsInputKey;
                    }
                case Keys.Left:
                    if (this.IsNull)
                    {
                        return !dataGridViewWantsInputKey;
                    }
                    else
                    {
                        // Mirror of the Right case: the grid receives Left only when the caret is
                        // at 0 with less than the whole text selected.
                        return this.SelectionStart != 0 || this.SelectionLength == this.Text.Length || !dataGridViewWantsInputKey;
                    }
                case Keys.End:
                case Keys.Home:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // With selectAll, text is selected only when it is non-empty and not already fully
            // selected; without it the caret is placed after the last character.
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
            this._valueChanged = true;
            this._dataGridView.NotifyCurrentCellDirty(true);
        }

        /// <summary>
        /// Does not call the base, so neither Validating handlers on this control nor the base
        /// class's validation run while it edits a cell.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
        }

        /// <summary>
        /// Likewise skips the base Leave handling and the Leave event when the editor loses focus.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
        }

    }
}
