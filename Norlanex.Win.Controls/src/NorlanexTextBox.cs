/*
 * Extends NorlanexBaseTextBox with reading capture for Japanese input. When RubyControl is set,
 * the reading of each IME conversion is appended to that control as katakana, full- or half-width
 * according to NarrowWide. With the IME open, WndProc catches WM_IME_COMPOSITION, and SetRubyText
 * pulls the result reading from the input context through imm32. With the IME closed, OnKeyPress
 * appends each typed character directly. Ctrl+A also selects all text in a multiline box, and
 * Dispose releases the container made in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Norlanex.Win.Controls.Bases;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// NorlanexTextBox
    /// </summary>
    [ToolboxItem(true)]
    public class NorlanexTextBox : NorlanexBaseTextBox
    {
        #region field

        /// <summary>
        /// Values for the dwIndex argument of ImmGetCompositionString; SetRubyText passes
        /// GCS_RESULTREADSTR.
        /// </summary>
        private const int GCS_COMPATTR = 16; // attribute of characters
        private const int GCS_COMCLAUSE = 32; // clauses of composition clauses
        private const int GCS_COMPREADATTR = 2; // attribute of characters
        private const int GCS_COMPREADCLAUSE = 4; // clauses of reading clauses
        private const int GCS_COMPREADSTR = 1; // renewal of reading character
        private const int GCS_COMPSTR = 8; // renewal of character
        private const int GCS_CURSORPOS = 128; // insert point offset
        private const int GCS_DELTASTART = 256;
        private const int GCS_RESULTCLAUSE = 4096; // clauses of finalization clauses
        private const int GCS_RESULTREADCLAUSE = 1024; // clauses of finalization reading clauses
        private const int GCS_RESULTREADSTR = 512; // finalization reading character
        private const int GCS_RESULTSTR = 2048; // finalization character

        /// <summary>
        /// Receives the appended readings; while it is null, both SetRubyText and OnKeyPress do
        /// nothing with the input.
        /// </summary>
        private Control _rubyTextBox = null;
        /// <summary>
        /// Narrow yields half-width katakana readings and Wide yields full-width ones.
        /// </summary>
        private NorlanexNarrowWide _narrowWide = NorlanexNarrowWide.Narrow;

        private IContainer components;

        #endregion

        #region property

        [DefaultValue(null)]
        [Category("ルビ表示")]
        [Description("ルビ(ｶﾅ)を表示するControl")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Control RubyControl
        {
            set
            {
                if (_rubyTextBox != value)
                {
                    _rubyTextBox = value;
                }
            }
            get { return _rubyTextBox; }
        }

        [DefaultValue(NorlanexNarrowWide.Narrow)]
        [Category("ルビ表示")]
        [Description("ルビ(ｶﾅ)の半角/全角を設定/取得")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public NorlanexNarrowWide NarrowWide
        {
            set { _narrowWide = value; }
            get { return _narrowWide; }
        }

        #endregion

        #region constructor

        public NorlanexTextBox()
        {
            InitializeComponent();
        }

        #endregion

        #region DLL Import

        [DllImport("imm32.dll")]
        private static extern IntPtr ImmGetContext(IntPtr hWnd);

        /// <summary>
        /// With no CharSet given, the StringBuilder is marshalled as an ANSI string, so the lengths
        /// this returns count bytes in the system code page rather than characters.
        /// </summary>
        [DllImport("imm32.dll")]
        private static extern int ImmGetCompositionString(IntPtr hiMC, int dwIndex, StringBuilder lpBuf, int dwBufLen);

        [DllImport("imm32.dll")]
        private static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hiMC);

        [DllImport("Imm32.dll")]
        private static extern int ImmGetOpenStatus(IntPtr hIMC);

        [DllImport("Imm32.dll")]
        private static extern int ImmGetVirtualKey(IntPtr hWnd);

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// Windows APIを利用し、変換文字列(ひらがな)からカナのみをRubyContorlに設定する。
        /// </summary>
        /// <returns>検査有無</returns>
        private bool SetRubyText()
        {
            // Returns true only when a non-empty reading was appended to RubyControl. It returns
            // false when there is no RubyControl, the IME is closed, or the reading is empty.
            bool valid = false;
            if (RubyControl == null)
            {
                return valid;
            }

            string kanaString;

            // Contextを取得
            IntPtr context = ImmGetContext(this.Handle);
            if (ImmGetOpenStatus(context) == 0)
            {
                return valid;
            }
            try
            {
                string rubyText = String.Empty;

                // IMEの読み文字列（GCS_RESULTREADSTR）を取得
                int resultNum = ImmGetCompositionString(context, GCS_RESULTREADSTR, null, 0);
                // The call before this one passed a null buffer with zero length, which returns
                // the reading's size in bytes; that size sets the buffer for this second call.
                StringBuilder readString = new StringBuilder(resultNum + 1);
                ImmGetCompositionString(context, GCS_RESULTREADSTR, readString, resultNum + 1);
                // Setting Length to the byte count pads the shorter character string with '\0',
                // and the loop below trims the padding away.
                readString.Length = resultNum;
                kanaString = readString.ToString();

                // 最大バイト数を超えていた場合は超えないところまで後ろの文字を削る
                Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
                // Example: the reading かな is 4 Shift_JIS bytes, so resultNum is 4. The builder
                // holds かな plus two '\0', which count 6 bytes, and two removals leave かな.
                while (sjisEnc.GetByteCount(kanaString) > resultNum)
                {
                    kanaString = kanaString.Remove(kanaString.Length - 1);
                }

                // 読み文字列がある場合はその値をRubyTexboxへ設定する
                if (kanaString.Length > 0)
                {
                    // Hiragana becomes full-width katakana first, and the width step then follows
                    // NarrowWide. With Narrow, the reading かな ends up as half-width ｶﾅ.
                    rubyText = kanaString;

                    // 全角カタカナに変換
                    rubyText = Strings.StrConv(rubyText, VbStrConv.Katakana, 0);

                    // Wideかつ、NarrowWideが全角だったとき
                    if (NarrowWide == NorlanexNarrowWide.Wide)
                    {
                        // 半角カタカナを全角カタカナに変換
                        rubyText = Strings.StrConv(rubyText, VbStrConv.Wide, 0);
                    }

                    // NarrowWide設定が半角だったとき
                    if (this.NarrowWide == NorlanexNarrowWide.Narrow)
                    {
                        // 全角カタカナを半角カナに変換
                        rubyText = Strings.StrConv(rubyText, VbStrConv.Narrow, 0);
                    }

                    // RubyTextbox値を設定
                    if (RubyControl != null)
                    {
                        // Appends rather than replaces, so the readings of successive conversions
                        // accumulate in RubyControl; this method never clears it.
                        if (RubyControl is NorlanexBaseTextBox)
                        {
                            (RubyControl as NorlanexBaseTextBox).Text += rubyText;
                        }
                        else
                        {
                            RubyControl.Text += rubyText;
                        }

                        valid = true;
                    }
                }
            }
            finally
            {
                // Releases the input context taken by ImmGetContext on every exit from the try
                // block, including exceptions from the conversion.
                ImmReleaseContext(Handle, context);
            }
            return valid;
        }
        #endregion

        #region プロテクテッド オーバーライド
        /// <summary>
        /// メッセージ処理
        /// </summary>
        /// <param name="m">Message</param>
        protected override void WndProc(ref Message m)
        {
            //変換文字列を取得(ひらがなあり) 
            int WM_IME_COMPOSITION = 0x10F;

            // 変換文字列があると確定文字列の前に文字列を取得しに来る。
            if (m.Msg == WM_IME_COMPOSITION)
            {
                // Any exception from reading the IME is swallowed, so the message still reaches
                // base.WndProc and normal composition handling goes on.
                try
                {
                    SetRubyText();
                }
                catch (Exception)
                {
                    //何もしない
                }
            }
            // メッセージ処理を戻す
            base.WndProc(ref m);
        }

        /// <summary>
        /// OnKeyDown
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            //コントロールキー + A
            //マルチライン指定のテキストボックスでの全選択
            if (e.Control &&
                e.KeyCode == Keys.A &&
                this.Multiline &&
                Application.VisualStyleState != System.Windows.Forms.VisualStyles.VisualStyleState.NoneEnabled)
            {
                // Example: Ctrl+A in a multiline box with visual styles enabled selects
                // everything. SuppressKeyPress stops the key from producing a character, and
                // returning skips the base handler.
                SelectAll();
                e.SuppressKeyPress = true;
                return;
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// OnKeyPress
        /// </summary>
        /// <param name="e">KeyPressEventArgs</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // Backspace and Escape are excluded so they are not appended to the reading as control
            // characters.
            if (RubyControl != null && e.KeyChar != (char)Keys.Back && e.KeyChar != (char)Keys.Escape)
            {
                // Contextを取得
                IntPtr context = ImmGetContext(this.Handle);
                // The typed character is itself the reading only while the IME is closed; with the
                // IME open, readings come through WM_IME_COMPOSITION instead.
                if (ImmGetOpenStatus(context) == 0)
                {
                    if (RubyControl is NorlanexBaseTextBox)
                    {
                        NorlanexBaseTextBox ctl = (NorlanexBaseTextBox)RubyControl;
                        ctl.Text += e.KeyChar;
                    }
                    else
                    {
                        RubyControl.Text += e.KeyChar;
                    }
                }
                // Released whether or not a character was appended.
                ImmReleaseContext(Handle, context);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container created in InitializeComponent is disposed only on explicit disposal,
            // not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
