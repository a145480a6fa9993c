using System;
using System.IO;
using System.Windows.Forms;

namespace desktopEnglish.settingForm {
/// <summary>
/// Asks for a file name; OK creates the empty file in the folder and raises getFileName with the
/// bare name.
/// </summary>
public partial class FormNewFile : Form {
    public event Action<string> getFileName;
    private string directoryPath;

    public FormNewFile(string directoryPath) {
        InitializeComponent();
        this.directoryPath = directoryPath;
    }

    private void btuOK_Click(object sender, EventArgs e) {
        if (textBoxFileName.Text != "") {
            // CreateNew leaves an existing file with that name untouched.
            new FileStream(Path.Combine(directoryPath, textBoxFileName.Text), FileMode.CreateNew).Close();
            getFileName?.Invoke(textBoxFileName.Text);
            Close();
        }
    }
}
}
