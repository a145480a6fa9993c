using System.Collections.Generic;
using System.IO;

namespace desktopEnglish.utils {
public class FileUtil {

    /// <summary>
    /// Returns the bare names of the files in the folder; an empty or missing folder gives an
    /// empty list.
    /// </summary>
    public static List<string> getFileName(string directoryPath) {
        List<string> list = new List<string>();
        if (Directory.Exists(directoryPath)) {
            foreach (string path in Directory.GetFiles(directoryPath)) {
                list.Add(Path.GetFileName(path));
            }
        }
        return list;
    }
}
}
