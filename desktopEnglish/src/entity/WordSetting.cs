/*
 * A serializable pair, the folder holding word files and the chosen file's name. FormWord reads it
 * on load and writes it on close.
 */
using System;

namespace desktopEnglish.entity {

[Serializable]
public class WordSetting {
    private string wordDirectoryPath;
    private string wordFileName;
    public WordSetting() {
    }

    public WordSetting(string wordDirectoryPath, string wordFileName) {
        this.wordDirectoryPath = wordDirectoryPath;
        this.wordFileName = wordFileName;
    }

    public string WordDirectoryPath {
        get => wordDirectoryPath;
        set => wordDirectoryPath = value;
    }

    public string WordFileName {
        get => wordFileName;
        set => wordFileName = value;
    }

}
}
