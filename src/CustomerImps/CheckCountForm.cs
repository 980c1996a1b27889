/*
 * Runs the full data check for a customer import while a progress dialog with a cancel button is
 * shown. When the form is shown, ReadAll reads the file once and splits it into records. For each
 * record, Arrange applies every import setting to build a TempCustomer, then Check validates it
 * and appends it to the error, warning or correct sheet. Records without errors are also collected
 * in the warning and correct lists, keyed by record number. The dialog closes with OK only when
 * every record was read and no cancel was requested.
 */
namespace Cloud.DaldeLor.Tool.CustomerImps
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using Microsoft.VisualBasic.FileIO;

    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;

    using Cloud.DaldeLor.Client.Data.DTO;
    using Cloud.DaldeLor.Common.Types;
    using static Cloud.DaldeLor.Client.Sys.ResourceManager;

    using _ImpSetting = Cloud.DaldeLor.Client.Sys.ToolConfig._CustomerImp._ImpSetting;

    /// <summary>
    /// データチェック中の画面：ファイルの全レコードを項目の設定で振り分け、
    /// エラー・注意・正常に分けます。
    /// </summary>
    public class CheckCountForm : CustomerImpFormBase
    {
        private Cloud.DaldeLor.Client.Controls.Frame frame1;
        private System.Windows.Forms.Label messageLabel;
        private Cloud.DaldeLor.Client.Controls.Button cancelButton;

        private string filePath;
        private int lineCount;
        private int emptyLineCount;
        private bool cancelled;

        public CheckCountForm(string filePath)
        {
            this.filePath = filePath;
            this.InitializeComponent();
            this.InitializeForm(this.Text, FormKinds.CustomerImp);

            // The error sheet has no check box column; the warning and correct sheets get one for
            // choosing what to import.
            this.ErrorSpread_Sheet = CreateSheet(false);
            this.WarningSpread_Sheet = CreateSheet(true);
            this.CorrectSpread_Sheet = CreateSheet(true);
            this.AllWarningDataList = new HashtableList();
            this.AllCorrectDataList = new HashtableList();
        }

        #region properties

        public SheetView ErrorSpread_Sheet { get; private set; }

        public SheetView WarningSpread_Sheet { get; private set; }

        public SheetView CorrectSpread_Sheet { get; private set; }

        /// <summary>注意データ（キーは RowNum）</summary>
        public HashtableList AllWarningDataList { get; private set; }

        /// <summary>正常データ（キーは RowNum）</summary>
        public HashtableList AllCorrectDataList { get; private set; }

        #endregion

        public string GetLineCountText()
        {
            // For example, 120 lines of which 3 are blank give a total of 120 and a blank count of
            // 3; lines holding only whitespace count as blank.
            return "ファイル内行数\u3000 全 " + this.lineCount + " 行 （うち 空行 " + this.emptyLineCount + " 件）";
        }

        /// <summary>
        /// 区切り文字・引用符の設定でファイルを開きます。開けない場合は null。
        /// </summary>
        public static TextFieldParser OpenParser(string filePath)
        {
            return Configure(GetTextFieldParser(filePath));
        }

        private static TextFieldParser Configure(TextFieldParser parser)
        {
            // A null parser from GetTextFieldParser passes through unchanged, so callers must
            // check for null.
            if (parser != null)
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(ToolConfig.CustomerImp.GetPunctuationKind().GetChar().ToString());
                // Quoted fields are honoured only when the configured quotation kind is the double
                // quote.
                parser.HasFieldsEnclosedInQuotes = ToolConfig.CustomerImp.QuotationKind == QuotationKind.DoubleQuote.Kind;
                // Whitespace is kept here; Arrange trims each value itself.
                parser.TrimWhiteSpace = false;
            }
            return parser;
        }

        private void CheckCountForm_Shown(object sender, EventArgs e)
        {
            // The check runs in Shown so the dialog is already on screen while it works; the
            // result becomes DialogResult and the form closes itself.
            this.DialogResult = this.ReadAll() ? DialogResult.OK : DialogResult.Cancel;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Only raises the flag; ReadAll sees it after the current record and returns false.
            this.cancelled = true;
        }

        /// <summary>
        /// 全レコードを読み、チェックして各シートに振り分けます。中止・読込失敗は false。
        /// </summary>
        private bool ReadAll()
        {
            // ファイルは一度だけ読み、行数（空行を含む）・レコードの元の文字列・レコードの解析に使う
            string text;
            using (StreamReader reader = GetStreamReader(this.filePath))
            {
                if (reader == null)
                {
                    return false;
                }
                text = reader.ReadToEnd();
            }
            List<string> lines = new List<string>();
            using (StringReader reader = new StringReader(text))
            {
                for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                {
                    lines.Add(line);
                }
            }
            // StringReader.ReadLine ends lines at CR, LF or CRLF and adds no extra line for a
            // trailing newline.
            this.lineCount = lines.Count;
            this.emptyLineCount = lines.Count(line => line.Trim() == "");

            TextFieldParser parser = Configure(new TextFieldParser(new StringReader(text)));
            using (parser)
            {
                int nextLine = 1;
                while (!parser.EndOfData)
                {
                    string[] fields = ReadFields(parser);
                    // A null from ReadFields or a pending cancel abandons the whole check.
                    if (fields == null || this.cancelled)
                    {
                        return false;
                    }
                    // 読み飛ばした空行の次の行からが、このレコードの元の行
                    while (nextLine < lines.Count && lines[nextLine - 1].Trim() == "")
                    {
                        nextLine++;
                    }
                    int endLine = parser.LineNumber < 0 ? lines.Count : (int)parser.LineNumber - 1;
                    CustomerImpData data = new CustomerImpData(nextLine, string.Join("\r\n", lines.Skip(nextLine - 1).Take(Math.Max(1, endLine - nextLine + 1))), fields);
                    nextLine = endLine + 1;

                    this.Check(data);
                    // DoEvents lets the cancel click and repaints run during the loop; without it,
                    // cancelled could not be set while the check runs.
                    Application.DoEvents();
                }
            }
            return !this.cancelled;
        }

        /// <summary>
        /// 1レコードを振り分けてチェックし、エラー・注意・正常のシートに追加します。
        /// </summary>
        private void Check(CustomerImpData data)
        {
            // Every setting is applied in ImpSettingList order. The AddressKind case reads the
            // postal code left by the PostalCode case, so that order matters.
            foreach (_ImpSetting impSetting in ToolConfig.CustomerImp.ImpSettingList.Values)
            {
                Arrange(impSetting, data);
            }

            TempCustomer customer = data.Customer;
            bool isError = false;
            if (customer.Name.Surname == "")
            {
                data.StatusBuilder.AppendLine("【エラー】顧客名（姓）がありません。");
                isError = true;
            }
            // An empty birthday is allowed. Any other value must be in the yyyy/MM/dd form that
            // ToDate produces, so input that ToDate could not parse, and kept as typed, becomes an
            // error.
            if (customer.Birthday != "" && !IsDate(customer.Birthday))
            {
                data.StatusBuilder.AppendLine("【エラー】生年月日が日付ではありません。（" + customer.Birthday + "）");
                isError = true;
            }
            // A record is a warning only if it has no error and both kana parts are empty; an
            // error record never also gets the warning.
            bool isWarning = !isError && customer.KanaName.Surname == "" && customer.KanaName.Firstname == "";
            if (isWarning)
            {
                data.StatusBuilder.AppendLine("【注意】カナがありません。");
            }

            SheetView sheet = isError ? this.ErrorSpread_Sheet : isWarning ? this.WarningSpread_Sheet : this.CorrectSpread_Sheet;
            int row = sheet.RowCount;
            sheet.RowCount = row + 1;
            sheet.Rows[row].Tag = data;
            // Error rows get no check box value and join neither list; warning rows start
            // unchecked and correct rows start checked.
            if (!isError)
            {
                sheet.Cells[row, 0].Value = !isWarning;
                (isWarning ? this.AllWarningDataList : this.AllCorrectDataList).Add(data.RowNum, data);
            }
            // Customer values fill column 1 onward, after the check box column.
            string[] values = FileUploadForm.GetCellValues(customer);
            for (int i = 0; i < values.Length; i++)
            {
                sheet.Cells[row, i + 1].Value = values[i];
            }
        }

        /// <summary>
        /// 項目の設定に従って、レコードのフィールドを顧客データに振り分けます。
        /// </summary>
        public static void Arrange(_ImpSetting impSetting, CustomerImpData data)
        {
            // There is one value per field slot of the item. Fields holds 1-based field numbers, 0
            // or an out-of-range number yields an empty value, and every value is trimmed.
            string[] values = new string[impSetting.ImpDataType.FieldCount];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = data.GetFieldData(impSetting.Fields[i]).Trim();
            }

            TempCustomer customer = data.Customer;
            switch (impSetting.Id)
            {
                case "MemberCode":
                    customer.MemberCode = values[0];
                    break;
                case "Name":
                    customer.Name = ToName(values);
                    break;
                case "KanaName":
                    customer.KanaName = ToName(values);
                    break;
                case "Sex":
                    customer.SexKind = ToSexKind(values[0]);
                    break;
                case "Birthday":
                    // A single field is normalised directly. Several fields are joined with
                    // slashes, so {"1980", "1", "2"} becomes 1980/01/02, and all-empty fields give
                    // an empty birthday.
                    customer.Birthday = values.Length == 1 ? ToDate(values[0]) : values.All(v => v == "") ? "" : ToDate(string.Join("/", values));
                    break;
                case "PostalCode":
                    customer.Address.Number = values[0];
                    break;
                case "AddressKind":
                    // 郵便番号のフィールドから取り込む場合は、振り分け済みの郵便番号を使う
                    customer.Address.Kind = new AddressKind(impSetting.ImpDataType.IsAddressKindNumber() ? customer.Address.Number : values[0]);
                    break;
                case "Address":
                    customer.Address.Name1 = values[0];
                    customer.Address.Name2 = values.Length > 1 ? values[1] : "";
                    customer.Address.Name3 = values.Length > 2 ? values[2] : "";
                    customer.Address.Name4 = values.Length > 3 ? values[3] : "";
                    break;
                case "Tel":
                    customer.Tel = values[0];
                    break;
                case "Cellular":
                    customer.Cellular = values[0];
                    break;
                case "Mail":
                    customer.Mail = values[0];
                    break;
                case "Remark":
                    customer.Remark = values[0];
                    break;
            }
        }

        /// <summary>姓・名の2フィールド、または空白で区切った1フィールドから氏名を作ります。</summary>
        private static PersonName ToName(string[] values)
        {
            // With two or more values, the first two become the surname and the first name.
            if (values.Length > 1)
            {
                return new PersonName { Surname = values[0], Firstname = values[1] };
            }
            // A single value splits at its first half-width or full-width space: "Yamada Taro"
            // gives Yamada and Taro, and "Yamada" gives an empty first name; Trim clears
            // whitespace around the remainder.
            string[] parts = values[0].Split(new[] { ' ', '\u3000' }, 2, StringSplitOptions.RemoveEmptyEntries);
            return new PersonName { Surname = parts.Length > 0 ? parts[0] : "", Firstname = parts.Length > 1 ? parts[1].Trim() : "" };
        }

        private static SexKind ToSexKind(string value)
        {
            switch (value)
            {
                case "男":
                case "男性":
                case "1":
                    return SexKind.Male;
                case "女":
                case "女性":
                case "2":
                    return SexKind.Female;
                default:
                    return SexKind.None;
            }
        }

        /// <summary>日付なら yyyy/MM/dd に揃え、日付でなければそのまま返します。</summary>
        private static string ToDate(string value)
        {
            DateTime date;
            // Parsing uses Japanese culture rules; a value that doesn't parse is returned as is,
            // for IsDate to reject later.
            return DateTime.TryParse(value, CultureInfo.GetCultureInfo("ja-JP"), DateTimeStyles.None, out date) ? date.ToString("yyyy/MM/dd") : value;
        }

        private static bool IsDate(string value)
        {
            DateTime date;
            // Only the exact yyyy/MM/dd form passes, e.g. 1980/01/02 but not 1980/1/2.
            return DateTime.TryParseExact(value, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        /// <summary>
        /// チェック結果のシート（0列目は取込のチェック、以降は顧客データ）を作ります。
        /// </summary>
        private static SheetView CreateSheet(bool withCheckBox)
        {
            SheetView sheet = new SheetView();
            sheet.SheetName = "Sheet1";
            sheet.RowCount = 0;
            // Data columns start at 1, leaving column 0 for the import check box; the error sheet
            // keeps that column, but with no label and no check box.
            FileUploadForm.SetColumns(sheet, 1);
            sheet.Columns.Get(0).Label = withCheckBox ? "取込" : "";
            sheet.Columns.Get(0).Width = 40F;
            if (withCheckBox)
            {
                sheet.Columns.Get(0).CellType = new CheckBoxCellType();
            }
            return sheet;
        }

        private void InitializeComponent()
        {
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.messageLabel = new System.Windows.Forms.Label();
            this.cancelButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(20, 24);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Text = "ファイルのデータをチェックしています ・・・";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(200, 60);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 32);
            this.cancelButton.Text = "中止";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // frame1
            // 
            this.frame1.Controls.Add(this.messageLabel);
            this.frame1.Controls.Add(this.cancelButton);
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(300, 110);
            // 
            // CheckCountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 132);
            this.Controls.Add(this.frame1);
            this.Name = "CheckCountForm";
            this.Text = "データチェック";
            this.Shown += new System.EventHandler(this.CheckCountForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
