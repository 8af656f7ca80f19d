/*
 * Tests LocalizeEditorForm through reflection: they read its private menu items, grid and labels,
 * and call its private file methods with paths instead of going through file dialogs. Each test
 * gets a fresh instance with its own temporary folder of .loc files, which are lines of a default
 * string and a translation separated by a tab. A UI timer closes every message box the form shows
 * and records its text in messages. This lets tests assert on prompts and errors without blocking.
 * Settings beside the program are deleted before and after each test, so a template remembered by
 * one test never reaches another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LocalizeEditor.Tests
{
    // Drives the form as the program builds it; behind a file dialog it calls the method that the dialog's handler calls
    public class LocalizeEditorFormTests : IDisposable
    {
        /// <summary>
        /// Computed as IniFile does, so DeleteSettings hits the same file the form writes.
        /// </summary>
        private string       exeDirectory   = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        /// <summary>
        /// The Guid keeps folders of separate test instances apart.
        /// </summary>
        private string       folder         = Path.Combine(Path.GetTempPath(), "LocalizeEditorTests" + Guid.NewGuid());
        private List<string> messages       = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks through the message loop, so it still fires while a modal
        /// message box is pumping messages.
        /// </summary>
        private Timer        messageTimer   = new Timer();
        private List<Form>   forms          = new List<Form>();

        public LocalizeEditorFormTests()
        {
            Directory.CreateDirectory(folder);
            // Cleared before any form exists, so the first form starts without a remembered
            // template.
            DeleteSettings();

            // answers each message box: No where it asks, else OK, and keeps its text
            messageTimer.Interval  = 100;
            messageTimer.Tick     += delegate
            {
                // Copied to a list because clicking a button closes the box and changes OpenForms
                // during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                {
                    if ( box.GetType().Name != "MessageBoxForm" )
                        continue;

                    // Type and field names belong to the WinForms implementation's internal
                    // message box, so this depends on them.
                    messages.Add((string) box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));

                    foreach (Control button in box.Controls)
                    {
                        // Captions are matched as English text.
                        if ( (button.Text == "No") || (button.Text == "OK") )
                            ((Button) button).PerformClick();
                    }
                }
            };
            // Started before any form is built, so boxes shown while a form loads are answered
            // too.
            messageTimer.Start();
        }

        public void Dispose()
        {
            // The timer goes first so no tick reaches a form being disposed.
            messageTimer.Dispose();
            forms.ForEach(form => form.Dispose());
            DeleteSettings();
            Directory.Delete(folder, true);
        }

        // the settings file and default folder beside the program, as LoadSettings finds them
        private void DeleteSettings()
        {
            // File.Delete does not throw for a missing file, but Directory.Delete does, hence the
            // Exists check below.
            File.Delete(Path.Combine(exeDirectory, "LocEditor.ini"));

            if ( Directory.Exists(Path.Combine(exeDirectory, "default")) )
                Directory.Delete(Path.Combine(exeDirectory, "default"), true);
        }

        private LocalizeEditorForm Start()
        {
            LocalizeEditorForm form = new LocalizeEditorForm();

            forms.Add(form);
            // Shown as the program would show it; the list lets Dispose release every form a test
            // started.
            form.Show();
            return form;
        }

        private string Loc(string name, string content)
        {
            string file = Path.Combine(folder, name);

            // Content is written unchanged, so tabs and bare "\n" endings reach the form exactly.
            File.WriteAllText(file, content);
            return file;
        }

        private static object Field(LocalizeEditorForm form, string name)
        {
            // A renamed field makes GetField return null and this line throw.
            return typeof(LocalizeEditorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Call(LocalizeEditorForm form, string method, string file)
        {
            // Exceptions thrown by the called method arrive wrapped in TargetInvocationException.
            typeof(LocalizeEditorForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file });
        }

        private static void Click(LocalizeEditorForm form, string menuItem)
        {
            ((ToolStripMenuItem) Field(form, menuItem)).PerformClick();
        }

        private static string Column(LocalizeEditorForm form, int column)
        {
            List<string> values = new List<string>();

            // string.Join turns null cells into empty text, so three untranslated rows read "||".
            foreach (DataGridViewRow row in ((DataGridView) Field(form, "stringsDataGrid")).Rows)
                values.Add((string) row.Cells[column].Value);

            return string.Join("|", values);
        }

        private static string Label(LocalizeEditorForm form, string label)
        {
            return ((Label) Field(form, label)).Text;
        }

        [Fact]
        public void SetDefaultTemplate_ListsDefaultStringsInFileOrder()
        {
            // The template's second tokens are ignored: only the first token of each line becomes
            // a row.
            string             template = Loc("default.loc", "Open\tx\nSave\t\nExit\ty\n");
            LocalizeEditorForm form     = Start();

            Call(form, "ReadDefaultLanguageFile", template);

            Assert.Equal("Open|Save|Exit", Column(form, 0));
            Assert.Equal("||", Column(form, 1));
            Assert.Equal(template, Label(form, "templateLabel"));
        }

        [Fact]
        public void Open_FillsLocalizedColumnOfMatchingRows()
        {
            LocalizeEditorForm form = Start();
            Call(form, "ReadDefaultLanguageFile", Loc("default.loc", "Open\t\nSave\t\nExit\t\n"));
            string locFile          = Loc("fr.loc", "Exit\tQuitter\nGone\tParti\nOpen\tOuvrir\n");

            // fr.loc lists rows in another order and adds "Gone"; translations match by default
            // string, rows keep template order, and "Gone" adds no row.
            Call(form, "ReadLocalizationFile", locFile);

            Assert.Equal("Open|Save|Exit", Column(form, 0));
            Assert.Equal("Ouvrir||Quitter", Column(form, 1));
            Assert.Equal(locFile, Label(form, "fileNameLabel"));
        }

        [Fact]
        public void New_EmptiesLocalizedColumnOnly()
        {
            LocalizeEditorForm form = Start();
            Call(form, "ReadDefaultLanguageFile", Loc("default.loc", "Open\t\nSave\t\n"));
            Call(form, "ReadLocalizationFile", Loc("fr.loc", "Open\tOuvrir\nSave\tEnregistrer\n"));

            // No message is expected, because opened translations do not count as unsaved changes.
            Click(form, "newLocFileToolStripMenuItem");

            Assert.Equal("Open|Save", Column(form, 0));
            Assert.Equal("|", Column(form, 1));
            Assert.Equal("", Label(form, "fileNameLabel"));
            Assert.Empty(messages);
        }

        [Fact]
        public void SaveAndSaveAs_WriteTranslatedRowsThatOpenToTheSameGrid()
        {
            LocalizeEditorForm form = Start();
            Call(form, "ReadDefaultLanguageFile", Loc("default.loc", "Open\t\nSave\t\nExit\t\n"));
            Call(form, "ReadLocalizationFile", Loc("fr.loc", "Open\tOuvrir\n"));
            string savedFile        = Path.Combine(folder, "saved.loc");

            Call(form, "SaveLocalizationFile", savedFile);
            // Untranslated Save and Exit are left out; removing '\r' makes the check independent
            // of line-ending style.
            Assert.Equal("Open\tOuvrir\n", File.ReadAllText(savedFile).Replace("\r", ""));

            ((DataGridView) Field(form, "stringsDataGrid")).Rows[2].Cells[1].Value = "Quitter";
            // Save writes to the file last saved, without a dialog, and now includes the Exit row
            // set just above.
            Click(form, "saveToolStripMenuItem");
            Assert.Equal("Open\tOuvrir\nExit\tQuitter\n", File.ReadAllText(savedFile).Replace("\r", ""));

            Click(form, "newLocFileToolStripMenuItem");
            Call(form, "ReadLocalizationFile", savedFile);
            Assert.Equal("Open|Save|Exit", Column(form, 0));
            Assert.Equal("Ouvrir||Quitter", Column(form, 1));
        }

        [Fact]
        public void CopyDefaultLanguage_PutsDefaultStringsOnClipboardAndAnEmptyGridNothing()
        {
            LocalizeEditorForm form = Start();
            // The first copy runs with no rows; the test only needs it to complete.
            Click(form, "copyDefaultToClipboardToolStripMenuItem");
            Call(form, "ReadDefaultLanguageFile", Loc("default.loc", "Open\tx\nSave\ty\n"));

            Click(form, "copyDefaultToClipboardToolStripMenuItem");

            // Only the default column is copied, each string ending with "\n".
            Assert.Equal("Open\nSave\n", Clipboard.GetText());
        }

        [Fact]
        public void PasteLocalized_FillsRowsInOrderKeepingBlankLinesAndAsksToSave()
        {
            LocalizeEditorForm form = Start();
            Call(form, "ReadDefaultLanguageFile", Loc("default.loc", "Open\t\nSave\t\nExit\t\n"));
            // Four pasted lines for three rows: the blank line leaves Save empty and "Plus" has no
            // row to fill.
            Clipboard.SetText("Ouvrir\r\n\r\nQuitter\r\nPlus\r\n");

            Click(form, "pasteLocalizedFromClipboardToolStripMenuItem");

            Assert.Equal("Open|Save|Exit", Column(form, 0));
            Assert.Equal("Ouvrir||Quitter", Column(form, 1));

            // Pasting counts as a change, so Exit asks exactly once; the timer answers No.
            Click(form, "exitToolStripMenuItem");
            Assert.Equal("Save changes to the current localization file?", Assert.Single(messages));
        }

        [Fact]
        public void InvalidLine_MessageNamesItAndEarlierLinesLoad()
        {
            LocalizeEditorForm form = Start();
            Call(form, "ReadDefaultLanguageFile", Loc("default.loc", "Open\t\nSave\t\nExit\t\n"));

            Call(form, "ReadLocalizationFile", Loc("fr.loc", "Open\tOuvrir\nSave Enregistrer\nExit\tQuitter\n"));
            Assert.Contains("Too little tab-delimited tokens on line [Save Enregistrer]", Assert.Single(messages));
            // Exit stays untranslated although its line is valid, so reading stops at the first
            // bad line.
            Assert.Equal("Ouvrir||", Column(form, 1));

            Call(form, "ReadLocalizationFile", Loc("de.loc", "Open\tOeffnen\tAuf\n"));
            // Three tokens raise the other message, recorded as the second entry.
            Assert.Contains("Too many tab-delimited tokens on line [Open\tOeffnen\tAuf]", messages[1]);
        }

        [Fact]
        public void NewTemplateOverOld_KeepsRemovesAddsRowsAndOpenDropsOrphanedTranslations()
        {
            LocalizeEditorForm form = Start();
            Call(form, "ReadDefaultLanguageFile", Loc("old.loc", "Open\t\nSave\t\nExit\t\nHelp\t\n"));
            Call(form, "ReadLocalizationFile", Loc("fr.loc", "Open\tOuvrir\nExit\tQuitter\n"));

            // Trace: Open is gone from the new template but has "Ouvrir", so its row stays with an
            // empty default; Help had no translation and is removed; Close is added.
            Call(form, "ReadDefaultLanguageFile", Loc("new.loc", "Save\t\nExit\t\nClose\t\n"));

            Assert.Equal("|Save|Exit|Close", Column(form, 0));
            Assert.Equal("Ouvrir||Quitter|", Column(form, 1));

            // Opening another file drops the orphaned row and replaces every translation.
            Call(form, "ReadLocalizationFile", Loc("de.loc", "Exit\tBeenden\n"));

            Assert.Equal("Save|Exit|Close", Column(form, 0));
            Assert.Equal("|Beenden|", Column(form, 1));
        }

        [Fact]
        public void Exit_RemembersTemplateForNextStart()
        {
            string             template = Loc("default.loc", "Open\t\nSave\t\n");
            LocalizeEditorForm first    = Start();
            Call(first, "ReadDefaultLanguageFile", template);

            // Exit stores the template path in LocEditor.ini, and the next form reads it at start.
            Click(first, "exitToolStripMenuItem");
            LocalizeEditorForm second = Start();

            Assert.Equal("Open|Save", Column(second, 0));
            Assert.Equal(template, Label(second, "templateLabel"));
        }

        [Fact]
        public void Start_LoadsDefaultFolderTemplateWhenRememberedFileIsGone()
        {
            string             gone     = Loc("gone.loc", "Gone\t\n");
            LocalizeEditorForm first    = Start();
            Call(first, "ReadDefaultLanguageFile", gone);
            Click(first, "exitToolStripMenuItem");
            File.Delete(gone);

            // The remembered file is gone and no default folder exists yet, so the form still
            // opens, with an empty grid.
            LocalizeEditorForm stale = Start();
            Assert.True(stale.Visible);
            Assert.Equal("", Column(stale, 0));

            // Once default\default.loc exists beside the program, it is loaded in place of the
            // missing remembered file.
            Directory.CreateDirectory(Path.Combine(exeDirectory, "default"));
            File.WriteAllText(Path.Combine(exeDirectory, "default", "default.loc"), "Open\t\nSave\t\n");
            LocalizeEditorForm second = Start();

            Assert.Equal("Open|Save", Column(second, 0));
            Assert.Equal(Path.Combine(exeDirectory, "default", "default.loc"), Label(second, "templateLabel"));
        }

        [Fact]
        public void IniFile_ReadsDefaultsWhereMissingAndWritesOneKeyKeepingTheRest()
        {
            IniFile iniFile = new IniFile("LocEditor");
            // The constructor deleted the settings, so with no file the default comes back.
            Assert.Equal("none", iniFile.ReadStringValue("Settings", "Default Language File", "none"));

            // Starts with a comment line, two sections and a blank line inside [Settings].
            File.WriteAllText(Path.Combine(exeDirectory, "LocEditor.ini"), "; kept\n[Settings]\nHeight=600\n\n[Window]\nWidth=800\n");
            iniFile.WriteStringValue("Settings", "Default Language File", "a.loc");
            // The second write replaces the first one's line instead of adding another.
            iniFile.WriteStringValue("Settings", "Default Language File", "b.loc");
            // An unknown section is appended at the end of the file.
            iniFile.WriteStringValue("Recent", "File", "c.loc");

            Assert.Equal("b.loc", iniFile.ReadStringValue("Settings", "Default Language File", "none"));
            Assert.Equal("600", iniFile.ReadStringValue("Settings", "Height", "none"));
            Assert.Equal("800", iniFile.ReadStringValue("Window", "Width", "none"));
            Assert.Equal("c.loc", iniFile.ReadStringValue("Recent", "File", "none"));
            // Keys are looked up only inside their own section.
            Assert.Equal("none", iniFile.ReadStringValue("Window", "Height", "none"));
            Assert.Equal("none", iniFile.ReadStringValue("Missing", "Width", "none"));
            // The comment line survives three rewrites in first place.
            Assert.StartsWith("; kept", File.ReadAllText(Path.Combine(exeDirectory, "LocEditor.ini")));
        }

        [Fact]
        public void TypedTranslation_AsksToSaveOnExitButOpeningFilesDoesNot()
        {
            LocalizeEditorForm opened = Start();
            Call(opened, "ReadDefaultLanguageFile", Loc("default.loc", "Open\t\nSave\t\n"));
            Call(opened, "ReadLocalizationFile", Loc("fr.loc", "Open\tOuvrir\n"));
            // Opening a template and a translation is not a change, so Exit asks nothing.
            Click(opened, "exitToolStripMenuItem");
            Assert.Empty(messages);

            // This form starts with the template remembered from the first one, so row 1 is Save.
            LocalizeEditorForm edited = Start();
            DataGridView grid         = (DataGridView) Field(edited, "stringsDataGrid");
            // Edited through the cell's editing control, the way typing reaches the grid.
            grid.CurrentCell          = grid.Rows[1].Cells[1];
            grid.BeginEdit(true);
            grid.EditingControl.Text  = "Enregistrer";
            grid.EndEdit();

            Click(edited, "exitToolStripMenuItem");
            // The typed translation makes Exit ask once.
            Assert.Equal("Save changes to the current localization file?", Assert.Single(messages));
        }
    }
}
