/*
 * Tests FormWord end to end by building a temporary folder with two word files, starting the form
 * over a saved WordSetting and clicking its controls and menu items. Private controls and fields
 * are reached by reflection through get, and modal dialogs are answered by whenShown, which must
 * be armed before the click that opens them. The setting file at FinalStrPath.WordConfigPath is
 * deleted on both setup and teardown, so every test starts without one. Later tests also check
 * that RoutineSetting survives serialization and that the resource bitmaps load.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using desktopEnglish.entity;
using desktopEnglish.settingForm;
using desktopEnglish.utils;
using Xunit;

// The forms share one display and FormWord one setting file.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormWordTests : IDisposable {
    /// <summary>
    /// A fresh random folder for each test instance, removed with its contents in Dispose.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private FormWord form;

    public FormWordTests() {
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "a.txt"), "apple\nant");
        File.WriteAllText(Path.Combine(dir, "b.txt"), "bee");
        File.Delete(FinalStrPath.WordConfigPath);
    }

    public void Dispose() {
        form?.Dispose();
        Directory.Delete(dir, true);
        File.Delete(FinalStrPath.WordConfigPath);
    }

    /// <summary>Starts FormWord as the program does, with a saved folder and file when given.</summary>
    private void start(string directoryPath = null, string fileName = null) {
        if (directoryPath != null) {
            // Written before the form is built, because FormWord reads the setting while starting.
            UtilSerialize.SerializeToFile(new WordSetting(directoryPath, fileName), FinalStrPath.WordConfigPath);
        }
        form = new FormWord();
        form.Show();
    }

    private T get<T>(string name) {
        // Looks up a private instance field of FormWord by name; a wrong name leaves GetField
        // returning null and throws here.
        return (T)typeof(FormWord).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private string[] items() {
        return form.checkListWordFile.Items.Cast<object>().Select(i => i.ToString()).ToArray();
    }

    private string[] checkedItems() {
        return form.checkListWordFile.CheckedItems.Cast<object>().Select(i => i.ToString()).ToArray();
    }

    /// <summary>Runs answer on the first open form that matches, once a modal loop shows it.</summary>
    internal static void whenShown(Func<Form, bool> match, Action<Form> answer) {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) => {
            // The timer ticks on the UI thread, including inside a dialog's modal loop, and takes
            // the first open form that matches; stopping it before calling answer makes the answer
            // run only once.
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
            if (f != null) {
                timer.Stop();
                answer(f);
            }
        };
        timer.Start();
    }

    private static void answer(Form dialog, string fileName) {
        // Fills the dialog's name box and clicks its OK button, both found by control name.
        dialog.Controls["textBoxFileName"].Text = fileName;
        ((Button)dialog.Controls["btuOK"]).PerformClick();
    }

    [Fact]
    public void StartShowsTheSavedFolderAndChecksTheSavedFile() {
        start(dir, "b.txt");
        Assert.Equal(dir, get<TextBox>("textBoxFilePath").Text);
        // Listing order is not relied on, so the names are sorted before comparing.
        Assert.Equal(new[] { "a.txt", "b.txt" }, items().OrderBy(n => n));
        Assert.Equal(new[] { "b.txt" }, checkedItems());
        Assert.Equal(new[] { "bee" }, get<RichTextBox>("richTBWord").Lines);
        form.Dispose();

        // A saved name that is gone falls back to the first file.
        start(dir, "gone.txt");
        // Compares against whatever is listed first rather than a fixed name.
        Assert.Equal(new[] { items()[0] }, checkedItems());
        form.Dispose();

        // No folder was chosen before closing: nothing is listed.
        start("", "");
        Assert.Empty(items());
        form.Dispose();

        // First start: no setting file yet.
        File.Delete(FinalStrPath.WordConfigPath);
        start();
        Assert.Equal("", get<TextBox>("textBoxFilePath").Text);
    }

    [Fact]
    public void FolderButtonListsThePickedFolder() {
        string other = Path.Combine(dir, "other");
        Directory.CreateDirectory(other);
        File.WriteAllText(Path.Combine(other, "c.txt"), "cat");
        start(dir, "a.txt");
        get<RichTextBox>("richTBWord").Text = "axe";
        whenShown(f => f.GetType().Name == "DialogForm", f => {
            // The shown DialogForm's private owner field holds the FolderBrowserDialog; setting
            // SelectedPath and then DialogResult OK closes it as if the other folder had been
            // picked.
            FolderBrowserDialog dialog = (FolderBrowserDialog)f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            dialog.SelectedPath = other;
            f.DialogResult = DialogResult.OK;
        });
        get<Button>("btuSelectFolder").PerformClick();
        Assert.Equal(other, get<TextBox>("textBoxFilePath").Text);
        Assert.Equal(new[] { "c.txt" }, items());
        // The file checked in the folder left keeps the edits.
        Assert.Equal("axe", File.ReadAllText(Path.Combine(dir, "a.txt")));
    }

    [Fact]
    public void CheckingAnotherFileSavesTheOneLeft() {
        start(dir, "a.txt");
        Assert.Equal(new[] { "apple", "ant" }, get<RichTextBox>("richTBWord").Lines);
        get<RichTextBox>("richTBWord").Text = "apple\nant\narm";
        // Checking b.txt by index leaves it the only checked item, so the form keeps at most one
        // file checked.
        form.checkListWordFile.SetItemCheckState(Array.IndexOf(items(), "b.txt"), CheckState.Checked);
        Assert.Equal(new[] { "b.txt" }, checkedItems());
        Assert.Equal(new[] { "bee" }, get<RichTextBox>("richTBWord").Lines);
        Assert.Equal(new[] { "apple", "ant", "arm" }, File.ReadAllLines(Path.Combine(dir, "a.txt")));
    }

    [Fact]
    public void NewFileIsCreatedAndListed() {
        start(dir, "a.txt");
        int filesAfterEmptyName = -1;
        whenShown(f => f is FormNewFile, f => {
            // An empty name creates nothing and leaves the dialog open.
            ((Button)f.Controls["btuOK"]).PerformClick();
            // Two files still means the empty name created nothing; the same dialog, still open,
            // is then answered with c.txt.
            filesAfterEmptyName = Directory.GetFiles(dir).Length;
            answer(f, "c.txt");
        });
        get<ToolStripMenuItem>("newFile").PerformClick();
        Assert.Equal(2, filesAfterEmptyName);
        Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
        // The new file is listed last.
        Assert.Equal("c.txt", items().Last());
    }

    [Fact]
    public void RenameMovesTheFileAndChecksItsNewName() {
        start(dir, "a.txt");
        get<RichTextBox>("richTBWord").Text = "apple\nant\narm";
        whenShown(f => f is FormRenameFile, f => answer(f, "z.txt"));
        get<ToolStripMenuItem>("renameFile").PerformClick();
        Assert.False(File.Exists(Path.Combine(dir, "a.txt")));
        Assert.Equal(new[] { "b.txt", "z.txt" }, items());
        Assert.Equal(new[] { "z.txt" }, checkedItems());
        // The edits made before the rename are kept.
        Assert.Equal(new[] { "apple", "ant", "arm" }, get<RichTextBox>("richTBWord").Lines);
    }

    [Fact]
    public void DeleteRemovesTheCheckedFile() {
        start(dir, "a.txt");
        get<ToolStripMenuItem>("deleteFile").PerformClick();
        Assert.False(File.Exists(Path.Combine(dir, "a.txt")));
        Assert.Equal(new[] { "b.txt" }, items());
    }

    [Fact]
    public void OpenFolderHandsItToExplorer() {
        // An explorer.exe of the test's own, first on PATH, writes down what it was given.
        string bin = Path.Combine(dir, "bin");
        Directory.CreateDirectory(bin);
        string explorer = Path.Combine(bin, "explorer.exe");
        // A shell script named explorer.exe records its first argument in a file next to itself,
        // named after its own path with .args added.
        File.WriteAllText(explorer, "#!/bin/sh\necho \"$1\" > \"$0.args\"\n");
        System.Diagnostics.Process.Start("chmod", "+x " + explorer).WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        // Prepending the bin folder with a colon separator makes the script the first explorer
        // found; the old PATH is restored in finally.
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        try {
            start(dir, "a.txt");
            get<ToolStripMenuItem>("openDic").PerformClick();
            // The script runs in its own process, so the args file is polled for up to about 5 s.
            for (int i = 0; i < 100 && !File.Exists(explorer + ".args"); i++) {
                Thread.Sleep(50);
            }
            // echo ends its output with a newline.
            Assert.Equal(dir + "\n", File.ReadAllText(explorer + ".args"));
        } finally {
            Environment.SetEnvironmentVariable("PATH", path);
        }
    }

    [Fact]
    public void ClosingSavesTheTextAndTheSetting() {
        start(dir, "a.txt");
        get<RichTextBox>("richTBWord").Text = "axe";
        form.Close();
        Assert.Equal("axe", File.ReadAllText(Path.Combine(dir, "a.txt")));
        // Reads the setting back as the next start would, to check that the folder and file name
        // were saved on close.
        WordSetting setting = (WordSetting)UtilSerialize.DeserializeFromFile(FinalStrPath.WordConfigPath);
        Assert.Equal(dir, setting.WordDirectoryPath);
        Assert.Equal("a.txt", setting.WordFileName);

        // With nothing checked, the first listed file is remembered.
        start(dir, "a.txt");
        // After a.txt is deleted nothing is checked, so closing must fall back to b.txt, the only
        // file left.
        get<ToolStripMenuItem>("deleteFile").PerformClick();
        form.Close();
        Assert.Equal("b.txt", ((WordSetting)UtilSerialize.DeserializeFromFile(FinalStrPath.WordConfigPath)).WordFileName);
    }

    [Fact]
    public void RoutineSettingComesBackFromItsFile() {
        string path = Path.Combine(dir, "routine.dat");
        // Round trip of the defaults from initRoutineSetting through a file in the test folder.
        UtilSerialize.SerializeToFile(RoutineSetting.initRoutineSetting(), path);
        RoutineSetting setting = (RoutineSetting)UtilSerialize.DeserializeFromFile(path);
        Assert.Equal(18, setting.Font.Size);
        Assert.Equal(Color.FromArgb(55, 152, 212), setting.FontColor);
        Assert.Equal(Color.FromArgb(30, 30, 30), setting.BackColor);
        Assert.Equal(5, setting.Speed);
        Assert.Equal(0.5, setting.Opacity);
    }

    [Fact]
    public void ResourceBitmapsLoad() {
        Type resources = typeof(FormWord).Assembly.GetType("desktopEnglish.Properties.Resources");
        // The Resources properties are non-public and static, so each is read by reflection and
        // must come back as a Bitmap.
        foreach (string name in new[] { "sh", "设_置" }) {
            Assert.IsType<Bitmap>(resources.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        }
    }
}
