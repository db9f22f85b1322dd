using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Norlanex.Tests.App
{
    /// <summary>
    /// Shows the program's settings forms, driven through their own handlers (<see cref="SearchHost"/>);
    /// the modal dialogs they open are answered by <see cref="SettingsModalAnswers"/>.
    /// </summary>
    internal static class SettingsHost
    {
        public static void Show(Form form)
        {
            form.Show();
            Application.DoEvents();
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "motocho-settings-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    /// <summary>
    /// Answers the modal dialogs a handler opens, in order: each answer gets the dialog and returns
    /// true once it has set the dialog's result. The texts of the dialogs answered are kept.
    /// </summary>
    internal sealed class SettingsModalAnswers : IDisposable
    {
        private readonly Queue<Func<Form, bool>> _answers;
        private readonly Timer _timer = new Timer { Interval = 100 };

        public List<string> Texts { get; private set; }

        public SettingsModalAnswers(params Func<Form, bool>[] answers)
        {
            Texts = new List<string>();
            _answers = new Queue<Func<Form, bool>>(answers);
            _timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null || _answers.Count == 0)
                {
                    return;
                }
                // A message box keeps its text in a field of its own; other dialogs give their title.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                string seen = text != null ? (string)text.GetValue(dialog) : dialog.Text;
                if (_answers.Peek()(dialog))
                {
                    _answers.Dequeue();
                    Texts.Add(seen);
                }
            };
            _timer.Start();
        }

        public int Pending { get { return _answers.Count; } }

        /// <summary>Presses the given button of a message box or dialog.</summary>
        public static Func<Form, bool> Press(DialogResult result)
        {
            return f =>
            {
                f.DialogResult = result;
                return true;
            };
        }

        /// <summary>Fills a dialog of the given type, then lets <paramref name="finish"/> close it (a handler of its own).</summary>
        public static Func<Form, bool> Fill<T>(Action<T> finish) where T : Form
        {
            return f =>
            {
                T dialog = f as T;
                if (dialog == null)
                {
                    return false;
                }
                finish(dialog);
                return true;
            };
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
