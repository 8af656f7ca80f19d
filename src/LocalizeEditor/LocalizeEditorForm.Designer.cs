namespace LocalizeEditor
{
    partial class LocalizeEditorForm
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
            System.Windows.Forms.DataGridViewCellStyle defaultColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newLocFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openExistingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setDefaultTemplateFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.copyDefaultToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteLocalizedFromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stringsDataGrid = new System.Windows.Forms.DataGridView();
            this.EngColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.infoBox = new System.Windows.Forms.GroupBox();
            this.templateLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stringsDataGrid)).BeginInit();
            this.infoBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(485, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newLocFileToolStripMenuItem,
            this.openExistingFileToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newLocFileToolStripMenuItem
            // 
            this.newLocFileToolStripMenuItem.Name = "newLocFileToolStripMenuItem";
            this.newLocFileToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newLocFileToolStripMenuItem.Text = "New...";
            this.newLocFileToolStripMenuItem.Click += new System.EventHandler(this.newLocFileToolStripMenuItem_Click);
            // 
            // openExistingFileToolStripMenuItem
            // 
            this.openExistingFileToolStripMenuItem.Name = "openExistingFileToolStripMenuItem";
            this.openExistingFileToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.openExistingFileToolStripMenuItem.Text = "Open...";
            this.openExistingFileToolStripMenuItem.Click += new System.EventHandler(this.openExistingFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveAsToolStripMenuItem.Text = "Save as...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setDefaultTemplateFileToolStripMenuItem,
            this.toolStripSeparator3,
            this.copyDefaultToClipboardToolStripMenuItem,
            this.pasteLocalizedFromClipboardToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // setDefaultTemplateFileToolStripMenuItem
            // 
            this.setDefaultTemplateFileToolStripMenuItem.Name = "setDefaultTemplateFileToolStripMenuItem";
            this.setDefaultTemplateFileToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.setDefaultTemplateFileToolStripMenuItem.Text = "Set Default Template File...";
            this.setDefaultTemplateFileToolStripMenuItem.Click += new System.EventHandler(this.setDefaultTemplateFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(264, 6);
            // 
            // copyDefaultToClipboardToolStripMenuItem
            // 
            this.copyDefaultToClipboardToolStripMenuItem.Name = "copyDefaultToClipboardToolStripMenuItem";
            this.copyDefaultToClipboardToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.copyDefaultToClipboardToolStripMenuItem.Text = "Copy Default Language to Clipboard";
            this.copyDefaultToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyDefaultToClipboardToolStripMenuItem_Click);
            // 
            // pasteLocalizedFromClipboardToolStripMenuItem
            // 
            this.pasteLocalizedFromClipboardToolStripMenuItem.Name = "pasteLocalizedFromClipboardToolStripMenuItem";
            this.pasteLocalizedFromClipboardToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.pasteLocalizedFromClipboardToolStripMenuItem.Text = "Paste Localized from Clipboard";
            this.pasteLocalizedFromClipboardToolStripMenuItem.Click += new System.EventHandler(this.pasteLocalizedFromClipboardToolStripMenuItem_Click);
            // 
            // stringsDataGrid
            // 
            this.stringsDataGrid.AllowUserToAddRows = false;
            this.stringsDataGrid.AllowUserToDeleteRows = false;
            this.stringsDataGrid.AllowUserToResizeRows = false;
            this.stringsDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stringsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.stringsDataGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.stringsDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.stringsDataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.stringsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.stringsDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EngColumn,
            this.LocColumn});
            this.stringsDataGrid.GridColor = System.Drawing.SystemColors.Control;
            this.stringsDataGrid.Location = new System.Drawing.Point(12, 88);
            this.stringsDataGrid.Name = "stringsDataGrid";
            this.stringsDataGrid.RowHeadersVisible = false;
            this.stringsDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.stringsDataGrid.Size = new System.Drawing.Size(461, 428);
            this.stringsDataGrid.TabIndex = 0;
            this.stringsDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.stringsDataGrid_CellDoubleClick);
            this.stringsDataGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.stringsDataGrid_CurrentCellDirtyStateChanged);
            this.stringsDataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.stringsDataGrid_CurrentCellDirtyStateChanged);
            // 
            // EngColumn
            // 
            defaultColumnStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.EngColumn.DefaultCellStyle = defaultColumnStyle;
            this.EngColumn.HeaderText = "Default";
            this.EngColumn.Name = "EngColumn";
            this.EngColumn.ReadOnly = true;
            // 
            // LocColumn
            // 
            this.LocColumn.HeaderText = "Localized";
            this.LocColumn.Name = "LocColumn";
            // 
            // infoBox
            // 
            this.infoBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.infoBox.Controls.Add(this.templateLabel);
            this.infoBox.Controls.Add(this.label2);
            this.infoBox.Controls.Add(this.fileNameLabel);
            this.infoBox.Controls.Add(this.label1);
            this.infoBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.infoBox.Location = new System.Drawing.Point(12, 27);
            this.infoBox.Name = "infoBox";
            this.infoBox.Size = new System.Drawing.Size(461, 55);
            this.infoBox.TabIndex = 1;
            this.infoBox.TabStop = false;
            // 
            // templateLabel
            // 
            this.templateLabel.AutoSize = true;
            this.templateLabel.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.templateLabel.Location = new System.Drawing.Point(173, 30);
            this.templateLabel.Name = "templateLabel";
            this.templateLabel.Size = new System.Drawing.Size(28, 14);
            this.templateLabel.TabIndex = 3;
            this.templateLabel.Text = "...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Default Language File:";
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileNameLabel.Location = new System.Drawing.Point(173, 16);
            this.fileNameLabel.Name = "fileNameLabel";
            this.fileNameLabel.Size = new System.Drawing.Size(28, 14);
            this.fileNameLabel.TabIndex = 1;
            this.fileNameLabel.Text = "...";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Current File:";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "loc";
            this.openFileDialog.Filter = "Loc files|*.loc";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "loc";
            this.saveFileDialog.Filter = "Loc files|*.loc";
            // 
            // LocalizeEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 528);
            this.Controls.Add(this.infoBox);
            this.Controls.Add(this.stringsDataGrid);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "LocalizeEditorForm";
            this.Text = "Localize Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LocalizeEditorForm_FormClosing);
            this.Load += new System.EventHandler(this.LocalizeEditorForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stringsDataGrid)).EndInit();
            this.infoBox.ResumeLayout(false);
            this.infoBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.DataGridView stringsDataGrid;
        private System.Windows.Forms.ToolStripMenuItem newLocFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openExistingFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.GroupBox infoBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label fileNameLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label templateLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setDefaultTemplateFileToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn EngColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocColumn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem copyDefaultToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteLocalizedFromClipboardToolStripMenuItem;
    }
}
