/*
 * Tests two WinForms helpers. ThreadSafeAction must run a delegate on the thread that owns the
 * form, including a call nested inside it. MoveFormOntoThisScreen must centre a form in the
 * working area of the screen under the cursor.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BelvaNo.Extensions.WinForm;
using Xunit;

namespace BelvaNo.Extensions.Tests
{
    // WinForms on Mono wants its windows made one at a time, so these tests share one class.
    public class WinFormTests
    {
        [Fact]
        public void ThreadSafeActionRunsOnTheFormsThread()
        {
            Form form = null;
            int formThread = 0;
            var shown = new ManualResetEventSlim();
            // A separate thread runs the message loop so the test thread can call in from outside.
            // Shown signals once the loop is pumping.
            var ui = new Thread(() =>
            {
                form = new Form();
                formThread = Thread.CurrentThread.ManagedThreadId;
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            });
            ui.Start();
            Assert.True(shown.Wait(TimeSpan.FromSeconds(30)));

            int ranOn = 0;
            bool ranAtOnce = false;
            // Called from the test thread, so the action must be sent to the form's thread. The
            // checks below rely on the call waiting for it to finish. The nested call already runs
            // on that thread and is expected to execute at once.
            form.ThreadSafeAction(f =>
            {
                ranOn = Thread.CurrentThread.ManagedThreadId;
                f.Text = "changed";
                f.ThreadSafeAction(g => ranAtOnce = true);
            });
            Assert.Equal(formThread, ranOn);
            Assert.Equal("changed", form.Text);
            Assert.True(ranAtOnce);

            // Closing the only form ends Application.Run, letting the thread finish.
            form.ThreadSafeAction(f => f.Close());
            Assert.True(ui.Join(TimeSpan.FromSeconds(30)));
        }

        [Fact]
        public void MoveFormOntoThisScreenCentresIt()
        {
            using (var form = new Form { Size = new Size(300, 200) })
            {
                form.MoveFormOntoThisScreen();
                Rectangle area = Screen.FromPoint(Cursor.Position).WorkingArea;
                Assert.Equal(FormStartPosition.Manual, form.StartPosition);
                // The form is 300 wide, so its centre is Left + 150. One pixel of slack allows for
                // integer halving.
                Assert.InRange(form.Left + 150 - (area.Left + area.Width / 2), -1, 1);
                Assert.InRange(form.Top + 100 - (area.Top + area.Height / 2), -1, 1);
            }
        }
    }
}
