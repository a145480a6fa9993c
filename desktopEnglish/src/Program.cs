/*
 * Starts the program by running FormWord as its main window.
 */
using System;
using System.Windows.Forms;
using desktopEnglish.settingForm;

namespace desktopEnglish {
static class Program {
    [STAThread]
    static void Main() {
        Application.Run(new FormWord());
    }
}
}
