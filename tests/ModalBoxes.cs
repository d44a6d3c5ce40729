using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests share one database, the trial registry and the message boxes of one display: they run
// one at a time, so that a box is answered by the test that caused it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AccTests
{
    // Answers the message boxes that an action shows, so that no test waits on one: a WinForms
    // timer, which runs inside the box's own modal loop, closes each box with the given result.
    public static class ModalBoxes
    {
        public static int Answer(DialogResult answer, Action action)
        {
            return Texts(answer, action).Length;
        }

        // The answerers in force, innermost last: only that one answers, so that each box counts
        // for the action nearest to it.
        private static readonly List<List<string>> answering = new List<List<string>>();

        // The same, giving the text of each box answered.
        public static string[] Texts(DialogResult answer, Action action)
        {
            List<string> shown = new List<string>();
            answering.Add(shown);
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    if (answering[answering.Count - 1] != shown) return;
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                try
                {
                    action();
                }
                finally
                {
                    answering.Remove(shown);
                }
            }
            return shown.ToArray();
        }
    }
}
