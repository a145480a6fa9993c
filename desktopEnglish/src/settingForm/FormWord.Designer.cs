namespace desktopEnglish.settingForm {
public partial class FormWord : System.Windows.Forms.Form {
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
            components = new System.ComponentModel.Container();
            checkListWordFile = new System.Windows.Forms.CheckedListBox();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            newFile = new System.Windows.Forms.ToolStripMenuItem();
            renameFile = new System.Windows.Forms.ToolStripMenuItem();
            deleteFile = new System.Windows.Forms.ToolStripMenuItem();
            openDic = new System.Windows.Forms.ToolStripMenuItem();
            richTBWord = new System.Windows.Forms.RichTextBox();
            textBoxFilePath = new System.Windows.Forms.TextBox();
            btuSelectFolder = new System.Windows.Forms.Button();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // checkListWordFile
            // 
            checkListWordFile.BackColor = System.Drawing.Color.FromArgb(52, 52, 56);
            checkListWordFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            checkListWordFile.ContextMenuStrip = contextMenuStrip1;
            checkListWordFile.Dock = System.Windows.Forms.DockStyle.Left;
            checkListWordFile.FormattingEnabled = true;
            checkListWordFile.HorizontalScrollbar = true;
            checkListWordFile.Location = new System.Drawing.Point(0, 0);
            checkListWordFile.Name = "checkListWordFile";
            checkListWordFile.Size = new System.Drawing.Size(181, 536);
            checkListWordFile.TabIndex = 0;
            checkListWordFile.ItemCheck += checkListWordFile_ItemCheck;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { newFile, renameFile, deleteFile, openDic });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(154, 100);
            // 
            // newFile
            // 
            newFile.Name = "newFile";
            newFile.Size = new System.Drawing.Size(153, 24);
            newFile.Text = "新建";
            // 
            // renameFile
            // 
            renameFile.Name = "renameFile";
            renameFile.Size = new System.Drawing.Size(153, 24);
            renameFile.Text = "重命名";
            // 
            // deleteFile
            // 
            deleteFile.Name = "deleteFile";
            deleteFile.Size = new System.Drawing.Size(153, 24);
            deleteFile.Text = "删除";
            // 
            // openDic
            // 
            openDic.Name = "openDic";
            openDic.Size = new System.Drawing.Size(153, 24);
            openDic.Text = "打开文件夹";
            // 
            // richTBWord
            // 
            richTBWord.BackColor = System.Drawing.Color.FromArgb(42, 42, 49);
            richTBWord.BorderStyle = System.Windows.Forms.BorderStyle.None;
            richTBWord.Dock = System.Windows.Forms.DockStyle.Bottom;
            richTBWord.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            richTBWord.ForeColor = System.Drawing.Color.Yellow;
            richTBWord.Location = new System.Drawing.Point(181, 95);
            richTBWord.Name = "richTBWord";
            richTBWord.Size = new System.Drawing.Size(728, 441);
            richTBWord.TabIndex = 1;
            richTBWord.Text = "";
            // 
            // textBoxFilePath
            // 
            textBoxFilePath.BackColor = System.Drawing.Color.FromArgb(42, 42, 49);
            textBoxFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxFilePath.ForeColor = System.Drawing.Color.Yellow;
            textBoxFilePath.Location = new System.Drawing.Point(187, 27);
            textBoxFilePath.Name = "textBoxFilePath";
            textBoxFilePath.ReadOnly = true;
            textBoxFilePath.Size = new System.Drawing.Size(514, 34);
            textBoxFilePath.TabIndex = 5;
            // 
            // btuSelectFolder
            // 
            btuSelectFolder.BackColor = System.Drawing.Color.FromArgb(42, 42, 49);
            btuSelectFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btuSelectFolder.ForeColor = System.Drawing.Color.White;
            btuSelectFolder.Location = new System.Drawing.Point(721, 22);
            btuSelectFolder.Name = "btuSelectFolder";
            btuSelectFolder.Size = new System.Drawing.Size(95, 39);
            btuSelectFolder.TabIndex = 6;
            btuSelectFolder.Text = "文件夹";
            btuSelectFolder.UseVisualStyleBackColor = false;
            btuSelectFolder.Click += btuSelectFolder_Click;
            // 
            // FormWord
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(12F, 27F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(28, 28, 28);
            ClientSize = new System.Drawing.Size(909, 536);
            Controls.Add(btuSelectFolder);
            Controls.Add(textBoxFilePath);
            Controls.Add(richTBWord);
            Controls.Add(checkListWordFile);
            Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "FormWord";
            Text = "FormWord";
            FormClosing += FormWord_FormClosing;
            Load += FormWord_Load;
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox richTBWord;
        private System.Windows.Forms.TextBox textBoxFilePath;
        private System.Windows.Forms.Button btuSelectFolder;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem newFile;
        private System.Windows.Forms.ToolStripMenuItem deleteFile;
        private System.Windows.Forms.ToolStripMenuItem openDic;
        public System.Windows.Forms.CheckedListBox checkListWordFile;
        private System.Windows.Forms.ToolStripMenuItem renameFile;
    }
}
