namespace Growth2020
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class SetupForm
    {
        private System.Windows.Forms.CheckBox checkBoxAllowUpdates;
        private System.Windows.Forms.CheckBox checkBoxAllowTelemetry;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ToolTip toolTipPrivacy;
        private System.Windows.Forms.CheckBox checkBoxSaveCopy;
        private Button OK;
        private PictureBox pictureBox1;
        private CheckBox checkBoxAvancedMode;
        private GroupBox groupBoxAdvanced;
        private libTORTEZO.Engine _Engine;
        private Button buttonClearCSS;
        private Button buttonClearJSON;
        private Button buttonSelectCSS;
        private TextBox textBoxCSS;
        private Label label2;
        private Button buttonSelectJSON;
        private TextBox textBoxJSON;
        private Label label1;
        private OpenFileDialog openFileDialog;
        private Label label3;

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupForm));
            this.checkBoxAllowUpdates = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowTelemetry = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.checkBoxSaveCopy = new System.Windows.Forms.CheckBox();
            this.toolTipPrivacy = new System.Windows.Forms.ToolTip(this.components);
            this.OK = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBoxAvancedMode = new System.Windows.Forms.CheckBox();
            this.groupBoxAdvanced = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonClearCSS = new System.Windows.Forms.Button();
            this.buttonClearJSON = new System.Windows.Forms.Button();
            this.buttonSelectCSS = new System.Windows.Forms.Button();
            this.textBoxCSS = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonSelectJSON = new System.Windows.Forms.Button();
            this.textBoxJSON = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxAllowUpdates
            // 
            resources.ApplyResources(this.checkBoxAllowUpdates, "checkBoxAllowUpdates");
            this.checkBoxAllowUpdates.Name = "checkBoxAllowUpdates";
            this.toolTipPrivacy.SetToolTip(this.checkBoxAllowUpdates, resources.GetString("checkBoxAllowUpdates.ToolTip"));
            this.checkBoxAllowUpdates.UseVisualStyleBackColor = true;
            this.checkBoxAllowUpdates.CheckedChanged += new System.EventHandler(this.checkBoxAllowUpdates_CheckedChanged);
            // 
            // checkBoxAllowTelemetry
            // 
            resources.ApplyResources(this.checkBoxAllowTelemetry, "checkBoxAllowTelemetry");
            this.checkBoxAllowTelemetry.Name = "checkBoxAllowTelemetry";
            this.toolTipPrivacy.SetToolTip(this.checkBoxAllowTelemetry, resources.GetString("checkBoxAllowTelemetry.ToolTip"));
            this.checkBoxAllowTelemetry.UseVisualStyleBackColor = true;
            this.checkBoxAllowTelemetry.CheckedChanged += new System.EventHandler(this.checkBoxAllowTelemetry_CheckedChanged);
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.toolTipPrivacy.SetToolTip(this.linkLabel1, resources.GetString("linkLabel1.ToolTip"));
            // 
            // checkBoxSaveCopy
            // 
            resources.ApplyResources(this.checkBoxSaveCopy, "checkBoxSaveCopy");
            this.checkBoxSaveCopy.Name = "checkBoxSaveCopy";
            this.toolTipPrivacy.SetToolTip(this.checkBoxSaveCopy, resources.GetString("checkBoxSaveCopy.ToolTip"));
            this.checkBoxSaveCopy.UseVisualStyleBackColor = true;
            this.checkBoxSaveCopy.CheckedChanged += new System.EventHandler(this.checkBoxSaveCopy_CheckedChanged);
            // 
            // OK
            // 
            resources.ApplyResources(this.OK, "OK");
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Name = "OK";
            this.toolTipPrivacy.SetToolTip(this.OK, resources.GetString("OK.ToolTip"));
            this.OK.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::Growth2020.Properties.Resources.beltalor32;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.toolTipPrivacy.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // checkBoxAvancedMode
            // 
            resources.ApplyResources(this.checkBoxAvancedMode, "checkBoxAvancedMode");
            this.checkBoxAvancedMode.Name = "checkBoxAvancedMode";
            this.toolTipPrivacy.SetToolTip(this.checkBoxAvancedMode, resources.GetString("checkBoxAvancedMode.ToolTip"));
            this.checkBoxAvancedMode.UseVisualStyleBackColor = true;
            this.checkBoxAvancedMode.CheckedChanged += new System.EventHandler(this.checkBoxAvancedMode_CheckedChanged);
            // 
            // groupBoxAdvanced
            // 
            resources.ApplyResources(this.groupBoxAdvanced, "groupBoxAdvanced");
            this.groupBoxAdvanced.Controls.Add(this.label3);
            this.groupBoxAdvanced.Controls.Add(this.buttonClearCSS);
            this.groupBoxAdvanced.Controls.Add(this.buttonClearJSON);
            this.groupBoxAdvanced.Controls.Add(this.buttonSelectCSS);
            this.groupBoxAdvanced.Controls.Add(this.textBoxCSS);
            this.groupBoxAdvanced.Controls.Add(this.label2);
            this.groupBoxAdvanced.Controls.Add(this.buttonSelectJSON);
            this.groupBoxAdvanced.Controls.Add(this.textBoxJSON);
            this.groupBoxAdvanced.Controls.Add(this.label1);
            this.groupBoxAdvanced.Name = "groupBoxAdvanced";
            this.groupBoxAdvanced.TabStop = false;
            this.toolTipPrivacy.SetToolTip(this.groupBoxAdvanced, resources.GetString("groupBoxAdvanced.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTipPrivacy.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // buttonClearCSS
            // 
            resources.ApplyResources(this.buttonClearCSS, "buttonClearCSS");
            this.buttonClearCSS.Name = "buttonClearCSS";
            this.toolTipPrivacy.SetToolTip(this.buttonClearCSS, resources.GetString("buttonClearCSS.ToolTip"));
            this.buttonClearCSS.UseVisualStyleBackColor = true;
            this.buttonClearCSS.Click += new System.EventHandler(this.buttonClearCSS_Click);
            // 
            // buttonClearJSON
            // 
            resources.ApplyResources(this.buttonClearJSON, "buttonClearJSON");
            this.buttonClearJSON.Name = "buttonClearJSON";
            this.toolTipPrivacy.SetToolTip(this.buttonClearJSON, resources.GetString("buttonClearJSON.ToolTip"));
            this.buttonClearJSON.UseVisualStyleBackColor = true;
            this.buttonClearJSON.Click += new System.EventHandler(this.buttonClearJSON_Click);
            // 
            // buttonSelectCSS
            // 
            resources.ApplyResources(this.buttonSelectCSS, "buttonSelectCSS");
            this.buttonSelectCSS.Name = "buttonSelectCSS";
            this.toolTipPrivacy.SetToolTip(this.buttonSelectCSS, resources.GetString("buttonSelectCSS.ToolTip"));
            this.buttonSelectCSS.UseVisualStyleBackColor = true;
            this.buttonSelectCSS.Click += new System.EventHandler(this.buttonSelectCSS_Click);
            // 
            // textBoxCSS
            // 
            resources.ApplyResources(this.textBoxCSS, "textBoxCSS");
            this.textBoxCSS.Name = "textBoxCSS";
            this.textBoxCSS.ReadOnly = true;
            this.toolTipPrivacy.SetToolTip(this.textBoxCSS, resources.GetString("textBoxCSS.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTipPrivacy.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // buttonSelectJSON
            // 
            resources.ApplyResources(this.buttonSelectJSON, "buttonSelectJSON");
            this.buttonSelectJSON.Name = "buttonSelectJSON";
            this.toolTipPrivacy.SetToolTip(this.buttonSelectJSON, resources.GetString("buttonSelectJSON.ToolTip"));
            this.buttonSelectJSON.UseVisualStyleBackColor = true;
            this.buttonSelectJSON.Click += new System.EventHandler(this.buttonSelectJSON_Click);
            // 
            // textBoxJSON
            // 
            resources.ApplyResources(this.textBoxJSON, "textBoxJSON");
            this.textBoxJSON.Name = "textBoxJSON";
            this.textBoxJSON.ReadOnly = true;
            this.toolTipPrivacy.SetToolTip(this.textBoxJSON, resources.GetString("textBoxJSON.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTipPrivacy.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "json";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // SetupForm
            // 
            this.AcceptButton = this.OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBoxAdvanced);
            this.Controls.Add(this.checkBoxAvancedMode);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.checkBoxSaveCopy);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.checkBoxAllowTelemetry);
            this.Controls.Add(this.checkBoxAllowUpdates);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupForm";
            this.ShowInTaskbar = false;
            this.toolTipPrivacy.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxAdvanced.ResumeLayout(false);
            this.groupBoxAdvanced.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
