using System;
using System.IO;
using System.Windows.Forms;

namespace desktopEnglish.settingForm {
/// <summary>
/// Asks for a new name for the file; OK renames it on disk and raises getRenameFileName with the
/// new bare name.
/// </summary>
public partial class FormRenameFile : Form {
    public event Action<string> getRenameFileName;
    private string directoryPath;
    private string fileName;

    public FormRenameFile(string directoryPath, string fileName) {
        InitializeComponent();
        this.directoryPath = directoryPath;
        this.fileName = fileName;
        textBoxFileName.Text = fileName;
    }

    private void btuOK_Click(object sender, EventArgs e) {
        if (textBoxFileName.Text != "") {
            File.Move(Path.Combine(directoryPath, fileName), Path.Combine(directoryPath, textBoxFileName.Text));
            getRenameFileName?.Invoke(textBoxFileName.Text);
            Close();
        }
    }
}
}
