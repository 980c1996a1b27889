/*
 * Tests the backup restore from MainForm's restore button, working on ServerStore's shop data.
 * AddCustomers registers customers through the import DAO as another client would and returns the
 * new total, which is how the tests see what a restore changed. Restore answers the warning,
 * enters the file, replies to each message box with the given answers in order, and reports
 * whether the form ended on its restored panel. The restore option code EXP has to be marked paid
 * through ServerStore.MarkOptionPaid; without it the option lock screen opens instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cloud.DaldeLor.Client.Data.DAO;
using Cloud.DaldeLor.Client.Data.DTO;
using Cloud.DaldeLor.Client.Net;
using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Common.Net.Protocol;
using Cloud.DaldeLor.Common.Util;
using Cloud.DaldeLor.Server;
using Cloud.DaldeLor.Tool.Main;
using Cloud.DaldeLor.Tool.Options;
using Cloud.DaldeLor.Tool.Restores;
using Xunit;

namespace DaldeLorTool.Tests
{
    public class RestoreTests
    {
        /// <summary>Registers customers as another client would, and answers the new total.</summary>
        static int AddCustomers(params string[] surnames)
        {
            CustomerImpDao dao = CustomerImpDao.Create();
            CustomerImpHistory history = dao.CreateNewCustomerImpHistory();
            dao.UploadTempCustomers(history.HistoryNumber, surnames.Select(s => new TempCustomer { Name = new PersonName { Surname = s } }).ToList());
            // Index 1 of CustomerImp's answer is the shop's total after registering.
            return ((int[])dao.CustomerImp(history.HistoryNumber, 0))[1];
        }

        /// <summary>
        /// From the main window's restore button: the warning, then "復元" with the file, the
        /// message boxes answered in turn. Answers what they said and whether the restore ended
        /// on its restored panel.
        /// </summary>
        static bool Restore(string path, out string[] messages, params string[] answers)
        {
            MainForm main = new MainForm();
            main.SetUser(ResourceManager.CurrentUser);
            // The unpaid test reads the button's availability after this call.
            main.SetOption();
            main.Show();
            bool restored = false;
            Script script = new Script()
                .On<RestoreWarningForm>(f => Ui.Click(f, "yesButton"))
                .On<RestoreForm>(f =>
                {
                    Ui.Find<TextBox>(f, "filePathTextBox").Text = path;
                    Ui.Click(f, "restoreButton");
                });
            foreach (string answer in answers)
            {
                script.Answer(answer);
            }
            // Waits until no MessageForm is open, then confirms with OK if the restored panel is
            // showing and cancels otherwise.
            script.On<RestoreForm>(f =>
            {
                restored = Ui.IsFront(f, "restoredPanel") && Ui.Find<Control>(f, "restoredPanel").Visible;
                Ui.Click(f, restored ? "okeyButton" : "cancelButton");
            }, again: true, when: f => !Application.OpenForms.OfType<Cloud.DaldeLor.Client.Controls.MessageForm>().Any());
            using (script)
            {
                Ui.Click(main, "restoreButton");
            }
            main.Close();
            // Copied out after the script is disposed, in the order the boxes appeared.
            messages = script.Messages.ToArray();
            return restored;
        }

        static string TempPath(string name)
        {
            return Path.Combine(Path.GetTempPath(), name);
        }

        [Fact]
        public void RestoreTakesABackupFirstAndBringsTheShopBackToTheFile()
        {
            Ui.Run(() =>
            {
                ServerStore.MarkOptionPaid("EXP");
                // After two customers the total is 2, and first.sfd saves that state.
                Assert.Equal(2, AddCustomers("山田", "佐藤"));
                string first = TempPath("first.sfd");
                BackupRestoreDao.Create().BackupDownload(first);
                string folder = ResourceManager.UserConfig.Backup.BackupFolder;
                // Emptying the backup folder leaves the restore's own backup as the only file in
                // it.
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }

                // 前回の中断で残った作業ファイルがあっても復元できる
                string work = Path.Combine(Application.StartupPath, "work");
                Directory.CreateDirectory(work);
                File.WriteAllText(Path.Combine(work, "rstr.sfd"), "");

                // 「はい」でバックアップを取ってから復元する
                string[] messages;
                // The first yes takes a backup into the emptied folder; the second answers the
                // following prompt.
                Assert.True(Restore(first, out messages, "yesButton", "yesButton"));
                string backup = Directory.GetFiles(folder).Single();
                // Exactly one backup file appears, and its name must match this pattern.
                Assert.Matches(@"daldelor_data_\d{8}_\d{6}\.sfd$", backup);

                // 追加した顧客は、バックアップの復元で消える
                Assert.Equal(4, AddCustomers("鈴木", "高橋"));
                // No skips the backup this time; restoring the earlier backup drops the two
                // customers just added, so one more brings the total from 2 to 3.
                Assert.True(Restore(backup, out messages, "noButton", "yesButton"));
                Assert.Equal(3, AddCustomers("田中"));
            });
        }
    
        [Fact]
        public void RestoreRefusesNoFileAnotherKindOfFileAndAnotherShopsFile()
        {
            Ui.Run(() =>
            {
                ServerStore.MarkOptionPaid("EXP");
                string text = TempPath("text.sfd");
                File.WriteAllText(text, "会員コード,姓,名\r\n1001,山田,太郎\r\n", Encoding.UTF8);
                string other = TempPath("other_shop.sfd");
                // Encrypted files holding only a header: one of kind BAK for another shop code,
                // and one of kind EXP for shop S0001.
                CryptoUtil.EncryptFile(other, new BackupHeader { Id = "CLOUD", Kind = "BAK", ShopCode = "S9999" }.GetBytes(), new byte[16]);
                string export = TempPath("export.sfd");
                CryptoUtil.EncryptFile(export, new BackupHeader { Id = "CLOUD", Kind = "EXP", ShopCode = "S0001" }.GetBytes(), new byte[16]);

                string[] messages;
                // Each refusal shows one message, answered with OK, and the form never reaches its
                // restored panel.
                Assert.False(Restore("", out messages, "okButton"));
                Assert.Equal("取み込む復元ファイルを選択してください。", messages.Single());
                Assert.False(Restore(text, out messages, "okButton"));
                Assert.StartsWith("ファイルのデータ形式が不正です。", messages.Single());
                Assert.False(Restore(export, out messages, "okButton"));
                Assert.StartsWith("ファイルのデータ形式が不正です。", messages.Single());
                Assert.False(Restore(other, out messages, "okButton"));
                Assert.StartsWith("他の店舗データで", messages.Single());

                // 他でログイン中のときは、続けるかどうかを尋ねる
                string backup = TempPath("backup_for_sessions.sfd");
                BackupRestoreDao.Create().BackupDownload(backup);
                // Signing in as the shop opens a session, so the restore asks whether to go on,
                // and No stops it.
                Assert.True(new CommunicationController().Login("S0001", "salon"));
                Assert.False(Restore(backup, out messages, "noButton"));
                Assert.Contains("他でログイン中", messages.Single());
            });
        }

        [Fact]
        public void UnpaidRestoreOpensTheOptionLockAndRestoresNothing()
        {
            Ui.Run(() =>
            {
                // No option is marked paid in this test.
                Assert.Equal(1, AddCustomers("山田"));
                string backup = TempPath("backup_unpaid.sfd");
                BackupRestoreDao.Create().BackupDownload(backup);
                Assert.Equal(2, AddCustomers("佐藤"));

                string message = null;
                MainForm main = new MainForm();
                main.SetOption();
                main.Show();
                // The button reports itself unavailable, yet clicking it still opens the warning
                // and the restore form.
                Assert.False(Ui.Find<Cloud.DaldeLor.Client.Controls.OptionButtonB>(main, "restoreButton").IsAvailable);
                // The option lock's check shows its message, which is captured; the lock is then
                // closed, and the restore form is cancelled once only it and the main window are
                // open.
                using (new Script()
                    .On<RestoreWarningForm>(f => Ui.Click(f, "yesButton"))
                    .On<RestoreForm>(f =>
                    {
                        Ui.Find<TextBox>(f, "filePathTextBox").Text = backup;
                        Ui.Click(f, "restoreButton");
                    })
                    .On<OptionLockForm>(f => Ui.Click(f, "checkButton"))
                    .On<Cloud.DaldeLor.Client.Controls.MessageForm>(f =>
                    {
                        message = Ui.Text(f, "messageLabel");
                        Ui.Click(f, "okButton");
                    })
                    .On<OptionLockForm>(f => Ui.Click(f, "closeButton"), again: true)
                    .On<RestoreForm>(f => Ui.Click(f, "cancelButton"), again: true, when: f => Application.OpenForms.Count == 2))
                {
                    Ui.Click(main, "restoreButton");
                }
                main.Close();
                Assert.Contains("まだ購入されていません", message);
                // The backup taken at 1 customer was never restored, so 2 customers plus one more
                // makes 3.
                Assert.Equal(3, AddCustomers("鈴木"));
            });
        }
    }
}
