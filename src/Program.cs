/*
 * Starts the application by running the main ProcessView window and passing the command-line
 * arguments on to it.
 */
using System;
using System.Windows.Forms;

namespace Obrezo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点，args[0] 为要打开的 poc 文件
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ProcessView(args));
        }
    }
}
