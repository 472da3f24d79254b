namespace Growth2020
{
    partial class ProbandSelectForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProbandSelectForm));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonGoEnd = new System.Windows.Forms.Button();
            this.buttonGoPrevious = new System.Windows.Forms.Button();
            this.buttonGoNext = new System.Windows.Forms.Button();
            this.buttonGoBegin = new System.Windows.Forms.Button();
            this.listViewProbands = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripAdvanced = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeThisProbandRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportThisProbandRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonFilter = new System.Windows.Forms.Button();
            this.groupBoxWait = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabelFilterClear = new System.Windows.Forms.LinkLabel();
            this.labelCount = new System.Windows.Forms.Label();
            this.saveFileDialogJSON = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStripAdvanced.SuspendLayout();
            this.groupBoxWait.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxSearch
            // 
            resources.ApplyResources(this.textBoxSearch, "textBoxSearch");
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // buttonOpen
            // 
            resources.ApplyResources(this.buttonOpen, "buttonOpen");
            this.buttonOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonGoEnd
            // 
            resources.ApplyResources(this.buttonGoEnd, "buttonGoEnd");
            this.buttonGoEnd.Name = "buttonGoEnd";
            this.buttonGoEnd.UseVisualStyleBackColor = true;
            this.buttonGoEnd.Click += new System.EventHandler(this.buttonGoEnd_Click);
            // 
            // buttonGoPrevious
            // 
            resources.ApplyResources(this.buttonGoPrevious, "buttonGoPrevious");
            this.buttonGoPrevious.Name = "buttonGoPrevious";
            this.buttonGoPrevious.UseVisualStyleBackColor = true;
            this.buttonGoPrevious.Click += new System.EventHandler(this.buttonGoPrevious_Click);
            // 
            // buttonGoNext
            // 
            resources.ApplyResources(this.buttonGoNext, "buttonGoNext");
            this.buttonGoNext.Name = "buttonGoNext";
            this.buttonGoNext.UseVisualStyleBackColor = true;
            this.buttonGoNext.Click += new System.EventHandler(this.buttonGoNext_Click);
            // 
            // buttonGoBegin
            // 
            resources.ApplyResources(this.buttonGoBegin, "buttonGoBegin");
            this.buttonGoBegin.Name = "buttonGoBegin";
            this.buttonGoBegin.UseVisualStyleBackColor = true;
            this.buttonGoBegin.Click += new System.EventHandler(this.buttonGoBegin_Click);
            // 
            // listViewProbands
            // 
            resources.ApplyResources(this.listViewProbands, "listViewProbands");
            this.listViewProbands.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listViewProbands.ContextMenuStrip = this.contextMenuStripAdvanced;
            this.listViewProbands.FullRowSelect = true;
            this.listViewProbands.GridLines = true;
            this.listViewProbands.HideSelection = false;
            this.listViewProbands.Name = "listViewProbands";
            this.listViewProbands.Scrollable = false;
            this.listViewProbands.ShowGroups = false;
            this.listViewProbands.UseCompatibleStateImageBehavior = false;
            this.listViewProbands.View = System.Windows.Forms.View.Details;
            this.listViewProbands.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewProbands_ColumnClick);
            this.listViewProbands.SelectedIndexChanged += new System.EventHandler(this.listViewProbands_SelectedIndexChanged);
            this.listViewProbands.DoubleClick += new System.EventHandler(this.listViewProbands_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // contextMenuStripAdvanced
            // 
            resources.ApplyResources(this.contextMenuStripAdvanced, "contextMenuStripAdvanced");
            this.contextMenuStripAdvanced.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeThisProbandRecordToolStripMenuItem,
            this.exportThisProbandRecordToolStripMenuItem});
            this.contextMenuStripAdvanced.Name = "contextMenuStripAdvanced";
            this.contextMenuStripAdvanced.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripAdvanced_Opening);
            // 
            // removeThisProbandRecordToolStripMenuItem
            // 
            resources.ApplyResources(this.removeThisProbandRecordToolStripMenuItem, "removeThisProbandRecordToolStripMenuItem");
            this.removeThisProbandRecordToolStripMenuItem.Name = "removeThisProbandRecordToolStripMenuItem";
            this.removeThisProbandRecordToolStripMenuItem.Click += new System.EventHandler(this.removeThisProbandRecordToolStripMenuItem_Click);
            // 
            // exportThisProbandRecordToolStripMenuItem
            // 
            resources.ApplyResources(this.exportThisProbandRecordToolStripMenuItem, "exportThisProbandRecordToolStripMenuItem");
            this.exportThisProbandRecordToolStripMenuItem.Name = "exportThisProbandRecordToolStripMenuItem";
            this.exportThisProbandRecordToolStripMenuItem.Click += new System.EventHandler(this.exportThisProbandRecordToolStripMenuItem_Click);
            // 
            // buttonFilter
            // 
            resources.ApplyResources(this.buttonFilter, "buttonFilter");
            this.buttonFilter.Name = "buttonFilter";
            this.buttonFilter.UseVisualStyleBackColor = true;
            this.buttonFilter.Click += new System.EventHandler(this.buttonFilter_Click);
            // 
            // groupBoxWait
            // 
            resources.ApplyResources(this.groupBoxWait, "groupBoxWait");
            this.groupBoxWait.Controls.Add(this.label2);
            this.groupBoxWait.Name = "groupBoxWait";
            this.groupBoxWait.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // linkLabelFilterClear
            // 
            resources.ApplyResources(this.linkLabelFilterClear, "linkLabelFilterClear");
            this.linkLabelFilterClear.Name = "linkLabelFilterClear";
            this.linkLabelFilterClear.TabStop = true;
            this.linkLabelFilterClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelFilterClear_LinkClicked);
            // 
            // labelCount
            // 
            resources.ApplyResources(this.labelCount, "labelCount");
            this.labelCount.Name = "labelCount";
            // 
            // saveFileDialogJSON
            // 
            this.saveFileDialogJSON.DefaultExt = "json";
            resources.ApplyResources(this.saveFileDialogJSON, "saveFileDialogJSON");
            // 
            // ProbandSelectForm
            // 
            this.AcceptButton = this.buttonOpen;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.linkLabelFilterClear);
            this.Controls.Add(this.groupBoxWait);
            this.Controls.Add(this.buttonFilter);
            this.Controls.Add(this.listViewProbands);
            this.Controls.Add(this.buttonGoBegin);
            this.Controls.Add(this.buttonGoNext);
            this.Controls.Add(this.buttonGoPrevious);
            this.Controls.Add(this.buttonGoEnd);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProbandSelectForm";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.ProbandSelectForm_Shown);
            this.SizeChanged += new System.EventHandler(this.ProbandSelectForm_SizeChanged);
            this.contextMenuStripAdvanced.ResumeLayout(false);
            this.groupBoxWait.ResumeLayout(false);
            this.groupBoxWait.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonGoEnd;
        private System.Windows.Forms.Button buttonGoPrevious;
        private System.Windows.Forms.Button buttonGoNext;
        private System.Windows.Forms.Button buttonGoBegin;
        private System.Windows.Forms.ListView listViewProbands;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button buttonFilter;
        private System.Windows.Forms.GroupBox groupBoxWait;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabelFilterClear;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAdvanced;
        private System.Windows.Forms.ToolStripMenuItem removeThisProbandRecordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportThisProbandRecordToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialogJSON;
    }
}
