/*
 * Shows the caller's PrintDocument in a preview with page navigation, zoom, multi-page layouts and
 * printer and text-field controls. Format and Document must be set before the form loads, because
 * Load reads Format's _Last values into the read-only boxes and binds Document. The four text
 * fields change only through SelectText, which opens formSelectText and redraws the preview. Only
 * the print button sets m_PrintStarted; FormClosing then returns OK and saves the trimmed texts,
 * and every other way of closing returns No. m_ZoomPercent 0 means fit-to-page, and resizes or
 * grid changes refit only in that mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace JalteZo
{
    public partial class formRitchPreview : Form
    {
        public PrintFormat Format { get; set; }
        public PrintDocument Document { get; set; }
        /// <summary>
        /// Set only by printStart_Click; FormClosing reads it to choose the dialog result and
        /// whether to save the texts.
        /// </summary>
        private bool m_PrintStarted;
        /// <summary>
        /// Zero means fit the whole page grid to the control; any other value is a percentage taken
        /// from a zoom item's Tag.
        /// </summary>
        private int m_ZoomPercent;

        public formRitchPreview()
        {
            InitializeComponent();
            // Mono lays a ToolStripTextBox out at its text box's preferred width, not at its Size.
            textPageNo.TextBox.MinimumSize = textPageNo.Size;
            this.Icon = JalteZo.Properties.Resources.JalteZo_all;
            Document = null;
            m_PrintStarted = false;
        }

        /// <summary>
        /// Clears the combo first, so calling it again replaces the entries rather than appending
        /// to them.
        /// </summary>
        private void CreateList(ComboBox obj, System.Collections.Generic.List<string> data)
        {
            obj.Items.Clear();
            foreach (string str in data)
            {
                obj.Items.Add(str);
            }
        }

        private void formPreview_Load(object sender, EventArgs e)
        {
            this.Text = Properties.Resources.StrPreviewTitle;
            printPreview.AutoZoom = true;
            printPreview.Document = Document;
            printPreview.StartPage = 0;
            printPreview.UseAntiAlias = true;
            // Assigning Zoom turns the control's AutoZoom off again, so the preview starts at half
            // size until fit mode takes over.
            printPreview.Zoom = 0.5;
            printPreview.MouseWheel += PrintPreview_MouseWheel;
            // StartPage counts from 0, but the box shows pages counted from 1.
            textPageNo.Text = (printPreview.StartPage+1).ToString();
            listTo.Text = Format.To_Last;
            listFrom.Text = Format.From_Last;
            listLineName.Text = Format.LineName_Last;
            listDevice.Text = Format.Device_Last;
        }

        private void formPreview_Shown(object sender, EventArgs e)
        {
            // Fit-page mode is selected here, and InvalidatePreview makes the control generate the
            // pages again.
            m_ZoomPercent = 0;
            zoomAuto.Checked = true;
            printPreview.InvalidatePreview();
        }

        private void formPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the close button, the window's close box or anything else except Print
            // ends here, so nothing is written back to Format.
            if (m_PrintStarted == false)
            {
                this.DialogResult = DialogResult.No;
                return;
            }
            this.DialogResult = DialogResult.OK;
            Format.To_Last = listTo.Text.Trim();
            Format.From_Last = listFrom.Text.Trim();
            Format.LineName_Last = listLineName.Text.Trim();
            Format.Device_Last = listDevice.Text.Trim();
        }

        private void printStart_Click(object sender, EventArgs e)
        {
            m_PrintStarted = true;
            Close();
        }

        private void printTop_Click(object sender, EventArgs e)
        {
            printPreview.StartPage = 0;
            textPageNo.Text = (printPreview.StartPage + 1).ToString();
        }

        private void printPrev_Click(object sender, EventArgs e)
        {
            PageBack();
        }

        private void printNext_Click(object sender, EventArgs e)
        {
            PageForward();
        }

        private void printLast_Click(object sender, EventArgs e)
        {
            // The control limits StartPage to the last page that can be shown, so reading it back
            // gives the real page number for the box.
            printPreview.StartPage = 100000;
            textPageNo.Text = (printPreview.StartPage + 1).ToString();
        }

        // 単ページ群対応、同時に複数ページ表示した場合の動作は未確定
        private void textPageNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter applies the number. A typed "3" sets StartPage to 2; text that doesn't
            // parse, or a value of 0 or less, leaves the page unchanged.
            if (e.KeyCode == Keys.Return)
            {
                int n = 1;
                if (Int32.TryParse(textPageNo.Text.Trim(), out n) && n > 0)
                {
                    printPreview.StartPage = n - 1;
                }
            }
        }

        private void zoom_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem obj = sender as ToolStripMenuItem;
            // The Tag holds the percentage as a string: "200" gives Zoom 2.0, and "0" selects
            // fit-to-page.
            m_ZoomPercent = Int32.Parse(obj.Tag as string);
            if (m_ZoomPercent == 0)
            {
                ZoomFitPage();
            }
            else
            {
                printPreview.Zoom = ((double)m_ZoomPercent / 100.0f);
            }
            // Unchecking every item and then checking the clicked one makes the zoom items act
            // like radio buttons. The cast expects every drop-down entry to be a menu item.
            foreach (var x in selectZoom.DropDownItems)
            {
                ((ToolStripMenuItem)x).Checked = false;
            }
            obj.Checked = true;
        }

        /// <summary>
        /// A new grid of rows and columns changes the area that must fit, so FitView recomputes the
        /// zoom when fit mode is on.
        /// </summary>
        private void view1_Click(object sender, EventArgs e)
        {
            printPreview.Rows = 1;
            printPreview.Columns = 1;
            FitView();
        }

        private void view1x2_Click(object sender, EventArgs e)
        {
            printPreview.Rows = 1;
            printPreview.Columns = 2;
            FitView();
        }

        private void view2x1_Click(object sender, EventArgs e)
        {
            printPreview.Rows = 2;
            printPreview.Columns = 1;
            FitView();
        }

        private void view4_Click(object sender, EventArgs e)
        {
            printPreview.Rows = 2;
            printPreview.Columns = 2;
            FitView();
        }

        private void closePreview_Click(object sender, EventArgs e)
        {
            // m_PrintStarted is still false here, so FormClosing gives the result No.
            printPreview.Dispose();
            Close();
        }

        private void printPreview_SizeChanged(object sender, EventArgs e)
        {
            FitView();
        }

        private void PrintPreview_MouseWheel(object sender, MouseEventArgs e)
        {
            // Movements smaller than one wheel notch (120) are ignored. Each event moves one page,
            // however many notches it holds: wheel up goes back and wheel down goes forward.
            if (Math.Abs(e.Delta) < 120)
            {
                return;
            }
            if (e.Delta > 0)
            {
                PageBack();
            }
            else
            {
                PageForward();
            }
        }

        private void ZoomFitPage()
        {
            // 描画エリアを含めたプレビューコントロールの幅、高さ
            float fw = printPreview.ClientSize.Width;
            float fh = printPreview.ClientSize.Height;
            // 表示されている用紙１枚分(用紙の向きを加味)の幅、高さ
            float pw, ph;
            // PaperSize gives portrait dimensions, so landscape swaps width and height. Both are
            // then multiplied by the grid, so one column with two rows of 827×1169 paper gives pw
            // 827 and ph 2338.
            if (Document.DefaultPageSettings.Landscape == true)
            {
                pw = Document.DefaultPageSettings.PaperSize.Height * printPreview.Columns;
                ph = Document.DefaultPageSettings.PaperSize.Width * printPreview.Rows;
            }
            else
            {
                pw = Document.DefaultPageSettings.PaperSize.Width * printPreview.Columns;
                ph = Document.DefaultPageSettings.PaperSize.Height * printPreview.Rows;
            }
            // A zero paper size would divide by zero, so the current zoom is kept.
            if ((pw == 0.0f) || (ph == 0.0f))
            {
                return;
            }
            float rw = fw / pw;
            float rh = fh / ph;
            // The smaller ratio makes the whole grid fit both ways: a 800×900 client with 827×2338
            // gives rw 0.967 and rh 0.385, so Zoom becomes 0.385.
            if (rw < rh)
            {
                printPreview.Zoom = rw;
            }
            else
            {
                printPreview.Zoom = rh;
            }
        }

        private void FitView()
        {
            if (m_ZoomPercent == 0)
            {
                ZoomFitPage();
            }
        }

        /// <summary>
        /// Stops at the first page; going forward has no check here and depends on the control
        /// limiting StartPage.
        /// </summary>
        private void PageBack()
        {
            if (printPreview.StartPage <= 0)
            {
                return;
            }
            printPreview.StartPage--;
            textPageNo.Text = (printPreview.StartPage + 1).ToString();
        }

        private void PageForward()
        {
            printPreview.StartPage++;
            textPageNo.Text = (printPreview.StartPage + 1).ToString();
        }

        /// <summary>
        /// Opens the picker just below the given text box. On OK it writes the choice into both the
        /// box and the ref field, then regenerates the preview. Format's list changes too, because
        /// the dialog refills the same List instance it was given.
        /// </summary>
        private void SelectText(TextBox textObject, List<string> textList, ref string selectedText)
        {
            formSelectText dlg = new formSelectText();

            dlg.TextValue = textObject.Text;
            dlg.ListOfText = textList;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = textObject.Parent.PointToScreen(new Point(textObject.Left, textObject.Top + textObject.Height));
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textList = dlg.ListOfText;
                selectedText = dlg.TextValue;
                textObject.Text = selectedText;
                printPreview.InvalidatePreview();
            }
        }

        private void selTo_Click(object sender, EventArgs e)
        {
            // Because the _Last field is passed by ref, a chosen value stays in Format even if the
            // preview is later closed without printing.
            SelectText(listTo, Format.To, ref Format.To_Last);
        }

        private void selFrom_Click(object sender, EventArgs e)
        {
            SelectText(listFrom, Format.From, ref Format.From_Last);
        }

        private void selLineName_Click(object sender, EventArgs e)
        {
            SelectText(listLineName, Format.LineName, ref Format.LineName_Last);
        }

        private void selDevice_Click(object sender, EventArgs e)
        {
            SelectText(listDevice, Format.Device, ref Format.Device_Last);
        }
    }
}
