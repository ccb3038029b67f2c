/*
 * Checks, for three UI cultures, that the main window's File menu and two resource strings come
 * out in that culture's texts. The culture is set on the current thread before the window is built
 * and restored afterwards, so later tests keep their own culture.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace JalteZo.Tests
{
    [TestFixture]
    public class LanguageTests
    {
        [TestCase("ja-JP", "ファイル(&F)", "ログファイルを開く", "検出")]
        [TestCase("zh-CN", "文件(&F)", "打开日志文件", "検出")]
        [TestCase("en-US", "&File", "Open Log File", "Detected")]
        public void UiCultureOfTheLanguageOptionPicksTheTexts(string culture, string fileMenu, string openTitle, string detect)
        {
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            // As Program.Main sets it before any form is made.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            try
            {
                formMain main = new formMain();
                Assert.AreEqual(fileMenu, Ui.Get<ToolStripMenuItem>(main, "fileMenu").Text);
                // Disposed as soon as its menu text is read, since the remaining checks need no
                // window.
                main.Dispose();
                Assert.AreEqual(openTitle, Properties.Resources.StrOpenDialogTitle);
                Assert.AreEqual(detect, Properties.Resources.StrEventDetect);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }
    }
}
