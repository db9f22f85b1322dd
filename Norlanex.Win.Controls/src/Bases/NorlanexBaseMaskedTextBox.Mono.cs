using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Norlanex.Win.Controls.Bases
{
    /// <summary>
    /// Stand-in for the type validation of the .NET Framework MaskedTextBox, which Mono's
    /// MaskedTextBox lacks: there ValidateText throws NotImplementedException and Validating raises
    /// no TypeValidationCompleted. Under Mono this does the same steps as the .NET Framework (an
    /// incomplete mask gives IsValidInput false and no value; a complete one is converted to
    /// ValidatingType); under the .NET Framework the MaskedTextBox's own code runs. The same goes
    /// for KeyPress, which Mono's MaskedTextBox does not raise.
    /// </summary>
    public partial class NorlanexBaseMaskedTextBox
    {
        /// <summary>
        /// Key of TypeValidationCompleted in Mono's event list; Mono's MaskedTextBox has no method
        /// that raises it.
        /// </summary>
        private static readonly object _typeValidationCompletedKey = MonoHost.IsMono
            ? typeof(MaskedTextBox).GetField("TypeValidationCompletedEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)
            : null;

        /// <summary>
        /// Key of KeyPress in Control's event list; Mono's MaskedTextBox takes a typed character
        /// without raising KeyPress when it has a mask.
        /// </summary>
        private static readonly object _keyPressKey = MonoHost.IsMono
            ? typeof(Control).GetField("KeyPressEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)
            : null;

        /// <summary>
        /// MaskedTextBoxのOnKeyPressを呼び出します。Under Mono a masked box first raises KeyPress,
        /// as the .NET Framework's MaskedTextBox does, and the mask takes the character only when
        /// no handler handled it.
        /// </summary>
        private void OnMaskedTextBoxKeyPress(KeyPressEventArgs e)
        {
            if (MonoHost.IsMono && base.Mask.Length > 0)
            {
                KeyPressEventHandler handler = (KeyPressEventHandler)this.Events[_keyPressKey];
                if (handler != null)
                {
                    handler(this, e);
                }
                if (e.Handled)
                {
                    return;
                }
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// 入力テキストをValidatingTypeに変換し、TypeValidationCompletedを発生させます。
        /// </summary>
        public new object ValidateText()
        {
            if (!MonoHost.IsMono)
            {
                return base.ValidateText();
            }
            return PerformTypeValidation();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (MonoHost.IsMono)
            {
                PerformTypeValidation();
            }
            base.OnValidating(e);
        }

        private object PerformTypeValidation()
        {
            Type validatingType = base.ValidatingType;
            if (validatingType == null)
            {
                return null;
            }

            object ret = null;
            string message = null;
            MaskedTextProvider mtp = this.MaskedTextProvider;
            if (mtp != null && !mtp.MaskCompleted)
            {
                message = "入力が完了していません。";
            }
            else
            {
                string text = (mtp != null) ? mtp.ToString(false, base.TextMaskFormat == MaskFormat.IncludeLiterals || base.TextMaskFormat == MaskFormat.IncludePromptAndLiterals) : base.Text;
                try
                {
                    ret = TypeDescriptor.GetConverter(validatingType).ConvertFromString(null, base.Culture, text);
                }
                catch (Exception ex)
                {
                    message = ex.Message;
                }
            }

            TypeValidationEventHandler handler = (TypeValidationEventHandler)this.Events[_typeValidationCompletedKey];
            if (handler != null)
            {
                handler(this, new TypeValidationEventArgs(validatingType, message == null, ret, message ?? string.Empty));
            }
            return ret;
        }
    }
}
