using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace TORRIVAN.Tests
{
    /// <summary>
    /// Drives the program's forms as a user does: on an STA thread with a message loop, clicking
    /// their buttons, answering "No" to every message box (on any thread) and keeping its text.
    /// </summary>
    internal static class Ui
    {
        private static readonly List<string> messages = new List<string>();
        private static readonly HashSet<Form> answered = new HashSet<Form>();

        static Ui()
        {
            new Thread(AnswerMessageBoxes) { IsBackground = true }.Start();
        }

        /// <summary>Runs body on a new STA thread, closes the forms it left open, and rethrows its failure.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    error = e;
                }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert(thread.Join(TimeSpan.FromSeconds(120)), "the form thread did not end");
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>Pumps this thread's messages until condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            Box.WaitFor(() => { Application.DoEvents(); return condition(); }, seconds);
        }

        /// <summary>Waits for a message box whose text contains text, shown since the last call.</summary>
        public static void WaitForMessage(string text)
        {
            WaitFor(() => { lock (messages) { return messages.Any(m => m.Contains(text)); } });
            lock (messages)
            {
                messages.Clear();
            }
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Clicks a control of form, through the handlers the designer wired to it.</summary>
        public static void Click(object form, string control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Get<Control>(form, control), new object[] { EventArgs.Empty });
        }

        /// <summary>The open form of type T.</summary>
        public static T Open<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = Application.OpenForms.OfType<T>().LastOrDefault()) != null);
            return form;
        }

        /// <summary>
        /// Shows the main window, pumps serial events for its port as stubs/SerialHost does, and
        /// connects to port as a user does under Advanced settings, or with no port chosen when null.
        /// </summary>
        public static MainForm Connect(string port, bool recoveryMode = false)
        {
            var main = new MainForm();
            main.Show();
            new SerialHost.SerialEventPump(() => new[] { Get<System.IO.Ports.SerialPort>(main, "serialPort1") });
            Get<ComConnectionManager>(main, "comManager").recoveryMode = recoveryMode;
            if (port != null)
            {
                Get<CheckBox>(main, "checkBoxExpertSettings").Checked = true;
                Get<ComboBox>(main, "comboBoxSelectPort").Text = port;
            }
            Click(main, "buttonConnect");
            WaitFor(() => Get<Label>(main, "labelConnected").Visible || Get<Button>(main, "buttonConnect").Enabled);
            return main;
        }

        private static void AnswerMessageBoxes()
        {
            while (true)
            {
                try
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        if (box.IsHandleCreated && answered.Add(box))
                        {
                            lock (messages)
                            {
                                messages.Add(Get<string>(box, "msgbox_text"));
                            }
                            box.BeginInvoke((MethodInvoker)(() => box.DialogResult = DialogResult.No));
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                    // The list of forms changed while it was read.
                }
                Thread.Sleep(50);
            }
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                throw new TimeoutException(message);
            }
        }
    }
}
