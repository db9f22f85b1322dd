using System;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// 入力制限機能を持ったセルフォームを提供する。
    /// </summary>
    public class NorlanexDataGridViewNumericTextBoxCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Null means "use the column's DecimalDigits". A value set here overrides the column for
        /// this cell only.
        /// </summary>
        private byte? _decimalDigits = null;


        /// <summary>
        /// EditingControlプロパティの型を取得する。
        /// </summary>
        public override Type EditType
        {
            get { return typeof(NorlanexDataGridViewNumericTextBoxEditingControl); }
        }




        /// <summary>
        /// 値のオブジェクトの実行時の型を取得する。
        /// </summary>
		public override Type ValueType
		{
            // The value type is a nullable decimal, so an empty cell holds null rather than 0, and
            // new rows also start as null.
            get { return typeof(decimal?); }
		}




        /// <summary>
        /// FormattedValueプロパティの実行時の型を取得する。
        /// </summary>
		public override Type FormattedValueType
		{
            get { return typeof(string); }
		}




        /// <summary>
        /// DataGridView コントロールで新しい行の DataGridViewCell によって選択された値を取得する。
        /// </summary>
		public override object DefaultNewRowValue
		{
            get { return null; }
		}




        /// <summary>
        /// 自SELL情報を内包するDataGridViewTextBoxColumn情報から取得した小数桁数を取得する。
        /// </summary>
        public byte? DecimalDigits
        {
            get { return this._decimalDigits; }
            set { this._decimalDigits = value; }
        }




        /// <summary>
		/// インスタンスを初期化する。
		/// </summary>
        public NorlanexDataGridViewNumericTextBoxCell()
            : base()
        {
        }




        /// <summary>
        /// セルのコピーを作成する。
        /// </summary>
        public override object Clone()
        {
            NorlanexDataGridViewNumericTextBoxCell cell = (NorlanexDataGridViewNumericTextBoxCell)base.Clone();
            cell._decimalDigits = this._decimalDigits;
            return cell;
        }




        /// <summary>
		/// DataGridViewCellが含んでいるコントロールを初期化する。
		/// </summary>
		/// <param name="rowIndex">編集のためにコントロールを配置したセルの行のインデックス。</param>
		/// <param name="initialFormattedValue">編集のためにコントロールを配置したセルの初期値。</param>
		/// <param name="dataGridViewCellStyle">セルの初期値を書式設定するために、配置したコントロールに適用する時に使用されているスタイル。</param>
		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			// Mono's DataGridViewTextBoxCell would put its own TextBox in place of this cell's editing
			// control, so under Mono a stand-in does the base's part (see MonoHost).
			if (Bases.MonoHost.IsMono)
			    Bases.MonoHost.InitializeEditingControl(this, rowIndex);
			else
			    base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			// The grid reuses one editing control for each editor type, so every setting is copied
			// from the column each time editing starts.
			NorlanexDataGridViewNumericTextBoxEditingControl ctl = this.DataGridView.EditingControl as NorlanexDataGridViewNumericTextBoxEditingControl;
            if (ctl != null)
			{
				NorlanexDataGridViewNumericTextBoxColumn col = this.OwningColumn as NorlanexDataGridViewNumericTextBoxColumn;
                if (col != null)
                {
                    ctl.DecimalDigits = col.DecimalDigits;
                    ctl.DecimalFraction = col.DecimalFraction;
                    ctl.Delimits = col.Delimits;
                    ctl.IntegralCount = col.IntegralCount;
                    ctl.RangeCheck = col.RangeCheck;
                    ctl.Range = col.Range;
                    ctl.MinusDisplay = col.MinusDisplay;
                    ctl.ZeroDisplay = col.ZeroDisplay;
                    ctl.FocusMessage = col.FocusMessage;
                    ctl.FocusedForeColor = col.FocusedForeColor;
                    ctl.FocusedBackColor = col.FocusedBackColor;
                    // The cell's own DecimalDigits is applied after the column's and therefore
                    // takes precedence over it.
                    if (this._decimalDigits != null)
                    {
                        if (ctl.DecimalDigits != this._decimalDigits.Value)
                        {
                            ctl.DecimalDigits = this._decimalDigits.Value;
                        }
                    }
                    // The editor's final format is stored on the cell when it has its own digits,
                    // otherwise on the column, so an override affects only this cell.
                    if (this._decimalDigits != null)
                    {
                        this.Style.Format = ctl.Format;
                    }
                    else
                    {
                        col.DefaultCellStyle.Format = ctl.Format;
                    }
                    // Text is assigned after the format settings, so the initial value is shown
                    // under the limits and rounding in force.
                    ctl.Text = initialFormattedValue as string;
                }
            }
		}
    }
}
