/*
 * Drives the form with its own loop instead of Application.Run: while the form exists, each pass
 * updates, renders, then handles pending window messages, and the form is disposed when the loop
 * ends or throws.
 */
using System;
using System.Windows.Forms;

namespace Form_XNA2
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Form1 form = new Form1();
            try
            {
                while (form.Created)
                {
                    form.FrameMove();
                    form.FrameRender();

                    // Without this pump the window processes no messages, so input and closing
                    // would never be handled.
                    Application.DoEvents();
                }
            }
            finally
            {
                if (form != null)
                    form.Dispose();
            }
        }
    }
}
