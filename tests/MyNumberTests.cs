/*
 * Tests the My Number flow. NewData builds a data set whose representative carries a new key, and
 * ShowDialog opens the input dialog on it. TypeNumber enters a number into a grid cell as a user
 * would, and ClickSave presses Save while a polling timer answers the windows that Save opens.
 * Saved numbers land in the NUMBER1 table of the data set's CipherDataManager and in an encrypted
 * file named after the data ID. That file is then reopened with and without the right password.
 * The last test runs a local cloud service and signs in, uploads, downloads and deletes through
 * LinkDataManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.MyNumberInput;
using Hand.Fendevio.MyNumberAPI;
using Hand.Fendevio.Shohi31;
using Xunit;

namespace Shohi31.Tests
{
    /// <summary>My Number: the input dialog, the encrypted number file and the cloud sign-in.</summary>
    public class MyNumberTests
    {
        /// <summary>
        /// Typed into the new-password dialog and used to reopen the saved file; the wrong-password
        /// check uses a different string.
        /// </summary>
        private const string Password = "himitsu";

        static MyNumberTests()
        {
            // Unlike the data-set tests, this also replaces an empty value. The folder is only
            // named here, not created.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("FENDEVIO_HOME")))
            {
                Environment.SetEnvironmentVariable("FENDEVIO_HOME", Path.Combine(Path.GetTempPath(), "fendevio-tests-" + Guid.NewGuid().ToString("N")));
            }
        }

        /// <summary>A data set with a representative whose key SetMyNumberKey has just made, and no heirs.</summary>
        private static DataManager NewData(List<string> newKeys)
        {
            var dm = new DataManager { CipherD = new CipherDataManager(), LinkD = new LinkDataManager(), Product = ProductType.Shohi };
            dm["X_DataID"].S = CipherUtility.UuidCreate();
            dm["K01000_T_1_1_12"].S = "山田太郎";
            dm["K01000_T_1_1_43"].S = CipherUtility.UuidCreate();
            // The key is both stored in the field and listed in newKeys, which the dialog is
            // given.
            newKeys.Add(dm["K01000_T_1_1_43"].S);
            // Heir table with the columns the dialog reads. C3, C37 and C38 default to "", so rows
            // added without them hold empty strings rather than DBNull.
            DataTable heirs = dm.T.Tables.Add("H060001");
            heirs.Columns.Add("VIEWIDX", typeof(int));
            foreach (string column in new[] { "C3", "C37", "C38" })
            {
                heirs.Columns.Add(column).DefaultValue = "";
            }
            return dm;
        }

        private static MyNumberInputDialogShohi ShowDialog(DataManager dm, List<string> newKeys)
        {
            var dialog = new MyNumberInputDialogShohi(dm, new MessageManager(), newKeys) { MessageMan = new MessageManager() };
            dialog.Show();
            // Processes pending window messages so the shown dialog finishes loading before the
            // test touches its grids.
            Application.DoEvents();
            return dialog;
        }

        internal static MynumberGrid Grid(Form dialog, string name = "mynumberGrid1")
        {
            // Find searches nested controls; [0] throws if no control has that name.
            return (MynumberGrid)dialog.Controls.Find(name, true)[0];
        }

        /// <summary>Types the text into the number cell of the grid's first row, as a user does.</summary>
        internal static DataGridViewCell TypeNumber(Form dialog, string text, string grid = "mynumberGrid1")
        {
            DataGridView view = Grid(dialog, grid).GridView;
            // The number column is found by its bound property name rather than by position.
            DataGridViewColumn number = view.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "Number");
            view.CurrentCell = view.Rows[0].Cells[number.Index];
            // BeginEdit(true) selects the cell's text, and then the editing TextBox receives the
            // new value as if typed.
            view.BeginEdit(true);
            ((TextBox)view.EditingControl).Text = text;
            // EndEdit commits the value and lets the grid validate it, so ErrorText on the
            // returned cell shows the verdict.
            view.EndEdit();
            return view.CurrentCell;
        }

        /// <summary>Clicks Save; the modal windows it opens are answered by the handler (window → handled).</summary>
        internal static void ClickSave(Form dialog, Func<Form, bool> answer)
        {
            // Save opens modal windows. Their message loops keep this UI-thread timer ticking
            // while PerformClick is blocked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // A copy is taken because a handler that clicks a button may close a form and
                // change OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The first window the handler reports as handled ends this tick; any later
                    // window waits for the next tick.
                    if (form != dialog && form.Visible && answer(form)) break;
                }
            };
            timer.Start();
            try
            {
                ((Button)dialog.Controls.Find("buttonSave", true)[0]).PerformClick();
            }
            finally
            {
                // Stopped in finally so the timer does not keep answering windows after Save
                // returns or throws.
                timer.Stop();
            }
        }

        private static bool NewPassword(Form form)
        {
            // Returns false for any other window so ClickSave keeps looking. Both boxes get the
            // same password so the confirmation matches.
            if (!(form is DialogPasswordInput)) return false;
            form.Controls.Find("textPassword", true)[0].Text = Password;
            form.Controls.Find("textConfirm", true)[0].Text = Password;
            ((Button)form.Controls.Find("buttonOK", true)[0]).PerformClick();
            return true;
        }

        [Fact]
        public void NumberOfTheRepresentativeIsSavedEncryptedUnderItsKey()
        {
            var newKeys = new List<string>();
            DataManager dm = NewData(newKeys);
            string key = dm["K01000_T_1_1_43"].S;
            using (MyNumberInputDialogShohi dialog = ShowDialog(dm, newKeys))
            {
                TypeNumber(dialog, "123456789018");
                ClickSave(dialog, NewPassword);
            }

            DataRow[] rows = dm.CipherD.T.Tables["NUMBER1"].Select();
            Assert.Single(rows);
            // The row holds the data ID, the key, the name and the number, with 基本情報 in the sixth
            // column and empty strings elsewhere.
            Assert.Equal(new object[] { dm["X_DataID"].S, key, "", "山田太郎", "123456789018", "基本情報", "", "", "" }, rows[0].ItemArray);
            // Saving keeps the representative's existing key rather than issuing a new one.
            Assert.Equal(key, dm["K01000_T_1_1_43"].S);

            string file = Path.Combine(MynumberConfigManager.GetInstance().Setting.DataDirectory, dm["X_DataID"].S + dm.CipherD.GetFileExtension(dm.Product));
            Assert.Equal(file, dm.CipherD.FilePath);
            // The number must not appear as plain text anywhere in the file.
            Assert.DoesNotContain("123456789018", File.ReadAllText(file));

            var reopened = new CipherDataManager();
            reopened.Open(file, Password);
            Assert.Equal("123456789018", reopened.T.Tables["NUMBER1"].Select("mynumber_id = '" + key + "'").Single()["mynumber"]);

            var wrong = new CipherDataManager();
            // A wrong password throws with the PasswordMismatch message. It leaves the manager
            // with no rows and an empty password.
            var error = Assert.Throws<LambdaException>(() => wrong.Open(file, "himitsu2"));
            Assert.Equal(CipherDataManager.PasswordMismatch, error.Message);
            Assert.Empty(wrong.T.Tables["NUMBER1"].Rows);
            Assert.Equal("", wrong.GetPassword());
        }

        [Fact]
        public void HeirsNumberIsSavedWhenTheRepresentativeHasNoName()
        {
            var newKeys = new List<string>();
            DataManager dm = NewData(newKeys);
            // With no representative name, the number typed into the second grid is still saved
            // under the heir's key.
            dm["K01000_T_1_1_12"].S = "";
            DataRow heir = dm.T.Tables["H060001"].NewRow();
            heir["VIEWIDX"] = 1;
            heir["C3"] = "山田花子";
            heir["C37"] = CipherUtility.UuidCreate();
            dm.T.Tables["H060001"].Rows.Add(heir);
            newKeys.Add(heir["C37"].ToString());
            using (MyNumberInputDialogShohi dialog = ShowDialog(dm, newKeys))
            {
                TypeNumber(dialog, "123456789018", "mynumberGrid2");
                ClickSave(dialog, NewPassword);
            }

            DataRow saved = dm.CipherD.T.Tables["NUMBER1"].Select("mynumber_id = '" + heir["C37"] + "'").Single();
            Assert.Equal("123456789018", saved["mynumber"]);
        }

        [Fact]
        public void NumberOfAnotherLengthOrAWrongCheckDigitIsFlaggedAndNotSaved()
        {
            var newKeys = new List<string>();
            DataManager dm = NewData(newKeys);
            string shown = null;
            using (MyNumberInputDialogShohi dialog = ShowDialog(dm, newKeys))
            {
                // Eleven digits, a letter, or a changed last digit each give an error, while
                // 123456789018 passes and clears it.
                Assert.NotEqual("", TypeNumber(dialog, "12345678901").ErrorText);
                Assert.Equal("", TypeNumber(dialog, "123456789018").ErrorText);
                Assert.NotEqual("", TypeNumber(dialog, "12345678901a").ErrorText);
                string error = TypeNumber(dialog, "123456789019").ErrorText;
                Assert.NotEqual("", error);
                // The cell is left holding the invalid number. Save then shows a message titled
                // マイナンバー whose label repeats the cell's error, and LOK closes it. Any other window
                // gets the new password.
                ClickSave(dialog, form =>
                {
                    if (form.Name != "MessageForm") return NewPassword(form);
                    shown = form.Text + "/" + form.Controls[0].Controls.OfType<Label>().Single().Text;
                    ((Button)form.Controls.Find("LOK", true)[0]).PerformClick();
                    return true;
                });
                Assert.Equal("マイナンバー/" + error, shown);
            }
            Assert.Empty(dm.CipherD.T.Tables["NUMBER1"].Rows);
            // No file exists under the data ID either.
            Assert.False(File.Exists(dm.CipherD.GetFilePath(dm["X_DataID"].S)));
        }

        [Fact]
        public void EmptyDialogShowsM147AndSavesNothing()
        {
            var newKeys = new List<string>();
            DataManager dm = NewData(newKeys);
            string shown = null;
            using (MyNumberInputDialogShohi dialog = ShowDialog(dm, newKeys))
            {
                TypeNumber(dialog, "123456789018");
                // Clearing the cell leaves the dialog with no number at all.
                TypeNumber(dialog, "");
                ClickSave(dialog, form =>
                {
                    if (form.Name != "MessageForm") return false;
                    // Records the title and the name of the MOK button, to show which message
                    // appeared.
                    shown = form.Text + "/" + string.Join("/", form.Controls.Find("MOK", true).Select(c => c.Name));
                    ((Button)form.Controls.Find("MOK", true)[0]).PerformClick();
                    return true;
                });
            }

            Assert.Equal("マイナンバー/MOK", shown);
            Assert.Empty(dm.CipherD.T.Tables["NUMBER1"].Rows);
            // FilePath stays empty because nothing was written.
            Assert.Equal("", dm.CipherD.FilePath);
            Assert.False(File.Exists(dm.CipherD.GetFilePath(dm["X_DataID"].S)));
        }

        [Fact]
        public void CloudSignsInOnlyItsAccountAndKeepsTheUploadedNumbers()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mynumbercloud-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string settings = Path.Combine(folder, "MyNumberCloud.xml");
            // The service reads the account, password, customer ID, port and store file from this
            // settings XML.
            File.WriteAllText(settings, "<CloudSettings><UserID>user01</UserID><Password>pass01</Password><CustomerID>C0001</CustomerID><Port>0</Port><StoreFile>store.xml</StoreFile></CloudSettings>");
            var service = new MyNumberCloud.CloudService(settings);
            // Start returns the service's URL, which the My Number settings pass on to the cloud
            // calls.
            MynumberConfigManager.GetInstance().Setting.CloudServiceUrl = service.Start();
            try
            {
                var link = new LinkDataManager();
                DataRow row = link.mynumberT.mynumber.NewRow();
                row["name"] = "山田太郎";
                row["mynumber_id"] = "local-1";
                row["mynumber"] = "123456789018";
                row["deletedate"] = new DateTime(2030, 3, 31);
                link.mynumberT.mynumber.Rows.Add(row);
                // A wrong password and a wrong user both fail. With no login, Upload throws
                // LambdaException.
                Assert.False(link.SignIn("user01", "pass02"));
                Assert.False(link.SignIn("user02", "pass01"));
                Assert.False(link.IsLogin);
                Assert.Throws<LambdaException>(() => link.Upload(new Dictionary<string, string[]>()));

                Assert.True(link.SignIn("user01", "pass01"));
                Assert.True(link.IsLogin);
                Assert.Equal("C0001", link.CustomerID);
                var uploaded = new Dictionary<string, string[]>();
                // Upload fills the dictionary keyed by the local mynumber_id, with the cloud's ID
                // as the first element.
                link.Upload(uploaded);
                string cloudId = uploaded["local-1"][0];
                Assert.NotEqual("", cloudId);

                // The local table is cleared down to the cloud ID alone, so the download must
                // bring the number, date and name from the service.
                link.mynumberT.mynumber.Clear();
                DataRow ask = link.mynumberT.mynumber.NewRow();
                ask["mynumber_id_cloud"] = cloudId;
                link.mynumberT.mynumber.Rows.Add(ask);
                var downloaded = new Dictionary<string, string[]>();
                link.Download(downloaded);
                // The deletion date comes back as text with 年, 月 and 日 markers and two-digit month
                // and day.
                Assert.Equal(new[] { "123456789018", "2030年03月31日", "山田太郎" }, downloaded[cloudId]);

                // After Delete, the same request downloads nothing.
                link.Delete(cloudId);
                downloaded.Clear();
                link.Download(downloaded);
                Assert.Empty(downloaded);
            }
            finally
            {
                // Stopped in finally so a failing assertion does not leave the service running.
                service.Stop();
            }
        }
    }
}
