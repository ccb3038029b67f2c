/*
 * Starts the Windows Forms main form, after optionally switching the UI culture according to the
 * first command-line argument.
 */
using System;
using System.Windows.Forms;

namespace JalteZo
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Index 0 holds the program path, so args[1] is the first argument the user passed.
            string[] args = System.Environment.GetCommandLineArgs();
            if(args.Length>1)
            {
                System.Globalization.CultureInfo ci = 
                    System.Threading.Thread.CurrentThread.CurrentUICulture;
                // Matching is by prefix in all lower or all upper case only: "en-GB" selects
                // en-US, while "Ja" or an unknown value keeps the current culture.
                if (args[1].StartsWith("jp") || args[1].StartsWith("JP") ||
                    args[1].StartsWith("ja") || args[1].StartsWith("JA"))
                    ci = new System.Globalization.CultureInfo("ja-JP");
                else if (args[1].StartsWith("en") || args[1].StartsWith("EN") ||
                         args[1].StartsWith("us") || args[1].StartsWith("US"))
                    ci = new System.Globalization.CultureInfo("en-US");
                else if (args[1].StartsWith("cn") || args[1].StartsWith("CN") ||
                              args[1].StartsWith("zh") || args[1].StartsWith("ZH"))
                    ci = new System.Globalization.CultureInfo("zh-CN");
                // Set before the main form is constructed, so lookups by CurrentUICulture inside
                // it see this culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new formMain());
        }
    }
}
