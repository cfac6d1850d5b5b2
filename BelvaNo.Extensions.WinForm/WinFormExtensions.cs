/*
 * Helpers that run an action on a control's UI thread and center a form on the screen under the
 * cursor.
 */
using System;
using System.Windows.Forms;

namespace BelvaNo.Extensions.WinForm
{
    public static class WinFormExtensions
    {
        public static void ThreadSafeAction<T>(this T c, Action<T> action) where T : Control
        {
            // Off the UI thread, Invoke runs the action there and waits for it; if Invoke throws
            // InvalidOperationException, the action is skipped silently.
            if (c.InvokeRequired)
            {
                try
                {
                    c.Invoke(new MethodInvoker(delegate { action(c); }));
                }
                catch (InvalidOperationException)
                { /* do nothing */ }
            }
            else {
                action(c);
            }
        }

        public static void MoveFormOntoThisScreen(this Form form)
        {
            // Manual makes the form use the Location set below.
            form.StartPosition = FormStartPosition.Manual;

            Screen screen = Screen.FromPoint(Cursor.Position);
            // Right minus half the width is the working area's center; e.g. Right 1920, Width 1920
            // and form width 800 give x = 560.
            int x = screen.WorkingArea.Right- screen.WorkingArea.Width/2 - form.Width/2;
            int y = screen.WorkingArea.Bottom - screen.WorkingArea.Height/2 - form.Height/2;

            form.Location = new System.Drawing.Point(x, y);
        }
    }
}
