using System;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// Cell that edits strings with NorlanexDataGridViewTextBoxEditingControl and passes the column's
    /// settings to it on each edit.
    /// </summary>
    public class NorlanexDataGridViewTextBoxCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            // Return the type of the editing control that this cell uses.
            get { return typeof(NorlanexDataGridViewTextBoxEditingControl); }
        }

        public override Type ValueType
        {
            // Return the type of the value that this cell contains.
            get { return typeof(string); }
        }

        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        public override Object DefaultNewRowValue
        {
            // New rows start with null rather than an empty string.
            get { return null; }
        }

        public NorlanexDataGridViewTextBoxCell()
            : base()
        {
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's DataGridViewTextBoxCell would put its own TextBox in place of this cell's editing
            // control, so under Mono a stand-in does the base's part (see MonoHost).
            if (Bases.MonoHost.IsMono)
                Bases.MonoHost.InitializeEditingControl(this, rowIndex);
            else
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The grid reuses one editing control for cells of the same EditType, so every column
            // setting is reapplied on each edit.
            NorlanexDataGridViewTextBoxEditingControl ctl = this.DataGridView.EditingControl as NorlanexDataGridViewTextBoxEditingControl;
            if (ctl != null)
            {
                NorlanexDataGridViewTextBoxColumn col = this.OwningColumn as NorlanexDataGridViewTextBoxColumn;

                if (col != null)
                {
                    ctl.MaxLength = col.MaxLength;
                    ctl.ImeMode = col.ImeMode;
                    ctl.FocusMessage = col.FocusMessage;
                    ctl.FocusedForeColor = col.FocusedForeColor;
                    ctl.FocusedBackColor = col.FocusedBackColor;
                    // AsDBString is set from the initial formatted value and falls to null when
                    // that value is not a string.
                    ctl.AsDBString = initialFormattedValue as string;
                }
            }
        }
    }

}
