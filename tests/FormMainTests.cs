/*
 * Drives the program's main window end to end: each test gets a new FormMain over a data folder of
 * its own, presses toolbar tools by key through the non-public Toolbars property, and reads and
 * writes the data set through the non-public _dataManager field. A click that opens modal windows
 * does not return until they close, so the test first queues steps with Answer. Answer's timer
 * ticks inside the dialog's message loop and hands each new modal window to the next step. Press,
 * Destination and Open build such steps. StoreNumberOfHeir and the cloud test put My Number data
 * in the encrypted file or in a local cloud service before the screens read it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Lambda.MyNumberInput;
using Hand.Fendevio.SchemaCheck;
using Hand.Fendevio.Shohi31;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Shohi31.Tests
{
    /// <summary>The jobs from the start: the main window, its keys, its tree and the screens it opens.</summary>
    public class FormMainTests : IDisposable
    {
        private readonly FormMain main;

        /// <summary>
        /// Runs once, before the first test of the class. It sets FENDEVIO_HOME to a new temporary
        /// folder only when the environment has none, so a value given from outside is kept.
        /// </summary>
        static FormMainTests()
        {
            if (Environment.GetEnvironmentVariable("FENDEVIO_HOME") == null)
            {
                Environment.SetEnvironmentVariable("FENDEVIO_HOME", Path.Combine(Path.GetTempPath(), "Shohi31Tests", Guid.NewGuid().ToString("N")));
            }
        }

        public FormMainTests()
        {
            // xUnit builds a new instance for every test. Each one points the shared ConfigManager
            // setting to a new folder, so files saved in one test stay apart from those of any
            // other.
            ConfigManager.GetInstance().Setting.DataDirectory = Path.Combine(Path.GetTempPath(), "Shohi31Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ConfigManager.GetInstance().Setting.DataDirectory);
            main = new FormMain();
            // DoEvents handles the messages queued by Show before a test reads the window.
            main.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Close runs with the data marked unchanged, whatever edits the test left, and no
            // Answer step is queued here.
            D.Modified = false;
            main.Close();
            main.Dispose();
        }

        private DataManager D
        {
            // Every read goes to the private field again, so a test sees the manager the window
            // holds at that moment, not one taken earlier.
            get { return (DataManager)typeof(FormMainBase).GetField("_dataManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main); }
        }

        private TreeView Tree
        {
            // Searches the whole control tree by name. Single throws unless exactly one TreeView
            // is named TreeTyohyo.
            get { return main.Controls.Find("TreeTyohyo", true).OfType<TreeView>().Single(); }
        }

        private void Click(string key)
        {
            // Tools[key] finds the tool by its key, such as 新規作成, and PerformToolClick runs it as
            // a user's click would. DoEvents then handles what the click posted.
            var toolbars = (UltraToolbarsManager)typeof(FormMainBase).GetProperty("Toolbars", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            toolbars.PerformToolClick(toolbars.Tools[key]);
            Application.DoEvents();
        }

        private IEnumerable<string> Forms(string kubun)
        {
            // For example, Forms("SINKOKU") gives the names of the screens listed under that node,
            // such as S31000_SINKOKU. An unknown node name makes Nodes[kubun] null and this
            // throws.
            return Tree.Nodes[kubun].Nodes.Cast<TreeNode>().Select(n => n.Name);
        }

        /// <summary>Answers the next windows, in order: a message by its button ID, or a form by a step of its own.</summary>
        private static void Answer(params Func<Form, bool>[] steps)
        {
            // Steps are tried strictly in order. done keeps a window that was already answered
            // from being offered again while it is still closing.
            var queue = new Queue<Func<Form, bool>>(steps);
            var done = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, since a step that closes or opens a form changes
                // Application.OpenForms while the loop runs.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !done.Contains(f)).ToList())
                {
                    // Only the head of the queue is tried. A step that returns false leaves the
                    // window open and stays at the head, so a later step never answers first.
                    if (queue.Count > 0 && queue.Peek()(form))
                    {
                        done.Add(form);
                        queue.Dequeue();
                    }
                }
                // Once every step has matched, disposing the timer stops the ticks. Until then it
                // keeps polling every 50 ms.
                if (queue.Count == 0) timer.Dispose();
            };
            timer.Start();
        }

        /// <summary>Opens the data set through the main window's 開く and its FormOpen dialog.</summary>
        private void Open(string path)
        {
            // The step is queued before 開く is clicked because FormOpen is modal. It passes over
            // any other window, selects the path in the dialog's list and presses buttonOpen.
            Answer(form =>
            {
                var open = form as FormOpen;
                if (open == null) return false;
                open.DataList.Select(path);
                return Press("buttonOpen")(form);
            });
            Click("開く");
        }

        private static Func<Form, bool> Press(string button)
        {
            return form =>
            {
                // Finds the button by name anywhere in the form. A missing one gives false, so the
                // step waits for a later window or tick.
                Button found = form.Controls.Find(button, true).OfType<Button>().FirstOrDefault();
                if (found == null) return false;
                found.PerformClick();
                return true;
            };
        }

        [Fact]
        public void StartShowsTheMainWindowWithEmptyMenus()
        {
            // The state right after start: the product name as caption, an MDI container, the five
            // top-level nodes in this order, no return screens in the menu and no data loaded.
            Assert.Equal(Hand.Fendevio.Shohi31.Program.PRODUCTNAME, main.Text);
            Assert.True(main.IsMdiContainer);
            Assert.Equal(new[] { "KIHON", "SINKOKU", "TODOKE", "DENSHI", "MYNUM" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Name));
            Assert.Empty(Forms("SINKOKU"));
            Assert.False(D.IsDataAlive);
        }

        [Fact]
        public void NewDataTakesItsDefaultsAndOpensTheBasicInformation()
        {
            Click("新規作成");

            Assert.True(D.IsDataAlive);
            // A new data set's defaults are read back as text. A kind of return of 1 is the value
            // UtilityShohi.GetShinkokuKubun would cast.
            Assert.Equal("0", D["K01000_T_1_1_14"].S);
            Assert.Equal("消　費　税", D["KZTMP1_T_1_1_29"].S);
            Assert.Equal("1", D["T24000_T_1_1_71"].S);
            Assert.Equal(1, D["X_SHINKOKUKBNkubunCD"].I);
            Assert.Equal("K01000_KIHON", main.ActiveMdiChild.Name);
            // K01000_T_4_1_4 = 1 (the 2019 rules) and general taxation: the new return and its schedules.
            Assert.Contains("S31000_SINKOKU", Forms("SINKOKU"));
            Assert.Contains("H01100_SINKOKU", Forms("SINKOKU"));
            Assert.DoesNotContain("S01000_SINKOKU", Forms("SINKOKU"));
            Assert.DoesNotContain("H04100_SINKOKU", Forms("SINKOKU"));
        }

        [Fact]
        public void SavedDataOpensAgainThroughTheMainWindow()
        {
            Click("新規作成");
            D["K01000_T_1_1_9"].S = "山田商事";
            // After saving, Modified is false and the file exists at D.FilePath, the path the test
            // opens again.
            Click("上書き保存");
            string path = D.FilePath;
            Assert.True(File.Exists(path));
            Assert.False(D.Modified);

            // The value is checked after a load through the open dialog, not only in the memory of
            // the data set that was saved.
            Open(path);

            Assert.Equal("山田商事", D["K01000_T_1_1_9"].S);
            // The name typed on the basic information must also come back in X_NOZEISHANM after
            // opening.
            Assert.Equal("山田商事", D["X_NOZEISHANM"].S);
            Assert.Equal("K01000_KIHON", main.ActiveMdiChild.Name);
        }

        [Fact]
        public void OlderLayoutDataOpensIntoThisEditionsTablesAndSavesAsThisEdition()
        {
            // A 2015 data set whose M003811 has the older layout: VIEWIDX, C1 as text, C2, no C12.
            var old = new DataManager { Edition = 2015 };
            // The data set is built and saved with Edition 2015 and a hand-made M003811, without
            // the main window, so the file really has the older column set.
            old["K01000_T_1_1_9"].S = "山田商事";
            DataTable detail = old.T.Tables.Add("M003811");
            detail.Columns.Add("VIEWIDX", typeof(int));
            detail.Columns.Add("C1");
            detail.Columns.Add("C2");
            detail.Rows.Add(1, "11000", "商品");
            string path = Path.Combine(ConfigManager.GetInstance().Setting.DataDirectory, "old" + DataManager.FileExtension);
            old.Save(path);

            Open(path);

            Assert.Equal("K01000_KIHON", main.ActiveMdiChild.Name);
            DataRow row = D.T.Tables["M003811"].Rows.Cast<DataRow>().Single();
            // Opening converts the row: C1 goes from the text "11000" to the decimal 11000, C2 is
            // kept and the added C12 is empty.
            Assert.Equal(new object[] { 11000M, "商品", "" }, new[] { row["C1"], row["C2"], row["C12"] });
            // No ratio (C3 = 0): all of C1 before tax, 11000 × 100 / 110.
            Assert.Equal(10000M, D["M00381_T_2_1_7"].C);

            Click("上書き保存");
            // A fresh DataManager loads the file again, so the edition and the column types
            // checked are those written to disk.
            var saved = new DataManager();
            saved.Load(path);
            Assert.Equal("2019", saved.FileEdition);
            Assert.Equal(typeof(decimal), saved.T.Tables["M003811"].Columns["C1"].DataType);
            Assert.True(saved.T.Tables["M003811"].Columns.Contains("C12"));
        }

        [Fact]
        public void TreeNodeOpensItsScreenOnce()
        {
            Click("新規作成");
            main.TyouhyouShow("H01100_SINKOKU", "付表1-1");
            Form screen = main.ActiveMdiChild;
            Assert.IsType<Table_H01100>(screen);
            Assert.Equal("H01100_SINKOKU", screen.Name);

            // Showing another screen and then the same node again must bring back the first
            // window. Only two MDI children result: the basic information and 付表1-1.
            main.TyouhyouShow("K01000_KIHON", "基本情報");
            main.TyouhyouShow("H01100_SINKOKU", "付表1-1");
            Assert.Same(screen, main.ActiveMdiChild);
            Assert.Equal(2, main.MdiChildren.Length);
        }

        [Fact]
        public void BasicInformationClosesScreensThatNoLongerApplyAndReloadsTheMenu()
        {
            Click("新規作成");
            main.TyouhyouShow("H01100_SINKOKU", "付表1-1");
            var kihon = (FormMDIBase)main.MdiChildren.Single(f => f.Name == "K01000_KIHON");
            kihon.Activate();

            // A period ending 平成31/3 comes under the old rules: the new schedules close, the old return replaces the new one.
            D["K01000_T_1_1_61"].S = "平成";
            // Era, year and month are all set before the one call below, which stands for editing
            // the month cell on the screen. K01000_T_4_1_4 then drops from 1 to 0.
            D["X_KAZEIKIKANTOyy"].S = "31";
            D["X_KAZEIKIKANTOmm"].S = "3";
            kihon.FormMDIBase_CalculatedCell("X_KAZEIKIKANTOmm");
            Assert.Equal(0, D["K01000_T_4_1_4"].I);

            Assert.DoesNotContain(main.MdiChildren, f => f.Name == "H01100_SINKOKU");
            Assert.Contains("S01000_SINKOKU", Forms("SINKOKU"));
            Assert.DoesNotContain("S31000_SINKOKU", Forms("SINKOKU"));
        }

        [Fact]
        public void ValueTypedOverACalculatedCellIsKeptUntilToggledBack()
        {
            Click("新規作成");
            D["S31000_T_3_1_5"].S = "1";
            main.TyouhyouShow("H01100_SINKOKU", "付表1-1");
            var screen = (FormMDIBase)main.ActiveMdiChild;
            Assert.Equal(FieldAttribute.UpdatedByCalc, D["H01100_T_1_3_2"].A);

            // Typing over a calculated cell turns it to UpdatedByUser. The typed 780,000 is kept
            // and carried into H01100_T_1_4_2.
            ScreenTests.Type(screen, "H01100_T_1_3_2", "780000");
            Assert.Equal(FieldAttribute.UpdatedByUser, D["H01100_T_1_3_2"].A);
            Assert.Equal(780000M, D["H01100_T_1_3_2"].C);
            Assert.Equal(780000M, D["H01100_T_1_4_2"].C);

            // Back to calculated: 7.8% of an empty base.
            Click("上書き属性の切り替え");
            // The toggle acts on the cell just typed, which is still the current one on the
            // screen.
            Assert.Equal(FieldAttribute.UpdatedByCalc, D["H01100_T_1_3_2"].A);
            Assert.Equal(0M, D["H01100_T_1_3_2"].C);
        }

        [Fact]
        public void AmendedDataKeepsTheFormerResultsAsEntries()
        {
            // Standard-rate sales of 12,100,000 on M24000 come to a base of 10,000,000 on 付表1-1: ⑪ 780,000.
            Click("新規作成");
            // The sales figure is set straight in the data and the base is checked on S31000
            // before saving. The amended file is made from this saved file.
            D["M24000_T_1_1_13"].S = "12100000";
            Assert.Equal(780000M, D["S31000_T_1_1_11"].C);
            Click("上書き保存");
            string source = D.FilePath;

            List<string> created = null;
            // The FormSyusei step ticks the saved file and posts execute and close through
            // BeginInvoke. They run after the step returns and is dequeued, so the confirmations
            // that execute opens (LYes, then LOK) go to the next two steps. Pressing inside the
            // step would open them while this step still heads the queue.
            Answer(form =>
            {
                var syusei = form as FormSyusei;
                if (syusei == null) return false;
                syusei.DataList.SetChecked(new[] { source }, true);
                // The dialog's list is taken before execute runs and read after 修正申告データ作成 returns,
                // when it must hold exactly one file.
                created = syusei.CreatedFiles;
                syusei.BeginInvoke((Action)(() =>
                {
                    Press("buttonExecute")(syusei);
                    syusei.Close();
                }));
                return true;
            }, Press("LYes"), Press("LOK"));
            Click("修正申告データ作成");
            string amended = created.Single();

            Open(amended);

            // The amended data set has kind 3. The former ⑪ of 780,000 becomes S31000_T_1_1_13, ⑭
            // is 0, and the cell stays editable on the screen.
            Assert.Equal(3, D["X_SHINKOKUKBNkubunCD"].I);
            Assert.Equal(780000M, D["S31000_T_1_1_13"].C);
            Assert.Equal(0M, D["S31000_T_1_1_14"].C);
            main.TyouhyouShow("S31000_SINKOKU", "申告書");
            var screen = (FormMDIBase)main.ActiveMdiChild;
            Assert.False(ScreenTests.Box(screen, "S31000_T_1_1_13").ReadOnly);
        }

        [Fact]
        public void InterimPeriodMarkedInColumn7KeepsItsAmounts()
        {
            Click("新規作成");
            D["X_KAZEIKIKANFROMyy"].S = "6";
            D["K01000_T_3_1_9"].S = "12";
            D["K01000_T_3_1_12"].S = "6";
            D["K01000_T_3_1_10"].S = "1200000";
            main.TyouhyouShow("M16000_SINKOKU", "予定申告の計算表");
            var screen = (FormMDIBase)main.ActiveMdiChild;
            // The prior tax of 1,200,000 over 12 months, counted for 6 months: 1,200,000 × 6 ÷ 12
            // = 600,000.
            Assert.Equal(600000M, D["M16000_T_1_1_8"].C);

            // With column 7 marked, doubling the prior tax to 2,400,000 moves S03000_T_1_1_20 to
            // 2,400,000 × 6 ÷ 12 = 1,200,000. M16000_T_1_1_8 keeps 600,000.
            ScreenTests.Type(screen, "M16000_T_1_1_7", "1");
            D["K01000_T_3_1_10"].S = "2400000";
            Assert.Equal(1200000M, D["S03000_T_1_1_20"].C);
            Assert.Equal(600000M, D["M16000_T_1_1_8"].C);

            // Unmarking lets row 8 follow the calculation again (1,200,000), and row 9 then equals
            // S03000_T_1_1_21.
            ScreenTests.Type(screen, "M16000_T_1_1_7", "0");
            Assert.Equal(1200000M, D["M16000_T_1_1_8"].C);
            Assert.Equal(D["S03000_T_1_1_21"].C, D["M16000_T_1_1_9"].C);
        }

        [Fact]
        public void AttachmentChosenOnTheTaxAccountantsFormSetsItsCaptionsAndCodes()
        {
            Click("新規作成");
            main.TyouhyouShow("KZTMP1_KIHON", "課税計算書（付表）");
            var screen = (FormMDIBase)main.ActiveMdiChild;
            // The choice with a full-width space after 1 sets the caption 帳簿書類の名称 and code 1 in
            // KZTMP1_T_8_1_1.
            ScreenTests.Type(screen, "KZTMP1_T_6_1_1", "１　自ら作成記入した帳簿書類に記載されている事項");
            Assert.Equal("帳簿書類の名称", D["KZTMP1_T_6_1_2"].S);
            Assert.Equal(1, D["KZTMP1_T_8_1_1"].I);

            // The same text with a half-width space matches no choice, so the caption is cleared
            // and the code goes back to 0.
            ScreenTests.Type(screen, "KZTMP1_T_6_1_1", "１ 自ら作成記入した帳簿書類に記載されている事項");
            Assert.Equal("", D["KZTMP1_T_6_1_2"].S);
            Assert.Equal(0, D["KZTMP1_T_8_1_1"].I);
        }

        [Fact]
        public void ChoosingAnIndividualOnTheBasicInformationEnablesTheMyNumberMenu()
        {
            Click("新規作成");
            var toolbars = (UltraToolbarsManager)typeof(FormMainBase).GetProperty("Toolbars", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Assert.False(toolbars.Tools["マイナンバー"].SharedProps.Enabled);

            // Checking the radio button directly fires its handlers. DoEvents lets the main window
            // react before the tool's state is read.
            main.ActiveMdiChild.Controls.Find("laRadioButton10", true).OfType<RadioButton>().Single().Checked = true;
            Application.DoEvents();

            Assert.Equal(1, D["K01000_T_1_1_28"].I);
            Assert.True(toolbars.Tools["マイナンバー"].SharedProps.Enabled);
            Assert.NotEqual(System.Drawing.SystemColors.GrayText, Tree.Nodes["MYNUM"].ForeColor);
        }

        [Fact]
        public void F1OnTheBasicInformationOpensTheHelpAtItsPage()
        {
            // A viewer of the name ShowHelp looks for first, which writes down what it was started with.
            string folder = Path.Combine(Path.GetTempPath(), "Shohi31Tests", Guid.NewGuid().ToString("N"));
            string started = Path.Combine(folder, "started");
            Directory.CreateDirectory(folder);
            // A shell script under the viewer's name, put first on PATH, writes its arguments to
            // the file started. The test needs sh and chmod.
            File.WriteAllText(Path.Combine(folder, "evince"), "#!/bin/sh\necho \"$@\" > " + started + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "evince")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
            try
            {
                Click("新規作成");
                var kihon = (ContainerControl)main.ActiveMdiChild;
                Control cell = kihon.ActiveControl;
                // A key-down message for F1, aimed at the cell that has the focus on the basic
                // information.
                var message = Message.Create(cell.Handle, 0x100, (IntPtr)Keys.F1, IntPtr.Zero);
                // ProcessKeyMessage is non-public on Control. Calling it on the cell runs the same
                // key handling a real key press would.
                typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cell, new object[] { message });

                // The viewer runs as a separate process, so the test polls for its file for up to
                // 100 × 50 ms = 5 seconds.
                for (int i = 0; i < 100 && !File.Exists(started); i++) System.Threading.Thread.Sleep(50);
                // Only the start of the arguments is checked: the page option must come first.
                Assert.StartsWith("--page-index=129 ", File.ReadAllText(started));
            }
            finally
            {
                // PATH is restored even when an assertion fails, so later tests do not start the
                // fake viewer.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        /// <summary>Gives the heirs their keys (SetMyNumberKey) and keeps a number for this one in the encrypted file; its key.</summary>
        private string StoreNumberOfHeir(DataRow heir)
        {
            // SetMyNumberKey with (false, false) gives the named heirs their keys in C37. The test
            // then stores a number under that key in NUMBER1 of the encrypted data, tied to
            // X_DataID, so X_DataID must be set first.
            typeof(FormMain).GetMethod("SetMyNumberKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { false, false });
            string key = (string)heir["C37"];
            // The password is set before the encrypted tables are used and saved.
            D.CipherD.SetPassword("password1");
            DataRow number = D.CipherD.T.Tables["NUMBER1"].NewRow();
            number["data_id"] = D["X_DataID"].S;
            number["mynumber_id"] = key;
            number["name"] = heir["C3"];
            number["mynumber"] = "123456789018";
            D.CipherD.T.Tables["NUMBER1"].Rows.Add(number);
            // Saved to the file path derived from X_DataID, the same path the main window looks
            // up.
            D.CipherD.Save(D.CipherD.GetFilePath(D["X_DataID"].S));
            return key;
        }

        [Fact]
        public void RowEditOfHeirsKeepsARowWhoseNumberIsStored()
        {
            Click("新規作成");
            D["X_DataID"].SS = "DATA1";
            main.TyouhyouShow("H06000_TODOKE", "付表6");
            var screen = (FormMDIBase)main.ActiveMdiChild;
            DataTable heirs = D.T.Tables["H060001"];
            heirs.Rows[0]["C3"] = "山田花子";

            // A key is given to the named heir, and the number kept for it in the encrypted file.
            string key = StoreNumberOfHeir(heirs.Rows[0]);
            Assert.NotEqual("", key);

            // The cursor is put on the first heir's row so that row edits act on it. The queued
            // SHOHIOK answers the message that refuses the insertion.
            screen.MoveFieldNo("H06000_D_1_C3", 0);
            Answer(Press("SHOHIOK"));
            Click("行の中間挿入");
            // Select("") returns the current rows only, leaving out deleted ones, so this counts
            // the rows the screen has. One means the insertion was refused.
            Assert.Single(heirs.Select(""));

            heirs.Rows[0]["C37"] = "";
            // With the key cleared, no stored number matches the row, and the insertion goes
            // through to two rows.
            Click("行の中間挿入");
            Assert.Equal(2, heirs.Select("").Length);
        }

        [Fact]
        public void DeletingAnHeirWithoutANumberLeavesTheOtherHeirsAndTheirKeys()
        {
            Click("新規作成");
            D["X_DataID"].SS = "DATA1";
            main.TyouhyouShow("H06000_TODOKE", "付表6");
            var screen = (FormMDIBase)main.ActiveMdiChild;
            DataTable heirs = D.T.Tables["H060001"];
            // DBRowEdit Add puts the new row first. After it, row 0 is the heir without a number
            // and row 1 is the one whose number is stored.
            D.DBRowEdit(heirs.Rows[0], DBEditType.Add);
            heirs.Rows[0]["C3"] = "山田一郎";
            heirs.Rows[1]["C3"] = "山田花子";
            string key = StoreNumberOfHeir(heirs.Rows[1]);
            // ReDraw makes the screen show the rows changed directly in the table before the
            // cursor is moved onto them.
            screen.ReDraw();

            screen.MoveFieldNo("H06000_D_1_C3", 0);
            Click("行の削除");

            DataRow heir = heirs.Select("").Single();
            Assert.Equal("山田花子", heir["C3"]);
            Assert.Equal(key, heir["C37"]);
            // After deleting row 0, only 山田花子 is left, with her key unchanged, and the screen's
            // rows are the table's one row.
            Assert.Equal(new[] { heir }, ((Rows)screen.Row).DataRows);
        }

        [Fact]
        public void InputCheckListsAMissingRequiredFieldAndJumpsToIt()
        {
            Click("新規作成");
            UCSchemaError list = main.Controls.Find("ucSchemaError1", true).OfType<UCSchemaError>().Single();
            var errors = new List<SchemaErrorClass>();
            // AfterExecute adds up the errors of every run, which is why the list is cleared
            // before the second check.
            list.IkkatsuCheck.AfterExecute += (reCalc, found) => errors.AddRange(found);

            // MOK answers the message shown at the end of the check.
            Answer(Press("MOK"));
            Click("入力チェック");

            SchemaErrorClass name = errors.Single(e => e.FieldNo == "K01000_T_1_1_9");
            Assert.Equal("K01000", name.ID);
            // The error panel must be attached to the window after the check.
            Assert.False(((Form)main).Controls.Find("panel2", true).Single().Parent == null);

            D["K01000_T_1_1_9"].S = "山田商事";
            errors.Clear();
            Answer(Press("MOK"));
            Click("入力チェック");
            Assert.DoesNotContain(errors, e => e.FieldNo == "K01000_T_1_1_9");
        }

        /// <summary>Chooses this computer (radioLocal) or the cloud (radioCloud) in the destination dialog.</summary>
        private static Func<Form, bool> Destination(string radio)
        {
            return form =>
            {
                // Passes over any other window. Indexing [0] throws when the named radio button is
                // missing.
                if (!(form is DialogMynumberDestination)) return false;
                ((RadioButton)form.Controls.Find(radio, true)[0]).Checked = true;
                return Press("buttonOK")(form);
            };
        }

        [Fact]
        public void NumbersKeptInTheCloudAreStoredThereAndShownByTheNextEntry()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mynumbercloud-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string settings = Path.Combine(folder, "MyNumberCloud.xml");
            // Port 0 makes the service pick a free port. Start returns its address, which the
            // program's My Number setting is pointed at.
            File.WriteAllText(settings, "<CloudSettings><UserID>user01</UserID><Password>pass01</Password><CustomerID>C0001</CustomerID><Port>0</Port><StoreFile>store.xml</StoreFile></CloudSettings>");
            var service = new MyNumberCloud.CloudService(settings);
            MynumberConfigManager.GetInstance().Setting.CloudServiceUrl = service.Start();
            try
            {
                Click("新規作成");
                D["K01000_T_1_1_12"].S = "山田太郎";
                DataTable heirs = D.T.Tables["H060001"];
                DataRow heir = heirs.NewRow();
                heir["C3"] = "山田花子";
                heirs.Rows.Add(heir);
                // An heir whose era year is empty (null) cannot be filled in and is not sent half-filled.
                DataRow unfilled = heirs.NewRow();
                unfilled["C3"] = "山田次郎";
                unfilled["C8"] = DBNull.Value;
                heirs.Rows.Add(unfilled);
                // typed is set before the save is clicked, so the step does not run again for the
                // same dialog during later ticks while Save waits for the password dialog it
                // refuses.
                bool typed = false;
                Answer(Destination("radioCloud"), form =>
                {
                    if (!(form is Hand.Fendevio.MyNumberAPI.DialogSignIn)) return false;
                    form.Controls.Find("textUserID", true)[0].Text = "user01";
                    form.Controls.Find("textPassword", true)[0].Text = "pass01";
                    return Press("buttonOK")(form);
                }, form =>
                {
                    // A password asked for is refused; typed keeps the step from running again while Save waits.
                    if (!(form is MyNumberInputDialogShohi) || typed) return false;
                    typed = true;
                    MyNumberTests.TypeNumber(form, "123456789018");
                    MyNumberTests.TypeNumber(form, "234567890121", "mynumberGrid2");
                    // The password dialog that Save opens is answered with cancel by ClickSave's
                    // own step.
                    MyNumberTests.ClickSave(form, f => f is DialogPasswordInput && Press("buttonCancel")(f));
                    return Press("buttonClose")(form);
                });
                main.TyouhyouShow("MNUMIN_MYNUM", "マイナンバー入力");

                var store = new DataSet();
                // The service's store file is read directly. Exactly two records must be there,
                // sorted by name, each with the cloud id the data set keeps: K01000_T_1_1_47 for
                // the filer and C38 for the heir. 山田次郎, whose era year is null, must not be among
                // them.
                store.ReadXml(Path.Combine(folder, "store.xml"));
                Assert.Equal(new[] { "山田太郎 123456789018 " + D["K01000_T_1_1_47"].S, "山田花子 234567890121 " + heir["C38"] },
                    store.Tables[0].Select("", "name").Select(r => r["name"] + " " + r["mynumber"] + " " + r["cloud_id"]));
                // No local encrypted file is written when the numbers go to the cloud.
                Assert.False(File.Exists(D.CipherD.GetFilePath(D["X_DataID"].S)));

                // The encrypted data is closed before the dialog is opened again. The numbers in
                // the first row of both grids are recorded for the check below.
                D.CipherD.Close();
                var shown = new List<object>();
                Answer(form =>
                {
                    if (!(form is MyNumberInputDialogShohi)) return false;
                    shown.Add(MyNumberTests.Grid(form).Uds.Rows[0].GetCellValue("Number"));
                    shown.Add(MyNumberTests.Grid(form, "mynumberGrid2").Uds.Rows[0].GetCellValue("Number"));
                    return Press("buttonClose")(form);
                });
                main.TyouhyouShow("MNUMIN_MYNUM", "マイナンバー入力");
                Assert.Equal(new object[] { "123456789018", "234567890121" }, shown);
            }
            finally
            {
                // Stop closes the listener even when an assertion fails. The serving thread is a
                // background thread and ends with it.
                service.Stop();
            }
        }

        [Fact]
        public void LeavingTheCloudTakesItsIdsOutOfTheDataSet()
        {
            Click("新規作成");
            // A data set marked as kept in the cloud, with cloud ids for the filer and for one
            // heir.
            D["X_Cloud"].S = "1";
            D["K01000_T_1_1_47"].S = "cloud-1";
            DataTable heirs = D.T.Tables["H060001"];
            DataRow heir = heirs.NewRow();
            heir["C3"] = "山田花子";
            heir["C38"] = "cloud-2";
            heirs.Rows.Add(heir);

            // Choosing this computer in the destination dialog must clear the mark and both ids.
            Answer(Destination("radioLocal"));
            main.TyouhyouShow("MNUMSE_MYNUM", "保存先の変更");

            Assert.Equal(0, D["X_Cloud"].I);
            Assert.Equal("", D["K01000_T_1_1_47"].S);
            Assert.Equal("", heir["C38"]);
        }

        [Fact]
        public void IndividualsReturnAsksTheNumberCautionBeforePrintUnlessTheNumberIsMasked()
        {
            Click("新規作成");
            D["K01000_T_1_1_28"].C = 1;
            var seen = new List<string>();

            // 白紙印刷: the ticked colour row of the return asks; いいえ leaves it out.
            Answer(form =>
            {
                // The step passes over windows without the print list. On the list it ticks column
                // 3 of the row whose column 4 is S31001, then posts print and close with
                // BeginInvoke, so the windows that printing opens go to the next step.
                DataGridView grid = form.Controls.Find("handDataGridView2", true).OfType<DataGridView>().SingleOrDefault();
                if (grid == null) return false;
                grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[4].Value == "S31001").Cells[3].Value = true;
                // Posting lets this step be dequeued before buttonPrintOut opens the caution.
                form.BeginInvoke((Action)(() =>
                {
                    Press("buttonPrintOut")(form);
                    form.Close();
                }));
                return true;
            }, form =>
            {
                // A window with an LNo button is the caution and is answered no. Any other window
                // is recorded by caption and closed with MOK. The final check allows only the
                // caution here.
                bool caution = form.Controls.Find("LNo", true).Any();
                seen.Add(caution ? "caution" : form.Text);
                return Press(caution ? "LNo" : "MOK")(form);
            });
            Click("白紙印刷");

            // A masked number is not printed: the preview opens without the caution.
            D["S31000_T_7_1_7"].C = 1;
            // The return's screen is made current before 印刷プレビュー. The step records the type of the
            // first window that opens and closes it.
            main.TyouhyouShow("S31000_SINKOKU", "申告書");
            Answer(form =>
            {
                seen.Add(form.GetType().Name);
                form.Close();
                return true;
            });
            Click("印刷プレビュー");

            // Exactly one caution from the print run and then the preview, with no caution before
            // it.
            Assert.Equal(new[] { "caution", "PrintPreviewDialog" }, seen);
        }

        [Fact]
        public void MyNumberKeysFollowTheNamesAndClearWhenNothingWasStored()
        {
            Click("新規作成");
            MethodInfo setKey = typeof(FormMain).GetMethod("SetMyNumberKey", BindingFlags.NonPublic | BindingFlags.Instance);
            D["K01000_T_1_1_12"].S = "山田太郎";

            // The first pass gives the named filer a key in K01000_T_1_1_43.
            setKey.Invoke(main, new object[] { false, false });
            Assert.NotEqual("", D["K01000_T_1_1_43"].S);

            // A key made since the last set pass, with no number stored under it, is taken back.
            setKey.Invoke(main, new object[] { true, false });
            Assert.Equal("", D["K01000_T_1_1_43"].S);

            // A key kept over a set pass stays.
            setKey.Invoke(main, new object[] { false, false });
            // The key is made by one pass and kept over a second. The flagged pass after that
            // leaves it, unlike above, where the flagged pass came right after the key was made.
            string key = D["K01000_T_1_1_43"].S;
            setKey.Invoke(main, new object[] { false, false });
            setKey.Invoke(main, new object[] { true, false });
            Assert.Equal(key, D["K01000_T_1_1_43"].S);
        }
    }
}
