using System;
using System.IO;

namespace desktopEnglish.utils {
public class FinalStrPath {
    // The WordSetting is kept beside the program.
    public static readonly string WordConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WordSetting.dat");
}
}
