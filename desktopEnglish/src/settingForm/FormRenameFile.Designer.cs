namespace desktopEnglish.settingForm {
partial class FormRenameFile {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        textBoxFileName = new System.Windows.Forms.TextBox();
        btuOK = new System.Windows.Forms.Button();
        SuspendLayout();
        // 
        // textBoxFileName
        // 
        textBoxFileName.BackColor = System.Drawing.Color.FromArgb(42, 42, 49);
        textBoxFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        textBoxFileName.ForeColor = System.Drawing.Color.Yellow;
        textBoxFileName.Location = new System.Drawing.Point(12, 12);
        textBoxFileName.Name = "textBoxFileName";
        textBoxFileName.Size = new System.Drawing.Size(300, 34);
        textBoxFileName.TabIndex = 0;
        // 
        // btuOK
        // 
        btuOK.BackColor = System.Drawing.Color.FromArgb(42, 42, 49);
        btuOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btuOK.ForeColor = System.Drawing.Color.White;
        btuOK.Location = new System.Drawing.Point(322, 9);
        btuOK.Name = "btuOK";
        btuOK.Size = new System.Drawing.Size(95, 39);
        btuOK.TabIndex = 1;
        btuOK.Text = "确定";
        btuOK.UseVisualStyleBackColor = false;
        btuOK.Click += btuOK_Click;
        // 
        // FormRenameFile
        // 
        AcceptButton = btuOK;
        AutoScaleDimensions = new System.Drawing.SizeF(12F, 27F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.FromArgb(28, 28, 28);
        ClientSize = new System.Drawing.Size(429, 60);
        Controls.Add(btuOK);
        Controls.Add(textBoxFileName);
        Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FormRenameFile";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "重命名";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.TextBox textBoxFileName;
    private System.Windows.Forms.Button btuOK;
}
}
