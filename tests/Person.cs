// What a person does in the tests: uses a modal dialog that shows (reads a message box and closes it).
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
        /// Runs the call; once a visible form of type T (named typeName, if given) shows, uses it on the
        /// form's own thread. Answers whether one showed.
        /// </summary>
        internal static bool Uses<T>(Action call, Action<T> use, string typeName = null) where T : Form
        {
            bool done = false;
            Thread person = new Thread(() =>
            {
                for (int i = 0; i < 600 && !done; i++)
                {
                    Thread.Sleep(100);
                    T form = Application.OpenForms.OfType<T>().ToArray().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name.Contains(typeName)));
                    if (form != null)
                    {
                        form.Invoke(new Action(() => use(form)));
                        done = true;
                    }
                }
            });
            person.Start();
            call();
            person.Join();
            return done;
        }

        /// <summary>
        /// Runs the call; once a message box shows, reads it and closes it. Answers its caption and its
        /// text (Mono draws the text, kept in the box's msgbox_text field), or null when none showed.
        /// </summary>
        internal static Tuple<string, string> ClosesTheMessageOf(Action call)
        {
            Tuple<string, string> seen = null;
            Uses<Form>(call, form =>
            {
                seen = Tuple.Create(form.Text, Field<string>(form, "msgbox_text"));
                form.Close();
            }, "MessageBox");
            return seen;
        }

        /// <summary>What a person sees in a control of a form (a field the form keeps).</summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }
    }
}
