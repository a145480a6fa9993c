/*
 * A settings window for editing word files in one folder. The left checked list shows the folder's
 * file names, and the rich text box shows the lines of the one checked file. The text is written
 * back as plain text before the folder changes, before another file is checked, before a rename,
 * and when the form closes. On load the saved WordSetting restores the folder and file, and on
 * close they are stored again. The context menu creates, renames and deletes files and opens the
 * folder in Explorer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using desktopEnglish.utils;
using desktopEnglish.entity;

namespace desktopEnglish.settingForm {
public partial class FormWord : Form {
    private WordSetting wordSetting;
    private List<string> fileNameList = new List<string>();

    public FormWord() {
        InitializeComponent();
    }

    private void btuSelectFolder_Click(object sender, EventArgs e) {
        // saveFile runs before textBoxFilePath changes, because it builds its path from that box;
        // the current text therefore lands in the old folder.
        FolderBrowserDialog f = new FolderBrowserDialog();
        if(f.ShowDialog() == DialogResult.OK) {
            saveFile();
            textBoxFilePath.Text = f.SelectedPath;
            GetFileNameList(f.SelectedPath);
        }
    }

    /// <summary>
    /// Replaces the list's entries with the names returned for the directory.
    /// </summary>
    private void GetFileNameList(string directoryPath) {
        fileNameList = FileUtil.getFileName(directoryPath);
        if(checkListWordFile.Items.Count > 0) {
            checkListWordFile.Items.Clear();
        }
        foreach (var item in fileNameList) {
            checkListWordFile.Items.Add(item);
        }
    }

    /// <summary>
    /// ItemCheck fires before the new state is applied, so saveFile still sees the previously
    /// checked file and saves the old text there before the new file is loaded. Unchecking every
    /// other index keeps at most one file checked.
    /// </summary>
    private void checkListWordFile_ItemCheck(object sender, ItemCheckEventArgs e) {
        for (int i = 0; i < checkListWordFile.Items.Count; i++) {
            if (i != e.Index) {
                checkListWordFile.SetItemCheckState(i, CheckState.Unchecked);
            }
        }
        saveFile();
        List<string> list = ReadWord.getAllWord(textBoxFilePath.Text + "\\" + checkListWordFile.Items[e.Index]?.ToString());
        richTBWord.Lines = list.ToArray();
    }

    /// <summary>
    /// The context-menu handlers are attached here, not in the designer code.
    /// </summary>
    private void FormWord_Load(object sender, EventArgs e) {
        //右键菜单绑定事件
        newFile.Click += NewFile_Click;
        renameFile.Click += RenameFile_Click;
        deleteFile.Click += DeleteFile_Click;
        openDic.Click += OpenDic_Click;
        //应用文件夹配置
        wordSetting = UtilSerialize.DeserializeFromFile(FinalStrPath.WordConfigPath) as WordSetting;
        if (wordSetting != null) {
            textBoxFilePath.Text = wordSetting.WordDirectoryPath;
            GetFileNameList(wordSetting.WordDirectoryPath);
            // Checks the first item, then the saved name. Checking the saved name unchecks the
            // others. For example, with a.txt and b.txt and a saved name of b.txt, b.txt ends up
            // the only checked file. If the saved name is not found, a.txt stays checked.
            if (checkListWordFile.Items.Count > 0) {
                checkListWordFile.SetItemCheckState(0, CheckState.Checked);
            }
            for (int i = 0; i < checkListWordFile.Items.Count; i++) {
                if (checkListWordFile.Items[i].ToString().Equals(wordSetting.WordFileName)) {
                    checkListWordFile.SetItemCheckState(i, CheckState.Checked);
                }
            }
        }
       

    }

    private void RenameFile_Click(object sender, EventArgs e) {
        if (textBoxFilePath.Text !="" && checkListWordFile.CheckedItems.Count > 0) {
            // Saves under the old name before the rename dialog runs.
            saveFile();
            FormRenameFile f = new FormRenameFile(textBoxFilePath.Text, checkListWordFile.CheckedItems[0].ToString());
            f.getRenameFileName += FormRenameFile_getRenameFileName;
            f.ShowDialog();
            f.Dispose();
        }
    }

    /// <summary>
    /// Called with the new name. It drops the old checked entry, adds the new name at the end of
    /// the list and checks it, which loads that file.
    /// </summary>
    private void FormRenameFile_getRenameFileName(string fileName) {
        checkListWordFile.Items.Remove(checkListWordFile.CheckedItems[0]);
        checkListWordFile.Items.Add(fileName);
        for (int i = 0; i < checkListWordFile.Items.Count; i++) {
            if (checkListWordFile.Items[i].ToString().Equals(fileName)) {
                checkListWordFile.SetItemCheckState(i, CheckState.Checked);
            }
        }
    }

    private void OpenDic_Click(object sender, EventArgs e) {
        if(textBoxFilePath.Text != "" && System.IO.Directory.Exists(textBoxFilePath.Text)) {
            System.Diagnostics.Process.Start("explorer.exe", "\"" + textBoxFilePath.Text + "\"");
        }
    }

    /// <summary>
    /// Deletes the checked file on disk, then removes it from the list.
    /// </summary>
    private void DeleteFile_Click(object sender, EventArgs e) {
        if (textBoxFilePath.Text != "" && checkListWordFile.CheckedItems.Count > 0) {
            System.IO.File.Delete(textBoxFilePath.Text + "\\" + checkListWordFile.CheckedItems[0]?.ToString());
            checkListWordFile.Items.Remove(checkListWordFile.CheckedItems[0]);

        }
    }

    private void NewFile_Click(object sender, EventArgs e) {
        if (textBoxFilePath.Text != "") {
            FormNewFile f = new FormNewFile(textBoxFilePath.Text);
            f.getFileName += FormNewFile_getFileName;
            f.ShowDialog();
            f.Dispose();
        }
    }

    /// <summary>
    /// The new name is added unchecked, so the text box keeps showing the current file.
    /// </summary>
    private void FormNewFile_getFileName(string fileName) {
        checkListWordFile.Items.Add(fileName);
    }

    /// <summary>
    /// Writes the text box under the first checked file name. When nothing is checked, nothing is
    /// written.
    /// </summary>
    private void saveFile() {
        if (checkListWordFile.CheckedItems.Count > 0) {
            richTBWord.SaveFile(textBoxFilePath.Text + "\\" + checkListWordFile.CheckedItems[0].ToString(), RichTextBoxStreamType.PlainText);
        }
    }

    private void FormWord_FormClosing(object sender, FormClosingEventArgs e) {
        //保存文件
        saveFile();
        //记录文件夹
        if(wordSetting == null) {
            wordSetting = new WordSetting();
        }
        wordSetting.WordDirectoryPath = textBoxFilePath.Text;
        // The stored file name is the checked item if there is one, otherwise the first item, or
        // "" when the list is empty.
        if (checkListWordFile.CheckedItems.Count > 0) {
            wordSetting.WordFileName = checkListWordFile.CheckedItems[0].ToString();
        } else {
            wordSetting.WordFileName = checkListWordFile.Items.Count > 0 ? checkListWordFile.Items[0].ToString() : "";
        }
        UtilSerialize.SerializeToFile(wordSetting, FinalStrPath.WordConfigPath);
    }
}
}
