/*
 * Drives the main window's printing end to end through reflection: each test opens a generated
 * log, starts File > Print or a menu item, and a ModalWatcher handler works the preview, page
 * setup, print and selection dialogs as a user would. The tests then read the print object's
 * private state (MainTable, TotalPageCount, PrintArea, PrintFormat) or the CUPS-PDF output. SetUp
 * clears saved settings and shows a fresh main window, capturing m_Print from it. TearDown closes
 * that window, so each test starts from default settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace JalteZo.Tests
{
    /// <summary>
    /// The en-US UI culture fixes the texts the tests match, such as the "Print" caption, the "OK"
    /// button, "Print range" and the report's labels.
    /// </summary>
    [TestFixture, SetUICulture("en-US")]
    public class PrintTests
    {
        formMain m_Main;
        /// <summary>
        /// Held as object, because its members are reached only by reflection through Ui.Get and
        /// Print.
        /// </summary>
        object m_Print;

        [SetUp]
        public void Start()
        {
            Ui.ResetSettings();
            m_Main = Ui.ShowMain();
            m_Print = Ui.Get<object>(m_Main, "m_Print");
        }

        [TearDown]
        public void Stop()
        {
            m_Main.Close();
        }

        T Get<T>(string field)
        {
            return Ui.Get<T>(m_Main, field);
        }

        T Print<T>(string field)
        {
            return Ui.Get<T>(m_Print, field);
        }

        void Open(params string[] lines)
        {
            Ui.OpenLog(m_Main, Ui.WriteLog(lines));
        }

        static string[] Detects(int count)
        {
            // Builds count events of the kind the report prints as Detected, all with the same
            // date, time and value 7000, but each with its index as its last field.
            return Enumerable.Range(0, count).Select(i => "2016/03/03,09:10:00,0,7000,x,検出,LV," + i).ToArray();
        }

        static T Find<T>(Control parent, string name) where T : class
        {
            // Searches all descendants by name and returns null when no control has that name or
            // the first match is not a T.
            return parent.Controls.Find(name, true).FirstOrDefault() as T;
        }

        static void Click(Form form, string toolItem)
        {
            Find<ToolStrip>(form, "toolStrip").Items[toolItem].PerformClick();
        }

        static void ClickButton(Control parent, string text)
        {
            // Only direct children are searched, and Single throws unless exactly one button
            // carries that text.
            parent.Controls.Cast<Control>().OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        /// <summary>One page: MainTable's rows as PrintPage left them, cells joined by '|'; a test
        /// block's count grid shows as [HL,HC,HR ML,MC,MR LL,LC,LR].</summary>
        List<string> Page()
        {
            // Reads MainTable at the moment of the call, so calling it from a PrintPage handler
            // captures the rows of the page just laid out; a table nested in a cell is shown
            // through Grid.
            return Print<MyTable>("MainTable").Rows.Cast<MyTableRow>().Select(r => string.Join("|",
                r.Cells.Cast<MyTableCell>().Select(c => c.Value is MyTable ? Grid((MyTable)c.Value) : c.Value.ToString()))).ToList();
        }

        static string Grid(MyTable t)
        {
            // Row index v runs down and h runs across. For example, [2,0,0 0,1,0 0,0,1] means the
            // top-left cell holds 2, the centre cell 1 and the bottom-right cell 1.
            return "[" + string.Join(" ", Enumerable.Range(0, 3).Select(v => string.Join(",", Enumerable.Range(0, 3).Select(h => t[v, h].Value)))) + "]";
        }

        /// <summary>
        /// File > Print as a user takes it: the preview draws its pages, then its Print button, then
        /// the print dialog, where choose may set a page range before OK. Returns the pages that the
        /// real print laid out.
        /// </summary>
        List<List<string>> PrintReport(Action<Form> choose = null)
        {
            List<List<string>> pages = new List<List<string>>();
            PrintDocument doc = null;
            // The first modal form is the preview: its document is kept, Refresh makes it lay out
            // its pages, and printStart opens the print dialog. Returning None leaves each dialog
            // to be closed by its own buttons.
            using (new ModalWatcher(f =>
            {
                formRitchPreview preview = f as formRitchPreview;
                if (preview != null)
                {
                    doc = preview.Document;
                    Find<PrintPreviewControl>(preview, "printPreview").Refresh();
                    Click(preview, "printStart");
                    return DialogResult.None;
                }
                Assert.AreEqual("Print", f.Text);
                // Subscribing only once the print dialog is up keeps the preview's renderings out
                // of pages, so only the pages of the real print are collected.
                doc.PrintPage += (s, e) => pages.Add(Page());
                if (choose != null) choose(f);
                ClickButton(f, "OK");
                return DialogResult.None;
            }))
            {
                // PrintDocs returns only after its dialogs close; meanwhile the watcher's timer
                // ticks inside their modal loops and answers them.
                Ui.Call(m_Main, "PrintDocs");
            }
            return pages;
        }

        static string[] Pdfs()
        {
            // CUPS-PDF writes to ~/PDF of the job's user, as the passwd file names the home.
            string home = File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5];
            string dir = Path.Combine(home, "PDF");
            return Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0];
        }

        [Test]
        public void PrintPutsTheReportAsPdfInTheCupsPdfFolder()
        {
            Open(Detects(60));
            string[] before = Pdfs();

            List<List<string>> pages = PrintReport();

            Assert.AreEqual(2, Print<int>("TotalPageCount"));
            Assert.AreEqual(2, pages.Count);
            // 60 events fill two pages with one row each. The first row shows the date with
            // dashes, the time, the value and the label, and drops the other fields.
            Assert.AreEqual(60, pages.Sum(p => p.Count));
            Assert.AreEqual("2016-03-03|09:10:00|7000|Detected", pages[0][0]);
            string pdf = null;
            // The PDF appears some time after printing. The test waits up to 120 × 250 ms (30 s)
            // for a new file, then up to 40 × 250 ms (10 s) until the file contains %%EOF.
            for (int i = 0; i < 120 && pdf == null; i++)
            {
                Thread.Sleep(250);
                pdf = Pdfs().Except(before).FirstOrDefault();
            }
            Assert.IsNotNull(pdf, "no PDF in the CUPS-PDF folder");
            string text = null;
            for (int i = 0; i < 40 && (text == null || !text.Contains("%%EOF")); i++)
            {
                Thread.Sleep(250);
                // ISO-8859-1 maps each byte to one character, so the binary PDF reads back as text
                // without decoding errors.
                text = File.ReadAllText(pdf, System.Text.Encoding.GetEncoding("iso-8859-1"));
            }
            // The \b keeps /Type /Pages out of the count, leaving one match per printed page.
            Assert.AreEqual(2, Regex.Matches(text, @"/Type\s*/Page\b").Count);
        }

        [Test]
        public void PageSetupChangesWhatThePreviewShows()
        {
            Open(Detects(60));
            using (new ModalWatcher(f =>
            {
                // Sets a 30 mm left margin and landscape, then presses OK in the dialog that holds
                // the margin group.
                Find<Control>(f, "textbox_left").Text = "30";
                Find<RadioButton>(f, "radio_landscape").Checked = true;
                ClickButton(Find<Control>(f, "groupbox_margin").Parent, "OK");
                return DialogResult.None;
            }))
            {
                Get<ToolStripMenuItem>("printPageSetup").PerformClick();
            }

            PrintDocument shown = null;
            using (ModalWatcher boxes = new ModalWatcher(f =>
            {
                shown = ((formRitchPreview)f).Document;
                Click(f, "closePreview");
                return DialogResult.None;
            }))
            {
                Get<ToolStripMenuItem>("printData").PerformClick();
                // Only the preview opened, so closing it must not bring up the print dialog.
                Assert.AreEqual(1, boxes.Seen.Count, "closing the preview prints nothing");
            }
            Assert.IsTrue(shown.DefaultPageSettings.Landscape);
            // Page settings keep margins in hundredths of an inch, so 30 mm / 0.254 ≈ 118.1,
            // within 1. PrintArea stays in millimetres.
            Assert.AreEqual(30 / 0.254, shown.DefaultPageSettings.Margins.Left, 1);
            System.Drawing.RectangleF area = Print<System.Drawing.RectangleF>("PrintArea");
            Assert.AreEqual(30, area.Left, 0.1);
            Assert.Greater(area.Width, area.Height);
            // Portrait gives two pages of these 60 events; the shorter landscape page gives more.
            Assert.Greater(Print<int>("TotalPageCount"), 2);
        }

        [Test]
        public void PreviewPagesZoomsAndViews()
        {
            Open(Detects(100));
            List<string> pageNo = new List<string>();
            PrintPreviewControl control = null;
            double zoom = 0;
            System.Drawing.Rectangle box = System.Drawing.Rectangle.Empty, next = box;
            using (new ModalWatcher(f =>
            {
                // BeginInvoke defers these steps until the preview's modal message loop runs them,
                // after the form has been shown.
                f.BeginInvoke((Action)(() =>
                {
                    control = Find<PrintPreviewControl>(f, "printPreview");
                    control.Refresh(); // the preview lays out its pages when it paints
                    ToolStripItemCollection items = Find<ToolStrip>(f, "toolStrip").Items;
                    box = ((ToolStripTextBox)items["textPageNo"]).TextBox.Bounds;
                    next = items["printNext"].Bounds;
                    // Expected page trace: Next gives 2, Next 3, Previous 2, Last 4 (100 events
                    // make four pages) and Top 1. A wheel step down (delta −120) then gives 2, and
                    // typing 3 with Return sets the zero-based StartPage to 2, recorded as 3.
                    foreach (string item in new[] { "printNext", "printNext", "printPrev", "printLast", "printTop" })
                    {
                        items[item].PerformClick();
                        pageNo.Add(items["textPageNo"].Text);
                    }
                    Ui.Call(f, "PrintPreview_MouseWheel", control, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                    pageNo.Add(items["textPageNo"].Text);
                    items["textPageNo"].Text = "3";
                    Ui.Call(f, "textPageNo_KeyDown", null, new KeyEventArgs(Keys.Return));
                    pageNo.Add((control.StartPage + 1).ToString());
                    ((ToolStripDropDownButton)items["selectZoom"]).DropDownItems["zoom200"].PerformClick();
                    zoom = control.Zoom;
                    // view4 is expected to show 2 × 2 pages, after zoom200 gave a zoom of 2.0.
                    items["view4"].PerformClick();
                    Click(f, "closePreview");
                }));
                return DialogResult.None;
            }))
            {
                Ui.Call(m_Main, "PrintDocs");
            }
            Assert.GreaterOrEqual(box.Width, 40, "the page number box has room for the page number");
            Assert.LessOrEqual(box.Right, next.Left, "the page number box ends before Next page");
            Assert.AreEqual(new[] { "2", "3", "2", "4", "1", "2", "3" }, pageNo.ToArray());
            Assert.AreEqual(2.0, zoom);
            Assert.AreEqual(2, control.Rows);
            Assert.AreEqual(2, control.Columns);
        }

        [Test]
        public void TestAndTotalBlocks()
        {
            Open("2016/03/02,10:00:00,0,7000,x,点検開始",
                 "2016/03/02,10:01:00,0,7000,x,左上 OK",
                 "2016/03/02,10:02:00,0,7000,x,左上 OK",
                 "2016/03/02,10:03:00,0,7000,x,中中 OK",
                 "2016/03/02,10:04:00,0,7000,x,右下 OK",
                 "2016/03/02,10:05:00,0,3:1.5,x,点検終了",
                 "2016/03/02,10:06:00,0,7000,x,中上 OK",  // opens a block without Test Start
                 "2016/03/02,10:07:00,0,7000,x,検出",     // ends it without Test Finish
                 "2016/03/02,11:00:00,0,7000,x,集計設定",
                 "2016/03/02,11:01:00,0,7000,x,回数,CT,99",
                 "2016/03/02,12:00:00,0,7000,x,集計設定",
                 "2016/03/02,12:01:00,0,7000,x,検出");

            // The log holds one test block between Test Start and Test Finish, a second block
            // opened by a position result without Test Start and ended by a Detected event, and
            // two Total settings, the first followed by a count line.
            List<string> rows = PrintReport().Single();

            // Each test block prints five rows: its start row, its count grid, two empty rows and
            // its finish row. A block opened without a start event has blank date, time and value
            // on its start row. Each Total prints its own row plus one for its counts, which is
            // Count=99 for the first and empty for the second.
            Assert.AreEqual(new[] {
                "2016-03-02|10:00:00|7000|Test Start", "|||[2,0,0 0,1,0 0,0,1]", "|||", "|||", "2016-03-02|10:05:00|Fe\u03c61.5|Test Finish",
                "|||Test Start", "|||[0,1,0 0,0,0 0,0,0]", "|||", "|||", "|||Test Finish",
                "2016-03-02|10:07:00|7000|Detected",
                "2016-03-02|11:00:00|7000|Total", "|||Count=99",
                "2016-03-02|12:00:00|7000|Total", "|||",
                "2016-03-02|12:01:00|7000|Detected" }, rows.ToArray());
        }

        [TestCase("2016/03/02,11:00:00,0,7000,x,集計設定", "2016-03-02|11:00:00|7000|Total", "|||")]
        [TestCase("2016/03/02,11:00:00,0,7000,x,右上 OK", "|||Test Start", "|||[0,0,1 0,0,0 0,0,0]", "|||", "|||", "|||Test Finish")]
        public void BlockOpenAtTheEndStillPrints(string last, params string[] block)
        {
            // The second line leaves a Total or a test block open when the log ends, and the
            // expected rows show it printed all the same.
            Open("2016/03/02,10:07:00,0,7000,x,検出", last);

            List<string> rows = PrintReport().Single();

            Assert.AreEqual(new[] { "2016-03-02|10:07:00|7000|Detected" }.Concat(block).ToArray(), rows.ToArray());
        }

        [Test, Timeout(60000)]
        public void BlockTallerThanAnyPageStopsPrinting()
        {
            Open(Detects(3));
            // RowHeight is found by GetField without binding flags, so it is a public field; a
            // value of 400 makes every block taller than a page.
            m_Print.GetType().GetField("RowHeight").SetValue(m_Print, 400f);

            List<List<string>> pages = PrintReport();

            Assert.AreEqual(2, Print<int>("TotalPageCount"));
            Assert.AreEqual(2, pages.Count);
            // Two pages are still counted and printed, but no row is placed on either; Timeout
            // ends the test after 60 s if printing keeps going.
            Assert.IsEmpty(pages.SelectMany(p => p));
        }

        [Test]
        public void PageRangeSkipsPagesWithoutLosingEvents()
        {
            Open(Detects(100));
            List<List<string>> all = PrintReport();
            Assert.AreEqual(4, all.Count);

            List<List<string>> some = PrintReport(f =>
            {
                // The print dialog's controls are matched by their en-US texts; "Pa&ges" carries
                // the mnemonic ampersand.
                Control range = f.Controls.Cast<Control>().Single(c => c.Text == "Print range");
                range.Controls.OfType<RadioButton>().Single(r => r.Text == "Pa&ges").Checked = true;
                TextBox[] fromTo = range.Controls.OfType<TextBox>().ToArray();
                fromTo[0].Text = "2";
                fromTo[1].Text = "3";
            });

            // Printing pages 2–3 must give the same rows as pages 2 and 3 of the full print, so
            // the events of the skipped page 1 are consumed rather than moved onto page 2.
            Assert.AreEqual(all.Skip(1).Take(2).ToList(), some);
        }

        [Test]
        public void LabelButtonsChangeTheLabelsThePreviewShows()
        {
            Open(Detects(1));
            string shown = null;
            using (new ModalWatcher(f =>
            {
                if (f is formSelectText)
                {
                    Find<TextBox>(f, "textSelected").Text = "Line 4";
                    ClickButton(f, "Add");
                    ClickButton(f, "OK");
                }
                else
                {
                    // Clicked from the message loop, so the selection dialog is answered too.
                    f.BeginInvoke((Action)(() =>
                    {
                        Find<Button>(f, "selLineName").PerformClick();
                        shown = Find<TextBox>(f, "listLineName").Text;
                        Click(f, "closePreview");
                    }));
                }
                return DialogResult.None;
            }))
            {
                Ui.Call(m_Main, "PrintDocs");
            }

            PrintFormat format = Print<PrintFormat>("PrintFormat");
            Assert.AreEqual("Line 4", shown);
            // The choice is kept in PrintFormat both as the last used name and as the only entry
            // of its list.
            Assert.AreEqual("Line 4", format.LineName_Last);
            Assert.AreEqual(new[] { "Line 4" }, format.LineName.ToArray());
        }

        formSelectText ShowSelection(List<string> list)
        {
            // Shows the dialog modelessly so the test can drive it, starting with A and B listed.
            // Adding A again is refused, C is added, and then row 0 (A) is deleted, leaving B and
            // C on screen.
            formSelectText dlg = new formSelectText { ListOfText = list, TextValue = "B" };
            dlg.Show();
            // DoEvents lets the form finish loading before its controls are used.
            Application.DoEvents();
            TextBox text = Find<TextBox>(dlg, "textSelected");
            text.Text = "A";
            ClickButton(dlg, "Add");
            text.Text = "C";
            ClickButton(dlg, "Add");
            DataGridView grid = Find<DataGridView>(dlg, "listText");
            grid.CurrentCell = grid.Rows[0].Cells[0];
            ClickButton(dlg, "Delete");
            return dlg;
        }

        [Test]
        public void SelectionDialogAddsDeletesAndKeepsTheListUntilOk()
        {
            List<string> list = new List<string> { "A", "B" };
            formSelectText dlg = ShowSelection(list);
            Assert.AreEqual(2, Find<DataGridView>(dlg, "listText").RowCount, "Add refuses a name already listed");
            ClickButton(dlg, "Cancel");
            // Cancel leaves the caller's list as given.
            Assert.AreEqual(new[] { "A", "B" }, list.ToArray());

            dlg = ShowSelection(list);
            ClickButton(dlg, "OK");
            // OK writes the shown rows back into the same list object, and TextValue ends as C,
            // the name added last.
            Assert.AreEqual(new[] { "B", "C" }, list.ToArray());
            Assert.AreEqual("C", dlg.TextValue);
        }
    }
}
