/*
 * Shows a modal dialog that pages through proband records from the engine's database, filters them
 * by the search text, sorts by a clicked column and hands back the one selected record. The
 * navigation, filter, sort, remove and resize handlers first adjust _Index, _Total or _Sort, then
 * call _fillintable to query and rebuild one page, then _check to set which buttons are enabled
 * from the new state. A _Total of -1 marks the row count as stale so the next fill queries it
 * again. After the dialog closes with OK, the caller reads the record through getSelectedProband.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using libTORTEZO;
using System.Resources;


namespace Growth2020
{
    public partial class ProbandSelectForm : Form
    {
        Engine _Engine = null;

        /// <summary>
        /// Zero-based offset of the first row on the current page.
        /// </summary>
        long _Index = 0;
        /// <summary>
        /// -1 means unknown; _fillintable queries the count only while this is negative, so paging
        /// reuses the cached total.
        /// </summary>
        long _Total = -1;
        /// <summary>
        /// Number of rows that fit in the list, recomputed on every fill from the list's height.
        /// </summary>
        int _PageSize = 0;
        /// <summary>
        /// Sort key passed to the database; null is set for the row-number and sex columns.
        /// </summary>
        string _Sort = null;

        public ProbandSelectForm(Engine engine)
        {
            InitializeComponent();
            this._Engine = engine;
            this._Index = 0;
            this._Total = -1;
        }
        private void _fillintable()
        {
            // Every input is disabled while the query runs, and the wait box is shown.
            textBoxSearch.Enabled = false;
            linkLabelFilterClear.Enabled = false;
            buttonFilter.Enabled = false;
            buttonGoBegin.Enabled = false;
            buttonGoEnd.Enabled = false;
            buttonGoNext.Enabled = false;
            buttonGoPrevious.Enabled = false;
            buttonCancel.Enabled = false;
            buttonOpen.Enabled = false;
            groupBoxWait.Enabled = true;
            groupBoxWait.Show();

            if (this._Total < 0)
            {
                this._Total = this._Engine.DB.GetTotalCount(this._Sort, textBoxSearch.Text);
            }
            // With _Index 20 and _Total 57 the label reads "21/57".
            labelCount.Text = (this._Total == 0) ? "0" : ((this._Index + 1) + "/" + this._Total);

            // Integer division by the row height plus 5 pixels; a 300-pixel list with a 15-pixel
            // font gives 300 / 20 = 15 rows.
            _PageSize = listViewProbands.Height / (listViewProbands.Font.Height + 5);

            List<DB.Proband> probands = this._Engine.DB.GetProbandSet(this._Sort, textBoxSearch.Text, (int)(this._Index), this._PageSize);
            int j = 1;
            listViewProbands.Items.Clear();
            foreach (DB.Proband P in probands)
            {
                // Row numbers continue across pages, so with _Index 20 the rows are numbered 21,
                // 22 and so on.
                string n = (this._Index + (j++)).ToString();
                ListViewItem Li = new ListViewItem(new string[] { n, P.Name, P.ID, P.Sex, P.DOB, P.Comment });
                // The Tag carries the record for getSelectedProband, remove and export.
                Li.Tag = P;
                listViewProbands.Items.Add(Li);
            }


            // buttonOpen stays disabled here; the _check call that follows every fill decides it
            // from the selection.
            linkLabelFilterClear.Enabled = true;
            textBoxSearch.Enabled = true;
            buttonFilter.Enabled = true;
            buttonGoBegin.Enabled = true;
            buttonGoEnd.Enabled = true;
            buttonGoNext.Enabled = true;
            buttonGoPrevious.Enabled = true;
            buttonCancel.Enabled = true;

            groupBoxWait.Enabled = false;
            groupBoxWait.Hide();

        }
        private void _check()
        {
            linkLabelFilterClear.Enabled = true;
            buttonOpen.Enabled = (listViewProbands.SelectedItems.Count == 1);
            buttonFilter.Enabled = (textBoxSearch.TextLength > 0);
            buttonGoBegin.Enabled = (this._Index > 0) && (this._Total > 0);
            buttonGoPrevious.Enabled = (this._Index > 0) && (this._Total > 0);
            // Next and End stay enabled while the current page does not reach the last row: with
            // 57 rows and a page of 15, index 40 is below 42, but at 42 both are disabled.
            buttonGoNext.Enabled = (this._Total > 0) && (this._Index < this._Total - _PageSize);
            buttonGoEnd.Enabled = (this._Total > 0) && (this._Index < this._Total - _PageSize);
        }

        private void buttonFilter_Click(object sender, EventArgs e)
        {
            // A new filter changes the count, so it is marked stale and paging restarts at the
            // first row.
            this._Total = -1;
            this._Index = 0;
            this._fillintable();
            this._check();
        }
        internal DB.Proband getSelectedProband()
        {
            if (listViewProbands.SelectedItems.Count != 1) return null;
            else
            {
                return listViewProbands.SelectedItems[0].Tag as DB.Proband;
            }
        }

        private void ProbandSelectForm_Shown(object sender, EventArgs e)
        {
            this._fillintable();
            this._check();
        }

        private void linkLabelFilterClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this._Total = -1;
            // Clearing the text also fires TextChanged, which runs _check before the refill.
            textBoxSearch.Text = "";
            this._fillintable();
            this._check();
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            this._check();
        }

        private void ProbandSelectForm_SizeChanged(object sender, EventArgs e)
        {
            // The page size depends on the list height, so a resize reloads the page.
            this._fillintable();
            this._check();
        }

        private void buttonGoBegin_Click(object sender, EventArgs e)
        {
            this._Index = 0;
            this._fillintable();
            this._check();
        }

        private void buttonGoPrevious_Click(object sender, EventArgs e)
        {
            this._Index = this._Index - _PageSize;
            // Clamped so paging back from near the start lands on row 0.
            if (this._Index < 0) this._Index = 0;
            this._fillintable();
            this._check();
        }
        private void buttonGoNext_Click(object sender, EventArgs e)
        {
            this._Index = this._Index + _PageSize;
            // Clamped so the last page is full: with 57 rows and a page of 15, index 30 + 15 = 45
            // becomes 42.
            if (this._Index > this._Total - _PageSize) this._Index = this._Total - _PageSize;
            this._fillintable();
            this._check();
        }

        private void buttonGoEnd_Click(object sender, EventArgs e)
        {
            this._Index = this._Total - _PageSize;
            this._fillintable();
            this._check();
        }

        private void listViewProbands_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Columns 0 and 3 clear the sort; any change of sort restarts at the first row.
            if (e.Column == 1) this._Sort = "name";
            else if (e.Column == 2) this._Sort = "uid";
            else if (e.Column == 4) this._Sort = "dob";
            else if (e.Column == 5) this._Sort = "comment";
            else this._Sort = null;
            this._Index = 0;
            this._fillintable();
            this._check();
        }

        private void listViewProbands_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._check();
        }

        private void listViewProbands_DoubleClick(object sender, EventArgs e)
        {
            this._check();
            if (listViewProbands.SelectedItems.Count == 1)
            {
                // Setting DialogResult closes the modal dialog as if Open had been pressed.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // buttonOpen's DialogResult is OK, so resetting it to None keeps the dialog open
            // unless exactly one row is selected.
            if (listViewProbands.SelectedItems.Count != 1)
            {
                this.DialogResult = DialogResult.None;
            }
        }

        private void contextMenuStripAdvanced_Opening(object sender, CancelEventArgs e)
        {
            // The menu opens only in advanced mode with exactly one row selected.
            if (! this._Engine.Config.Data.AdvancedMode)
            {
                e.Cancel = true;
            }
            else if (listViewProbands.SelectedItems.Count != 1)
            {
                e.Cancel = true;
            }
        }

        private void removeThisProbandRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewProbands.SelectedItems.Count != 1) return;
            DB.Proband P = listViewProbands.SelectedItems[0].Tag as DB.Proband;
            if (P == null) return;
            try
            {
                this._Engine.DB.RemoveRecord(P.Key);
            }
            catch (Exception ex)
            {
                // A failed removal is only logged; the list is still reloaded below.
                Diagnostics.Log.Write("W/remove", ex.Message);
            }
            
            // A removal changes the total, so the count is re-queried on the refill.
            this._Total = -1;
            this._fillintable();
            this._check();

        }

        private void exportThisProbandRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewProbands.SelectedItems.Count != 1) return;
            DB.Proband P = listViewProbands.SelectedItems[0].Tag as DB.Proband;
            if (P == null) return;
            if (this.saveFileDialogJSON.ShowDialog(this) != DialogResult.OK) return;
            // Writes the record's Json text to the chosen file.
            System.IO.File.WriteAllText(this.saveFileDialogJSON.FileName, P.Json);
        }

    }
}
