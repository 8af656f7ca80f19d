using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace LocalizeEditor
{
    public partial class LocalizeEditorForm : Form
    {
        private IniFile iniFile;

        private string currentFileName = "";
        private string defaultLanguageFileName = "";
        private bool hasChanges = false;

        public LocalizeEditorForm()
        {
            InitializeComponent();

            string exePath = Assembly.GetEntryAssembly().Location;

            // Both dialogs start in the executable's folder.
            saveFileDialog.InitialDirectory    = Path.GetDirectoryName(exePath);
            openFileDialog.InitialDirectory    = Path.GetDirectoryName(exePath);
        }

        private struct RowInfo
        {
            public string             DefaultString;
            public string             LocalizedString;

            public string             GetStringValue(EColumn column)
            {
                switch (column )
                {
                    case EColumn.EColumn_Default   : return DefaultString;
                    case EColumn.EColumn_Localized : return LocalizedString;
                    
                    // Any other column reads as an empty string.
                    default : return "";
                }
            }
        }

        private void LoadSettings()
        {
            iniFile = new IniFile("LocEditor");

            CurrentFileName = "";
            DefaultLanguageFileName = iniFile.ReadStringValue("Settings", "Default Language File", "");

            // Falls back to default\default.loc beside the executable. If that is missing too, the
            // stored name stays shown but nothing is read.
            if ( (DefaultLanguageFileName == "") || (File.Exists(DefaultLanguageFileName) == false) )
            {
                string exePath          = Assembly.GetEntryAssembly().Location;
                string exeDirectory     = Path.GetDirectoryName(exePath);

                string loadFile         = Path.Combine(exeDirectory, "default", "default.loc");

                if ( File.Exists(loadFile) )
                {
                    DefaultLanguageFileName = loadFile;
                }
            }

            if ( File.Exists(DefaultLanguageFileName) )
            {
                ReadDefaultLanguageFile(DefaultLanguageFileName);
            }
        }

        private void SaveSettings()
        {
            iniFile.WriteStringValue("Settings", "Default Language File", DefaultLanguageFileName);
        }

        private void newLocFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ( CheckCurrentFileSave() == false )
                return;

            CheckDefaultLanguageFile();

            currentFileName         = "";
            fileNameLabel.Text      = "";

            // Rows are kept; only the non-default cells are cleared.
            for (int i = 0; i < stringsDataGrid.Rows.Count; i++)
            {
                for (int j = 0; j < stringsDataGrid.Rows[i].Cells.Count; j++)
                {
                    if ( j != (int) EColumn.EColumn_Default )
                        stringsDataGrid.Rows[i].Cells[j].Value   = "";
                }
            }
        }

        private void openExistingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Open existing localization file";

            if ( openFileDialog.ShowDialog() == DialogResult.Cancel )
                return;

            // The name is taken now because CheckDefaultLanguageFile may reuse openFileDialog and
            // overwrite FileName.
            string locFile  = openFileDialog.FileName;

            // The save prompt comes after the file dialog, so cancelling the dialog leaves unsaved
            // edits untouched.
            if ( CheckCurrentFileSave() == false )
                return;

            CheckDefaultLanguageFile();

            ReadLocalizationFile(locFile);
        }

        private void setDefaultTemplateFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog.Title        = "Open default language file";
            openFileDialog.FileName     = "default.loc";

            if ( openFileDialog.ShowDialog() == DialogResult.Cancel )
                return;

            ReadDefaultLanguageFile(openFileDialog.FileName);
        }


        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveCurrentLocalizationFile();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsCurrentLocalizationFile();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LocalizeEditorForm_Load(object sender, EventArgs e)
        {
            LoadSettings();
        }

        private void LocalizeEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ( CheckCurrentFileSave() == false )
            {
                // Cancelling here also skips SaveSettings, so settings are written only when the
                // form actually closes.
                e.Cancel    = true;
                return;
            }

            SaveSettings();
        }

        public string CurrentFileName
        {
            get
            {
                return currentFileName;
            }
            set
            {
                currentFileName        = value;
                fileNameLabel.Text     = currentFileName;
            }
        }
        public string DefaultLanguageFileName
        {
            get
            {
                return defaultLanguageFileName;
            }
            set
            {
                defaultLanguageFileName          = value;
                templateLabel.Text               = defaultLanguageFileName;
            }
        }

        private void CheckDefaultLanguageFile()
        {
            if ( defaultLanguageFileName != "" )
                return;

            DialogResult result = MessageBox.Show(
                "There is no default language file set. Do you want to set one now?", "Default language file missing", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            if ( result != DialogResult.Yes )
                return;

            setDefaultTemplateFileToolStripMenuItem_Click(this, new EventArgs());
        }
        /// <summary>
        /// Returns false only when the user cancels the prompt or the Save As dialog; answering No
        /// discards the changes.
        /// </summary>
        private bool CheckCurrentFileSave()
        {
            if ( hasChanges == false )
                return true;

            DialogResult result = MessageBox.Show(
                "Save changes to the current localization file?", "Save changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

            if ( result == DialogResult.Cancel )
                return false;

            if ( result == DialogResult.Yes )
            {
                return SaveCurrentLocalizationFile();
            }

            return true;
        }

        private bool SaveCurrentLocalizationFile()
        {
            if ( currentFileName == "" )
            {
                return SaveAsCurrentLocalizationFile();
            }

            SaveLocalizationFile(currentFileName);
            return true;
        }

        private bool SaveAsCurrentLocalizationFile()
        {
            if ( saveFileDialog.ShowDialog() == DialogResult.Cancel )
                return false;

            SaveLocalizationFile(saveFileDialog.FileName);
            return true;
        }

        /// <summary>
        /// Each kept row is written as default, tab, localized. Neither string may contain a tab or
        /// a line break, or ParseLocFile will not read it back as two tokens.
        /// </summary>
        private void SaveLocalizationFile(string locFile)
        {
            CurrentFileName    = locFile;
            StreamWriter file  = new StreamWriter(locFile);

            for (int i = 0; i < stringsDataGrid.Rows.Count; i++)
            {
                // Rows whose localized text is null or empty are not written.
                if ( IsRowEmptyExcept(i, EColumn.EColumn_Default) == false )
                {
                    file.WriteLine(GetGridRowValue(i, EColumn.EColumn_Default) + "\t" + GetGridRowValue(i, EColumn.EColumn_Localized));
                }
            }

            file.Close();

            hasChanges          = false;
        }

        private void ReadLocalizationFile(string locFile)
        {
            List<RowInfo>   parsedInfo  = ParseLocFile(locFile);

            FillDataGridValues(parsedInfo, EColumn.EColumn_Localized);

            CurrentFileName     = locFile;
        }

        private void ReadDefaultLanguageFile(string languageFile)
        {
            List<RowInfo>   parsedInfo  = ParseLocFile(languageFile);

            FillDataGridValues(parsedInfo, EColumn.EColumn_Default);

            DefaultLanguageFileName     = languageFile;
        }

        /// <summary>
        /// Parsing stops at the first malformed line. The rows read before it are still returned
        /// and used, after the error box is shown. A blank line or a line without a tab gives one
        /// token and counts as malformed.
        /// </summary>
        private List<RowInfo> ParseLocFile(string fileName)
        {
            List<RowInfo>   rowInfo     = new List<RowInfo>();
            string          error       = "";

            StreamReader    file        = new StreamReader(fileName);

            string line;
            while ((line = file.ReadLine()) != null)
            {
                // "Hello\tHola" gives two tokens; "a\tb\tc" gives three and is reported as too
                // many.
                string[] tokens        = line.Split('\t');

                if ( tokens.Length != 2 )
                {
                    string moreOrLess  = (tokens.Length < 2) ? "little" : "many";

                    error              = "Too " + moreOrLess + " tab-delimited tokens on line [" + line + "]";
                    break;
                }

                RowInfo rowInfoItem;
                rowInfoItem.DefaultString        = tokens[0];
                rowInfoItem.LocalizedString      = tokens[1];

                // Add this loc file line to the list
                rowInfo.Add(rowInfoItem);
            }

            if ( error != "" )
            {
                MessageBox.Show("File is not valid:\n" + fileName + "\n\n Error message:\n" + error, "File not valid", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            file.Close();
            
            return rowInfo;
        }

        /// <summary>
        /// Rows are matched to file entries by their default string. Each match is removed from the
        /// list, so duplicate default strings pair with successive entries. Only loading the
        /// default column adds new rows; when loading a localization file, entries whose default
        /// string has no row are dropped.
        /// </summary>
        private void FillDataGridValues(List<RowInfo> fileData, EColumn gridcolumn)
        {
            for (int i = 0; i < stringsDataGrid.Rows.Count; i++)
            {
                // find the matching item
                int locIndex = fileData.FindIndex(
                    delegate(RowInfo row)
                    {
                        return row.DefaultString == GetGridRowValue(i, EColumn.EColumn_Default);
                    }
                );

                // if we found that matching item, fill the data for the proper column
                if ( locIndex >= 0 )
                {
                    // When filling the default column, a matched row already holds that default
                    // string, so nothing is written.
                    if ( gridcolumn != EColumn.EColumn_Default )
                    {
                        stringsDataGrid.Rows[i].Cells[(int) gridcolumn].Value = fileData[locIndex].GetStringValue(gridcolumn);
                    }

                    // remove that item from the list, so it won't include it when adding new rows
                    fileData.RemoveAt(locIndex);
                }
                else
                {
                    // remove the row if it's empty
                    if ( IsRowEmptyExcept(i, gridcolumn) == true )
                    {
                        // Step back so the row that shifted into index i is still checked.
                        stringsDataGrid.Rows.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        // clear the column value
                        stringsDataGrid.Rows[i].Cells[(int) gridcolumn].Value = "";
                    }
                }
            }

            // now fill in all the remaining item and add new rows
            if ( gridcolumn == EColumn.EColumn_Default )
            {
                for (int i = 0; i < fileData.Count; i++)
                {
                    string[]  cells = new string[stringsDataGrid.ColumnCount];

                    for (int j = 0; j < stringsDataGrid.ColumnCount; j++)
                    {
                        cells[j] = "";
                    }

                    cells[(int) gridcolumn] = fileData[i].GetStringValue(gridcolumn);

                    if ( gridcolumn != EColumn.EColumn_Default )
                    {
                        cells[(int) EColumn.EColumn_Default] = fileData[i].GetStringValue(EColumn.EColumn_Default);
                    }

                    stringsDataGrid.Rows.Add(cells);
                }
            }
        }

        private string GetGridRowValue(int row, EColumn column)
        {
            return (string) stringsDataGrid.Rows[row].Cells[(int) column].Value;
        }

        /// <summary>
        /// Null and empty cells both count as empty.
        /// </summary>
        private bool IsRowEmptyExcept(int rowIdx, EColumn exceptColumn)
        {
            for (int i = 0; i < stringsDataGrid.Rows[rowIdx].Cells.Count; i++)
            {
                if ( i != (int) exceptColumn )
                {
                    string cellValue = (string) stringsDataGrid.Rows[rowIdx].Cells[i].Value;

                    if ( string.IsNullOrEmpty(cellValue) == false )
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Values are used directly as grid cell indices, so they must match the column order in
        /// the designer: EngColumn first (0), LocColumn second (1).
        /// </summary>
        private enum EColumn
        {
            EColumn_Default   = 0,
            EColumn_Localized = 1
        };

        /// <summary>
        /// Also bound to CellEndEdit, so any finished edit marks the file as changed.
        /// </summary>
        private void stringsDataGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            hasChanges    = true;
        }

        private void stringsDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report an index of -1.
            if ( (e.RowIndex < 0) || (e.ColumnIndex < 0) )
                return;

            stringsDataGrid.CurrentCell    = stringsDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            stringsDataGrid.BeginEdit(true);
        }

        private void copyDefaultToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string localizationStrings = "";

            for (int i = 0; i < stringsDataGrid.Rows.Count; i++)
            {
                localizationStrings  += GetGridRowValue(i, EColumn.EColumn_Default) + "\n";
            }

            // This is empty only when the grid has no rows, since every row adds at least "\n".
            if ( localizationStrings == "" )
                return;

            Clipboard.SetText(localizationStrings);
        }

        private void pasteLocalizedFromClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clipboard text without a text format gives "", which splits to one empty entry that
            // the next loop drops.
            string        localizationStrings = Clipboard.GetText();
            List<string>  strings             = new List<string>(localizationStrings.Split('\n'));

            for (int i = 0; i < strings.Count; i++)
            {
                // Strips '\r' so CRLF text works: "a\r\nb\r\n" becomes ["a", "b"]. Only the single
                // empty entry left by a trailing newline is dropped; empty lines elsewhere are
                // kept.
                strings[i]                    = strings[i].TrimEnd('\r', '\n');

                if ( (strings[i].Length == 0) && (i == strings.Count - 1) )
                {
                    strings.RemoveAt(i);
                    i--;
                }
            }

            // Lines go to rows by position, not by matching default strings. Extra lines are
            // ignored, and rows past the last line keep their value.
            for (int i = 0; i < stringsDataGrid.Rows.Count; i++)
            {
                if ( i >= strings.Count )
                    return;

                stringsDataGrid.Rows[i].Cells[(int) EColumn.EColumn_Localized].Value   = strings[i];
                hasChanges                                                             = true;
            }
        }

    }
}
