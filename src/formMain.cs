/*
 * Main window of a log viewer that reads event records from a CSV file, filters them, shows them
 * in a grid and prints them as a paginated report. OpenLogFile parses each accepted line into an
 * EventSet in m_AllEvents. LimitRange copies the events that pass the filter controls into
 * m_SelectedEvents. CreateCellStrings turns those into the strings in m_ViewCells, which the grid
 * built by CreateLogView reads on demand. Printing runs the PrintPage handler twice, first from
 * GetPageCount to count pages and then for the preview or printer, with all paging state kept in
 * m_Print and reset by BeginPrint. Window, filter and print settings are loaded in the constructor
 * and Load, and written back when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Windows.Forms;

namespace JalteZo
{
    /// <summary>
    /// Loaded events and print state live in fields, so handlers depend on order. Load must build
    /// m_ColumnHeads and m_EventNames before any file is opened. BeginPrint must reset the paging
    /// counters in m_Print before each pass of PrintPage.
    /// </summary>
    public class formMain : Form
    {
        //------- Constants --------------------------------

        string MY_NAME = Application.ProductName;

        /// <summary>
        /// Zero-based field positions in one CSV line. A line with fewer than CsvItemMinCount
        /// fields is skipped. Fields 2 and 4 are never read. Every field from CsvIndexInfoTop on is
        /// read as part of a name/value pair.
        /// </summary>
        private const int CsvItemMinCount	= 6;
        private const int CsvIndexDate		= 0;
        private const int CsvIndexTime		= 1;
        private const int CsvIndexSens		= 3;
        private const int CsvIndexEvent		= 5;
        private const int CsvIndexInfoTop	= 6;

        /// <summary>
        /// Grid column positions. They must follow the order in which CreateColumnHeader adds
        /// headers and CreateCellStrings adds cell strings, so all three change together.
        /// </summary>
        private const int ViewColIndexNo	= 0;
        private const int ViewColIndexDate	= 1;
        private const int ViewColIndexTime	= 2;
        private const int ViewColIndexSens	= 3;
        private const int ViewColIndexEvent	= 4;
        private const int ViewColIndexInfo	= 5;

        /// <summary>
        /// Column positions in the printed MainTable, matching the four Columns.Add calls in
        /// CreatePrintTables. The printout has no number column, so each index is one lower than
        /// its grid counterpart.
        /// </summary>
        private const int PrintColIndexDate = 0;
        private const int PrintColIndexTime = 1;
        private const int PrintColIndexSens = 2;
        private const int PrintColIndexInfo = 3;

        //------- Local variable ---------------------------
        private Stopwatch m_sw;
        
        /// <summary>
        /// Folder of the last chosen file. It becomes the open dialog's start folder and is saved
        /// to settings when the form closes.
        /// </summary>
        private string m_LogFilePath;
        /// <summary>
        /// Full path of the file last parsed without an exception. It is used in the print document
        /// name and in print error messages.
        /// </summary>
        private string m_CurrentLogFileName;

        /// <summary>
        /// Every line that parsed into a known event, numbered 1..N in file order. It is rebuilt
        /// from scratch on each open.
        /// </summary>
        private List<EventSet> m_AllEvents;
        /// <summary>
        /// The subset of m_AllEvents chosen by LimitRange. It is the source for both the grid and
        /// the printout.
        /// </summary>
        private List<EventSet> m_SelectedEvents;

        /// <summary>
        /// Six strings per selected event, indexed first by row and then by ViewColIndex column.
        /// LogView_CellValueNeeded reads it for the virtual-mode grid.
        /// </summary>
        private List<List<string>> m_ViewCells;
        /// <summary>
        /// Each event type with every spelling accepted for it in a log file. It is filled once in
        /// Load.
        /// </summary>
        private List<EventTypeAndName> m_EventNames;
        /// <summary>
        /// Grid header texts, in ViewColIndex order.
        /// </summary>
        private List<string> m_ColumnHeads;

        /// <summary>
        /// The grid currently shown. CreateLogView replaces it with a new one on every data change
        /// rather than updating it.
        /// </summary>
        private DataGridView logView;

        /// <summary>
        /// Print layout and paging state. It lives for the whole form, so page settings and format
        /// text carry over from one print job to the next.
        /// </summary>
        private PrintInfo m_Print;

        //------- Controls ---------------------------------
        private IContainer components;
        private SplitContainer splitBase;
        /// <summary>
        /// Panel1 holds the grid added by CreateLogView. Panel2 holds the filter panel, which
        /// toolBtnSelect shows and hides.
        /// </summary>
        private SplitContainer splitData;
        private StatusStrip statusStrip;
        private MenuStrip menuStrip;
        private Panel panelBase;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem openFile;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitMenu;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem printData;
        private ToolStrip toolStrip;
        private ToolStripButton toolBtnOpen;
        private ToolStripButton toolBtnPrint;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel toolStripLabel2;
        /// <summary>
        /// On-screen message log filled by OutputLog. Its context menu copies or clears the
        /// entries.
        /// </summary>
        private ListBox logList;
        private ContextMenuStrip logListMenu;
        private ToolStripMenuItem logListMenuCopy;
        private ToolStripMenuItem logListMenuClear;
        private ToolStripMenuItem printPageSetup;
        private ToolStripMenuItem helpHToolStripMenuItem;
        private ToolStripMenuItem aboutJalteZo;
        private ToolStripButton toolBtnSelect;
        private Panel panelCondition;
        private DateTimePicker rangeDateFrom;
        private Label label2;
        private Label label1;
        private DateTimePicker rangeDateTo;
        private GroupBox groupBox2;
        private CheckBox selectTest;
        private CheckBox selectDetect;
        private GroupBox groupBox1;
        /// <summary>
        /// While checked, LimitRange ignores the date and number ranges, and
        /// selectAll_CheckedChanged disables their controls.
        /// </summary>
        private CheckBox selectAll;
        private Button buttonApply;
        private RadioButton selectByDate;
        private RadioButton selectByNumber;
        private NumericUpDown rangeNumberTo;
        private NumericUpDown rangeNumberFrom;
        private ToolStripButton toolBtnClose;
        private ToolStripLabel toolStripLabel1;
        private CheckBox selectSetting;

        /// <summary>
        /// Maps one event type to every string accepted for it in a log file. Names[0] is the
        /// string used for display.
        /// </summary>
        private class EventTypeAndName
        {
            /// <summary>
            /// Accepted spellings for this type. The constructor sets the first entry, which is the
            /// display text.
            /// </summary>
            private List<string> m_Names;

            /// <summary>
            /// Set by the constructor. The Invalid default only applies to an object that never
            /// passed through it.
            /// </summary>
            public EventSet.EventType Type { get; set; } = EventSet.EventType.Invalid;

            /// <summary>
            /// Starts the list with one name so that Names[0] exists, which EventTypeToString
            /// relies on.
            /// </summary>
            public EventTypeAndName(EventSet.EventType newType, string newName)
            {
                Type = newType;
                m_Names = new List<string>();
                m_Names.Add(newName);
            }

            /// <summary>
            /// Replacing the list through the setter also replaces the display name, which is
            /// whatever ends up first in the new list.
            /// </summary>
            public List<string> Names
            {
                get
                {
                    return m_Names;
                }
                set
                {
                    m_Names = value;
                }
            }

            /// <summary>
            /// Appends names only when type equals this entry's Type. A caller can therefore offer
            /// every alias set to every entry, and each entry keeps only its own.
            /// </summary>
            public void AddNames(EventSet.EventType type, string[] newNames)
            {
                if (type == Type)
                {
                    for (int i = 0; i < newNames.Length; i++)
                    {
                        m_Names.Add(newNames[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Fields shared by PrintDocs, BeginPrint, PrintPage and its helpers. Page settings,
        /// margins and the format strings persist across jobs. Page number, source index, process
        /// state and counts are reset at the start of every pass.
        /// </summary>
        private class PrintInfo
        {
            /// <summary>
            /// Set in PrintDocs before counting pages. DrawTitle prints its date, so both passes
            /// show the same date.
            /// </summary>
            public DateTime StartTime;
            /// <summary>
            /// Pages laid out so far in this pass, including pages skipped before FromPage. Page 1
            /// triggers the title and table setup.
            /// </summary>
            public int CurrentPageNo;
            public int TotalPageCount;
            /// <summary>
            /// Index of the next event in m_SelectedEvents to be read. PrintPage moves it back by
            /// one when an event has to be read again in another state.
            /// </summary>
            public int SourceIndex;
            public PageSettings PageSettings;
            public PrinterSettings PrinterSettings;
            /// <summary>
            /// Printable rectangle in millimetres, converted from PrintPageEventArgs.MarginBounds
            /// on page 1.
            /// </summary>
            public RectangleF PrintArea;
            public float ColumnHeaderHeight;
            public float RowHeight;
            /// <summary>
            /// Multiplier applied to font height between lines of DrawMultiline text and for blank
            /// lines.
            /// </summary>
            public float LineSpacingRatio;
            public PrintFormat PrintFormat;
            public EventProcState ProcState;
            /// <summary>
            /// How many times in a row the pending rows failed the height check. A second failure
            /// means the rows do not fit even on a fresh page.
            /// </summary>
            public int HeightLimitCount;
            /// <summary>
            /// Position-event counts of the open test block. The first index is upper/middle/lower,
            /// the second left/centre/right.
            /// </summary>
            public int[,] TestCount;
            public MyTable MainTable;
            public MyTable Footer;
            public MyTable TestCountTable;
            /// <summary>
            /// Row templates from CreatePrintTables. SingleRow holds one row, TestRows five and
            /// TotalRows two. PrintPage fills their cells and queues them through NewRows.
            /// </summary>
            public List<MyTableRow> SingleRow;
            public List<MyTableRow> TestRows;
            public List<MyTableRow> TotalRows;
            /// <summary>
            /// Rows waiting to be added to MainTable. Null means the next event must be read. Left
            /// set at a page break, the same rows open the next page.
            /// </summary>
            public List<MyTableRow> NewRows;
        }

        /// <summary>
        /// Order must match the ViewColIndex constants, because CreateLogView sizes columns by
        /// position.
        /// </summary>
        private void CreateColumnHeader()
        {
            m_ColumnHeads = new List<string>();
            m_ColumnHeads.Add(Properties.Resources.StrColumnNo);
            m_ColumnHeads.Add(Properties.Resources.StrColumnDate);
            m_ColumnHeads.Add(Properties.Resources.StrColumnTime);
            m_ColumnHeads.Add(Properties.Resources.StrColumnSensitivity);
            m_ColumnHeads.Add(Properties.Resources.StrColumnEvent);
            m_ColumnHeads.Add(Properties.Resources.StrColumnInfo);
        }

        /// <summary>
        /// The loop is nested: for every entry, all sixteen AddNames calls run, and AddNames keeps
        /// only the set whose type equals that entry's Type. Each entry ends with its resource name
        /// followed by the literal spellings listed for its type.
        /// </summary>
        private void AdditionalEventNames()
        {
            for (int i = 0; i < m_EventNames.Count; i++)
            {
                // The strings are compared exactly as written by EventStringToType, so a log field
                // must match one of them character for character. A spelling repeated in one array
                // is harmless.
                m_EventNames[i].AddNames(EventSet.EventType.Name, new string[] { "感度", "Sensitivity", "感度" });
                m_EventNames[i].AddNames(EventSet.EventType.Count, new string[] { "回数", "Count", "計数" });
                m_EventNames[i].AddNames(EventSet.EventType.Detect, new string[] { "検出", "Detected", "検出" });
                m_EventNames[i].AddNames(EventSet.EventType.Setting, new string[] { "感度設定", "Sens. Setting", "感度調整" });
                m_EventNames[i].AddNames(EventSet.EventType.TestStart, new string[] { "点検開始", "Test Start", "点検開始" });
                m_EventNames[i].AddNames(EventSet.EventType.TestEnd, new string[] { "点検終了", "Test Finish", "点検結束" });
                m_EventNames[i].AddNames(EventSet.EventType.Total, new string[] { "集計設定", "Total Setting", "総計設置" });
                m_EventNames[i].AddNames(EventSet.EventType.PosHL, new string[] { "左上 OK", "HL OK", "左上 OK" });
                m_EventNames[i].AddNames(EventSet.EventType.PosHC, new string[] { "中上 OK", "HC OK", "中上 OK" });
                m_EventNames[i].AddNames(EventSet.EventType.PosHR, new string[] { "右上 OK", "HR OK", "右上 OK" });
                m_EventNames[i].AddNames(EventSet.EventType.PosML, new string[] { "左中 OK", "ML OK", "左中 OK" });
                // This type is given one more accepted spelling than the other position types.
                m_EventNames[i].AddNames(EventSet.EventType.PosMC, new string[] { "中中 OK", "MC OK", "中中 OK", "中 OK" });
                m_EventNames[i].AddNames(EventSet.EventType.PosMR, new string[] { "右中 OK", "MR OK", "右中 OK" });
                m_EventNames[i].AddNames(EventSet.EventType.PosLL, new string[] { "左下 OK", "LL OK", "左下 OK" });
                m_EventNames[i].AddNames(EventSet.EventType.PosLC, new string[] { "中下 OK", "LC OK", "中下 OK" });
                m_EventNames[i].AddNames(EventSet.EventType.PosLR, new string[] { "右下 OK", "LR OK", "右下 OK" });
            }
        }

        /// <summary>
        /// Builds one entry per event type, each holding the localized resource text. OpenLogFile
        /// cannot classify events until this has run.
        /// </summary>
        private void CreateEventNameList()
        {
            m_EventNames = new List<EventTypeAndName>();
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.Name,      Properties.Resources.StrEventName));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.Count,     Properties.Resources.StrEventCount));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.Detect,    Properties.Resources.StrEventDetect));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.Setting,   Properties.Resources.StrEventSetting));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.TestStart, Properties.Resources.StrEventTestStart));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.TestEnd,   Properties.Resources.StrEventTestEnd));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.Total,     Properties.Resources.StrEventTotal));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.PosHL,     Properties.Resources.StrEventHL));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.PosHC,     Properties.Resources.StrEventHC));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.PosHR,     Properties.Resources.StrEventHR));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.PosML,     Properties.Resources.StrEventML));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.PosMC,     Properties.Resources.StrEventMC));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.PosMR,     Properties.Resources.StrEventMR));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.PosLL,     Properties.Resources.StrEventLL));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.PosLC,     Properties.Resources.StrEventLC));
            m_EventNames.Add(new EventTypeAndName(EventSet.EventType.PosLR,     Properties.Resources.StrEventLR));

            // Aliases are appended after the resource text, so Names[0] stays the localized
            // display name.
            AdditionalEventNames();
        }

        /// <summary>
        /// Walks the entries in list order and returns the first whose Names holds evStr exactly
        /// (case-sensitive, no trimming beyond what GetCsvFields did). No match gives Invalid, and
        /// OpenLogFile then skips the line.
        /// </summary>
        private EventSet.EventType EventStringToType(string evStr)
        {
            foreach(EventTypeAndName ev in m_EventNames)
            {
                foreach(string name in ev.Names)
                {
                    if (name == evStr) return ev.Type;
                }
            } 

            return EventSet.EventType.Invalid;
        }

        /// <summary>
        /// Returns the display name, Names[0], of the first entry with this type. A type with no
        /// entry, such as Invalid, gives the placeholder text.
        /// </summary>
        private string EventTypeToString(EventSet.EventType type)
        {
            foreach (EventTypeAndName ev in m_EventNames)
            {
                if (ev.Type == type) return ev.Names[0];
            }

            return "???"; // == Not Implement
        }

        /// <summary>
        /// Resets the date and number pickers to the span of the loaded events, so the filter
        /// starts out covering the whole file. Example: events from 2016-03-01 to 2016-03-05
        /// numbered 1..40 limit both date pickers to that span and both number boxes to 1..40.
        /// </summary>
        private void SetMinMaxOfRange()
        {
            // The seeds are inverted (min starts at the largest value), so the first event
            // replaces both bounds.
            DateTime minDate = DateTimePicker.MaximumDateTime;
            DateTime maxDate = DateTimePicker.MinimumDateTime;
            int minNum = Int32.MaxValue;
            int maxNum = Int32.MinValue;

            // With no events the loop below does nothing, so the pickers are opened to their full
            // range instead of being left inverted.
            if (m_AllEvents.Count == 0)
            {
                minDate = DateTimePicker.MinimumDateTime;
                maxDate = DateTimePicker.MaximumDateTime;
                minNum = Int32.MinValue;
                maxNum = Int32.MaxValue;
            }

            foreach (EventSet ev in m_AllEvents)
            {
                if (ev.DateAndTime.CompareTo(minDate) < 0) minDate = ev.DateAndTime;
                if (ev.DateAndTime.CompareTo(maxDate) > 0) maxDate = ev.DateAndTime;

                if (ev.Number < minNum) minNum = ev.Number;
                if (ev.Number > maxNum) maxNum = ev.Number;
            }

            // MaxDate is raised to the maximum first. Otherwise setting MinDate could place it
            // above a MaxDate left by the previous file, which DateTimePicker rejects.
            rangeDateFrom.MaxDate = rangeDateTo.MaxDate = DateTimePicker.MaximumDateTime;
            rangeDateFrom.MinDate = rangeDateTo.MinDate = minDate;
            rangeDateFrom.MaxDate = rangeDateTo.MaxDate = maxDate;

            // Values are reset to the full span, so a range chosen before opening a new file is
            // not kept.
            rangeDateFrom.Value = minDate;
            rangeDateTo.Value = maxDate;

            // NumericUpDown holds decimals, and the int bounds convert implicitly. With no events
            // this gives the full Int32 range.
            rangeNumberFrom.Minimum = rangeNumberTo.Minimum = minNum;
            rangeNumberFrom.Maximum = rangeNumberTo.Maximum = maxNum;

            rangeNumberFrom.Value = minNum;
            rangeNumberTo.Value = maxNum;
        }

        /// <summary>
        /// Restores window placement and print settings from application settings. Data lists start
        /// empty so that handlers run before any file is opened see zero rows.
        /// </summary>
        public formMain()
        {
            InitializeComponent();

            Icon = Properties.Resources.JalteZo_all;

            m_AllEvents = new List<EventSet>();
            m_SelectedEvents = new List<EventSet>();
            m_ViewCells = new List<List<string>>();

            // ApplicationSettingsBase.Upgrade carries values over from an older settings file.
            // IsUpgraded is saved as true so this runs only once per settings file.
            if (!Properties.Settings.Default.IsUpgraded)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.IsUpgraded = true;
                Properties.Settings.Default.Save();
            }

            // Window_State and Window_Bounds are saved in formMain_FormClosing.
            WindowState = Properties.Settings.Default.Window_State;
            Bounds = Properties.Settings.Default.Window_Bounds;

            m_Print = new PrintInfo();
            m_Print.PageSettings = new PageSettings();
            m_Print.PageSettings.Margins = new Margins(
                Properties.Settings.Default.Print_MarginLeft,
                Properties.Settings.Default.Print_MarginRight,
                Properties.Settings.Default.Print_MarginTop,
                Properties.Settings.Default.Print_MarginBottom
                );
            m_Print.PageSettings.Landscape = Properties.Settings.Default.Print_Landscape;
            // The paper size is rebuilt from the stored width, height and kind.
            m_Print.PageSettings.PaperSize = new PaperSize();
            m_Print.PageSettings.PaperSize.Width = Properties.Settings.Default.Print_PaperWidth;
            m_Print.PageSettings.PaperSize.Height = Properties.Settings.Default.Print_PaperHeight;
            m_Print.PageSettings.PaperSize.RawKind = Properties.Settings.Default.Print_PaperRawKind;
            // A stored RawKind of 0 is treated as unset and becomes A4.
            if (m_Print.PageSettings.PaperSize.RawKind == 0)
            {
                m_Print.PageSettings.PaperSize.RawKind = (int)PaperKind.A4;
            }
            m_Print.LineSpacingRatio = Properties.Settings.Default.Print_LineSpacingRatio;
            m_Print.ColumnHeaderHeight = Properties.Settings.Default.Print_ColumnHeaderHeight;
            m_Print.RowHeight = Properties.Settings.Default.Print_RowHeight;
            m_Print.PrintFormat = new PrintFormat();
            // The stored StringCollections are copied into lists. Each _Last value is the text
            // DrawTitle prints.
            m_Print.PrintFormat.To = Properties.Settings.Default.Format_To.Cast<string>().ToList();
            m_Print.PrintFormat.To_Last = Properties.Settings.Default.Format_To_Last;
            m_Print.PrintFormat.From = Properties.Settings.Default.Format_From.Cast<string>().ToList();
            m_Print.PrintFormat.From_Last = Properties.Settings.Default.Format_From_Last;
            m_Print.PrintFormat.LineName = Properties.Settings.Default.Format_LineName.Cast<string>().ToList();
            m_Print.PrintFormat.LineName_Last = Properties.Settings.Default.Format_LineName_Last;
            m_Print.PrintFormat.Device = Properties.Settings.Default.Format_Device.Cast<string>().ToList();
            m_Print.PrintFormat.Device_Last = Properties.Settings.Default.Format_Device_Last;
            // Takes the default printer's settings. If that printer lists a paper whose RawKind
            // matches, its own PaperSize object replaces the stored one, so dialogs see a size the
            // printer knows. With no match the stored size stays.
            using (PrintDocument doc = new PrintDocument())
            {
                m_Print.PrinterSettings = doc.PrinterSettings;
                foreach (PaperSize size in doc.PrinterSettings.PaperSizes)
                {
                    if (size.RawKind == m_Print.PageSettings.PaperSize.RawKind)
                    {
                        m_Print.PageSettings.PaperSize = size;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the constructor. It restores the filter controls from settings and builds the
        /// header and event-name lists that later handlers need.
        /// </summary>
        private void formMain_Load(object sender, EventArgs e)
        {
            Text = MY_NAME;

            m_LogFilePath = Properties.Settings.Default.Log_FilePath;

            selectAll.Checked = !Properties.Settings.Default.Event_SelectAll;
            selectAll.Checked = Properties.Settings.Default.Event_SelectAll; // force to execute selectAll_CheckedChanged()
            selectByDate.Checked = Properties.Settings.Default.Event_SelectByDate;
            // The two radio buttons share a group. When the stored setting is false, checking
            // selectByNumber leaves exactly one of them checked.
            if (!selectByDate.Checked) selectByNumber.Checked = true;
            selectTest.Checked = Properties.Settings.Default.Event_SelectTest;
            selectDetect.Checked = Properties.Settings.Default.Event_SelectDetect;
            selectSetting.Checked = Properties.Settings.Default.Event_SelectSetting;

            // Seconds are included in the pickers, so a date range can start or end at any second
            // of a log.
            rangeDateFrom.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            rangeDateTo.CustomFormat = "yyyy-MM-dd HH:mm:ss";

            // Both lists must exist before a file is opened: CreateLogView reads m_ColumnHeads and
            // OpenLogFile reads m_EventNames.
            CreateColumnHeader();
            CreateEventNameList();
        }

        /// <summary>
        /// Writes window, filter and print settings back and saves them, mirroring what the
        /// constructor and Load read.
        /// </summary>
        private void formMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the window is maximized or minimized, Bounds describes that state, so
            // RestoreBounds is stored as the normal-size rectangle.
            if (WindowState == FormWindowState.Normal)
            {
               Properties.Settings.Default.Window_Bounds = Bounds;
            }
            else
            {
               Properties.Settings.Default.Window_Bounds = RestoreBounds;
            }
             // A minimized state is never stored, so the next start does not open minimized. The
             // previously stored state is kept instead.
             if (WindowState != FormWindowState.Minimized)
            {
               Properties.Settings.Default.Window_State = WindowState;
            }

            Properties.Settings.Default.Log_FilePath = m_LogFilePath;

            Properties.Settings.Default.Event_SelectAll = selectAll.Checked;
            Properties.Settings.Default.Event_SelectByDate = selectByDate.Checked;
            Properties.Settings.Default.Event_SelectTest = selectTest.Checked;
            Properties.Settings.Default.Event_SelectDetect = selectDetect.Checked;
            Properties.Settings.Default.Event_SelectSetting = selectSetting.Checked;

            Properties.Settings.Default.Print_MarginLeft = m_Print.PageSettings.Margins.Left;
            Properties.Settings.Default.Print_MarginTop = m_Print.PageSettings.Margins.Top;
            Properties.Settings.Default.Print_MarginRight = m_Print.PageSettings.Margins.Right;
            Properties.Settings.Default.Print_MarginBottom = m_Print.PageSettings.Margins.Bottom;
            Properties.Settings.Default.Print_Landscape = m_Print.PageSettings.Landscape;
            Properties.Settings.Default.Print_PaperWidth = m_Print.PageSettings.PaperSize.Width;
            Properties.Settings.Default.Print_PaperHeight = m_Print.PageSettings.PaperSize.Height;
            Properties.Settings.Default.Print_PaperRawKind = m_Print.PageSettings.PaperSize.RawKind;
            Properties.Settings.Default.Print_LineSpacingRatio = m_Print.LineSpacingRatio;
            Properties.Settings.Default.Print_ColumnHeaderHeight = m_Print.ColumnHeaderHeight;
            Properties.Settings.Default.Print_RowHeight = m_Print.RowHeight;

            // Each list is cleared and refilled, so the saved collection matches the current
            // PrintFormat list exactly.
            Properties.Settings.Default.Format_To.Clear();
            Properties.Settings.Default.Format_To.AddRange(m_Print.PrintFormat.To.ToArray());
            Properties.Settings.Default.Format_To_Last = m_Print.PrintFormat.To_Last;
            Properties.Settings.Default.Format_From.Clear();
            Properties.Settings.Default.Format_From.AddRange(m_Print.PrintFormat.From.ToArray());
            Properties.Settings.Default.Format_From_Last = m_Print.PrintFormat.From_Last;
            Properties.Settings.Default.Format_LineName.Clear();
            Properties.Settings.Default.Format_LineName.AddRange(m_Print.PrintFormat.LineName.ToArray());
            Properties.Settings.Default.Format_LineName_Last = m_Print.PrintFormat.LineName_Last;
            Properties.Settings.Default.Format_Device.Clear();
            Properties.Settings.Default.Format_Device.AddRange(m_Print.PrintFormat.Device.ToArray());
            Properties.Settings.Default.Format_Device_Last = m_Print.PrintFormat.Device_Last;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Shared by the File menu item and the toolbar open button. Nothing changes if the dialog
        /// is cancelled.
        /// </summary>
        private void openFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openLogFile = new OpenFileDialog();
            // A stored folder that no longer exists is ignored, and the dialog falls back to its
            // own default.
            if (Directory.Exists(m_LogFilePath))
            {
                openLogFile.InitialDirectory = m_LogFilePath;
            }
            openLogFile.Title = Properties.Resources.StrOpenDialogTitle;
            openLogFile.Filter = Properties.Resources.StrOpenFilter + " (*.csv)|*.csv|" + Properties.Resources.StrOpenAll + " (*.*)|*.*";

            if (openLogFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string filePath = openLogFile.FileName;
            // The folder is remembered as soon as a file is chosen, even if parsing then fails.
            m_LogFilePath = Path.GetDirectoryName(filePath);

            OpenLogFile(filePath);
        }

        /// <summary>
        /// Lets the user edit the page settings used for later print jobs. Cancelling leaves
        /// m_Print unchanged.
        /// </summary>
        private void printPageSetup_Click(object sender, EventArgs e)
        {
            using (PageSetupDialog dlg = new PageSetupDialog())
            {
                dlg.AllowMargins = true; // show Margins button
                dlg.AllowOrientation = true; // show Page rotate button
                dlg.AllowPaper = true; // show Paper size button
                dlg.AllowPrinter = true; // show Printer button
                dlg.Document = null; // PrintDocument object to get document infomations
                dlg.EnableMetric = true; // use Metric for units to present Margins
                dlg.PageSettings = m_Print.PageSettings; // current page settings
                // The dialog is offered a fresh default-printer object rather than the one in
                // m_Print.
                dlg.PrinterSettings = new PrinterSettings(); // use default printer
                dlg.ShowNetwork = false; // hide Network button
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's objects become the ones used by PrintDocs and saved at closing.
                    m_Print.PageSettings = dlg.PageSettings;
                    m_Print.PrinterSettings = dlg.PrinterSettings;
                }
            }
        }

        private void printData_Click(object sender, EventArgs e)
        {
            PrintDocs();
        }

        /// <summary>
        /// Shared by the exit menu item and the toolbar close button. Closing raises
        /// formMain_FormClosing, which saves settings.
        /// </summary>
        private void close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void aboutJalteZo_Click(object sender, EventArgs e)
        {
            AboutBox about = new AboutBox();
            about.ShowDialog();
        }

        /// <summary>
        /// Virtual-mode callback. The grid holds no values and asks for each visible cell here, so
        /// m_ViewCells must still describe the grid's rows.
        /// </summary>
        private void LogView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;

            int rowIndex = e.RowIndex;

            // Rows outside 0..RowCount-1 are ignored and the cell keeps no value.
            if ((rowIndex < 0) || (grid.RowCount - 1 < rowIndex))
            {
                return;
            }

            // Any failed lookup shows an empty cell instead of throwing during painting. This
            // covers, for example, a grid still showing rows after a failed open has emptied
            // m_ViewCells.
            try
            {
                e.Value = m_ViewCells[rowIndex][e.ColumnIndex];
            }
            catch
            {
                e.Value = "";
            }
        }

        /// <summary>
        /// Control.DoubleBuffered is protected, so it is set through reflection on the control's
        /// runtime type. This works for any control without subclassing.
        /// </summary>
        public static void EnableDoubleBuffering(Control control)
        {
            control.GetType().InvokeMember(
                "DoubleBuffered",
                BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic,
                null,
                control,
                new object[] { true }
            );
        }

        /// <summary>
        /// Builds a new grid from m_ColumnHeads and m_ViewCells and puts it in splitData.Panel1.
        /// Call it after CreateCellStrings so RowCount matches the cell list.
        /// </summary>
        private void CreateLogView()
        {
            splitData.Panel1.Controls.Clear();
            // Clear only removes the previous grid, so the grid and the font it was given are freed here.
            if (logView != null)
            {
                Font oldFont = logView.Font;
                logView.Dispose();
                oldFont.Dispose();
            }
            
            DataGridView curView = new DataGridView();

            curView.AllowUserToAddRows          = false;
            curView.AllowUserToDeleteRows       = false;
            curView.AllowUserToOrderColumns     = false;
            curView.AllowUserToResizeColumns    = true;
            curView.AllowUserToResizeRows       = false;
            curView.AutoGenerateColumns         = false;
            // Fill mode shares the panel width among columns. The MinimumWidth values set below
            // are floors that Fill does not shrink under.
            curView.AutoSizeColumnsMode         = DataGridViewAutoSizeColumnsMode.Fill;
            curView.AutoSizeRowsMode            = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            curView.BackgroundColor             = SystemColors.AppWorkspace;
            curView.CellBorderStyle             = DataGridViewCellBorderStyle.Single;
            curView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            curView.ColumnHeadersVisible        = true;
            curView.Dock                        = DockStyle.Fill;
            // Each grid gets its own Font, which the code above disposes together with the grid
            // when it is replaced.
            curView.Font                        = new System.Drawing.Font(FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            curView.MultiSelect                 = false;
            curView.RowHeadersVisible           = false;
            curView.ScrollBars                  = ScrollBars.Both;
            curView.SelectionMode               = DataGridViewSelectionMode.FullRowSelect;
            curView.ShowCellToolTips            = true;
            curView.TabStop                     = false;

            EnableDoubleBuffering(curView); // Speed up drawing when dragging scroll box

            // Headers are added by position, so column i gets the width set for ViewColIndex i. A
            // column beyond the six known ones keeps 50.
            for (int i = 0; i <  m_ColumnHeads.Count; i++)
            {
                curView.Columns.Add(m_ColumnHeads[i], m_ColumnHeads[i]);

                int width = 50;
                if (i == ViewColIndexNo   ) width =  40;
                if (i == ViewColIndexDate ) width =  70;
                if (i == ViewColIndexTime ) width =  60;
                if (i == ViewColIndexSens ) width =  70;
                if (i == ViewColIndexEvent) width =  80;
                if (i == ViewColIndexInfo ) width = 120;
                curView.Columns[i].MinimumWidth = width;

                curView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // In virtual mode, values come from LogView_CellValueNeeded. RowCount only sets how
            // many rows the grid asks for.
            curView.VirtualMode = true;
            curView.RowCount    = m_ViewCells.Count;
            // Equal to the number of columns just added, so no column is added or removed here.
            curView.ColumnCount = m_ColumnHeads.Count;

            curView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.LogView_CellValueNeeded);

            logView = curView;

            splitData.Panel1.Controls.Add(logView);
        }

        /// <summary>
        /// Joins the Info pairs as name=value separated by a comma and a space. Example: pairs
        /// (Count,12) and (Level,3) give "Count=12, Level=3". An empty list gives "".
        /// </summary>
        private string GetInfoString(EventSet set)
        {
            string ans = "";
            for (int i = 0; i < set.Info.Count; i++)
            {
                ans += set.Info[i].ItemName + "=" + set.Info[i].ItemValue;
                if (i != set.Info.Count - 1)
                {
                    ans += ", ";
                }
            }
            return ans;
        }

        /// <summary>
        /// Rebuilds m_ViewCells from m_SelectedEvents, one row per event. Each row holds six
        /// strings in ViewColIndex order.
        /// </summary>
        private void CreateCellStrings()
        {
            m_ViewCells = new List<List<string>>();

            foreach (EventSet ev in m_SelectedEvents)
            {
                List<string> row = new List<string>();
                row.Add(ev.Number.ToString());
                // Fixed patterns keep date and time text independent of the user's regional
                // format.
                row.Add(ev.DateAndTime.ToString("yyyy-MM-dd"));
                row.Add(ev.DateAndTime.ToString("HH:mm:ss"));
                row.Add(ev.SensStr);
                // A type with no name entry shows the "???" placeholder.
                row.Add(EventTypeToString(ev.Type));
                row.Add(GetInfoString(ev));
                m_ViewCells.Add(row);
            }
        }

        /// <summary>
        /// Splits on every comma, with no quote handling, and trims each field. Example: "a, b ,c"
        /// gives ["a","b","c"]. An empty line gives [""].
        /// </summary>
        private List<string> GetCsvFields(string line)
        {
            List<string> ans = new List<string>();
            int ptr = 0;

            do
            {
                int comma = line.IndexOf(",", ptr);
                if (comma < 0)
                {
                    ans.Add(line.Substring(ptr).Trim());
                    return ans;
                }

                // Takes the text between the current position and the comma. ptr then moves past
                // the comma.
                string item = line.Substring(ptr, comma - ptr).Trim();
                ans.Add(item);
                ptr = comma + 1;
            } while (ptr < line.Length);

            // Reached only when the line ends with a comma: the loop stops with ptr at Length, so
            // the empty last field is added here. Example: "a,b," gives ["a","b",""].
            ans.Add("");
            return ans;
        }

        /// <summary>
        /// Reads the whole file line by line, keeps every line that yields a valid date,
        /// sensitivity and known event type, and reports the rest. On success it refreshes ranges,
        /// selection and grid, and on any exception it logs and shows the error. The wait cursor
        /// covers the whole read.
        /// </summary>
        private void OpenLogFile(string logFileName)
        {
            Cursor saveCursor = Cursor;
            Cursor = Cursors.WaitCursor;

            // The lists are emptied before reading, so a failed open leaves no data from the
            // previous file. The old grid is not rebuilt in that case.
            m_AllEvents = new List<EventSet>();
            m_SelectedEvents = new List<EventSet>();
            m_ViewCells = new List<List<string>>();

            try
            {
                List<int> skippedLines = new List<int>();

                // FileShare.Read lets other processes read the file too. Opening fails if another
                // handle has it open for writing.
                using (FileStream fs = new FileStream(logFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // Lines are decoded as Shift_JIS.
                    using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("shift_jis")))
                    {
                        int num = 0;
                        int lineNum = 0;

                        while (true)
                        {
                            string line = sr.ReadLine();
                            if (line == null) break;

                            // Counts every physical line, 1-based, including skipped ones, so the
                            // numbers reported to the user point at lines in the file.
                            lineNum++;

                            EventSet curEvent = new EventSet();

                            List<string> fields = GetCsvFields(line);
                            // Too few fields: the line has no usable sensitivity or event column.
                            if (fields.Count < CsvItemMinCount)
                            {
                                // Too few fields to interpret
                                skippedLines.Add(lineNum);
                                continue;
                            }

                            DateTime dt;
                            // Date and time are joined with a space and parsed by
                            // DateTime.TryParse using the current culture.
                            if (DateTime.TryParse(fields[CsvIndexDate] + " " + fields[CsvIndexTime], out dt))
                            {
                                curEvent.DateAndTime = dt;
                            }
                            else
                            {
                                skippedLines.Add(lineNum);
                                continue; // == Not correct date or time format
                            }

                            int sensNo;
                            // A colon after at least one character splits the field into a number
                            // and a value. Example: "12:345" gives SensNo 12 and a SensStr ending
                            // in "345". ":5" has its colon at index 0, so it falls to the
                            // plain-number branch, fails to parse and is skipped.
                            if (fields[CsvIndexSens].IndexOf(':') > 0)
                            {
                                if (Int32.TryParse(fields[CsvIndexSens].Substring(0, fields[CsvIndexSens].IndexOf(':')), out sensNo))
                                {
                                    curEvent.SensNo = sensNo;
                                }
                                else
                                {
                                    skippedLines.Add(lineNum);
                                    continue; // == Not correct sensitivity number is located on left side from ':'
                                }

                                // A colon as the last character leaves no value, so "12:" is
                                // skipped.
                                if (fields[CsvIndexSens].IndexOf(':') < fields[CsvIndexSens].Length - 1)
                                {
                                    // A fixed prefix goes before the value text. SensStr is what
                                    // the grid and the printout show.
                                    curEvent.SensStr = "Fe\u03c6" + fields[CsvIndexSens].Substring(fields[CsvIndexSens].IndexOf(':') + 1);
                                }
                                else
                                {
                                    skippedLines.Add(lineNum);
                                    continue; // == Not correct sensitivity value is located on right side from ':'
                                }
                            }
                            else
                            {
                                // Without a colon the whole field must be an integer. Example: "7"
                                // gives SensNo 7 and SensStr "7".
                                if (Int32.TryParse(fields[CsvIndexSens], out sensNo))
                                {
                                    curEvent.SensNo = sensNo;
                                }
                                else
                                {
                                    skippedLines.Add(lineNum);
                                    continue; // == Not correct sensitivity value
                                }
                                curEvent.SensStr = sensNo.ToString();
                            }

                            // An unknown event text makes the line skipped rather than kept as
                            // Invalid.
                            curEvent.Type = EventStringToType(fields[CsvIndexEvent]);
                            if (curEvent.Type == EventSet.EventType.Invalid)
                            {
                                skippedLines.Add(lineNum);
                                continue; // == Not correct event type
                            }

                            curEvent.Info = new List<EventSet.InfoPair>();
                            // Fields are read in pairs from CsvIndexInfoTop on. Example: with 9
                            // fields, i=6 pairs fields 6 and 7, and i=8 takes field 8 as a name
                            // with an empty value.
                            for (int i = CsvIndexInfoTop; i < fields.Count; i += 2)
                            {
                                string itemName = fields[i];
                                // Known short codes are replaced by localized item names. Any
                                // other name is kept as written.
                                switch(itemName)
                                {
                                    case "CT": itemName = Properties.Resources.StrInfoCount; break;
                                    case "LV": itemName = Properties.Resources.StrInfoLevel; break;
                                    case "CH": itemName = Properties.Resources.StrInfoChecked; break;
                                    case "DT": itemName = Properties.Resources.StrInfoDetected; break;
                                    case "G": itemName = Properties.Resources.StrInfoGain; break;
                                    case "NA": itemName = Properties.Resources.StrInfoName; break;
                                }
                                EventSet.InfoPair item = new EventSet.InfoPair();
                                item.ItemName = itemName;
                                item.ItemValue = (i < fields.Count - 1) ? fields[i + 1] : "";
                                curEvent.Info.Add(item);
                            }

                            // num increases only for accepted lines, so event numbers run 1..N
                            // without gaps even when lines are skipped.
                            num++;
                            curEvent.Number = num;

                            m_AllEvents.Add(curEvent);
                        }
                    }
                }

                OutputLog(Properties.Resources.StrOpenFileOk + " (" + logFileName + ")");
                // Set only after the whole file was read without an exception.
                m_CurrentLogFileName = logFileName;

                // The log lists skipped line numbers, but stops after the twelfth. Example: 20
                // skipped lines give "1,2,...,12,..." after the count 20. The message box only
                // warns that lines were skipped.
                if (skippedLines.Count > 0)
                {
                    string lines = "";
                    for (int i = 0; i < skippedLines.Count; i++)
                    {
                        lines += skippedLines[i].ToString();
                        if (i < skippedLines.Count - 1) lines += ",";
                        if (i > 10)
                        {
                            lines += "...";
                            break;
                        }
                    }
                    OutputLog(Properties.Resources.StrOpenSkippedData + " (" + skippedLines.Count.ToString() + " : " + lines + ")");
                    MessageBox.Show(Properties.Resources.StrOpenSkippedData + "\n\n" + logFileName, MY_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                // Order matters. The ranges are reset first because LimitRange reads those
                // pickers. The cell strings come from the selection, and the grid reads the cell
                // strings.
                SetMinMaxOfRange();
                LimitRange();
                CreateCellStrings();
                CreateLogView();
            }
            catch (Exception e)
            {
                OutputLog(Properties.Resources.StrOpenFileNg + " (" + logFileName + ")");
                OutputLog(e.Message);
                MessageBox.Show(Properties.Resources.StrOpenFileNg + "\n\n" + e.Message, MY_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            Cursor = saveCursor;
            UseWaitCursor = false;
        }

        /// <summary>
        /// Rebuilds m_SelectedEvents from m_AllEvents using the filter controls as they are now. An
        /// event must pass the range test, unless selectAll is checked, and then its type check.
        /// </summary>
        private void LimitRange()
        {
            m_SelectedEvents = new List<EventSet>();

            foreach (EventSet ev in m_AllEvents)
            {
                // OpenLogFile never keeps Invalid events, so this only guards other sources.
                if (ev.Type == EventSet.EventType.Invalid) continue;

                if (!selectAll.Checked)
                {
                    if (selectByDate.Checked)
                    {
                        // Both date bounds are inclusive, compared down to the second the pickers
                        // show.
                        if (ev.DateAndTime.CompareTo(rangeDateFrom.Value) < 0) continue;
                        if (ev.DateAndTime.CompareTo(rangeDateTo.Value) > 0) continue;
                    }
                    else
                    {
                        // Number bounds are inclusive. The int event number is compared with the
                        // decimal picker values.
                        if (ev.Number < rangeNumberFrom.Value) continue;
                        if (ev.Number > rangeNumberTo.Value) continue;
                    }
                }

                // Only detection, test and setting types can be filtered out. Any other type, such
                // as Count, Total or Name, passes once it is inside the range.
                switch(ev.Type)
                {
                    case EventSet.EventType.Detect:
                        if (!selectDetect.Checked) continue;
                        break;

                    case EventSet.EventType.TestStart:
                    case EventSet.EventType.TestEnd:
                    case EventSet.EventType.PosHL:
                    case EventSet.EventType.PosHC:
                    case EventSet.EventType.PosHR:
                    case EventSet.EventType.PosML:
                    case EventSet.EventType.PosMC:
                    case EventSet.EventType.PosMR:
                    case EventSet.EventType.PosLL:
                    case EventSet.EventType.PosLC:
                    case EventSet.EventType.PosLR:
                        if (!selectTest.Checked) continue;
                        break;

                    case EventSet.EventType.Setting:
                        if (!selectSetting.Checked) continue;
                        break;
                }

                m_SelectedEvents.Add(ev);
            }
        }

        private void toolBtnSelect_Click(object sender, EventArgs e)
        {
            // Shows or hides the filter panel.
            splitData.Panel2Collapsed = !splitData.Panel2Collapsed;
        }

        /// <summary>
        /// Only the pickers of the chosen range mode are visible. LimitRange reads the same radio
        /// button to decide which pair applies.
        /// </summary>
        private void selectByDate_CheckedChanged(object sender, EventArgs e)
        {
            rangeDateFrom.Visible = rangeDateTo.Visible = selectByDate.Checked;
            rangeNumberFrom.Visible = rangeNumberTo.Visible = !selectByDate.Checked;
        }

        /// <summary>
        /// The filter takes effect only here, not when controls change. The selection, cells and
        /// grid are rebuilt in the same order OpenLogFile uses.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            LimitRange();
            CreateCellStrings();
            CreateLogView();
        }

        /// <summary>
        /// All range controls are enabled exactly when range filtering is in use.
        /// </summary>
        private void selectAll_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = !selectAll.Checked;
            
            selectByDate.Enabled = enabled;
            rangeDateFrom.Enabled = enabled;
            rangeDateTo.Enabled = enabled;
            selectByNumber.Enabled = enabled;
            rangeNumberFrom.Enabled = enabled;
            rangeNumberTo.Enabled = enabled;
        }

        /// <summary>
        /// Builds a PrintDocument from m_Print and counts its pages with a silent pass. It then
        /// shows the custom preview, and only if that returns OK does it open the print dialog and
        /// print. Each of the two print runs raises BeginPrint, then PrintPage per page, then
        /// EndPrint.
        /// </summary>
        private void PrintDocs()
        {
            // Prepare for preview
            PrintDocument printDoc = new PrintDocument();
            printDoc.DocumentName = MY_NAME + " (" + Path.GetFileName(m_CurrentLogFileName) + ")";
            printDoc.OriginAtMargins = false;
            printDoc.PrintPage += new PrintPageEventHandler(this.PrintPage);
            printDoc.BeginPrint += new PrintEventHandler(this.BeginPrint);
            printDoc.EndPrint += new PrintEventHandler(this.EndPrint);
            // OriginAtMargins is false, so PrintPage positions everything from PrintArea, taken
            // from MarginBounds.
            printDoc.DefaultPageSettings = m_Print.PageSettings;
            // Page limits are reset for every job, and the counting pass always covers all pages.
            m_Print.PrinterSettings.MinimumPage = 1;
            m_Print.PrinterSettings.MaximumPage = int.MaxValue;
            m_Print.PrinterSettings.FromPage = 1;
            m_Print.PrinterSettings.ToPage = 1;
            m_Print.PrinterSettings.PrintRange = PrintRange.AllPages;
            printDoc.PrinterSettings = m_Print.PrinterSettings;

            // Get total page count
            m_Print.StartTime = DateTime.Now;
            // While TotalPageCount is 0, PrintPage lays out pages without drawing them. The count
            // returned here then feeds the "n / total" footer of the real pass.
            m_Print.TotalPageCount = 0;
            m_Print.TotalPageCount = GetPageCount(printDoc);
            // Mono's preview control sets its own controller on the document when it draws the
            // pages and never sets it back, so the print below is kept from rendering into it.
            PrintController printController = printDoc.PrintController;

            // Display Preview
            using (formRitchPreview dlgPreview = new formRitchPreview())
            {
                dlgPreview.Document = printDoc;
                dlgPreview.Format = m_Print.PrintFormat;
                // A zero paper height would make the ratio divide by zero, so the dialog keeps its
                // own size.
                if (m_Print.PageSettings.Bounds.Height != 0)
                {
                    // Fit the dialog to font height and paper size ratio
                    Screen scr = Screen.FromControl(this);
                    dlgPreview.Height = scr.WorkingArea.Height;
                    // The width follows the paper's aspect ratio. Example: bounds 827 x 1169 give
                    // 0.707, so a 1040-pixel-tall dialog becomes 735 pixels wide.
                    float ratio = (float)m_Print.PageSettings.Bounds.Width / m_Print.PageSettings.Bounds.Height;
                    dlgPreview.Width = (int)(dlgPreview.Height * ratio);
                }
                // Cancelling the preview ends the job without printing.
                if (dlgPreview.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            printDoc.PrintController = printController;

            //  Create Print setting dialog
            using (PrintDialog dlgPrintSetting = new PrintDialog())
            {
                dlgPrintSetting.AllowCurrentPage = false;   // Don't print caret position
                dlgPrintSetting.AllowPrintToFile = false;   // Save to file not supported yet
                dlgPrintSetting.AllowSelection = false;     // Don't select data range
                dlgPrintSetting.AllowSomePages = true;      // Can select print range between some pages
                dlgPrintSetting.ShowHelp = false;           // Don't show help message
                dlgPrintSetting.ShowNetwork = false;        // Don't use network printer
                dlgPrintSetting.UseEXDialog = false;        // No problem in multi-thread

                // The print dialog starts from the settings of the last job.
                dlgPrintSetting.PrinterSettings = m_Print.PrinterSettings;
                dlgPrintSetting.Document = printDoc;

                // Setting dialog
                if (dlgPrintSetting.ShowDialog() == DialogResult.OK)
                {
                    // The chosen printer and page range are kept in m_Print, so PrintPage's range
                    // checks see them and the next job starts from them.
                    printDoc.PrinterSettings = dlgPrintSetting.PrinterSettings;
                    m_Print.PrinterSettings = dlgPrintSetting.PrinterSettings;

                    printDoc.Print();
                }
            }
        }

        /// <summary>
        /// True for every page when printing all pages. With a page range, true only when
        /// CurrentPageNo is between FromPage and ToPage inclusive. PrintPage draws only on pages
        /// where this holds.
        /// </summary>
        private bool InPageRange()
        {
            if ((m_Print.PrinterSettings.PrintRange == PrintRange.AllPages) ||
                ((m_Print.PrinterSettings.PrintRange == PrintRange.SomePages) && (m_Print.PrinterSettings.FromPage <= m_Print.CurrentPageNo)) && (m_Print.CurrentPageNo <= m_Print.PrinterSettings.ToPage))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Converts a bitmap dimension to millimetres. Example: 48 pixels at 96 dpi give 12.7 mm.
        /// </summary>
        private float BmpPixelsToMm(float dpi, float pixels)
        {
            return (pixels * 25.4F / dpi);
        }

        /// <summary>
        /// Converts hundredths of an inch, the unit of MarginBounds, to millimetres. Example: 100
        /// gives 25.4 mm.
        /// </summary>
        private float UnitToMm(int unit)
        {
            return (unit * 0.254F);
        }

        /// <summary>
        /// Runs the whole document once through PreviewPrintController, which renders off-screen
        /// and shows no dialog, and counts the PrintPage calls. BeginPrint resets the paging state
        /// at the start of this pass just as it does for the real one.
        /// </summary>
        private int GetPageCount(PrintDocument printDocument)
        {
            int count = 0;
            PrintController saveController = printDocument.PrintController;
            printDocument.PrintController = new PreviewPrintController(); // preview print control doesn't display any dialog
            // Added after the form's own PrintPage handler, so every page the handler produces
            // adds one to count.
            printDocument.PrintPage += (object sender, PrintPageEventArgs e) => { count++; }; // to count total page count
            printDocument.Print();
            // The earlier controller is restored, so the later preview and print use their usual
            // controllers.
            printDocument.PrintController = saveController;
            return count;
        }

        /// <summary>
        /// Height of count blank lines in the base print font, including line spacing, in the
        /// graphics' page unit (millimetres in PrintPage). Example: a 3.5 mm font height, 2 lines
        /// and ratio 1.2 give 8.4.
        /// </summary>
        private float InsertBlankLines(Graphics graphic, int count)
        {
            using (Font fontBase = new Font(FontFamily.GenericSansSerif, Properties.Settings.Default.Print_FontSizeBase, System.Drawing.FontStyle.Regular, GraphicsUnit.Point))
                return fontBase.GetHeight(graphic) * count * m_Print.LineSpacingRatio;
        }

        /// <summary>
        /// The same as the overload below with no background fill.
        /// </summary>
        private float DrawMultiline(Graphics graphic, float top, string text, Font font, Color foreColor, StringAlignment alignment, bool drawEnabled)
        {
            return DrawMultiline(graphic, top, text, font, foreColor, Color.Transparent, alignment, drawEnabled);
        }

        /// <summary>
        /// Splits text into lines, measures them, aligns the block within PrintArea and draws it
        /// when drawEnabled is true. The height returned is the same either way, so callers can lay
        /// out pages without drawing. Null or empty text draws nothing and returns 0.
        /// </summary>
        private float DrawMultiline(Graphics graphic, float top, string text, Font font, Color foreColor, Color backColor, StringAlignment alignment, bool drawEnabled)
        {
            if (text == null)
            {
                return 0.0f;
            }

            List<string> lines = new List<string>();
            using (StringReader sr = new StringReader(text))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    lines.Add(line);
                }
            }

            // Typographic format with trailing spaces measured, so width is measured without extra
            // padding around the glyphs.
            StringFormat sf = StringFormat.GenericTypographic;
            // To measure width of each line
            sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces; // To count width of last space char
            sf.FormatFlags &= ~StringFormatFlags.FitBlackBox;

            // Measure the maximum sizes of multi-lined text
            float maxWidth = 0;
            float maxHeight = 0;
            // Every line but the last adds font height times LineSpacingRatio, and the last adds
            // plain font height. Example: 3 lines, 4 mm height, ratio 1.5 give 6 + 6 + 4 = 16 mm.
            for (int i = 0; i < lines.Count; i++)
            {
                SizeF size = graphic.MeasureString(lines[i], font, new PointF(0, top + maxHeight), sf);
                if (size.Width > maxWidth) maxWidth = size.Width;
                maxHeight += (i < lines.Count - 1) ? font.GetHeight(graphic) * m_Print.LineSpacingRatio : font.GetHeight(graphic);
            }

            // Calculate horizontal position
            float leftPos;
            // leftPos is an offset inside PrintArea. Far aligns the widest line to the right edge,
            // and Center splits the spare width evenly.
            if (alignment == StringAlignment.Near)
            {
                leftPos = 0;
            }
            else if (alignment == StringAlignment.Far)
            {
                leftPos = m_Print.PrintArea.Width - maxWidth;
            }
            else
            {
                leftPos = (m_Print.PrintArea.Width - maxWidth) / 2; // Center alignment
            }

            // Fill background area
            if (backColor != Color.Transparent)
            {
                RectangleF rect = new RectangleF(m_Print.PrintArea.Left + leftPos, m_Print.PrintArea.Top + top, maxWidth, maxHeight);
                if (drawEnabled)
                {
                    using (SolidBrush brush = new SolidBrush(backColor)) graphic.FillRectangle(brush, rect);
                }
            }

            // Draw multi-lined text
            float drawPos = top;
            // drawPos advances exactly as maxHeight did above, so the value returned matches the
            // measured height.
            for (int i = 0; i < lines.Count; i++)
            {
                if (drawEnabled)
                {
                    // Draw a line
                    using (SolidBrush brush = new SolidBrush(foreColor)) graphic.DrawString(lines[i], font, brush, m_Print.PrintArea.Left + leftPos, m_Print.PrintArea.Top + drawPos, sf);
                }
                drawPos += (i < lines.Count - 1) ? font.GetHeight(graphic) * m_Print.LineSpacingRatio : font.GetHeight(graphic);
            }
            sf.Dispose();

            return drawPos - top;
        }

        /// <summary>
        /// Writes "current / total" into the footer table's first cell, then draws the footer at
        /// its fixed place near the bottom of PrintArea.
        /// </summary>
        private void PrintFooter(Graphics g)
        {
            m_Print.Footer[0, 0].Value = m_Print.CurrentPageNo.ToString() + " / " + m_Print.TotalPageCount.ToString();
            m_Print.Footer.DrawTable(g);
        }

        /// <summary>
        /// Draws or measures the report header at the top of page 1 and returns its height. The
        /// header holds the print date (right), the recipient text (larger font, left), the sender
        /// text (right), the title on a grey band, then the line and device texts. Blank lines
        /// separate the blocks, and two more end the header.
        /// </summary>
        private float DrawTitle(Graphics graphic, float top, bool printEnabled)
        {
            Color fontColor = Color.Black;

            Font fontBase = new Font(FontFamily.GenericSansSerif, Properties.Settings.Default.Print_FontSizeBase, System.Drawing.FontStyle.Regular, GraphicsUnit.Point);

            float curPos = top;

            // The date comes from StartTime, so preview and print match even if they straddle
            // midnight.
            curPos += DrawMultiline(graphic, curPos, m_Print.StartTime.ToString("yyyy-MM-dd"), fontBase, fontColor, StringAlignment.Far, printEnabled);

            curPos += InsertBlankLines(graphic, 1);

            Font fontTo = new Font(FontFamily.GenericSansSerif, Properties.Settings.Default.Print_FontSizeTo, System.Drawing.FontStyle.Regular, GraphicsUnit.Point);
            curPos += DrawMultiline(graphic, curPos, m_Print.PrintFormat.To_Last, fontTo, fontColor, StringAlignment.Near, printEnabled);

            curPos += InsertBlankLines(graphic, 1);

            curPos += DrawMultiline(graphic, curPos, m_Print.PrintFormat.From_Last, fontBase, fontColor, StringAlignment.Far, printEnabled);

            curPos += InsertBlankLines(graphic, 1);

            Font fontTitle = new Font(FontFamily.GenericSansSerif, Properties.Settings.Default.Print_FontSizeTitle, System.Drawing.FontStyle.Regular, GraphicsUnit.Point);
            // White text on a dark grey band, which DrawMultiline fills behind the centred title.
            curPos += DrawMultiline(graphic, curPos, Properties.Resources.StrPrintTitle, fontTitle, Color.White, Color.DarkGray, StringAlignment.Center, printEnabled);

            curPos += InsertBlankLines(graphic, 1);
            curPos += DrawMultiline(graphic, curPos, m_Print.PrintFormat.LineName_Last, fontBase, fontColor, StringAlignment.Near, printEnabled);
            curPos += DrawMultiline(graphic, curPos, m_Print.PrintFormat.Device_Last, fontBase, fontColor, StringAlignment.Near, printEnabled);
            curPos += InsertBlankLines(graphic, 2);
            fontBase.Dispose();
            fontTo.Dispose();
            fontTitle.Dispose();

            return curPos - top;
        }

        /// <summary>
        /// Builds the tables and row templates used by PrintPage. It runs on page 1 of each pass,
        /// after PrintArea is known, because table margins and the footer's position depend on it.
        /// </summary>
        private void CreatePrintTables()
        {
            Font fontBase = new Font(FontFamily.GenericSansSerif, Properties.Settings.Default.Print_FontSizeBase, System.Drawing.FontStyle.Regular, GraphicsUnit.Point);

            MyTableCellStyle styleBase = new MyTableCellStyle();
            styleBase.Font = fontBase;

            MyTableCell cellBase = new MyTableCell();
            cellBase.Style = styleBase;
            
            //  Create MainTable
            m_Print.MainTable = new MyTable();
            m_Print.MainTable.Name = "MainTable";
            m_Print.MainTable.PrintMargin = m_Print.PrintArea;
            m_Print.MainTable.ColumnHeadersVisible = true;
            m_Print.MainTable.RowHeadersVisible = false;
            m_Print.MainTable.DefaultCellStyle = styleBase;
            m_Print.MainTable.ColumnHeadersHeight = m_Print.ColumnHeaderHeight;
            // Column widths add up to 160. PrintPage centres MainTable in PrintArea using the
            // table's Width.
            m_Print.MainTable.Columns.Add("Date",    Properties.Resources.StrColumnDate,        30);
            m_Print.MainTable.Columns.Add("Time",    Properties.Resources.StrColumnTime,        25);
            m_Print.MainTable.Columns.Add("Sens",    Properties.Resources.StrColumnSensitivity, 20);
            m_Print.MainTable.Columns.Add("Content", Properties.Resources.StrColumnInfo,        85);

            //  Create styles and cells for Main-Table
            MyTableCellStyle columnHeaderStyle = new MyTableCellStyle(styleBase);
            // Only the header cells get the thicker double bottom border, which separates the
            // header from the data rows.
            columnHeaderStyle.Border.Bottom.Weight = 0.4f; // Normal 0.2 mm thick
            columnHeaderStyle.Border.Bottom.LineStyle = MyTableLineStyle.Double; // Use double line
            for (int i = 0; i < m_Print.MainTable.Columns.Count; i++)
            {
                m_Print.MainTable.Columns[i].HeaderCell.Style = columnHeaderStyle;
            }

            // Create Footer table
            m_Print.Footer = new MyTable();
            m_Print.Footer.Name = "Footer";
            m_Print.Footer.PrintMargin = m_Print.PrintArea;
            m_Print.Footer.ColumnHeadersVisible = false;
            m_Print.Footer.RowHeadersVisible = false;
            m_Print.Footer.DefaultCellStyle = styleBase;
            // One column spanning PrintArea's width, used for the page number row and the logo
            // row.
            m_Print.Footer.Columns.Add("Footer", "", m_Print.PrintArea.Width); // display page number
            m_Print.Footer.Columns["Footer"].CellTemplate = cellBase;

            // Add a row filled with blank
            MyTableRow footerBlankRow = new MyTableRow();
            footerBlankRow.Height = 10; // 10 mm height
            footerBlankRow.CreateCells(m_Print.Footer);
            footerBlankRow.Cells[0].Value = "";
            footerBlankRow.Cells[0].Style.Alignment = StringAlignment.Center;
            footerBlankRow.Cells[0].Style.Border.SetAllLineStyle(MyTableLineStyle.None);

            // Add a row filled with logo
            MyTableRow footerLogoRow = new MyTableRow();
            // The logo row is as tall as the image prints at its own resolution, using
            // BmpPixelsToMm.
            footerLogoRow.Height = BmpPixelsToMm(Properties.Resources.ElvolixLogo.VerticalResolution, Properties.Resources.ElvolixLogo.Height);
            footerLogoRow.CreateCells(m_Print.Footer);
            footerLogoRow.Cells[0].Value = Properties.Resources.ElvolixLogo;
            footerLogoRow.Cells[0].Style.Alignment = StringAlignment.Far;
            footerLogoRow.Cells[0].Style.Border.SetAllLineStyle(MyTableLineStyle.None);

            m_Print.Footer.Rows.AddRange(new MyTableRow[]{footerBlankRow, footerLogoRow});

            m_Print.Footer.Left = 0;
            // Anchors the footer to the bottom of PrintArea. PrintPage reserves Footer.Height when
            // it checks whether rows still fit.
            m_Print.Footer.Top = m_Print.PrintArea.Height - m_Print.Footer.Height;

            //  Create template row for normal event
            //
            //   +------------+-------------+------------+-----------------------------+
            //   | yyyy-mm-dd | <09:59:59 > | <  7000 >  | EventString (--, --, --=--) |
            //   +------------+-------------+------------+-----------------------------+

            m_Print.SingleRow = new List<MyTableRow>();

            // Template for Detect, Count and Setting events: one row with no top border.
            MyTableCellStyle rowStyleSingle = new MyTableCellStyle(styleBase);
            rowStyleSingle.Border.Top.LineStyle = MyTableLineStyle.None;

            MyTableRow curSingleRow = new MyTableRow();
            curSingleRow.Name = "SingleRow";
            curSingleRow.Height = m_Print.RowHeight;
            curSingleRow.DefaultCellStyle = rowStyleSingle;
            curSingleRow.CreateCells(m_Print.MainTable);

            m_Print.SingleRow.Add(curSingleRow);

            //  Create Test info
            //
            //  +-Row#01-+                      +-------------+-------------+------------+---------------------------+
            //  | Number |                      |   点検開始   | yyyy-mm-dd | <09:59:59 > |                           |
            //  +--------+                      +-------------+-------------+------------+---------------------------+
            //  | Number |                      |             |        __61 | point HL   |                           |
            //  +--------+                      +-------------+------------+-------------+---------------------------+
            //  | Number |                      |             |        __60 | point HC   |                           |
            //  +--------+                      +-------------+------------+-------------+---------------------------+   
            //  | Number | +--table--+          |             |        __59 | point HR   |                           |
            //  +--------+ |H C R      |          +-------------+------------+-------------+---------------------------+
            //  | Number | |        10 |          |             |          1 | point ML   |                           |
            //  +--------+ |        20 |          +-------------+------------+-------------+---------------------------+
            //  | Number | |        30 |          |             |          2 | point MC   |                           |
            //  +--------+ |        40 |          +-------------+------------+-------------+---------------------------+
            //  |        | |        50 |          |             |          3 | point MR   | Gain adjusting start      |
            //  +--------+ +-----------+          +-------------+------------+-------------+---------------------------+
            //  | Number |                      |             |        __59 | point HL   |                           |
            //  +--------+                      +-------------+------------+-------------+---------------------------+
            //  | Number |                      |   点検終了   | yyyy-mm-dd | <09:59:59 > | Gain adjusting finished   |  
            //  +--------+                      +-------------+------------+-------------+---------------------------+

            m_Print.TestCountTable = new MyTable();
            m_Print.TestCountTable.Name = "TestCountTable";
            m_Print.TestCountTable.PrintMargin = m_Print.PrintArea;
            m_Print.TestCountTable.ColumnHeadersVisible = true;
            m_Print.TestCountTable.RowHeadersVisible = true;
            m_Print.TestCountTable.RowHeadersWidth = 10;
            m_Print.TestCountTable.DefaultCellStyle = styleBase;
            m_Print.TestCountTable.DefaultCellStyle.Alignment = StringAlignment.Center;
            // The count grid uses smaller header and row heights (70%) so it fits inside the
            // MainTable rows of a test block.
            m_Print.TestCountTable.ColumnHeadersHeight = m_Print.ColumnHeaderHeight * 0.7F;
            m_Print.TestCountTable.Columns.Add("L", Properties.Resources.StrHorizontalLeft,   10);
            m_Print.TestCountTable.Columns.Add("C", Properties.Resources.StrHorizontalCenter, 10);
            m_Print.TestCountTable.Columns.Add("R", Properties.Resources.StrHorizontalRight,  10);
            m_Print.TestCountTable.Columns.Add("Count", "",  20); // label shown in the middle row

            // The first three columns hold centred counts. The fourth holds a left-aligned label.
            cellBase.Style.Alignment = StringAlignment.Center;
            for (int i = 0; i < 3; i++)
            {
                m_Print.TestCountTable.Columns[i].CellTemplate = cellBase;
            }
            cellBase.Style.Alignment = StringAlignment.Near;
            m_Print.TestCountTable.Columns[3].CellTemplate = cellBase; // left align

            MyTableCellStyle curStyle = new MyTableCellStyle(styleBase);
            curStyle.Alignment = StringAlignment.Center;
            curStyle.Border.SetAllLineStyle(MyTableLineStyle.None);
            m_Print.TestCountTable.TopLeftHeaderCell.Style = curStyle;
            
            // Column headers
            for (int i = 0; i < m_Print.TestCountTable.Columns.Count; i++)
            {
                m_Print.TestCountTable.Columns[i].HeaderCell.Style = curStyle;
            }

            // Rows
            List<MyTableRow> rows = new List<MyTableRow>();
            MyTableRow row = new MyTableRow();
            row.HeaderCell.Style = curStyle;
            row.Height = m_Print.RowHeight * 0.7F;
            row.CreateCells(m_Print.TestCountTable);
            // The fourth column uses the borderless centred style, leaving the label outside the
            // grid lines.
            row.Cells[3].Style = curStyle; // Total row

            row.HeaderCell.Value = Properties.Resources.StrVerticalUpper;
            row.Cells[3].Value = "";
            // Three rows (upper, middle, lower) are added from one template with their header text
            // changed. Only the middle row carries the count label.
            rows.Add(new MyTableRow(row));

            row.HeaderCell.Value = Properties.Resources.StrVerticalMedium;
            row.Cells[3].Value = Properties.Resources.StrTestCount;
            rows.Add(new MyTableRow(row));

            row.HeaderCell.Value = Properties.Resources.StrVerticalLower;
            row.Cells[3].Value = "";
            rows.Add(new MyTableRow(row));

            m_Print.TestCountTable.Rows.AddRange(rows.ToArray());

            m_Print.TestCountTable.Top = 0;
            // Offsets used when this table is drawn inside the cell that holds it.
            m_Print.TestCountTable.Left = 15;

            m_Print.TestRows = new List<MyTableRow>();

            #region TestRows
            // The test block is five rows: a start row with no bottom border, three borderless
            // middle rows, and an end row with a bottom border. Together they read as one bordered
            // block.
            MyTableCellStyle rowStyle = new MyTableCellStyle(styleBase);
            rowStyle.Border.Top.LineStyle = MyTableLineStyle.None;
            MyTableRow curRow = new MyTableRow();
            curRow.Height = m_Print.RowHeight;
            curRow.CreateCells(m_Print.MainTable);

            rowStyle.Border.Bottom.LineStyle = MyTableLineStyle.None;
            curRow.DefaultCellStyle = rowStyle;
            // The first row's info cell holds the test start text. PrintPage fills its date, time
            // and sensitivity.
            curRow.Cells[PrintColIndexInfo].Value = Properties.Resources.StrEventTestStart;
            m_Print.TestRows.Add(new MyTableRow(curRow));

            curRow.DefaultCellStyle = rowStyle;
            curRow.Cells[PrintColIndexInfo].Value = "";
            for (int i = 0; i < 3; i ++)
            {
                m_Print.TestRows.Add(new MyTableRow(curRow));
            }

            rowStyle.Border.Bottom.LineStyle = MyTableLineStyle.Single;
            curRow.DefaultCellStyle = rowStyle;
            // The last row's info cell holds the test end text. PrintPage fills it from the
            // TestEnd event or leaves it blank.
            curRow.Cells[PrintColIndexInfo].Value = Properties.Resources.StrEventTestEndPrint;
            m_Print.TestRows.Add(new MyTableRow(curRow));
            #endregion

            #region TestCountCell
            // The second row's info cell holds the count table, which is drawn inside that cell.
            m_Print.TestRows[1].Cells[PrintColIndexInfo].Value = m_Print.TestCountTable;
            #endregion

            //  Create total event
            //
            //   +------------+-------------+------------+-----------------------------+
            //   | yyyy-mm-dd | <09:59:59 > | <  7000>)  |   集計設定                  |
            //   +------------+-------------+------------+-----------------------------+
            //   |            |             |            |    合計= 1234cps            |
            //   +------------+-------------+------------+-----------------------------+

            m_Print.TotalRows = new List<MyTableRow>();

            // The total block is two rows. The first holds the Total event, and the second holds
            // the info of a directly following Count event, if there is one.
            MyTableCellStyle rowStyleTotal = new MyTableCellStyle(styleBase);
            rowStyleTotal.Border.Top.LineStyle = MyTableLineStyle.None;

            MyTableRow curTotalRow = new MyTableRow();
            curTotalRow.Name = "TotalRows";
            curTotalRow.Height = m_Print.RowHeight;
            curTotalRow.CreateCells(m_Print.MainTable);

            rowStyleTotal.Border.Bottom.LineStyle = MyTableLineStyle.None;
            curTotalRow.DefaultCellStyle = rowStyleTotal;
            curTotalRow.Cells[PrintColIndexInfo].Value = Properties.Resources.StrEventTotalPrint;
            m_Print.TotalRows.Add(new MyTableRow(curTotalRow));

            rowStyleTotal.Border.Bottom.LineStyle = MyTableLineStyle.Single;
            curTotalRow.DefaultCellStyle = rowStyleTotal;
            curTotalRow.Cells[PrintColIndexInfo].Value = "";
            m_Print.TotalRows.Add(new MyTableRow(curTotalRow));

            // No need pre-arrangement for first event row
            m_Print.NewRows = null;
        }

        /// <summary>
        /// For a position type, adds one to its cell in TestCount and returns true; any other type
        /// returns false. The counter changes as a side effect of the test, so call it once per
        /// event. Example: PosMR increments TestCount[1, 2].
        /// </summary>
        private bool IsTestCountEvent(EventSet.EventType type)
        {
            if (type == EventSet.EventType.PosHL)
            {
                m_Print.TestCount[0, 0] += 1;
                return true;
            }
            if (type == EventSet.EventType.PosHC)
            {
                m_Print.TestCount[0, 1] += 1;
                return true;
            }
            if (type == EventSet.EventType.PosHR)
            {
                m_Print.TestCount[0, 2] += 1;
                return true;
            }
            if (type == EventSet.EventType.PosML)
            {
                m_Print.TestCount[1, 0] += 1;
                return true;
            }
            if (type == EventSet.EventType.PosMC)
            {
                m_Print.TestCount[1, 1] += 1;
                return true;
            }
            if (type == EventSet.EventType.PosMR)
            {
                m_Print.TestCount[1, 2] += 1;
                return true;
            }
            if (type == EventSet.EventType.PosLL)
            {
                m_Print.TestCount[2, 0] += 1;
                return true;
            }
            if (type == EventSet.EventType.PosLC)
            {
                m_Print.TestCount[2, 1] += 1;
                return true;
            }
            if (type == EventSet.EventType.PosLR)
            {
                m_Print.TestCount[2, 2] += 1;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies TestCount into the nine cells of TestCountTable. Non-zero counts are shown white
        /// on grey, zeros black on no fill. Call it before TestRows is queued so the printed block
        /// shows the closing counts.
        /// </summary>
        private void UpdateTestCountCell()
        {
            for (int v = 0; v < 3; v ++)
            {
                for (int h = 0; h < 3; h++)
                {
                    int cnt = m_Print.TestCount[v, h];
                    m_Print.TestCountTable[v, h].Value = cnt;
                    if (cnt != 0)
                    {
                        m_Print.TestCountTable[v, h].Style.ForeColor = Color.White;
                        m_Print.TestCountTable[v, h].Style.BackColor = Color.Gray;
                    }
                    else
                    {
                        m_Print.TestCountTable[v, h].Style.ForeColor = Color.Black;
                        m_Print.TestCountTable[v, h].Style.BackColor = Color.Transparent;

                    }
                }
            }

            m_Print.TestCountTable[0, 0].Value = m_Print.TestCount[0, 0];
            m_Print.TestCountTable[0, 1].Value = m_Print.TestCount[0, 1];
            m_Print.TestCountTable[0, 2].Value = m_Print.TestCount[0, 2];
            m_Print.TestCountTable[1, 0].Value = m_Print.TestCount[1, 0];
            m_Print.TestCountTable[1, 1].Value = m_Print.TestCount[1, 1];
            m_Print.TestCountTable[1, 2].Value = m_Print.TestCount[1, 2];
            m_Print.TestCountTable[2, 0].Value = m_Print.TestCount[2, 0];
            m_Print.TestCountTable[2, 1].Value = m_Print.TestCount[2, 1];
            m_Print.TestCountTable[2, 2].Value = m_Print.TestCount[2, 2];
        }

        /// <summary>
        /// Where the PrintPage reader is in the event stream: outside any block, inside a test
        /// block, or just after a Total event waiting for its Count.
        /// </summary>
        private enum EventProcState
        {
            None,
            Test,
            Total
        }

        /// <summary>
        /// Resets the event cursor and page number before each pass, so the counting pass and the
        /// real pass lay out identical pages. ProcState, TestCount and the tables are reset on page
        /// 1 inside PrintPage.
        /// </summary>
        private void BeginPrint(object sender, PrintEventArgs e)
        {
            m_Print.SourceIndex = 0;
            m_Print.CurrentPageNo = 0;
            m_sw = new Stopwatch();
            m_sw.Start();
        }

        private void EndPrint(object sender, PrintEventArgs e)
        {
            m_sw.Stop();
        }

        /// <summary>
        /// Lays out one output page. Events are read from m_SelectedEvents in order and turned into
        /// row groups by a small state machine: single rows, five-row test blocks and two-row total
        /// blocks. Groups are added until the next one no longer fits above the footer. With a page
        /// range, pages before FromPage are laid out inside this same call without drawing, so the
        /// first output page shows page FromPage.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // 描画領域は基準点から左右上下同じ量のマージンを確保したものになる。
                // この領域を除いた部分へのみ描画した場合には、プリンターがサポートして
                // いるなら用紙一杯に描画しても印刷は失敗しない。
                //
                // ＜描画基準点＞
                //   A4 用紙の場合、左上端 (0, 0) が通常の基準点になる。
                //　　純粋な PageBounds ではまったくマージンがない。
                //   用紙の左上端 1 インチにマージンがある場合の基準点は (1.0, 1.0) になる。
                //　　印刷の基準点は、用紙では印刷できない部分(物理的なマージン部分)を除いた
                //　　用紙上のマージンに設定したマージン／余白を足し合わせた起点から始まる。
                //　　この値は Document.OriginAtMargins = true の場合のもので、
                //　　Document.OriginAtMargins = false の場合には PrintPageEventArgs.PageBounds と
                //　　PrintPageEventArgs.MarginBounds の左上座標の通りになるようだ。
                
                Graphics g = e.Graphics;
                g.PageUnit = GraphicsUnit.Millimeter; // Avoid unit changed by brush after resume

                // Output current page
                do
                {
                    // Numbering counts skipped pages too, so InPageRange and the footer use the
                    // page's true position in the report.
                    m_Print.CurrentPageNo++;

                    float curPos = 0;
                    bool  printEnabled = InPageRange();

                    // During GetPageCount TotalPageCount is still 0, so that pass only lays out
                    // pages.
                    if (m_Print.TotalPageCount == 0) printEnabled = false;

                    // Page 1 carries the title, so the title height pushes MainTable down on this
                    // page only.
                    if (m_Print.CurrentPageNo == 1)
                    {
                        // (第 1 ページ目だけ実施)

                        // 描画に使える矩形のサイズ (単位は mm)
                        m_Print.PrintArea = new RectangleF(    // Size units as mm
                            UnitToMm(e.MarginBounds.Left),
                            UnitToMm(e.MarginBounds.Top),
                            UnitToMm(e.MarginBounds.Width),
                            UnitToMm(e.MarginBounds.Height)
                        );

                        // The state machine and test counts start fresh on each pass.
                        m_Print.ProcState = EventProcState.None;
                        m_Print.HeightLimitCount = 0;
                        m_Print.TestCount = new int[3, 3];

                        curPos += DrawTitle(g, curPos, printEnabled);

                        // Created after the title because the tables need PrintArea. Their Top is
                        // set below, after the title height is known.
                        CreatePrintTables();
                        m_Print.MainTable.Left = (m_Print.PrintArea.Width - m_Print.MainTable.Width) / 2;
                    }

                    // Each page starts MainTable just below the title on page 1, and at the top of
                    // PrintArea on later pages.
                    m_Print.MainTable.Top = curPos;
                    m_Print.MainTable.Rows.Clear();

                    // Adds row groups until the data ends or a group does not fit.
                    for(;;)
                    {
                        // 印刷用データ抽出
                        if (m_Print.NewRows == null)
                        {
                            // 印刷データ最終まで到達していたら最終ページと判断して終了する
                            // A test or total block still open there is closed first.
                            if ((m_Print.SourceIndex >= m_SelectedEvents.Count) && (m_Print.ProcState == EventProcState.None))
                            {
                                e.HasMorePages = false;
                                break;
                            }

                            // SourceIndex is shared across pages and both passes. BeginPrint
                            // resets it to 0 before each pass. Past the end, an Invalid event
                            // closes the open block as any event outside it would.
                            EventSet curEvent = m_SelectedEvents.ElementAtOrDefault(m_Print.SourceIndex++) ?? new EventSet { Type = EventSet.EventType.Invalid };

                            // Each branch that queues rows sets NewRows. A continue reads the next
                            // event without queuing anything.
                            switch (m_Print.ProcState)
                            {
                                // Inside a test block, position events are only counted. Any other
                                // event closes the block.
                                case EventProcState.Test:
                                    if (IsTestCountEvent(curEvent.Type))
                                    {
                                        continue; // do not set to MainTable
                                    }
                                    // A TestEnd event fills the end row and is consumed.
                                    if (curEvent.Type == EventSet.EventType.TestEnd)
                                    {
                                        m_Print.TestRows[m_Print.TestRows.Count - 1].Cells[PrintColIndexDate].Value = curEvent.DateAndTime.ToString("yyyy-MM-dd");
                                        m_Print.TestRows[m_Print.TestRows.Count - 1].Cells[PrintColIndexTime].Value = curEvent.DateAndTime.ToString("HH:mm:ss");
                                        m_Print.TestRows[m_Print.TestRows.Count - 1].Cells[PrintColIndexSens].Value = curEvent.SensStr;
                                    }
                                    else
                                    {
                                        m_Print.TestRows[m_Print.TestRows.Count - 1].Cells[PrintColIndexDate].Value = "";
                                        m_Print.TestRows[m_Print.TestRows.Count - 1].Cells[PrintColIndexTime].Value = "";
                                        m_Print.TestRows[m_Print.TestRows.Count - 1].Cells[PrintColIndexSens].Value = "";
                                        // Any other event leaves the end row blank and is read
                                        // again once the state is None, so it prints after the
                                        // block.
                                        m_Print.SourceIndex -= 1;
                                    }
                                    UpdateTestCountCell();
                                    m_Print.NewRows = m_Print.TestRows;
                                    m_Print.ProcState = EventProcState.None;
                                    // The counts are cleared here, after UpdateTestCountCell has
                                    // copied them into the table.
                                    Array.Clear(m_Print.TestCount, 0, m_Print.TestCount.Length);
                                    break;

                                // A Count right after Total fills the second total row. Any other
                                // event is read again after the block.
                                case EventProcState.Total:
                                    if (curEvent.Type == EventSet.EventType.Count)
                                    {
                                        m_Print.TotalRows[1].Cells[PrintColIndexInfo].Value = GetInfoString(curEvent);
                                    }
                                    else
                                    {
                                        m_Print.SourceIndex -= 1;
                                    }
                                    m_Print.NewRows = m_Print.TotalRows;
                                    m_Print.ProcState = EventProcState.None;
                                    break;

                                default:
                                    // TestStart opens a block and fills its first row. The start
                                    // event gets no row of its own.
                                    if (curEvent.Type == EventSet.EventType.TestStart)
                                    {
                                        m_Print.ProcState = EventProcState.Test;
                                        m_Print.TestRows[0].Cells[PrintColIndexDate].Value = curEvent.DateAndTime.ToString("yyyy-MM-dd");
                                        m_Print.TestRows[0].Cells[PrintColIndexTime].Value = curEvent.DateAndTime.ToString("HH:mm:ss");
                                        m_Print.TestRows[0].Cells[PrintColIndexSens].Value = curEvent.SensStr;
                                        continue; // do not set to MainTable
                                    }

                                    // A position event outside a block opens one with a blank
                                    // start row and is counted. This range test uses the enum
                                    // order from PosHL to PosLR.
                                    if ((EventSet.EventType.PosHL <= curEvent.Type) && (curEvent.Type <= EventSet.EventType.PosLR))
                                    {
                                        m_Print.ProcState = EventProcState.Test;
                                        m_Print.TestRows[0].Cells[PrintColIndexDate].Value = "";
                                        m_Print.TestRows[0].Cells[PrintColIndexTime].Value = "";
                                        m_Print.TestRows[0].Cells[PrintColIndexSens].Value = "";
                                        if (IsTestCountEvent(curEvent.Type)) continue; // do not set to MainTable
                                        break;
                                    }

                                    // Total opens a two-row block and waits for the next event,
                                    // which may supply the second row.
                                    if (curEvent.Type == EventSet.EventType.Total)
                                    {
                                        m_Print.ProcState = EventProcState.Total;
                                        m_Print.TotalRows[0].Cells[PrintColIndexDate].Value = curEvent.DateAndTime.ToString("yyyy-MM-dd");
                                        m_Print.TotalRows[0].Cells[PrintColIndexTime].Value = curEvent.DateAndTime.ToString("HH:mm:ss");
                                        m_Print.TotalRows[0].Cells[PrintColIndexSens].Value = curEvent.SensStr;
                                        // With setting events selected, the first total row shows
                                        // the event's name and info. Otherwise it shows the fixed
                                        // total text.
                                        if (selectSetting.Checked)
                                        {
                                            m_Print.TotalRows[0].Cells[PrintColIndexInfo].Value = EventTypeToString(curEvent.Type) + " " + GetInfoString(curEvent);
                                        }
                                        else
                                        {
                                            m_Print.TotalRows[0].Cells[PrintColIndexInfo].Value = Properties.Resources.StrEventTotalPrint;
                                        }
                                        m_Print.TotalRows[1].Cells[PrintColIndexInfo].Value = "";
                                        continue; // do not set to MainTable
                                    }

                                    // Detect, Count and Setting each print as one row. Count shows
                                    // its info, Setting its name and info, and Detect its name
                                    // only.
                                    if ((curEvent.Type == EventSet.EventType.Detect) || (curEvent.Type == EventSet.EventType.Count) || (curEvent.Type == EventSet.EventType.Setting))
                                    {
                                        m_Print.ProcState = EventProcState.None;
                                        m_Print.SingleRow[0].Cells[PrintColIndexDate].Value = curEvent.DateAndTime.ToString("yyyy-MM-dd");
                                        m_Print.SingleRow[0].Cells[PrintColIndexTime].Value = curEvent.DateAndTime.ToString("HH:mm:ss");
                                        m_Print.SingleRow[0].Cells[PrintColIndexSens].Value = curEvent.SensStr;

                                        if (curEvent.Type == EventSet.EventType.Count)
                                        {
                                            m_Print.SingleRow[0].Cells[PrintColIndexInfo].Value = GetInfoString(curEvent);
                                        }
                                        else if (curEvent.Type == EventSet.EventType.Setting)
                                        {
                                            m_Print.SingleRow[0].Cells[PrintColIndexInfo].Value = EventTypeToString(curEvent.Type) + " " + GetInfoString(curEvent);
                                        }
                                        else
                                        {
                                            m_Print.SingleRow[0].Cells[PrintColIndexInfo].Value = EventTypeToString(curEvent.Type);
                                        }
                                        m_Print.NewRows = m_Print.SingleRow;
                                    }
                                    else
                                    {
                                        // Remaining types, such as Name or a TestEnd outside a
                                        // block, are dropped from the printout.
                                        continue; // do not set to MainTable
                                    }
                                    break;
                            }
                        }

                        // 配置可能かどうか、高さチェック
                        float addHeight = 0.0f;
                        // The whole group must fit, so a test or total block is never split across
                        // pages.
                        foreach(MyTableRow row in m_Print.NewRows)
                        {
                            addHeight += row.Height;
                        }
                        // The group must fit between the table's current bottom and the footer. If
                        // it does not, NewRows is kept for the next page.
                        if (m_Print.MainTable.Top + m_Print.MainTable.Height + m_Print.Footer.Height + addHeight > m_Print.PrintArea.Height)
                        {
                            // １つ追加しただけで高さオーバーしたら諦める
                            m_Print.HeightLimitCount++;
                            // A second failure in a row means the group did not fit even at the
                            // top of a fresh page, so the job stops there rather than repeating
                            // empty pages.
                            if (m_Print.HeightLimitCount >= 2)
                            {
                                e.HasMorePages = false;
                                break;
                            }

                            // 選択印刷で終了ページだったら終了
                            e.HasMorePages = (m_Print.PrinterSettings.PrintRange == PrintRange.SomePages && m_Print.PrinterSettings.ToPage <= m_Print.CurrentPageNo) ? false : true;
                            // The pending group stays in NewRows for the next page.
                            break;
                        }

                        m_Print.MainTable.Rows.AddRange(m_Print.NewRows.ToArray());
                        m_Print.NewRows = null;
                        // A successful add resets the count of consecutive failures.
                        m_Print.HeightLimitCount = 0;
                    } // for(;;)


                    // Pages outside the chosen range, or any page in the counting pass, are laid
                    // out but not drawn. The footer is drawn on every drawn page, even one with no
                    // table rows.
                    if (printEnabled)
                    {
                        if (m_Print.MainTable.Rows.Count != 0)
                        {
                            m_Print.MainTable.DrawTable(g);
                        }
                        PrintFooter(g);
                    }

                } while((m_Print.PrinterSettings.PrintRange == PrintRange.SomePages) && (m_Print.CurrentPageNo < m_Print.PrinterSettings.FromPage) && (e.HasMorePages == true));
            }

            catch (Exception ex)
            {
                // Any exception logs the error and cancels the whole job instead of leaving a
                // partial page loop running.
                OutputLog(Properties.Resources.StrPrintError + " (" + m_CurrentLogFileName + ")");
                OutputLog(ex.Message);
                e.HasMorePages = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Adds a time-stamped entry and selects it so the list scrolls to the newest message. Once
        /// there are more than 300 entries the oldest is removed, so the list holds at most 300.
        /// </summary>
        private void OutputLog(string msg)
        {
            msg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + msg;
            logList.Items.Add(msg);
            logList.SelectedIndex = logList.Items.Count - 1;
            if (logList.Items.Count > 300)
            {
                logList.Items.RemoveAt(0);
            }
        }

        /// <summary>
        /// Copies every log entry to the clipboard, one per line. With copy set to false, the
        /// clipboard is not asked to keep the data after the application exits.
        /// </summary>
        private void logListMenuCopy_Click(object sender, EventArgs e)
        {
            if (logList.Items.Count == 0)
            {
                return;
            }

            StringBuilder sb = new StringBuilder();
            foreach(string oneLine in logList.Items)
            {
                sb.Append(oneLine + Environment.NewLine);
            }
            Clipboard.SetDataObject(sb.ToString(), false);
        }

        private void logListMenuClear_Click(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter does not clear the log.
            if (MessageBox.Show("Clear all log Messages?", MY_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                logList.Items.Clear();
            }
        }

        /// <summary>
        /// Disposes the designer container's components, which include logListMenu, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and menus, applies the localized layout and texts from the form's
        /// resources, and wires each click and change handler. The Checked defaults set here are
        /// overridden from settings in formMain_Load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(formMain));

            splitBase = new SplitContainer();
            splitData = new SplitContainer();
            panelCondition = new Panel();
            buttonApply = new Button();
            groupBox2 = new GroupBox();
            selectSetting = new CheckBox();
            selectTest = new CheckBox();
            selectDetect = new CheckBox();
            groupBox1 = new GroupBox();
            rangeNumberTo = new NumericUpDown();
            rangeNumberFrom = new NumericUpDown();
            selectByDate = new RadioButton();
            selectByNumber = new RadioButton();
            selectAll = new CheckBox();
            rangeDateFrom = new DateTimePicker();
            label2 = new Label();
            rangeDateTo = new DateTimePicker();
            label1 = new Label();
            logList = new ListBox();
            logListMenu = new ContextMenuStrip(components);
            logListMenuCopy = new ToolStripMenuItem();
            logListMenuClear = new ToolStripMenuItem();
            statusStrip = new StatusStrip();
            menuStrip = new MenuStrip();
            fileMenu = new ToolStripMenuItem();
            openFile = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            printPageSetup = new ToolStripMenuItem();
            printData = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            exitMenu = new ToolStripMenuItem();
            helpHToolStripMenuItem = new ToolStripMenuItem();
            aboutJalteZo = new ToolStripMenuItem();
            panelBase = new Panel();
            toolStrip = new ToolStrip();
            toolBtnOpen = new ToolStripButton();
            toolStripLabel2 = new ToolStripLabel();
            toolBtnPrint = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            toolBtnClose = new ToolStripButton();
            toolStripLabel1 = new ToolStripLabel();
            toolBtnSelect = new ToolStripButton();

            ((ISupportInitialize)splitBase).BeginInit();
            splitBase.Panel1.SuspendLayout();
            splitBase.Panel2.SuspendLayout();
            splitBase.SuspendLayout();
            ((ISupportInitialize)splitData).BeginInit();
            splitData.Panel2.SuspendLayout();
            splitData.SuspendLayout();
            panelCondition.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)rangeNumberTo).BeginInit();
            ((ISupportInitialize)rangeNumberFrom).BeginInit();
            logListMenu.SuspendLayout();
            menuStrip.SuspendLayout();
            panelBase.SuspendLayout();
            toolStrip.SuspendLayout();
            SuspendLayout();

            // splitBase
            resources.ApplyResources(splitBase, "splitBase");
            splitBase.BorderStyle = BorderStyle.FixedSingle;
            splitBase.FixedPanel = FixedPanel.Panel2;
            splitBase.Name = "splitBase";
            resources.ApplyResources(splitBase.Panel1, "splitBase.Panel1");
            splitBase.Panel1.Controls.Add(splitData);
            resources.ApplyResources(splitBase.Panel2, "splitBase.Panel2");
            splitBase.Panel2.Controls.Add(logList);

            // splitData
            resources.ApplyResources(splitData, "splitData");
            splitData.BorderStyle = BorderStyle.FixedSingle;
            splitData.FixedPanel = FixedPanel.Panel2;
            splitData.Name = "splitData";
            resources.ApplyResources(splitData.Panel1, "splitData.Panel1");
            resources.ApplyResources(splitData.Panel2, "splitData.Panel2");
            splitData.Panel2.Controls.Add(panelCondition);

            // panelCondition
            resources.ApplyResources(panelCondition, "panelCondition");
            panelCondition.Controls.Add(buttonApply);
            panelCondition.Controls.Add(groupBox2);
            panelCondition.Controls.Add(groupBox1);
            panelCondition.Name = "panelCondition";

            // buttonApply
            resources.ApplyResources(buttonApply, "buttonApply");
            buttonApply.Name = "buttonApply";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += new EventHandler(buttonApply_Click);

            // groupBox2
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Controls.Add(selectSetting);
            groupBox2.Controls.Add(selectTest);
            groupBox2.Controls.Add(selectDetect);
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;

            // selectSetting
            resources.ApplyResources(selectSetting, "selectSetting");
            selectSetting.Name = "selectSetting";
            selectSetting.UseVisualStyleBackColor = true;

            // selectTest
            resources.ApplyResources(selectTest, "selectTest");
            selectTest.Checked = true;
            selectTest.CheckState = CheckState.Checked;
            selectTest.Name = "selectTest";
            selectTest.UseVisualStyleBackColor = true;

            // selectDetect
            resources.ApplyResources(selectDetect, "selectDetect");
            selectDetect.Checked = true;
            selectDetect.CheckState = CheckState.Checked;
            selectDetect.Name = "selectDetect";
            selectDetect.UseVisualStyleBackColor = true;

            // groupBox1
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(rangeNumberTo);
            groupBox1.Controls.Add(rangeNumberFrom);
            groupBox1.Controls.Add(selectByDate);
            groupBox1.Controls.Add(selectByNumber);
            groupBox1.Controls.Add(selectAll);
            groupBox1.Controls.Add(rangeDateFrom);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(rangeDateTo);
            groupBox1.Controls.Add(label1);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;

            // rangeNumberTo
            resources.ApplyResources(rangeNumberTo, "rangeNumberTo");
            rangeNumberTo.Name = "rangeNumberTo";

            // rangeNumberFrom
            resources.ApplyResources(rangeNumberFrom, "rangeNumberFrom");
            rangeNumberFrom.Name = "rangeNumberFrom";

            // selectByDate
            resources.ApplyResources(selectByDate, "selectByDate");
            selectByDate.Checked = true;
            selectByDate.Name = "selectByDate";
            selectByDate.TabStop = true;
            selectByDate.UseVisualStyleBackColor = true;
            selectByDate.CheckedChanged += new EventHandler(selectByDate_CheckedChanged);

            // selectByNumber
            resources.ApplyResources(selectByNumber, "selectByNumber");
            selectByNumber.Name = "selectByNumber";
            selectByNumber.UseVisualStyleBackColor = true;

            // selectAll
            resources.ApplyResources(selectAll, "selectAll");
            selectAll.Checked = true;
            selectAll.CheckState = CheckState.Checked;
            selectAll.Name = "selectAll";
            selectAll.UseVisualStyleBackColor = true;
            selectAll.CheckedChanged += new EventHandler(selectAll_CheckedChanged);

            // rangeDateFrom
            resources.ApplyResources(rangeDateFrom, "rangeDateFrom");
            rangeDateFrom.Format = DateTimePickerFormat.Custom;
            rangeDateFrom.Name = "rangeDateFrom";
            rangeDateFrom.Value = new DateTime(2016, 3, 3, 14, 54, 0, 0);

            // label2
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";

            // rangeDateTo
            resources.ApplyResources(rangeDateTo, "rangeDateTo");
            rangeDateTo.Format = DateTimePickerFormat.Custom;
            rangeDateTo.Name = "rangeDateTo";

            // label1
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";

            // logList
            resources.ApplyResources(logList, "logList");
            logList.ContextMenuStrip = logListMenu;
            logList.FormattingEnabled = true;
            logList.Name = "logList";

            // logListMenu
            resources.ApplyResources(logListMenu, "logListMenu");
            logListMenu.Items.AddRange(new ToolStripItem[] { logListMenuCopy, logListMenuClear });
            logListMenu.Name = "logListMenu";

            // logListMenuCopy
            resources.ApplyResources(logListMenuCopy, "logListMenuCopy");
            logListMenuCopy.Name = "logListMenuCopy";
            logListMenuCopy.Click += new EventHandler(logListMenuCopy_Click);

            // logListMenuClear
            resources.ApplyResources(logListMenuClear, "logListMenuClear");
            logListMenuClear.Name = "logListMenuClear";
            logListMenuClear.Click += new EventHandler(logListMenuClear_Click);

            // statusStrip
            resources.ApplyResources(statusStrip, "statusStrip");
            statusStrip.Name = "statusStrip";

            // menuStrip
            resources.ApplyResources(menuStrip, "menuStrip");
            menuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, helpHToolStripMenuItem });
            menuStrip.Name = "menuStrip";

            // fileMenu
            resources.ApplyResources(fileMenu, "fileMenu");
            fileMenu.DropDownItems.AddRange(new ToolStripItem[] { openFile, toolStripSeparator2, printPageSetup, printData, toolStripSeparator1, exitMenu });
            fileMenu.Name = "fileMenu";

            // openFile
            resources.ApplyResources(openFile, "openFile");
            openFile.Name = "openFile";
            openFile.Click += new EventHandler(openFile_Click);

            // toolStripSeparator2
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            toolStripSeparator2.Name = "toolStripSeparator2";

            // printPageSetup
            resources.ApplyResources(printPageSetup, "printPageSetup");
            printPageSetup.Name = "printPageSetup";
            printPageSetup.Click += new EventHandler(printPageSetup_Click);

            // printData
            resources.ApplyResources(printData, "printData");
            printData.Name = "printData";
            printData.Click += new EventHandler(printData_Click);

            // toolStripSeparator1
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            toolStripSeparator1.Name = "toolStripSeparator1";

            // exitMenu
            resources.ApplyResources(exitMenu, "exitMenu");
            exitMenu.Name = "exitMenu";
            exitMenu.Click += new EventHandler(close_Click);

            // helpHToolStripMenuItem
            resources.ApplyResources(helpHToolStripMenuItem, "helpHToolStripMenuItem");
            helpHToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { aboutJalteZo });
            helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";

            // aboutJalteZo
            resources.ApplyResources(aboutJalteZo, "aboutJalteZo");
            aboutJalteZo.Name = "aboutJalteZo";
            aboutJalteZo.Click += new EventHandler(aboutJalteZo_Click);

            // panelBase
            resources.ApplyResources(panelBase, "panelBase");
            panelBase.BorderStyle = BorderStyle.Fixed3D;
            panelBase.Controls.Add(splitBase);
            panelBase.Name = "panelBase";

            // toolStrip
            resources.ApplyResources(toolStrip, "toolStrip");
            toolStrip.Items.AddRange(new ToolStripItem[] { toolBtnOpen, toolStripLabel2, toolBtnPrint, toolStripSeparator3, toolBtnClose, toolStripLabel1, toolBtnSelect });
            toolStrip.Name = "toolStrip";

            // toolBtnOpen
            resources.ApplyResources(toolBtnOpen, "toolBtnOpen");
            toolBtnOpen.Name = "toolBtnOpen";
            toolBtnOpen.Click += new EventHandler(openFile_Click);

            // toolStripLabel2
            resources.ApplyResources(toolStripLabel2, "toolStripLabel2");
            toolStripLabel2.Name = "toolStripLabel2";

            // toolBtnPrint
            resources.ApplyResources(toolBtnPrint, "toolBtnPrint");
            toolBtnPrint.Name = "toolBtnPrint";
            toolBtnPrint.Click += new EventHandler(printData_Click);

            // toolStripSeparator3
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            toolStripSeparator3.Name = "toolStripSeparator3";

            // toolBtnClose
            resources.ApplyResources(toolBtnClose, "toolBtnClose");
            toolBtnClose.Alignment = ToolStripItemAlignment.Right;
            toolBtnClose.Name = "toolBtnClose";
            toolBtnClose.Click += new EventHandler(close_Click);

            // toolStripLabel1
            resources.ApplyResources(toolStripLabel1, "toolStripLabel1");
            toolStripLabel1.Alignment = ToolStripItemAlignment.Right;
            toolStripLabel1.Name = "toolStripLabel1";

            // toolBtnSelect
            resources.ApplyResources(toolBtnSelect, "toolBtnSelect");
            toolBtnSelect.Alignment = ToolStripItemAlignment.Right;
            toolBtnSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolBtnSelect.Name = "toolBtnSelect";
            toolBtnSelect.Click += new EventHandler(toolBtnSelect_Click);

            // formMain
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelBase);
            Controls.Add(statusStrip);
            Controls.Add(toolStrip);
            Controls.Add(menuStrip);
            Name = "formMain";
            FormClosing += new FormClosingEventHandler(formMain_FormClosing);
            Load += new EventHandler(formMain_Load);

            splitBase.Panel1.ResumeLayout(false);
            splitBase.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitBase).EndInit();
            splitBase.ResumeLayout(false);
            splitData.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitData).EndInit();
            splitData.ResumeLayout(false);
            panelCondition.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)rangeNumberTo).EndInit();
            ((ISupportInitialize)rangeNumberFrom).EndInit();
            logListMenu.ResumeLayout(false);
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            panelBase.ResumeLayout(false);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
