// What a person does in the tests: reads a modal message box and closes it.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ALVIMEX.Tests
{
    internal static class Person
    {
        /// <summary>
        /// Runs the call; once a message box shows, reads it and closes it. Answers its caption and its
        /// text (Mono draws the text, kept in the box's msgbox_text field), or null when none showed.
        /// </summary>
        internal static Tuple<string, string> ClosesTheMessageOf(Action call)
        {
            Tuple<string, string> seen = null;
            Thread person = new Thread(() =>
            {
                for (int i = 0; i < 600 && seen == null; i++)
                {
                    Thread.Sleep(100);
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        if (form.GetType().Name.Contains("MessageBox"))
                        {
                            seen = Tuple.Create(form.Text, (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            form.BeginInvoke(new Action(form.Close));
                        }
                }
            });
            person.Start();
            call();
            person.Join();
            return seen;
        }
    }
}
