using System.Collections.Generic;
using System.IO;
using System.Text;

namespace desktopEnglish.utils {
public class ReadWord {

    /// <summary>
    /// Returns the lines of the file, read in the system's default encoding, which is the one
    /// RichTextBox.SaveFile writes as plain text.
    /// </summary>
    public static List<string> getAllWord(string filePath) {
        return new List<string>(File.ReadAllLines(filePath, Encoding.Default));
    }
}
}
