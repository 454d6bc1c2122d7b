using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// All tests share the one UI thread and its queue of answers: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ReportDesigner.Tests
{
    /// <summary>
    /// Runs test bodies on one STA thread, as the program runs its windows, and answers the modal
    /// dialogs the program opens the way a user would: by clicking their buttons or typing a file
    /// name. A dialog no answer was queued for fails the test.
    /// </summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>();
        static readonly List<string> unexpected = new List<string>();
        /// <summary>The texts of the message boxes answered in the current test.</summary>
        public static readonly List<string> Messages = new List<string>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 150 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                foreach (var action in work.GetConsumingEnumerable()) action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Runs body on the UI thread; the dialogs it opens are answered in order.</summary>
        public static void Run(Action body, params Func<Form, bool>[] dialogAnswers)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    answers.Clear(); unexpected.Clear(); Messages.Clear();
                    foreach (var a in dialogAnswers) answers.Enqueue(a);
                    try { body(); Application.DoEvents(); }
                    catch (Exception ex) { error = ex is TargetInvocationException ? ex.InnerException : ex; }
                    finally
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Dispose(); }
                        done.Set();
                    }
                });
                if (!done.Wait(TimeSpan.FromMinutes(2))) throw new TimeoutException("UI test did not finish");
            }
            if (error != null) throw new Exception(error.Message, error);
            if (unexpected.Count > 0) throw new Exception("Unexpected dialog: " + string.Join(" | ", unexpected));
            if (answers.Count > 0) throw new Exception(answers.Count + " expected dialog(s) never opened");
        }

        static void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || form.Tag as string == "answered") continue;
                form.Tag = "answered";
                // a dialog shown again (the program reuses its file dialogs) is answered again
                EventHandler hidden = null;
                hidden = (s, e) => { if (!form.Visible) { form.Tag = null; form.VisibleChanged -= hidden; } };
                form.VisibleChanged += hidden;
                string text = MessageText(form);
                if (text != null) Messages.Add(text);
                if (answers.Count > 0 && answers.Dequeue()(form)) continue;
                unexpected.Add(form.Text + ": " + text);
                form.DialogResult = DialogResult.Cancel;
                form.Close();
            }
        }

        static string MessageText(Form form)
        {
            var field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : (string)field.GetValue(form);
        }

        /// <summary>Answers a message box or dialog by clicking its button with this text.</summary>
        public static Func<Form, bool> Button(string text)
        {
            return form =>
            {
                var button = All(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == text);
                if (button == null) return false;
                button.PerformClick();
                return true;
            };
        }

        /// <summary>Answers a file dialog by typing the path and clicking Open / Save.</summary>
        public static Func<Form, bool> File(string path)
        {
            return form =>
            {
                var box = form.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                if (box == null) return false;
                box.Text = path;
                return Button("Open")(form) || Button("Save")(form);
            };
        }

        /// <summary>Answers a dialog of the program's own with code that fills it in.</summary>
        public static Func<Form, bool> Form<T>(Action<T> fill) where T : Form
        {
            return form =>
            {
                if (!(form is T)) return false;
                fill((T)form);
                return true;
            };
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var k in All(c)) yield return k;
            }
        }

        /// <summary>Clicks a ribbon item or command link as a user would, through what it shows.</summary>
        public static void Click(object item)
        {
            var view = item.GetType().GetField("View", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(item) as ToolStripItem
                ?? Get<System.Collections.IEnumerable>(item, "Views").Cast<ToolStripItem>().First();
            view.PerformClick();
            Application.DoEvents();
        }

        public static T Get<T>(object owner, string name)
        {
            for (var t = owner.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
                var p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (p != null) return (T)p.GetValue(owner);
            }
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        /// <summary>The report's field of that name, null when it has none.</summary>
        public static C1.C1Report.Field Field(C1.C1Report.C1Report report, string name)
        {
            return report.Fields.Cast<C1.C1Report.Field>().FirstOrDefault(f => f.Name == name);
        }

        /// <summary>Calls a method of the program's own, private ones included.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            var m = owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(m.IsStatic ? null : owner, args);
        }
    }
}
