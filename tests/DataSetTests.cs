/*
 * Exercises data-set files end to end. Each test builds a return through DataManager and
 * CalculateMain and saves it into a per-test folder. It then drives one of the program's dialogs
 * or ConvertMain conversions, reopens the file and checks which fields changed and which did not.
 * Dialogs are shown modeless and their buttons are clicked in code. The message boxes those clicks
 * raise are answered by a polling timer that is given button IDs beforehand, so Answer must be
 * called before the click that raises them. The data folder lives in the ConfigManager singleton
 * and is replaced for every test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Shohi31;
using Xunit;

namespace Shohi31.Tests
{
    /// <summary>Data sets saved and opened, the data-set dialogs and the period conversions.</summary>
    public class DataSetTests
    {
        /// <summary>
        /// Runs once for the class. It sets FENDEVIO_HOME to a new temporary folder only when the
        /// variable is not set yet, so a value already given by the environment is kept.
        /// </summary>
        static DataSetTests()
        {
            if (Environment.GetEnvironmentVariable("FENDEVIO_HOME") == null)
            {
                Environment.SetEnvironmentVariable("FENDEVIO_HOME", NewFolder());
            }
        }

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with its own empty data
        /// directory in the shared ConfigManager setting.
        /// </summary>
        public DataSetTests()
        {
            ConfigManager.GetInstance().Setting.DataDirectory = NewFolder();
        }

        /// <summary>
        /// Read at each use rather than stored, so it follows the folder that the options test
        /// writes through its dialog.
        /// </summary>
        private static string DataFolder
        {
            get { return ConfigManager.GetInstance().Setting.DataDirectory; }
        }

        private static string NewFolder()
        {
            // A GUID in "N" form is 32 hex digits with no dashes, so each call gets its own folder
            // under a common Shohi31Tests folder in the temp path.
            string folder = Path.Combine(Path.GetTempPath(), "Shohi31Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static DataManager Program()
        {
            // Every data manager here carries the same edition, Ban and version. The round-trip
            // test expects the edition back as FileEdition "2019".
            return new DataManager { Edition = 2019, Ban = "31", Version = "2.1" };
        }

        /// <summary>A final return of 令和1/4/1–令和2/3/31 for 山田商事, with 1,080,000 of sales on M11000.</summary>
        private static DataManager Return()
        {
            DataManager dm = Program();
            dm["X_Number"].S = "101";
            dm["K01000_T_1_1_14"].S = "0";
            dm["K01000_T_1_1_31"].S = "1";
            dm["K01000_T_1_1_27"].S = "1";
            dm["K01000_T_1_1_39"].S = "1";
            dm["K01000_T_1_1_9"].S = "山田商事";
            dm["K01000_T_1_1_60"].S = "令和";
            dm["K01000_T_1_1_61"].S = "令和";
            // The period runs from year 1, month 4, day 1 to year 2, month 3, day 31 of the era
            // set just above. The carry-over and interim tests expect each year to come back one
            // higher.
            dm["X_KAZEIKIKANFROMyy"].S = "1";
            dm["X_KAZEIKIKANFROMmm"].S = "4";
            dm["X_KAZEIKIKANFROMdd"].S = "1";
            dm["X_KAZEIKIKANTOyy"].S = "2";
            dm["X_KAZEIKIKANTOmm"].S = "3";
            dm["X_KAZEIKIKANTOdd"].S = "31";
            dm["M11000_T_1_1_3"].S = "1080000";
            // The calculation runs before the data set is returned, so the fields it derives are
            // already filled when a test saves or converts it.
            CalculateMain.AllExecute(dm, EventArgs.Empty);
            return dm;
        }

        /// <summary>Answers the next messages, in order, by pressing the buttons with these IDs.</summary>
        private static void Answer(params string[] buttons)
        {
            // IDs are used in the order given, one for each new message form that appears.
            var queue = new Queue<string>(buttons);
            // A form stays in OpenForms until it closes, so this set keeps a later tick from
            // clicking the same message twice.
            var answered = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread. A modal message box runs its own
            // message loop, so the ticks keep coming while the clicked button's handler waits on
            // the message.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form named MessageForm that has not been answered yet counts;
                // every other window is ignored.
                Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "MessageForm" && f.Visible && !answered.Contains(f));
                if (message == null) return;
                answered.Add(message);
                ((Button)message.Controls.Find(queue.Dequeue(), true).Single()).PerformClick();
                // Once every queued ID has been used, disposing stops the timer, so no further
                // tick can try to dequeue from the empty queue.
                if (queue.Count == 0) timer.Dispose();
            };
            timer.Start();
        }

        /// <summary>
        /// Find searches child controls recursively. Single throws unless exactly one control has
        /// that name.
        /// </summary>
        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true).Single()).PerformClick();
        }

        [Fact]
        public void SavedDataSetOpensWithItsValuesAttributesAndRows()
        {
            DataManager dm = Return();
            // The CRLF inside the text checks that line breaks survive the save and open
            // unchanged.
            dm["KZKIHO_T_1_1_1"].S = "一行目\r\n二行目";
            // Attributes are stored with the data as well as values, so the hidden flag must come
            // back on open.
            dm["K01000_T_1_1_29"].A = FieldAttribute.Hidden;
            DataTable detail = dm.T.Tables["M003811"];
            DataRow row = detail.NewRow();
            row["C1"] = 12345.5M;
            row["C2"] = "明細";
            detail.Rows.Add(row);
            // The file is saved compressed. The reading manager sets no such flag, so Open has to
            // handle the compressed file by itself.
            dm.IsCompress = true;
            string path = Path.Combine(DataFolder, "a" + DataManager.FileExtension);
            dm.Save(path);

            // A fresh manager reads the file, so nothing left in memory from dm can make the
            // checks pass.
            DataManager opened = Program();
            opened.Open(path);
            Assert.True(opened.IsDataAlive);
            // Opening is not counted as a change, so Modified stays false.
            Assert.False(opened.Modified);
            Assert.Equal("2019", opened.FileEdition);
            Assert.Equal("一行目\r\n二行目", opened["KZKIHO_T_1_1_1"].S);
            Assert.Equal("山田商事", opened["X_NOZEISHANM"].S);
            Assert.Equal(1000000M, opened["M01000_T_2_1_6"].C);
            Assert.Equal(FieldAttribute.Hidden, opened["K01000_T_1_1_29"].A);
            DataRow back = opened.T.Tables["M003811"].Rows.Cast<DataRow>().Single();
            Assert.Equal(12345.5M, back["C1"]);
            Assert.Equal("明細", back["C2"]);
            // Info holds the header summary: the number, the name, the return kind as text, and
            // the period in era-year form with two-digit parts.
            Assert.Equal(new[] { "101", "山田商事", "確定", "令和01.04.01～令和02.03.31" }, new[] { opened.Info.Number, opened.Info.Name, opened.Info.KubunText, opened.Info.Period });
        }

        [Fact]
        public void OpeningA2015DataSetMigratesIt()
        {
            DataManager old = Return();
            // Saved with Edition 2015, the file is seen by Open as a 2015 file, as FileEdition
            // shows below.
            old.Edition = 2015;
            old["K01000_T_1_1_40"].S = "1";
            old["X_KEIRISEKININSHA"].S = "経理太郎";
            old["KZKIHO_T_1_1_11"].S = "x";
            // These fields give the migration something to act on. Three are asserted gone
            // afterwards, and the protected attribute is asserted to come back as InputItem.
            old["KZDAIR_T_2_1_13"].A = FieldAttribute.Protected;
            old.T.Tables["M003811"].Rows.Add(old.T.Tables["M003811"].NewRow());
            string path = Path.Combine(DataFolder, "old" + DataManager.FileExtension);
            old.Save(path);

            // The open dialog only resolves the chosen file: selecting it in the list and pressing
            // Open sets FilePath to that path.
            using (var f = new FormOpen())
            {
                f.Show();
                f.DataList.Select(path);
                Click(f, "buttonOpen");
                Assert.Equal(path, f.FilePath);
            }

            DataManager dm = Program();
            CalculateMain.Attach(dm);
            dm.Open(path);
            Assert.Equal("2015", dm.FileEdition);
            Assert.DoesNotContain("K01000_T_1_1_40", dm.FieldNames);
            Assert.DoesNotContain("X_KEIRISEKININSHA", dm.FieldNames);
            Assert.DoesNotContain("KZKIHO_T_1_1_11", dm.FieldNames);
            Assert.Equal("1", dm["T24000_T_1_1_71"].S);
            Assert.Equal(FieldAttribute.InputItem, dm["KZDAIR_T_2_1_13"].A);
            Assert.Equal("個別対応", dm["S31000_T_4_1_1"].S);
            Assert.Equal(FieldAttribute.InputNormal, dm["H01100_T_1_3_14"].A);
            Assert.Single(dm.T.Tables["M003811"].Rows);
            // After migration the old-edition table set holds no tables.
            Assert.Empty(dm.OldT.Tables);
            // The migrated data has a main-menu row for K01000 under KIHON that is marked visible.
            Assert.Contains(dm.T.Tables["MainMenu"].Rows.Cast<DataRow>(), r => (string)r["ID"] == "K01000" && (string)r["KUBUN"] == "KIHON" && (bool)r["VISIBLE"]);
        }

        [Fact]
        public void CarryOverMakesTheNextPeriodsDataSet()
        {
            string source = Path.Combine(DataFolder, "src" + DataManager.FileExtension);
            Return().Save(source);

            // Convert is given as a delegate, so the dialog runs ConvertMain.Kurikoshi on each
            // checked file.
            using (var f = new FormKurikoshi { Convert = ConvertMain.Kurikoshi, DataManager = Program() })
            {
                f.Show();
                f.DataList.SetChecked(new[] { source }, true);
                // Two messages are expected from the execute click; the first is answered with
                // LYes and the second with LOK.
                Answer("LYes", "LOK");
                Click(f, "buttonExecute");

                DataManager next = Program();
                next.Open(f.CreatedFiles.Single());
                // The period moves on by a year: the year 1 to year 2 span becomes year 2 to year
                // 3, with months and days unchanged.
                Assert.Equal(new[] { 2, 4, 1, 3, 3, 31 }, new[] { "FROMyy", "FROMmm", "FROMdd", "TOyy", "TOmm", "TOdd" }.Select(n => next["X_KAZEIKIKAN" + n].I));
                // The sales input is cleared and the derived amount drops to zero with it, while
                // the name fields carry over.
                Assert.Equal("", next["M11000_T_1_1_3"].S);
                Assert.Equal(0M, next["M01000_T_2_1_6"].C);
                Assert.Equal("山田商事", next["K01000_T_1_1_9"].S);
                Assert.Equal("山田商事", next["X_NOZEISHANM"].S);
                Assert.Equal("2019", next["X_Nendo"].S);
                Assert.Equal(1, next["X_SHINKOKUKBNkubunCD"].I);
            }
            // The source file is opened again after the dialog closes. This shows the carry-over
            // wrote a new file and left the old period's values in place.
            DataManager kept = Program();
            kept.Open(source);
            Assert.Equal(1, kept["X_KAZEIKIKANFROMyy"].I);
            Assert.Equal("1080000", kept["M11000_T_1_1_3"].S);
        }

        [Fact]
        public void AmendedDataTurnsFormulasIntoInputs()
        {
            DataManager dm = Program();
            dm["K01000_T_1_1_14"].S = "0";
            dm["S01000_T_1_1_11"].S = "5000";
            dm["S01000_T_1_1_12"].S = "300";
            dm["S01000_T_1_1_8"].S = "200";
            dm["X_TEISYUTSUDAYyy"].S = "2";
            dm["KZTMP1_T_1_1_36"].S = "x";
            // Syusei works on the manager in place, with no file or dialog.
            ConvertMain.Syusei(dm);
            // The field goes from "0" to "2" here, and from "1" to "3" in the interim case below.
            Assert.Equal("2", dm["K01000_T_1_1_14"].S);
            Assert.Equal((int)ShinkokuKubunCD.Shusei, dm["X_SHINKOKUKBNkubunCD"].I);
            // The asserted 4500 is 5000 − 300 − 200, the three amounts set above.
            Assert.Equal("4500", dm["S01000_T_1_1_13"].S);
            // Fields the amended data must not keep are removed entirely, not just emptied.
            Assert.DoesNotContain("X_TEISYUTSUDAYyy", dm.FieldNames);
            Assert.DoesNotContain("KZTMP1_T_1_1_36", dm.FieldNames);

            DataManager interim = Program();
            interim["K01000_T_1_1_14"].S = "1";
            ConvertMain.Syusei(interim);
            Assert.Equal("3", interim["K01000_T_1_1_14"].S);
            Assert.Equal(4, interim["X_SHINKOKUKBNkubunCD"].I);
        }

        /// <summary>A final return whose 差引税額 (S31000 ⑨) is 1,200,000, marked 要 (an interim return is due).</summary>
        private static DataManager ReturnDueInterim(string mark)
        {
            DataManager dm = Return();
            dm["S31000_T_1_1_9"].S = "1200000";
            // K01000_T_1_2_36 takes the mark; the two interim tests pass 要 and 否.
            dm["K01000_T_1_2_36"].S = mark;
            return dm;
        }

        [Fact]
        public void InterimDataTakesThePriorPeriodsTax()
        {
            DataManager dm = ReturnDueInterim("要");
            ConvertMain.Yotei(dm);
            Assert.Equal(27, dm["X_SHINKOKUKBNkubunCD"].I);
            Assert.Equal(new[] { 2, 4, 1, 3, 3, 31 }, new[] { "FROMyy", "FROMmm", "FROMdd", "TOyy", "TOmm", "TOdd" }.Select(n => dm["X_KAZEIKIKAN" + n].I));
            // The prior figure is carried over as it is, and the two month counts are asserted as
            // 12 and 6.
            Assert.Equal(1200000M, dm["K01000_T_3_1_10"].C);
            Assert.Equal(12, dm["K01000_T_3_1_9"].I);
            Assert.Equal(6, dm["K01000_T_3_1_12"].I);
            // 600,000 is 1,200,000 × 6 / 12, the prior tax scaled by the two month counts asserted
            // above.
            Assert.Equal(600000M, dm["S03000_T_1_1_20"].C);
            Assert.Equal(169200M, dm["S03000_T_1_1_21"].C);
            Assert.Equal("", dm["M11000_T_1_1_3"].S);
            // Only the first four menu entries are checked, and in that order.
            Assert.Equal(new[] { "KYOTEI", "MEMO00", "S03000", "M16000" }, dm.T.Tables["MainMenu"].Rows.Cast<DataRow>().Select(r => (string)r["ID"]).Take(4));
        }

        [Fact]
        public void InterimDataThatIsNotDueAsksAndFollowsTheButton()
        {
            // The messages come from a MessageManager built here, so SHOHI004 and its two buttons
            // exist with known IDs for Answer to press. The message text carries the placeholders
            // <0> and <1>.
            var messages = new MessageManager();
            messages.MessageButtons.Add(new MessageButton { ID = "SHOHI004OK", Text = "&OK" });
            messages.MessageButtons.Add(new MessageButton { ID = "SHOHI004Cancel", Text = "キャンセル" });
            messages.MessageSettings.Add(new MessageSetting
            {
                ID = "SHOHI004",
                Title = "予定申告データの作成",
                MessageMain = "この事業者データは予定申告の必要はありません\r\n処理を続行しますか？\r\n\r\n№：<0>\r\n名：<1>",
                IconType = MessageIconType.Question,
                Button = new List<string> { "SHOHI004OK", "SHOHI004Cancel" },
                AcceptButton = "SHOHI004OK",
                CancelButton = "SHOHI004Cancel",
            });
            // One progress dialog is shared by both runs.
            using (var progress = new ProgressDialog2())
            {
                DataManager cancelled = ReturnDueInterim("否");
                cancelled.MessageManKobetu = messages;
                cancelled.ProgressDialog2 = progress;
                Answer("SHOHI004Cancel");
                // Pressing Cancel makes Yotei throw LambdaCancelException, and the kind code keeps
                // the value 1 it had before the conversion.
                Assert.Throws<LambdaCancelException>(() => ConvertMain.Yotei(cancelled));
                Assert.Equal(1, cancelled["X_SHINKOKUKBNkubunCD"].I);

                DataManager continued = ReturnDueInterim("否");
                continued.MessageManKobetu = messages;
                continued.ProgressDialog2 = progress;
                // The same data continued with OK converts just as a due return does, giving code
                // 27.
                Answer("SHOHI004OK");
                ConvertMain.Yotei(continued);
                Assert.Equal(27, continued["X_SHINKOKUKBNkubunCD"].I);
            }
        }

        [Fact]
        public void BackupThenRestoreGivesTheSameDataSetBack()
        {
            string path = Path.Combine(DataFolder, "b" + DataManager.FileExtension);
            Return().Save(path);
            string backup = NewFolder();

            // The third argument picks the mode. True here writes the checked data set into the
            // backup folder; false below restores from it.
            using (var f = new FormBackup(Program(), new MessageManager(), true) { SearchForm = new FormSearch(), BackupLogForm = new FormBackupLog() })
            {
                f.Show();
                f.BackupFolder = backup;
                f.DataList.SetChecked(new[] { path }, true);
                Answer("LYes", "LOK");
                Click(f, "buttonExecute");
            }
            // The original file is deleted so only the restore can bring it back.
            File.Delete(path);

            using (var f = new FormBackup(Program(), new MessageManager(), false))
            {
                f.Show();
                f.BackupFolder = backup;
                // Every entry in the backup folder is checked for restore.
                f.DataList.CheckAll(true);
                Answer("LYes", "LOK");
                Click(f, "buttonExecute");
            }
            DataManager restored = Program();
            restored.Open(path);
            Assert.Equal("1080000", restored["M11000_T_1_1_3"].S);
            Assert.Equal("山田商事", restored["X_NOZEISHANM"].S);
            // The log is read with the restore ahead of the backup, the reverse of the order they
            // ran. Column 1 holds the operation name.
            Assert.Equal(new[] { "リストア", "バックアップ" }, BackupLog.Read().Take(2).Select(l => l[1]));
        }

        [Fact]
        public void DeleteRemovesTheCheckedDataSetsButNotTheOpenOne()
        {
            DataManager open = Return();
            open.Save(Path.Combine(DataFolder, "open" + DataManager.FileExtension));
            string other = Path.Combine(DataFolder, "other" + DataManager.FileExtension);
            Return().Save(other);

            // The manager given as DataManager marks which data set is currently open.
            using (var f = new FormDelete { DataManager = open })
            {
                f.Show();
                // Every listed data set is checked, the open one included, yet only the other file
                // is deleted.
                f.DataList.CheckAll(true);
                Answer("LYes");
                Click(f, "buttonDelete");
            }
            Assert.False(File.Exists(other));
            Assert.True(File.Exists(open.FilePath));
        }

        [Fact]
        public void StatusChangeRewritesOnlyTheHeader()
        {
            string path = Path.Combine(DataFolder, "s" + DataManager.FileExtension);
            Return().Save(path);
            // Status is the value the change writes into the header of each checked data set.
            using (var f = new FormStatusEdit { Status = "完了" })
            {
                f.Show();
                f.DataList.CheckAll(true);
                Answer("LOK");
                Click(f, "buttonChange");
            }
            DataManager dm = Program();
            dm.Open(path);
            Assert.Equal("完了", dm.Info.Status);
            // The entered amount is unchanged, so the rest of the file is kept as it was.
            Assert.Equal("1080000", dm["M11000_T_1_1_3"].S);
        }

        [Fact]
        public void BulkChangeWritesTheTaxAccountantIntoTheChosenDataSets()
        {
            string path = Path.Combine(DataFolder, "z" + DataManager.FileExtension);
            Return().Save(path);
            DataManager source = Program();
            source["X_ZEIRISHINM"].S = "税理士花子";
            source["X_ZEIRISHITELtel1"].S = "03";
            // Source holds the values to copy into the checked data sets. Columns gives the list
            // the program's standard data-list columns.
            using (var f = new FormSearch { Source = source, Columns = UtilityShohi.DataListSetting })
            {
                f.Show();
                f.DataList.CheckAll(true);
                Answer("LYes", "LOK");
                Click(f, "buttonOK");
            }
            DataManager dm = Program();
            dm.Open(path);
            Assert.Equal("税理士花子", dm["X_ZEIRISHINM"].S);
            Assert.Equal("03", dm["X_ZEIRISHITELtel1"].S);
            // Fields that are not set in Source keep their values.
            Assert.Equal("山田商事", dm["X_NOZEISHANM"].S);
        }

        [Fact]
        public void OptionsAreSavedToTheSettingsFile()
        {
            string folder = NewFolder();
            using (var f = new FormOptionSetting())
            {
                // Index 1 of the color combo is asserted to be Green below.
                f.Show();
                ((ComboBox)f.Controls.Find("color", true).Single()).SelectedIndex = 1;
                ((TextBox)f.Controls.Find("dataDirectory", true).Single()).Text = folder;
                Click(f, "buttonOK");
            }
            // The options dialog stores into the ConfigManager singleton and writes its settings
            // file, which the last assertion reads as XML text.
            Assert.Equal(Hand.Fendevio.Lambda.Controls.LaColorIndex.Green, ConfigManager.GetInstance().Setting.ColorIndex);
            Assert.Equal(folder, DataFolder);
            Assert.Contains("<ColorIndex>Green</ColorIndex>", File.ReadAllText(ConfigManager.FilePath));
        }

        [Fact]
        public void DebugDataFillsTheInputFieldsOfTheChosenForms()
        {
            DataManager dm = Program();
            CalculateMain.Attach(dm);
            using (var f = new DebugDataCreateForm(dm))
            {
                // Fill returns 5, one for each input that the comment below lists.
                Assert.Equal(5, f.Fill(new[] { "M11000" }));
            }
            // The inputs count up from 1000 in the inventory's order: T_1_1_3 1000, T_2_1_10 1001, _11 1002,
            // _13 1003, _14 1004; the recalculation gives (1001 - 1002) + (1003 - 1004) + 1000.
            Assert.Equal("1000", dm["M11000_T_1_1_3"].S);
            Assert.Equal("1004", dm["M11000_T_2_1_14"].S);
            Assert.Equal(998M, dm["M11000_T_1_1_4"].C);
        }
    }
}
