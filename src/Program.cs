/*
 * Runs the main form on an STA thread until it closes, first storing the first command-line
 * argument, if there is one, as the chip name.
 */
using System;
using System.Windows.Forms;

namespace BELSAVEX
{
    public static class Program
    {
        /// <summary>
        /// 芯片名称，取自第一个命令行参数，没有时为空
        /// </summary>
        public static string Chip = "";

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                Chip = args[0];
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
