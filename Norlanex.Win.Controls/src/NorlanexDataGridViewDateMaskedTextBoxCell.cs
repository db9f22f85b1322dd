using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Norlanex.Win.Controls
{
    /// <summary>日付マスク付きテキストボックス列用のDataGridViewテキストボックスセルです。</summary>
    public class NorlanexDataGridViewDateMaskedTextBoxCell : DataGridViewTextBoxCell
    {
        /// <summary>編集時に使用されるコントロールの Type を返します。</summary>
        public override Type EditType
        {
            // Each edit session hosts this editing control type, so the cell's value must
            // round-trip through its DateTimeValue rather than plain text.
            get { return typeof(NorlanexDataGridViewDateMaskedTextBoxEditingControl); }
        }

        /// <summary>セルの値を表す Type を返します。</summary>
        public override Type ValueType
        {
            // Nullable so that an empty cell holds null instead of a sentinel date.
            get { return typeof(DateTime?); }
        }

        /// <summary>クリップボードコンテンツのために適用される書式を表す Type を返します。</summary>
        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        /// <summary>使用されていない新規行を表すセル値を返します。</summary>
        public override object DefaultNewRowValue
        {
            // New rows start empty (null) rather than with today's date or DateTime.MinValue.
            get { return null; }
        }

        /// <summary>新しい <see cref="NorlanexDataGridViewDateMaskedTextBoxCell" /> インスタンスを初期化します。</summary>
        public NorlanexDataGridViewDateMaskedTextBoxCell()
            : base()
        {
        }

        /// <summary>セルの編集を可能にするコントロールのセットアップを行います。</summary>
        /// <param name="rowIndex">編集を行うセルの行数を表す 0 から始まるインデックス。</param>
        /// <param name="initialFormattedValue">セルの書式コントロールの初期値。</param>
        /// <param name="dataGridViewCellStyle"> <paramref name="rowIndex" /> パラメーターの値によって指定された列により使用される <see cref="DataGridViewCellStyle" />。</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base call must run first: it creates and attaches DataGridView.EditingControl,
            // which is read on the next line.
            // Mono's DataGridViewTextBoxCell would put its own TextBox in place of this cell's editing
            // control, so under Mono a stand-in does the base's part (see MonoHost).
            if (Bases.MonoHost.IsMono)
                Bases.MonoHost.InitializeEditingControl(this, rowIndex);
            else
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The cast yields null if the grid hosts a different editing control, and every step
            // below is then skipped.
            NorlanexDataGridViewDateMaskedTextBoxEditingControl editingControl = this.DataGridView.EditingControl as NorlanexDataGridViewDateMaskedTextBoxEditingControl;
            try
            {
                if (editingControl != null)
                {
                    // Settings are copied from the column on each edit, so the column is the
                    // single place they live; a cell outside that column type gets the value only
                    // through the base call.
                    NorlanexDataGridViewDateMaskedTextBoxColumn col = this.OwningColumn as NorlanexDataGridViewDateMaskedTextBoxColumn;
                    if (col != null)
                    {
                        editingControl.DateMask = col.DateMask;
                        editingControl.EraFormat = col.EraFormat;
                        editingControl.EraIndicate = col.EraIndicate;
                        editingControl.ExitOnLastChar = col.ExitOnLastChar;
                        editingControl.FocusText = col.FocusText;
                        editingControl.InputEraCode = col.InputEraCode;
                        editingControl.LiteralText = col.LiteralText;
                        editingControl.WarekiHosei = col.WarekiHosei;
                        editingControl.YYStartYear = col.YYStartYear;
                        editingControl.ZeroSuppress = col.ZeroSuppress;
                        // The value is assigned after DateMask and the era settings are copied,
                        // so its text is formatted with this column's settings, not those the
                        // control still holds from the previous edit.
                        editingControl.DateTimeValue = this.Value as DateTime?;
                        // Mono's grid never focuses the editor, which would place the caret that
                        // the value leaves at the end: it goes back to the start
                        if (Bases.MonoHost.IsMono)
                            editingControl.SelectionStart = 0;
                        editingControl.FocusMessage = col.FocusMessage;
                        editingControl.FocusedForeColor = col.FocusedForeColor;
                        editingControl.FocusedBackColor = col.FocusedBackColor;
                    }
                }
            }
            catch
            {
                // Any failure while copying settings leaves the editor blank rather than showing a
                // partly applied value.
                if (editingControl != null)
                {
                    editingControl.DateTimeValue = null;
                }
            }
        }

        /// <summary><see cref="DataGridView" /> コントロール自体のセルを内包する領域内でのセル表示矩形を配置します。</summary>
        /// <param name="cellBounds">行領域を基準とするセルの境界を表す System.Drawing.Rectangle。</param>
        /// <param name="cellClip">
        /// <paramref name="cellBounds" /> とスクロール可能領域の交差を表す System.Drawing.Rectangle。
        /// 通常、行がスクロールするとセルの一部分が表示されなくなります。このとき、<paramref name="cellClip" /> の幅と高さは、<paramref name="cellBounds" /> より小さくなります。
        /// </param>
        /// <param name="cellStyle"><see cref="DataGridViewCellStyle" />。セルの Padding プロパティの値を含みます。</param>
        /// <param name="singleVerticalBorderAdded"> <see cref="DataGridView" /> コントロールがすべてのセルに対して単一の垂直な境界線のみ表示するときは True。
        /// それ以外のときは False。</param>
        /// <param name="singleHorizontalBorderAdded"> <see cref="DataGridView" /> コントロールがすべてのセルに対して単一の水平な境界線のみ表示するときは True。
        /// それ以外のときは False。</param>
        /// <param name="isFirstDisplayedColumn"> 指定されたセルが表示されている一番奥の行に属している場合は True。
        /// それ以外場合は False。</param>
        /// <param name="isFirstDisplayedRow"> 指定されたセルが表示されている一番奥の列に属している場合は True。
        /// それ以外場合は False。</param>
        /// <returns> <see cref="DataGridViewCell.PositionEditingPanel" />メソッドによって構成されるセル展開矩形に含めることができる、セルの編集コントロールとパディングを含むコントロールの領域の境界。</returns>
        public override Rectangle PositionEditingPanel(Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            // The padding is recomputed on every layout so the borderless editor lines up with the
            // text the cell itself draws.
            cellStyle.Padding = this.SetEditControlPosition(cellClip, cellStyle);

            return base.PositionEditingPanel(cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        /// <summary>セルのコントロールパネルにおけるパディング値を設定します。</summary>
        /// <param name="cellClip">
        /// セルの境界とスクロール可能領域の交差を表す System.Drawing.Rectangle。
        /// </param>
        /// <param name="cellStyle"><see cref="DataGridViewCellStyle" />。セルの Padding プロパティの値を含みます。</param>
        /// <returns>セルのコントロールパネルにおけるパディング値。</returns>
        private Padding SetEditControlPosition(Rectangle cellClip, DataGridViewCellStyle cellStyle)
        {
            // Starts from the cell's own style padding, not the inherited cellStyle, so offsets do
            // not accumulate across repeated layouts.
            Padding newPad = this.Style.Padding;

            // No null check: this runs only while the grid hosts this editing control type.
            NorlanexDataGridViewDateMaskedTextBoxEditingControl ctl = this.DataGridView.EditingControl as NorlanexDataGridViewDateMaskedTextBoxEditingControl;
            // The border is removed first so the frame width measured next reflects the remaining
            // non-client area only.
            ctl.BorderStyle = BorderStyle.None;

            // Half the non-client width or height on each side; for example, a 104 px control with
            // a 100 px client area gives dx = 2.
            int dx = (ctl.Size.Width - ctl.ClientSize.Width) / 2;
            int dy = (ctl.Size.Height - ctl.ClientSize.Height) / 2;
            int ty = 0;
            switch (cellStyle.Alignment)
            {
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.MiddleRight:
                    // Middle alignment replaces the top padding outright: a 24 px clip with a 16
                    // px client area gives Top = 12 - 8 = 4.
                    ty = cellClip.Size.Height / 2 - ctl.ClientSize.Height / 2;
                    newPad.Top = ty;
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                case DataGridViewContentAlignment.BottomCenter:
                case DataGridViewContentAlignment.BottomRight:
                    // Bottom alignment pushes the text down by the spare height, less the frame
                    // offset; a 24 px clip with a 16 px client area and dy = 2 gives Top += 6.
                    ty = cellClip.Size.Height - ctl.ClientSize.Height;
                    newPad.Top += ty - dy;
                    break;
                default:
                    // Top alignment and any other value only add the frame offset.
                    newPad.Top += dy;
                    break;
            }
            // Left, right and bottom always grow by the frame offset, whichever alignment applies.
            newPad.Left += dx;
            newPad.Right += dx;
            newPad.Bottom += dy;
            return newPad;
        }

        /// <summary> 表示用に書式設定された値を、編集対象であるさまざまな形式の値に解析します</summary>
        /// <param name="formattedValue">解析する書式設定された値。</param>
        /// <param name="cellStyle">セルの表示時に使用される <see cref="DataGridViewCellStyle" />。</param>
        /// <param name="formattedValueTypeConverter">表示のためセル値を書式設定するために使用される <see cref="TypeConverter" />。</param>
        /// <param name="valueTypeConverter">セル値を解析するために使用される <see cref="TypeConverter" />。</param>
        /// <returns><paramref name="formattedValue" /> パラメーターの解析された値。</returns>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // Only a DateTime from the editing control is kept; anything else, including text,
            // parses to null and clears the cell.
            DateTime? val = formattedValue as DateTime?;
            return val;
        }
    }
}
