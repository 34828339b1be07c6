using System;
using System.Linq;
using System.Windows.Forms;

namespace GTS2D.Tests
{
    /// <summary>Drives a modal dialog: while open() shows it, act() works on it as a user would, then it closes.</summary>
    internal static class Driver
    {
        public static void WhileOpen<T>(Action open, Action<T> act) where T : Form
        {
            Exception error = null;
            System.Runtime.ExceptionServices.ExceptionDispatchInfo trace = null;
            bool seen = false;
            int ticks = 0;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                    {
                        // Something else is modal (a message box or another dialog): close it and fail.
                        if (++ticks < 100) return;
                        timer.Stop();
                        error = new InvalidOperationException(typeof(T).Name + " did not open; open: " +
                            string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'")));
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
                        return;
                    }
                    timer.Stop();
                    seen = true;
                    try { act(form); } catch (Exception x) { error = x; trace = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(x); } finally { form.Close(); }
                };
                timer.Start();
                open();
            }
            trace?.Throw();
            if (error != null) throw error;
            if (!seen) throw new InvalidOperationException(typeof(T).Name + " did not open");
        }
    }
}
