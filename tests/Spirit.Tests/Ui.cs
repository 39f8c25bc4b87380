using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Spirit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Spirit.Tests
{
    /// <summary>Drives the real forms: handlers by name, modal dialogs answered by a Windows Forms timer.</summary>
    static class Ui
    {
        /// <summary>
        /// Handlers and controls are private fields and methods.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>The main window as Program starts it, shown so that its Load runs.</summary>
        public static FrmMain Main(params string[] files)
        {
            // Shown and pumped so Load has run before files are added.
            var frm = new FrmMain();
            frm.Show();
            Application.DoEvents();
            if (files.Length > 0)
                Call(frm, "AddFiles", (object)files);
            return frm;
        }

        public static object Call(object target, string method, params object[] args)
        {
            // The method name must be unique in its type; overloads make GetMethod throw.
            var m = target.GetType().GetMethod(method, All);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Calls an event handler, as its designer item's click does.</summary>
        public static void Click(object target, string handler) => Call(target, handler, null, EventArgs.Empty);

        public static T Get<T>(object target, string field)
        {
            // Walks up the base types, because GetField does not return a base class's private
            // fields.
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(field, All);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(field);
        }

        public static DataTable Table(FrmMain frm) => Get<DataTable>(frm, "dtContext");

        /// <summary>
        /// Every cell must be a string; a DBNull cell throws.
        /// </summary>
        public static string[] Column(FrmMain frm, string column) =>
            Table(frm).Rows.Cast<DataRow>().Select(r => (string)r[column]).ToArray();

        static Timer answering;

        /// <summary>Texts of the message boxes answered while the last handler ran.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Before a handler opens modal dialogs: answers each open form in turn. A step gets the
        /// top form and returns true when it has answered it; a dialog still open after that is
        /// cancelled. Message boxes are answered with <paramref name="messageAnswer"/> and their
        /// text kept in Messages. Each call stops the answers of the one before.
        /// </summary>
        public static void Answer(DialogResult messageAnswer, params Func<Form, bool>[] steps)
        {
            // Messages holds only the boxes of this run.
            Messages.Clear();
            answering?.Stop();
            var queue = new Queue<Func<Form, bool>>(steps);
            var answered = new Dictionary<Form, int>();
            // A Windows Forms timer ticks on the UI thread, and also inside the message loops of
            // ShowDialog and MessageBox. That is how it reaches modal forms.
            var timer = answering = new Timer { Interval = 50 };
            int idle = 0;
            timer.Tick += (s, e) =>
            {
                var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                // Stops after more than 100 ticks in all without a modal form, about 5 seconds at
                // 50 ms. The count is never reset.
                if (top == null) { if (++idle > 100) timer.Stop(); return; }
                // Checked before the queue, so message boxes never use up a step.
                if (top.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(Get<string>(top, "msgbox_text"));
                    top.DialogResult = messageAnswer;
                    return;
                }
                if (answered.ContainsKey(top))
                {
                    // still open some ticks after its OK: it refused the input, so cancel it
                    if (++answered[top] > 10) top.DialogResult = DialogResult.Cancel;
                    return;
                }
                // A step that declines stays first, so steps must come in the order the dialogs
                // open.
                if (queue.Count > 0 && queue.Peek()(top)) { queue.Dequeue(); answered[top] = 0; }
            };
            timer.Start();
        }

        public static void Answer(params Func<Form, bool>[] steps) => Answer(DialogResult.OK, steps);

        /// <summary>A step for a dialog of type T: fills it, then clicks its OK button (btnOK unless named).</summary>
        public static Func<Form, bool> Dialog<T>(Action<T> fill, string ok = "btnOK") where T : Form => top =>
        {
            // Another form type leaves this step queued.
            if (!(top is T dialog)) return false;
            fill(dialog);
            // clicked after this tick, so that the timer can answer the message box it may show
            dialog.BeginInvoke((Action)(() => Get<Button>(dialog, ok).PerformClick()));
            return true;
        };

        /// <summary>A step for a file or folder chooser: chooses these paths and presses OK.</summary>
        public static Func<Form, bool> Choose(params string[] paths) => top =>
        {
            if (top.GetType().Name != "DialogForm") return false;
            var dialog = Get<CommonDialog>(top, "owner");
            if (dialog is FolderBrowserDialog folder)
                folder.SelectedPath = paths[0];
            else
            {
                // Mono's file dialog keeps its result in fileNames, and cancels on a close it did not start
                typeof(FileDialog).GetField("fileNames", All).SetValue(dialog, paths);
                typeof(FileDialog).GetField("disable_form_closed_event", All).SetValue(dialog, true);
            }
            // Closes the modal chooser with OK.
            top.DialogResult = DialogResult.OK;
            return true;
        };

        public static string TempDir(params string[] files)
        {
            string dir = Path.Combine(Path.GetTempPath(), "spirit-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string f in files)
            {
                // Creates subfolders for names like "sub/c.txt". Each file holds its own name, so
                // none is empty.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, f)));
                File.WriteAllText(Path.Combine(dir, f), f);
            }
            return dir;
        }
    }
}
