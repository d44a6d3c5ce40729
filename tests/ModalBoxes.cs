using System;
using System.Linq;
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
            int shown = 0;
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        shown++;
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }
}
