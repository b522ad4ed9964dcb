/*
 * Keeps at most one splash window open, held in a static field. Show closes any earlier splash,
 * creates a form of the given type and pumps messages so it paints. Status updates the text only
 * when the splash is a SplashForm, otherwise it is silently ignored. Close shuts the window and
 * clears the field, so calling it twice does nothing.
 */
using System;
using System.Windows.Forms;

namespace TimeSystem
{
    /// <summary>
    /// Shows a splash window while a long task runs: Show(typeof(SplashForm)), setting Status, Close().
    /// </summary>
    public static class Splasher
    {
        static Form splash;

        public static void Show(Type splashFormType)
        {
            Close();
            // The type must be a Form with a public parameterless constructor; otherwise Activator
            // or the cast throws.
            splash = (Form)Activator.CreateInstance(splashFormType);
            splash.Show();
            // DoEvents lets the new window paint even though the caller keeps the UI thread busy
            // with its long task.
            Application.DoEvents();
        }

        public static string Status
        {
            set
            {
                if (splash is SplashForm)
                {
                    ((SplashForm)splash).Status = value;
                    Application.DoEvents();
                }
            }
        }

        public static void Close()
        {
            if (splash != null)
            {
                splash.Close();
                splash = null;
            }
        }
    }

    /// <summary>The splash window: the program's name and a status line.</summary>
    public class SplashForm : Form
    {
        readonly Label status = new Label();

        public SplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Width = 360;
            Height = 90;
            Controls.Add(new Label { Text = "TimeSystem", Dock = DockStyle.Top, Height = 40, Font = new System.Drawing.Font(Font.FontFamily, 16) });
            status.Dock = DockStyle.Fill;
            Controls.Add(status);
        }

        public string Status
        {
            set { status.Text = value; status.Refresh(); }
        }
    }
}
