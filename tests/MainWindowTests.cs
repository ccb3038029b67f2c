/*
 * Drives the main window through its controls and private fields to check how log files are
 * opened, parsed and filtered, as well as the filter panel, the message list, the About box and
 * the settings kept across restarts. Each test starts from reset settings and a freshly shown
 * window. Modal boxes are handled by ModalWatcher objects; tests check their Seen and Messages
 * lists, and the DialogResult given to one decides the answer to the Clear prompt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace JalteZo.Tests
{
    [TestFixture, SetUICulture("en-US")]
    public class MainWindowTests
    {
        formMain m_Main;

        [SetUp]
        public void Start()
        {
            // Settings are reset before the window is made so that each test starts from defaults,
            // such as the bounds the first test compares against.
            Ui.ResetSettings();
            m_Main = Ui.ShowMain();
        }

        [TearDown]
        public void Stop()
        {
            // ExitSavesWhatTheNextStartRestores closes the window itself and then replaces m_Main,
            // so a form that is already disposed is skipped here.
            if (!m_Main.IsDisposed) m_Main.Close();
        }

        T Get<T>(string field)
        {
            return Ui.Get<T>(m_Main, field);
        }

        List<string> LogLines()
        {
            return Get<ListBox>("logList").Items.Cast<string>().ToList();
        }

        List<List<string>> Rows()
        {
            // The cell texts the window built for display, one inner list per shown row with the
            // row number first; Apply compares their count with the grid's rows.
            return Get<List<List<string>>>("m_ViewCells");
        }

        ModalWatcher Open(string path)
        {
            return Ui.OpenLog(m_Main, path);
        }

        [Test]
        public void StartShowsMenusToolbarFilterPanelAndLogList()
        {
            MenuStrip menu = Get<MenuStrip>("menuStrip");
            Assert.AreEqual(new[] { "&File", "&Help" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            ToolStripMenuItem file = (ToolStripMenuItem)menu.Items[0];
            Assert.AreEqual(new[] { "&Open...", "Page Set&up...", "&Print...", "E&xit" },
                file.DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text).ToArray());
            Assert.AreEqual(new[] { "Open", "Print", "Close", "Select" },
                Get<ToolStrip>("toolStrip").Items.OfType<ToolStripButton>().Select(i => i.Text).ToArray());
            Assert.IsTrue(Get<Panel>("panelCondition").Visible);
            Assert.IsTrue(Get<ListBox>("logList").Visible);
            // With reset settings the window opens at the default bounds 100, 100, 1000, 700.
            Assert.AreEqual(Properties.Settings.Default.Window_Bounds, m_Main.Bounds);
        }

        [Test]
        public void OpenLogFileFillsTheGrid()
        {
            ModalWatcher boxes = Open(Ui.WriteLog(
                "2016/03/03,09:10:00,0,7000,x,検出,LV,120,G,5",
                "2016/03/03,09:11:00,0,3:1.5,x,Sensitivity,NA,abc",
                "2016/03/04,17:05:09,0,0070,x,回数,CT,12,XY"));

            // No box appears for a file whose lines all parse.
            Assert.IsEmpty(boxes.Seen);
            // The date is shown with dashes, and the extra field pairs LV,120 and G,5 become
            // Level=120, Gain=5.
            Assert.AreEqual(new[] { "1", "2016-03-03", "09:10:00", "7000", "Detected", "Level=120, Gain=5" }, Rows()[0].ToArray());
            Assert.AreEqual(new[] { "2", "2016-03-03", "09:11:00", "Fe\u03c61.5", "Sensitivity", "Name=abc" }, Rows()[1].ToArray());
            // 0070 loses its leading zeros, and the trailing field XY, which has no value after
            // it, still shows as XY= after Count=12.
            Assert.AreEqual(new[] { "3", "2016-03-04", "17:05:09", "70", "Count", "Count=12, XY=" }, Rows()[2].ToArray());
            DataGridView grid = Get<DataGridView>("logView");
            Assert.AreEqual(3, grid.RowCount);
            Assert.AreEqual("Detected", grid.Rows[0].Cells[4].Value);
            // Substring(21) drops the stamp each entry starts with: 19 characters of date and time
            // plus two spaces, as LogListCopiesAndClearsAfterYes matches.
            StringAssert.StartsWith("The log file was opened", LogLines().Last().Substring(21));
        }

        [Test]
        public void BadLinesAreSkippedCountedAndNamed()
        {
            string path = Ui.WriteLog(
                "2016/03/03,09:10:00,0,7000,x,検出",
                "2016/03/03,09:12:00,0,3:,x,検出",       // nothing after the colon
                "2016/03/03,09:13:00,0,:5,x,検出",       // nothing before the colon
                "2016/03/03,09:14:00,0,7000,x,Unknown", // no such event
                "2016/03/03,09:15:00,0,7000",           // too few fields
                "2016/13/45,09:16:00,0,7000,x,検出",     // no such date
                "2016/03/03,09:17:00,0,x7,x,検出",       // not a number
                "",
                "2016/03/03,09:18:00,0,7000,x,Test Start");
            ModalWatcher boxes = Open(path);

            // Of nine file lines only the first and last parse, so the rows are numbered 1 and 2
            // rather than by file line.
            Assert.AreEqual(new[] { "1", "2" }, Rows().Select(r => r[0]).ToArray());
            Assert.AreEqual("Test Start", Rows()[1][4]);
            Assert.AreEqual("Lines with invalid data were skipped (7 : 2,3,4,5,6,7,8)", LogLines().Last().Substring(21));
            // One box is shown for the skipped lines, and its message names the file path.
            Assert.AreEqual(1, boxes.Seen.Count);
            StringAssert.Contains(path, boxes.Messages[0]);
        }

        [Test]
        public void SkippedLineListStopsAfterTwelve()
        {
            Open(Ui.WriteLog(Enumerable.Repeat("bad", 14).ToArray()));

            // With 14 bad lines the count shows all 14, but the list names only the first twelve
            // and ends with an ellipsis.
            StringAssert.EndsWith("(14 : 1,2,3,4,5,6,7,8,9,10,11,12,...)", LogLines().Last());
            Assert.IsEmpty(Rows());
        }

        [Test]
        public void UnreadableFileGivesErrorBoxAndLogLines()
        {
            Open(Ui.WriteLog("2016/03/03,09:10:00,0,7000,x,検出"));
            // A good file is opened first, so the empty m_AllEvents afterwards shows the failed
            // open cleared the loaded events.
            ModalWatcher boxes = Open("/nonexistent/log.csv");

            Assert.AreEqual(1, boxes.Seen.Count);
            StringAssert.StartsWith("The log file could not be opened", boxes.Messages[0]);
            List<string> log = LogLines();
            // The failure text is the second-to-last entry of the message list.
            StringAssert.EndsWith("The log file could not be opened (/nonexistent/log.csv)", log[log.Count - 2]);
            Assert.IsEmpty(Get<List<EventSet>>("m_AllEvents"));
        }

        string FilterLog()
        {
            return Ui.WriteLog(
                "2016/03/01,10:00:00,0,7000,x,検出",
                "2016/03/02,10:00:00,0,7000,x,点検開始",
                "2016/03/02,10:01:00,0,7000,x,左上 OK",
                "2016/03/02,10:02:00,0,7000,x,点検終了",
                "2016/03/03,10:00:00,0,7000,x,感度設定",
                "2016/03/04,10:00:00,0,7000,x,回数,CT,5",
                "2016/03/05,10:00:00,0,7000,x,集計設定");
        }

        string[] Apply()
        {
            // Clicks Apply, checks that the grid has as many rows as the built cell list, and
            // returns the shown row numbers.
            Get<Button>("buttonApply").PerformClick();
            Assert.AreEqual(Rows().Count, Get<DataGridView>("logView").RowCount);
            return Rows().Select(r => r[0]).ToArray();
        }

        [Test]
        public void FilterByTypeAndRange()
        {
            Open(FilterLog());
            CheckBox all = Get<CheckBox>("selectAll"), detect = Get<CheckBox>("selectDetect"),
                test = Get<CheckBox>("selectTest"), setting = Get<CheckBox>("selectSetting");

            // The default type choice leaves out setting events.
            Assert.AreEqual(new[] { "1", "2", "3", "4", "6", "7" }, Rows().Select(r => r[0]).ToArray());
            // Checking setting events brings in row 5; unchecking detect then drops row 1, and
            // unchecking test drops rows 2 to 4.
            setting.Checked = true;
            Assert.AreEqual(new[] { "1", "2", "3", "4", "5", "6", "7" }, Apply());
            detect.Checked = false;
            Assert.AreEqual(new[] { "2", "3", "4", "5", "6", "7" }, Apply());
            test.Checked = false;
            Assert.AreEqual(new[] { "5", "6", "7" }, Apply());
            detect.Checked = test.Checked = true;

            // Clearing the all box enables the range choice. The range 3/2 10:01 to 3/3 10:00
            // keeps rows 3, 4 and 5, so both ends are inclusive, and row 2 at 10:00 on 3/2 falls
            // outside it.
            all.Checked = false;
            Assert.IsTrue(Get<RadioButton>("selectByDate").Enabled);
            Get<DateTimePicker>("rangeDateFrom").Value = new DateTime(2016, 3, 2, 10, 1, 0);
            Get<DateTimePicker>("rangeDateTo").Value = new DateTime(2016, 3, 3, 10, 0, 0);
            Assert.AreEqual(new[] { "3", "4", "5" }, Apply());

            Get<RadioButton>("selectByNumber").Checked = true;
            Assert.IsTrue(Get<NumericUpDown>("rangeNumberFrom").Visible);
            Assert.IsFalse(Get<DateTimePicker>("rangeDateFrom").Visible);
            // The number range's maximum follows the seven events loaded.
            Assert.AreEqual(7m, Get<NumericUpDown>("rangeNumberTo").Maximum);
            Get<NumericUpDown>("rangeNumberFrom").Value = 2;
            Get<NumericUpDown>("rangeNumberTo").Value = 4;
            // The range 2 to 4 is also inclusive at both ends.
            Assert.AreEqual(new[] { "2", "3", "4" }, Apply());

            all.Checked = true;
            // With all events chosen again, the range controls are disabled and all seven rows
            // come back.
            Assert.IsFalse(Get<NumericUpDown>("rangeNumberFrom").Enabled);
            Assert.AreEqual(7, Apply().Length);
        }

        [Test]
        public void SelectButtonShowsAndHidesTheFilterPanel()
        {
            SplitContainer split = Get<SplitContainer>("splitData");
            ToolStripButton select = Get<ToolStripButton>("toolBtnSelect");
            // Each click toggles the collapsed state of the split's second panel, starting with
            // collapsing it.
            select.PerformClick();
            Assert.IsTrue(split.Panel2Collapsed);
            select.PerformClick();
            Assert.IsFalse(split.Panel2Collapsed);
        }

        [Test]
        public void LogListCopiesAndClearsAfterYes()
        {
            Ui.Call(m_Main, "OutputLog", "first");
            Ui.Call(m_Main, "OutputLog", "second");
            StringAssert.IsMatch(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d  first$", LogLines()[0]);

            Get<ToolStripMenuItem>("logListMenuCopy").PerformClick();
            // Copy puts every entry on the clipboard, each followed by a newline.
            Assert.AreEqual(string.Join(Environment.NewLine, LogLines()) + Environment.NewLine, Clipboard.GetText());

            ToolStripMenuItem clear = Get<ContextMenuStrip>("logListMenu").Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "C&lear");
            // Answering No to the clear prompt keeps both entries; answering Yes empties the list.
            using (new ModalWatcher(DialogResult.No)) clear.PerformClick();
            Assert.AreEqual(2, LogLines().Count);
            using (new ModalWatcher(DialogResult.Yes)) clear.PerformClick();
            Assert.IsEmpty(LogLines());
        }

        [Test]
        public void AboutShowsTheAssemblysTitleAndVersion()
        {
            List<string> texts = null;
            // Records the texts of the dialog's controls and its title, then closes it through its
            // accept button.
            using (ModalWatcher boxes = new ModalWatcher(f =>
            {
                texts = f.Controls.Cast<Control>().Select(c => c.Text).ToList();
                texts.Add(f.Text);
                ((Button)f.AcceptButton).PerformClick();
                return DialogResult.None;
            }))
            {
                Get<ToolStripMenuItem>("aboutJalteZo").PerformClick();
                Assert.IsInstanceOf<AboutBox>(boxes.Seen.Single());
            }
            // The caption is the resource text filled with the assembly title, and the version
            // line shows AssemblyVersion 1.0.0.0.
            CollectionAssert.Contains(texts, "About JalteZo");
            CollectionAssert.Contains(texts, "Version 1.0.0.0");
            CollectionAssert.Contains(texts, "OK");
        }

        [Test]
        public void ExitSavesWhatTheNextStartRestores()
        {
            m_Main.Bounds = new Rectangle(40, 50, 900, 600);
            Get<CheckBox>("selectAll").Checked = false;
            Get<RadioButton>("selectByNumber").Checked = true;
            Get<CheckBox>("selectSetting").Checked = true;
            Get<CheckBox>("selectDetect").Checked = false;
            // The folder that File > Open took its file from.
            Ui.Set(m_Main, "m_LogFilePath", SettingsFolder.Path);
            object print = Get<object>("m_Print");
            // PrintFormat is read from a public field of the m_Print object; its To list and its
            // last choices are the values Exit must keep.
            PrintFormat format = (PrintFormat)print.GetType().GetField("PrintFormat").GetValue(print);
            format.To.Add("Alpha");
            format.To_Last = "Alpha";
            format.Device_Last = "Unit 7";

            // Exit must close and dispose the window. Reload then rereads the settings from
            // storage, so the next window sees what was saved rather than values still held in
            // memory.
            Get<ToolStripMenuItem>("exitMenu").PerformClick();
            Assert.IsTrue(m_Main.IsDisposed);
            Properties.Settings.Default.Reload();

            m_Main = Ui.ShowMain();
            Assert.AreEqual(new Rectangle(40, 50, 900, 600), m_Main.Bounds);
            Assert.IsFalse(Get<CheckBox>("selectAll").Checked);
            Assert.IsTrue(Get<RadioButton>("selectByNumber").Checked);
            // The visible number range shows that the restored radio choice also set the panel's
            // layout on start.
            Assert.IsTrue(Get<NumericUpDown>("rangeNumberFrom").Visible);
            Assert.IsTrue(Get<CheckBox>("selectSetting").Checked);
            Assert.IsFalse(Get<CheckBox>("selectDetect").Checked);
            Assert.AreEqual(SettingsFolder.Path, Get<string>("m_LogFilePath"));
            print = Get<object>("m_Print");
            format = (PrintFormat)print.GetType().GetField("PrintFormat").GetValue(print);
            Assert.AreEqual(new[] { "Alpha" }, format.To.ToArray());
            Assert.AreEqual("Alpha", format.To_Last);
            Assert.AreEqual("Unit 7", format.Device_Last);
        }
    }
}
