using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using I2C_Adapter_V1.x;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace I2C_Adapter.Tests
{
    // Reaches the forms' private members by reflection and runs them as the program does
    static class FormDriver
    {
        /// <summary>
        /// Covers instance and static members, public or not.
        /// </summary>
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object form, string name)
        {
            // A Type may be passed instead of an object to reach static members.
            Type type = form as Type ?? form.GetType();
            FieldInfo field = type.GetField(name, Members);
            // A field with the name is tried first, then a property.
            return (T)(field != null ? field.GetValue(form) : type.GetProperty(name, Members).GetValue(form));
        }

        public static void Set(object form, string name, object value)
        {
            Type type = form as Type ?? form.GetType();
            // A static field is set with a null target.
            type.GetField(name, Members).SetValue(form is Type ? null : form, value);
        }

        public static object Call(object form, string method, params object[] args)
        {
            Type type = form as Type ?? form.GetType();
            return type.GetMethod(method, Members).Invoke(form is Type ? null : form, args);
        }

        public static void Click(object form, string handler)
        {
            // Only fits handlers taking (object, EventArgs). The form itself is passed as the
            // sender.
            Call(form, handler, form, EventArgs.Empty);
        }

        // The main window as Program.Main builds it, shown (its Load opens the JI-300)
        public static Form1 MainWindow()
        {
            Form1 mainForm = new Form1();
            // Code under test reaches the main window through this static field, so it must point
            // at the window the test uses.
            Set(typeof(Form1).Assembly.GetType("I2C_Adapter_V1.x.Program"), "mainForm", mainForm);
            mainForm.Show();
            Application.DoEvents();
            return mainForm;
        }

        // Answers the next dialog of type T that the code under test shows modally; Windows Forms' own
        // (Mono's message box and file dialog forms) are told apart by the class they are nested in
        public static void WhenShown<T>(Action<T> answer, Type nestedIn = null) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, also inside a modal dialog's message
            // loop. This lets the answer run while the call that showed the dialog is still
            // waiting. It must be started before that call.
            Timer poll = new Timer();
            poll.Interval = 20;
            poll.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                    if (open is T && open.Visible && (nestedIn == null || open.GetType().DeclaringType == nestedIn))
                    {
                        // Stopped before answering, so a dialog that is still open on the next
                        // tick is not answered twice.
                        poll.Stop();
                        answer((T)open);
                        return;
                    }
            };
            poll.Start();
        }

        // Closes the next message box, handing on its text
        public static void WhenMessageShown(Action<string> answer)
        {
            // msgbox_text is a private field of the message box form.
            WhenShown<Form>(box => { answer(Get<string>(box, "msgbox_text")); box.Close(); }, typeof(MessageBox));
        }

        // Lets the window's timers run until done() holds
        public static void RunUntil(Func<bool> done, int seconds = 60)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                // Fails the test rather than hanging when the timer never stops.
                Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out");
                Application.DoEvents();
                // Avoids spinning the CPU between message pumps.
                System.Threading.Thread.Sleep(1);
            }
        }
    }
}
