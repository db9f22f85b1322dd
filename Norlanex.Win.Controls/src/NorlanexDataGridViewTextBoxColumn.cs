/*
 * Defines a DataGridView column whose cells are NorlanexDataGridViewTextBoxCell. The column holds
 * the maximum length, IME mode, focus message and focus colours, and the cell copies them into its
 * editing control each time an edit starts. Each focus colour has a getter, a ShouldSerialize
 * method and a Reset method that the designer uses to decide what to write and what to restore.
 * When the column joins a NorlanexBaseDataGridView, stored colours that match the grid are aligned
 * with it. Clone carries the added settings over to copies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Norlanex.Win.Controls.Bases;
using Norlanex.Win.Controls.Interfaces;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// Column whose focus colours fall back to the owning NorlanexBaseDataGridView while they still
    /// hold the defaults WindowText and Yellow.
    /// </summary>
    public class NorlanexDataGridViewTextBoxColumn : DataGridViewColumn, INorlanexDataGridViewColumn
    {
        /// <summary>
        /// These defaults double as "unset" markers: the getters defer to the grid while a field
        /// holds one, and the Reset methods put them back.
        /// </summary>
        private Color _focusedForeColor = SystemColors.WindowText;
        private Color _focusedBackColor = Color.Yellow;

        /// <summary>
        /// Matches the DefaultValue attribute on MaxLength, so the designer writes the property
        /// only when it has changed. It is copied to the editing control's MaxLength at each edit.
        /// </summary>
        private int _maxLength = 32767;
        /// <summary>
        /// Created in the constructor and handed by reference to each editing control and to every
        /// clone.
        /// </summary>
        private NorlanexInputMessage _focusMessage;
        private ImeMode _imeMode = ImeMode.NoControl;

        [Category("フォーカス制御")]
        [Description("フォーカスメッセージ")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexInputMessage FocusMessage
        {
            get { return _focusMessage; }
            set { _focusMessage = value; }
        }

        [Category("表示")]
        [AmbientValue(typeof(System.Drawing.Color), "WindowText")]
        [Description("フォーカス取得時の前景色を設定")]
        public Color FocusedForeColor 
        {
            get
            {
                // WindowText acts as "not set", so a column explicitly set to WindowText still
                // shows the grid's colour when hosted by NorlanexBaseDataGridView.
                if (_focusedForeColor == SystemColors.WindowText &&
                    this.DataGridView is NorlanexBaseDataGridView)
                {
                    return (this.DataGridView as NorlanexBaseDataGridView).FocusedForeColor;
                }

                return _focusedForeColor;
            }
            set
            {
                _focusedForeColor = value; 
            } 
        }

        /// <summary>
        /// Outside a NorlanexBaseDataGridView, and before the column belongs to any grid, the
        /// colour counts as set only when it is not WindowText.
        /// </summary>
        public Boolean ShouldSerializeFocusedForeColor()
        {
            if (this.DataGridView != null)
            {
                if (this.DataGridView is NorlanexBaseDataGridView)
                {
                    // Inside an NorlanexBaseDataGridView the colour is saved only when it differs from
                    // the grid's, so inherited colours are not written into designer code.
                    return _focusedForeColor != (this.DataGridView as NorlanexBaseDataGridView).FocusedForeColor;
                }
                else
                {
                    return _focusedForeColor != SystemColors.WindowText;
                }
            }

            return _focusedForeColor != SystemColors.WindowText;
        }

        /// <summary>
        /// Restores the marker value, so inside a NorlanexBaseDataGridView the getter again returns
        /// the grid's colour.
        /// </summary>
        public void ResetFocusedForeColor()
        {
            _focusedForeColor = SystemColors.WindowText;
        }

        [Category("表示")]
        [AmbientValue(typeof(Color), "Yellow")]
        [Description("フォーカス取得時の背景色を設定")]
        public Color FocusedBackColor 
        {
            // Example: a field left at Yellow in a NorlanexBaseDataGridView whose FocusedBackColor
            // is LightCyan makes this getter return LightCyan. Any other stored colour is returned
            // as is.
            get
            {
                if (_focusedBackColor == System.Drawing.Color.Yellow &&
                    this.DataGridView is NorlanexBaseDataGridView)
                {
                    return (this.DataGridView as NorlanexBaseDataGridView).FocusedBackColor;
                }
                
                return _focusedBackColor;
            }
            set 
            {
                _focusedBackColor = value; 
            } 
        }

        /// <summary>
        /// Same rule as ShouldSerializeFocusedForeColor, with Yellow as the default; the designer
        /// writes the property only when this returns true.
        /// </summary>
        public Boolean ShouldSerializeFocusedBackColor()
        {
            if (this.DataGridView != null)
            {
                if (this.DataGridView is NorlanexBaseDataGridView)
                {
                    return _focusedBackColor != (this.DataGridView as NorlanexBaseDataGridView).FocusedBackColor;
                }
                else
                {
                    return _focusedBackColor != System.Drawing.Color.Yellow;
                }
            }

            return _focusedBackColor != System.Drawing.Color.Yellow;
        }

        /// <summary>
        /// Restores Yellow, so inside a NorlanexBaseDataGridView the getter falls back to the
        /// grid's colour again.
        /// </summary>
        public void ResetFocusedBackColor()
        {
            _focusedBackColor = System.Drawing.Color.Yellow;
        }

        [Category("動作")]
        [DefaultValue(32767)]
        [Description("エディットコントロールに入力できる最大文字数を指定します。")]
        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }

        [Category("動作")]
        [DefaultValue(ImeMode.NoControl)]
        [Description("選択された時のオブジェクトのIME状態を決定します。")]
        public ImeMode ImeMode
        {
            get { return _imeMode; }
            set { _imeMode = value; }
        }

        /// <summary>
        /// Passing a new NorlanexDataGridViewTextBoxCell as the template makes the column's cells
        /// use that type. The focus message starts as a fresh NorlanexInputMessage.
        /// </summary>
        public NorlanexDataGridViewTextBoxColumn() : base(new NorlanexDataGridViewTextBoxCell())
        {
            _focusMessage = new NorlanexInputMessage();
        }

        /// <summary>
        /// Fields are read directly rather than through the getters, so the clone receives the
        /// stored colours and not any grid colour a getter would substitute. base.Clone covers only
        /// DataGridViewColumn's own state.
        /// </summary>
        public override object Clone()
        {
            NorlanexDataGridViewTextBoxColumn taskCol = (NorlanexDataGridViewTextBoxColumn)base.Clone();
            taskCol.MaxLength = _maxLength;
            taskCol.ImeMode = _imeMode;
            // The same NorlanexInputMessage instance is shared between the original and the clone.
            taskCol.FocusMessage = _focusMessage;
            taskCol.FocusedForeColor = _focusedForeColor;
            taskCol.FocusedBackColor = _focusedBackColor;

            return taskCol;
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // Any other cell type, or null, fails the type test and throws InvalidCastException
            // before the template changes.
            set
            {
                // Ensure that the cell used for the template is an NorlanexDataGridViewTextBoxCell.
                if (!(value is NorlanexDataGridViewTextBoxCell))
                {
                    throw new InvalidCastException("NorlanexDataGridViewTextBoxCellオブジェクトを指定してください。");
                }
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// Runs when the column is attached to or detached from a grid. Only with a
        /// NorlanexBaseDataGridView host is each colour that ShouldSerialize reports as not
        /// differing from the grid's set to the grid's current value. Other hosts, and detaching,
        /// leave the fields untouched.
        /// </summary>
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();

            if (this.DataGridView is NorlanexBaseDataGridView)
            {
                // On joining an NorlanexBaseDataGridView, colours not worth serializing are replaced
                // with the grid's values, so later checks compare against the grid.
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
