/*
 * A fixed-size modal picker that edits a list of strings and one chosen text. The caller sets
 * TextValue and ListOfText before showing it. Load wraps each string in a CStringItem bound to the
 * grid, Add and Delete rebind the grid after changing that list, and clicking a row copies its
 * text into the edit box. OK stores the trimmed text and refills the caller's list from the
 * wrappers, while Cancel changes neither.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace JalteZo
{
    public partial class formSelectText : Form
    {
        public string TextValue { get; set; }
        public List<string> ListOfText { get; set; }
        /// <summary>
        /// The strings are wrapped because a grid bound to plain strings would show their Length
        /// property, not the text.
        /// </summary>
        List<CStringItem> m_Source;

        public formSelectText()
        {
            InitializeComponent();
            this.Icon = JalteZo.Properties.Resources.JalteZo_all;
        }

        private void formSelectText_Load(object sender, EventArgs e)
        {
            // Making minimum and maximum equal to the current size stops the user resizing the
            // dialog.
            this.MinimumSize = this.MaximumSize = this.Size;

            m_Source = new List<CStringItem>();
            foreach (string item in ListOfText)
            {
                m_Source.Add(new CStringItem(item));
            }

            // An empty list leaves the grid unbound.
            if (m_Source.Count > 0)
            {
                listText.DataSource = m_Source;
            }
            textSelected.Text = TextValue;
            // With no row selected, Delete does nothing until the user clicks a row.
            listText.ClearSelection();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            TextValue = textSelected.Text.Trim();
            // This is the caller's own List instance, so clearing and refilling it changes the
            // caller's data in place.
            ListOfText.Clear();
            foreach (CStringItem item in m_Source)
            {
                ListOfText.Add(item.Name);
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        // 文字列の追加
        private void btnAdd_Click(object sender, EventArgs e)
        {
            CStringItem item = new CStringItem(textSelected.Text.Trim());

            // Contains uses CStringItem.Equals, so text already in the list is skipped. The grid
            // is unbound and then rebound because a List raises no change events.
            if (!m_Source.Contains(item))
            {
                listText.DataSource = null;
                m_Source.Add(item);
                listText.DataSource = m_Source;
            }
        }

        // 文字列の削除
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int row;

            if (listText.SelectedRows.Count == 0)
            {
                return;
            }
            // Grid rows follow m_Source in order, so the row index is also the list index.
            row = listText.CurrentCell.RowIndex;
            if ((row < 0) || (listText.Rows.Count <= row))
            {
                return;
            }
            listText.DataSource = null;
            m_Source.RemoveAt(row);
            // An emptied list stays unbound, as in Load.
            if (m_Source.Count > 0)
            {
                listText.DataSource = m_Source;
            }
        }

        private void listText_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int row;

            if (listText.SelectedRows.Count == 0)
            {
                return;
            }
            row = listText.CurrentCell.RowIndex;
            if ((row < 0) || (listText.Rows.Count <= row))
            {
                return;
            }
            // 改行コード ￥n を改行に変換する
            textSelected.Text = m_Source[row].Name.Replace("\n", Environment.NewLine);
        }
    }

    /// <summary>
    /// Two items are equal only when they are the same runtime type and their Name strings match,
    /// and Add relies on this to skip duplicates.
    /// </summary>
    public class CStringItem
    {
        public CStringItem(string str)
        {
            Name = str;
        }

        public string Name { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            return Name == ((CStringItem)obj).Name;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
