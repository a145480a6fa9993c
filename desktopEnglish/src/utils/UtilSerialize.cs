using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace desktopEnglish.utils {
public class UtilSerialize {

    public static void SerializeToFile(object obj, string path) {
        using (FileStream stream = new FileStream(path, FileMode.Create)) {
            new BinaryFormatter().Serialize(stream, obj);
        }
    }

    /// <summary>
    /// Returns null when there is no file yet, as at the first start.
    /// </summary>
    public static object DeserializeFromFile(string path) {
        if (!File.Exists(path)) {
            return null;
        }
        using (FileStream stream = new FileStream(path, FileMode.Open)) {
            return new BinaryFormatter().Deserialize(stream);
        }
    }
}
}
