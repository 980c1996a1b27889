/*
 * Drives the customer-import screens one at a time inside Ui.Run. Each test first sets the shared
 * import settings in ResourceManager.ToolConfig and writes a CSV with ImportTests.WriteFile,
 * because every screen reads both. Modal screens are worked by a Script: its On steps act on forms
 * in the order they appear, its Answer steps reply to message boxes, and Messages keeps what those
 * boxes said. The tick test calls the form's private cell-click handler by reflection, so it
 * breaks if that method's name or parameters change.
 */
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Cloud.DaldeLor.Client.Controls;
using Cloud.DaldeLor.Client.Data.DTO;
using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Common.Types;
using Cloud.DaldeLor.Tool.CustomerImps;
using Cloud.DaldeLor.Tool.CustomerImps.Controls;
using FarPoint.Win.Spread;
using Xunit;
using _ImpSetting = Cloud.DaldeLor.Client.Sys.ToolConfig._CustomerImp._ImpSetting;

namespace DaldeLorTool.Tests
{
    /// <summary>The screens of the import one by one: file choice, arrangement, check and ticks.</summary>
    public class CheckTests
    {
        /// <summary>
        /// Shows the check screen modally for the file and fails the test unless it closes with OK;
        /// the form that comes back still holds its filled grids for the asserts.
        /// </summary>
        static CheckCountForm Check(string path)
        {
            CheckCountForm form = new CheckCountForm(path);
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            return form;
        }

        /// <summary>
        /// Each grid row carries its parsed record in Tag; the cast fails if a row holds anything
        /// else.
        /// </summary>
        static CustomerImpData Row(SheetView sheet, int row)
        {
            return (CustomerImpData)sheet.Rows[row].Tag;
        }

        [Fact]
        public void CheckSortsRowsByItsRulesAndMapsJoinedAndSplitFields()
        {
            Ui.Run(() =>
            {
                // Field numbers count columns from 1, so 7 is the last column of the seven-column
                // rows below; the birthday is split over columns 3 to 5, and AddressKind takes no
                // column.
                var list = ResourceManager.ToolConfig.CustomerImp.ImpSettingList;
                list["Name"] = new _ImpSetting("Name", ImpDataType.NameJoined, new[] { 1 });
                list["KanaName"] = new _ImpSetting("KanaName", ImpDataType.NameJoined, new[] { 2 });
                list["Birthday"] = new _ImpSetting("Birthday", ImpDataType.DateSeparated, new[] { 3, 4, 5 });
                list["PostalCode"] = new _ImpSetting("PostalCode", ImpDataType.Single, new[] { 6 });
                list["AddressKind"] = new _ImpSetting("AddressKind", ImpDataType.AddressKindNumber, new int[0]);
                list["Sex"] = new _ImpSetting("Sex", ImpDataType.Single, new[] { 7 });
                // Four rows in code page 932: a full row, one whose month 13 is no date, one whose
                // surname is only a space, and one with no kana.
                CheckCountForm form = Check(ImportTests.WriteFile(
                    "田中　一郎,タナカ イチロウ,1985,4,5,1000001,女\r\n" +
                    "高橋,タカハシ,2000,13,1,,\r\n" +
                    " ,カナ,,,,,\r\n" +
                    "佐藤 花子,,,,,,\r\n", Encoding.GetEncoding(932)));

                // The full-width space splits the first name into surname and first name, the
                // birthday parts 1985, 4, 5 become 1985/04/05, and 女 becomes 女性.
                TempCustomer correct = Row(form.CorrectSpread_Sheet, 0).Customer;
                Assert.Equal(new[] { "田中", "一郎", "タナカ", "イチロウ", "1985/04/05", "1000001", "女性" },
                    new[] { correct.Name.Surname, correct.Name.Firstname, correct.KanaName.Surname, correct.KanaName.Firstname, correct.Birthday, correct.Address.Kind.Name, correct.SexKind.Name });
                // Correct rows start ticked in the first column.
                Assert.Equal(true, form.CorrectSpread_Sheet.Cells[0, 0].Value);

                // Both error rows go to the error grid in file order: the bad date first, then the
                // blank surname.
                Assert.Equal(2, form.ErrorSpread_Sheet.RowCount);
                Assert.Contains("生年月日が日付ではありません", Row(form.ErrorSpread_Sheet, 0).StatusBuilder.ToString());
                Assert.Contains("顧客名（姓）がありません", Row(form.ErrorSpread_Sheet, 1).StatusBuilder.ToString());

                // A missing kana is only a warning, and warning rows start unticked;
                // AllWarningDataList is keyed by the line number, which is 4 because lines count
                // from 1.
                Assert.Equal(1, form.WarningSpread_Sheet.RowCount);
                Assert.Equal(false, form.WarningSpread_Sheet.Cells[0, 0].Value);
                Assert.Equal(new object[] { 4 }, form.AllWarningDataList.Keys.Cast<object>().ToArray());
                // RowStr keeps the line exactly as read, commas included.
                Assert.Equal("佐藤 花子,,,,,,", Row(form.WarningSpread_Sheet, 0).RowStr);
                Assert.Equal("ファイル内行数\u3000 全 4 行 （うち 空行 0 件）", form.GetLineCountText());
            });
        }

        [Fact]
        public void FieldsAreAssignedOnTheArrangeScreenWithThePickers()
        {
            Ui.Run(() =>
            {
                ArrangeForm form = new ArrangeForm(ImportTests.WriteFile(ImportTests.Customers, Encoding.GetEncoding(932)));
                string assigned = null;
                // Opens the Name setting, clicks the single ButtonSS in the first field picker,
                // picks list item 1 and confirms twice; the last ArrangeForm step waits until it
                // is the only open form, so it runs only after the pickers have closed.
                using (new Script()
                    .On<ArrangeForm>(f => Ui.Click(f, "settingButtonName"))
                    .On<FieldSettingForm>(f => Ui.Find<SelectFieldControl>(f, "selectFieldControl0").Controls.OfType<ButtonSS>().Single().PerformClick())
                    .On<SelectFieldListForm>(f =>
                    {
                        Ui.Find<ListView>(f, "fieldListView").Items[1].Selected = true;
                        Ui.Click(f, "okeyButton");
                    })
                    .On<FieldSettingForm>(f => Ui.Click(f, "okeyButton"), again: true)
                    .On<ArrangeForm>(f =>
                    {
                        assigned = Ui.Text(f, "dataLabelName");
                        Ui.Click(f, "nextButton");
                    }, again: true, when: f => Application.OpenForms.Count == 1))
                {
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                }
                // List item 1 is column 2 of the file (姓), so the Name setting's first field
                // becomes 2 and the label reads 姓：姓.
                Assert.Equal(FormType.DataCheck, form.NextFormType);
                Assert.Equal(2, ResourceManager.ToolConfig.CustomerImp.ImpSettingList["Name"].Fields[0]);
                Assert.Equal("姓：姓", assigned);
            });
        }
    
        [Fact]
        public void FileChoiceWarnsOfAnEmptyPathAndAMissingFile()
        {
            Ui.Run(() =>
            {
                SelectFileForm form = new SelectFileForm();
                // Next is pressed first with an empty path and then with a path that does not
                // exist; each message is answered with OK, and Close then ends the dialog with
                // Cancel.
                using (Script script = new Script()
                    .On<SelectFileForm>(f => Ui.Click(f, "nextButton"))
                    .Answer("okButton")
                    .On<SelectFileForm>(f =>
                    {
                        Ui.Find<TextBox>(f, "filePathTextBox").Text = "/tmp/no_such_file.csv";
                        Ui.Click(f, "nextButton");
                    }, again: true)
                    .Answer("okButton")
                    .On<SelectFileForm>(f => Ui.Click(f, "closeButton"), again: true))
                {
                    Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                    // Messages lists both warnings in the order they were shown.
                    Assert.Equal(new[] { "取り込むファイルを選択してください。", "ファイルがありません。" }, script.Messages);
                }
            });
        }

        [Fact]
        public void AnUnreadableFileSendsTheArrangeScreenBackToTheFileChoice()
        {
            Ui.Run(() =>
            {
                // There is no ShowDialog: the constructor itself reports the problem and sets
                // DialogResult to Abort, and the script's two answers are used by the two
                // constructions in turn.
                using (Script script = new Script().Answer("okButton").Answer("okButton"))
                {
                    // The stray quote leaves the line unparsable; the second file is empty.
                    ArrangeForm broken = new ArrangeForm(ImportTests.WriteFile("\"山田,\"太郎\r\n", new UTF8Encoding(false)));
                    ArrangeForm empty = new ArrangeForm(ImportTests.WriteFile("", new UTF8Encoding(false)));
                    Assert.Equal(new[] { DialogResult.Abort, DialogResult.Abort }, new[] { broken.DialogResult, empty.DialogResult });
                    Assert.Equal(FormType.SelectFile, broken.NextFormType);
                    Assert.StartsWith("取り込みデータを解析できません。", script.Messages[0]);
                    Assert.Equal("取り込むデータがありません。", script.Messages[1]);
                }
            });
        }

        [Fact]
        public void TickingRowsChangesTheCountToImportAndReloadResetsIt()
        {
            Ui.Run(() =>
            {
                // With these settings the Customers file gives two correct rows, one warning (no
                // kana) and one error, among others.
                ImportTests.AssignFields();
                string path = ImportTests.WriteFile(ImportTests.Customers, Encoding.GetEncoding(932));
                DataCheckForm form = new DataCheckForm(path, Check(path));
                form.Show();
                FpSpread warning = Ui.Find<FpSpread>(form, "warningSpread");
                FpSpread correct = Ui.Find<FpSpread>(form, "correctSpread");
                Label count = Ui.Find<Label>(form, "impCountLabel");
                // At first only the two correct rows are ticked.
                Assert.Equal("2 件", count.Text);

                // Ticking the warning row raises the count from 2 to 3 and shows its note; a
                // header click at row -1 in the correct grid unticks both correct rows, leaving 1;
                // unticking the warning leaves 0, and upload is then disabled.
                ClickCell(form, warning, 0, 0, false);
                Assert.Equal("3 件", count.Text);
                Assert.Equal("【注意】カナがありません。", Ui.Text(form, "statusTextBox").Trim());
                ClickCell(form, correct, -1, 0, true);
                Assert.Equal("1 件", count.Text);
                ClickCell(form, warning, 0, 0, false);
                Assert.False(Ui.Find<Control>(form, "uploadButton").Enabled);

                using (new Script())
                {
                    // Reload re-reads the file and brings back the first ticks, so the count is 2
                    // again.
                    Ui.Click(form, "reLoadButton");
                }
                Assert.Equal("2 件", count.Text);
                // The form was shown without a dialog loop, so the test disposes it itself.
                form.Dispose();
            });
        }

        /// <summary>A click on a cell of the grid, as the grid reports it to the form.</summary>
        static void ClickCell(Form form, FpSpread spread, int row, int column, bool header)
        {
            // Invokes the private handler directly with the grid as sender; the last argument
            // marks a header click.
            form.GetType().GetMethod("spread_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { spread, new CellClickEventArgs(row, column, header) });
        }
    }
}
