using Demo.DemoModel;
using System;
using System.Windows.Forms;

namespace Demo
{
    internal static class Program
    {
        /// <summary>
        /// Loads the stored language before any control reads its captions, then runs the window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Model model = Model.GetInstance();
            model.SetLocalename(model.GetCurrentLocale());
            Application.Run(new MainForm());
        }
    }
}
