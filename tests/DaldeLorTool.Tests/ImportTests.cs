/*
 * Runs the whole customer import from MainForm through every screen, with the DAOs working on
 * ServerStore's shop data. WriteFile and AssignFields prepare the input file and the shared column
 * settings, which CheckTests also uses. Import builds one Script that answers each screen in turn
 * and records the labels it sees, so the tests compare those texts and then read the latest import
 * history. State carries over between imports in one test: a second import of the same file
 * clashes with the first, and reserved member numbers affect what later uploads are given.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cloud.DaldeLor.Client.Data.DAO;
using Cloud.DaldeLor.Client.Data.DTO;
using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Common.Types;
using Cloud.DaldeLor.Tool.CustomerImps;
using Cloud.DaldeLor.Tool.Main;
using Xunit;
using _ImpSetting = Cloud.DaldeLor.Client.Sys.ToolConfig._CustomerImp._ImpSetting;

namespace DaldeLorTool.Tests
{
    public class ImportTests
    {
        /// <summary>A header line, two correct customers, one without kana, one without a surname.</summary>
        internal const string Customers =
            "会員コード,姓,名,セイ,メイ,性別,生年月日,郵便番号,住所\r\n" +
            "1001,山田,太郎,ヤマダ,タロウ,男,1980/01/23,1500001,東京都渋谷区\r\n" +
            ",佐藤,花子,サトウ,ハナコ,女,1990/2/3,1600022,東京都新宿区\r\n" +
            "\r\n" +
            ",鈴木,一郎,,,男,,,\r\n" +
            "1002,,次郎,,ジロウ,男,,,\r\n";

        internal static string WriteFile(string text, Encoding encoding)
        {
            // One file name per encoding in the temp folder, so a second write with the same
            // encoding overwrites the first.
            string path = Path.Combine(Path.GetTempPath(), "daldelor_import_" + encoding.WebName + ".csv");
            File.WriteAllText(path, text, encoding);
            return path;
        }

        /// <summary>The fields of the file above, as the arrange screen would save them.</summary>
        internal static void AssignFields()
        {
            // Only these keys are replaced; entries under any other key set earlier stay in the
            // shared dictionary.
            Dictionary<string, _ImpSetting> list = ResourceManager.ToolConfig.CustomerImp.ImpSettingList;
            // Columns count from 1 over the nine header columns; AddressKind takes no column.
            list["MemberCode"] = new _ImpSetting("MemberCode", ImpDataType.Single, new[] { 1 });
            list["Name"] = new _ImpSetting("Name", ImpDataType.NameSeparated, new[] { 2, 3 });
            list["KanaName"] = new _ImpSetting("KanaName", ImpDataType.NameSeparated, new[] { 4, 5 });
            list["Sex"] = new _ImpSetting("Sex", ImpDataType.Single, new[] { 6 });
            list["Birthday"] = new _ImpSetting("Birthday", ImpDataType.DateJoined, new[] { 7 });
            list["PostalCode"] = new _ImpSetting("PostalCode", ImpDataType.Single, new[] { 8 });
            list["AddressKind"] = new _ImpSetting("AddressKind", ImpDataType.AddressKindNumber, new int[0]);
            list["Address"] = new _ImpSetting("Address", ImpDataType.Single, new[] { 9 });
        }

        /// <summary>
        /// From the main window's button through every screen: the file, the arrangement, the
        /// check (correct rows ticked), the upload and the confirm list, then "登録開始".
        /// Answers what the check and registration screens showed. "beforeRegister" runs just
        /// before "登録開始"; "question" answers the question that registration asks.
        /// </summary>
        internal static List<string> Import(string path, EncodingKind encoding, System.Action beforeRegister = null, string question = null)
        {
            // Filled in screen order: line count, error/warning/correct counts, count to import,
            // confirm list text, then either the registered counts or the clash line.
            List<string> shown = new List<string>();
            MainForm main = new MainForm();
            main.SetUser(ResourceManager.CurrentUser);
            main.Show();
            Script script = new Script()
                .On<SelectFileForm>(f =>
                {
                    // The combo lists encodings in EncodingKind.Kind order, starting from Kind 1.
                    Ui.Find<ComboBox>(f, "encodingComboBox").SelectedIndex = encoding.Kind - 1;
                    Ui.Find<TextBox>(f, "filePathTextBox").Text = path;
                    Ui.Click(f, "nextButton");
                })
                .On<ArrangeForm>(f => Ui.Click(f, "nextButton"))
                .On<DataCheckForm>(f =>
                {
                    shown.Add(Ui.Text(f, "lineCountLabel"));
                    shown.Add(Ui.Text(f, "errorCountLabel") + "/" + Ui.Text(f, "warningCountLabel") + "/" + Ui.Text(f, "correctCountLabel"));
                    shown.Add(Ui.Text(f, "impCountLabel"));
                    Ui.Click(f, "uploadButton");
                })
                .On<DataConfirmForm>(f =>
                {
                    shown.Add(Ui.Text(f, "countLabel"));
                    beforeRegister?.Invoke();
                    Ui.Click(f, "importButton");
                });
            // Added only when asked for, so that it sits between the confirm step and the
            // registration result.
            if (question != null)
            {
                script.Answer(question);
            }
            script.On<CustomerImpForm>(f =>
            {
                // A successful registration shows insertedPanel with the imported and total
                // counts; a clash shows duplicationPanel, whose first grid row holds the file row
                // and the member code.
                if (Ui.IsFront(f, "insertedPanel"))
                {
                    shown.Add(Ui.Text(f, "impCountLabel") + "/" + Ui.Text(f, "totalCountLabel"));
                    Ui.Click(f, "insertedCloseButton");
                    return;
                }
                FarPoint.Win.Spread.SheetView clashes = Ui.Field<FarPoint.Win.Spread.SheetView>(f, "duplCustomerSpread_Sheet1");
                shown.Add("重複 " + Ui.Text(f, "duplCountLabel") + " 行" + clashes.Cells[0, 0].Value + " " + clashes.Cells[0, 1].Value);
                Ui.Click(f, "rejectCloseButton");
            }, when: f => Ui.IsFront(f, "insertedPanel") || Ui.IsFront(f, "duplicationPanel"));
            // 重複で登録できなかった場合は、登録対象確認を中止する
            script.On<DataConfirmForm>(f => Ui.Click(f, "cancelButton"), again: true, when: f => !Ui.Find<Control>(f, "importButton").Enabled, optional: true);
            using (script)
            {
                Ui.Click(main, "customerImpButton");
            }
            main.Close();
            return shown;
        }

        static CustomerImpHistory LastHistory()
        {
            return CustomerImpMainForm.GetCustomerImpHistory();
        }

        [Fact]
        public void ImportWalksFromTheMainWindowToTheRegisteredCustomers()
        {
            Ui.Run(() =>
            {
                AssignFields();
                List<string> shown = Import(WriteFile(Customers, Encoding.GetEncoding(932)), EncodingKind.ShiftJIS);

                // 6 lines with 1 blank, then 2 errors, 1 warning and 2 correct rows; only the 2
                // correct rows are ticked, and both are registered.
                Assert.Equal(new[]
                {
                    "ファイル内行数\u3000 全 6 行 （うち 空行 1 件）",
                    "2/1/2",
                    "2 件",
                    "1～2件を表示（全2件）",
                    "2 件/2 件",
                }, shown);
                // Once the import has completed, no temporary customers remain under that history.
                Assert.True(LastHistory().ImportStatusKind.IsComplete());
                CustomerImpDao dao = CustomerImpDao.Create();
                Assert.Empty(dao.GetTempCustomerList(LastHistory().HistoryNumber, 0, 10));
            });
        }
    
        [Fact]
        public void ImportingTheSameFileAgainListsTheClashingMemberCodesAndAborts()
        {
            Ui.Run(() =>
            {
                AssignFields();
                string path = WriteFile(Customers, new UTF8Encoding(false));
                Import(path, EncodingKind.UTF8);
                List<string> shown = Import(path, EncodingKind.UTF8);

                // The second run clashes on member code 1001, given as row 2 of the file, and the
                // import ends as aborted.
                Assert.Equal("重複 1 件 行2 1001", shown.Last());
                Assert.Equal(ImportStatusKind.Abort.Kind, LastHistory().ImportStatusKind.Kind);

                // 中止で予約を返した会員番号は、次の取込でまた使われる
                CustomerImpDao dao = CustomerImpDao.Create();
                CustomerImpHistory history = dao.CreateNewCustomerImpHistory();
                // A fresh upload of one customer with no member code is given the number 1003.
                Assert.Equal(1003, dao.UploadTempCustomers(history.HistoryNumber, new[] { new TempCustomer() }).Single().Number);
            });
        }

        [Fact]
        public void AnAutomaticNumberTakenMeanwhileIsNumberedAfreshOnYes()
        {
            Ui.Run(() =>
            {
                AssignFields();
                // 登録開始の前に、他で会員コード 1002（自動採番で予約した番号）の顧客が登録される
                List<string> shown = Import(WriteFile(Customers, new UTF8Encoding(false)), EncodingKind.UTF8, () =>
                {
                    // Runs inside the confirm step, after this import has reserved its numbers and
                    // before registration starts.
                    CustomerImpDao other = CustomerImpDao.Create();
                    CustomerImpHistory history = other.CreateNewCustomerImpHistory();
                    other.UploadTempCustomers(history.HistoryNumber, new[] { new TempCustomer { MemberCode = "1002", Name = new PersonName { Surname = "他" } } });
                    // Index 1 of CustomerImp's answer is the shop's total, here 1.
                    Assert.Equal(new[] { 1, 1 }, (int[])other.CustomerImp(history.HistoryNumber, 0));
                }, question: "yesButton");

                // Yes renumbers the clashing row, so both rows are registered and the total is 3,
                // counting the other client's customer.
                Assert.Equal("2 件/3 件", shown.Last());
                Assert.True(LastHistory().ImportStatusKind.IsComplete());
            });
        }
    }
}
