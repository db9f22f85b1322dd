using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Norlanex.Tests.WinControls
{
    /// <summary>
    /// Tests that show forms run one after another: Mono's Windows Forms keeps one X11 display and
    /// focus state for the process.
    /// </summary>
    [CollectionDefinition("WinForms", DisableParallelization = true)]
    public class WinFormsCollection
    {
    }

    /// <summary>
    /// A shown form that holds the controls under test, plus a spare text box to move the focus
    /// to, so that a control is left the way a user leaves it.
    /// </summary>
    public sealed class ShownForm : IDisposable
    {
        public Form Form { get; private set; }
        private readonly TextBox _elsewhere = new TextBox();

        public ShownForm() : this(new Form())
        {
        }

        public ShownForm(Form form)
        {
            Form = form;
            Form.Width = 640;
            Form.Height = 480;
            _elsewhere.Top = 440;
            Form.Controls.Add(_elsewhere);
        }

        public T Add<T>(T control) where T : Control
        {
            Form.Controls.Add(control);
            return control;
        }

        public void Show()
        {
            Form.Show();
            Application.DoEvents();
        }

        public void Enter(Control control)
        {
            if (!Form.Visible)
            {
                Show();
            }
            control.Focus();
            Application.DoEvents();
        }

        public void Leave()
        {
            _elsewhere.Focus();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Form.Dispose();
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Sends key messages into a control's message handling the way the X11 driver delivers a
    /// typed key (key down, character, key up), so the controls' own key filters run.
    /// </summary>
    public static class Keyboard
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_CHAR = 0x0102;
        private static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

        private static void Send(Control c, int msg, int wParam)
        {
            // A key that closes its window gets no key-up, as with a real keyboard whose
            // key-up goes to the next window.
            if (c.IsDisposed)
            {
                return;
            }
            Message m = Message.Create(c.Handle, msg, (IntPtr)wParam, IntPtr.Zero);
            if (!c.PreProcessMessage(ref m))
            {
                WndProc.Invoke(c, new object[] { m });
            }
        }

        public static void Type(Control c, string text)
        {
            foreach (char ch in text)
            {
                int vk = (ch < 128 && char.IsLetterOrDigit(ch)) ? char.ToUpperInvariant(ch) : (ch == ' ' ? 0x20 : 0);
                Send(c, WM_KEYDOWN, vk);
                Send(c, WM_CHAR, ch);
                Send(c, WM_KEYUP, vk);
            }
            Application.DoEvents();
        }

        public static void Press(Control c, Keys key)
        {
            Send(c, WM_KEYDOWN, (int)key);
            // These keys also give a character, as on a real keyboard.
            if (key == Keys.Return || key == Keys.Tab || key == Keys.Escape || key == Keys.Back || key == Keys.Space)
            {
                Send(c, WM_CHAR, (int)key);
            }
            Send(c, WM_KEYUP, (int)key);
            Application.DoEvents();
        }
    }
}
