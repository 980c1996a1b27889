/*
 * Sends the checked import records to the server and loads the first page of what was stored. When
 * the form is shown, Upload collects each record's TempCustomer and uploads them under the current
 * history number. It then fetches up to DISPLAY_COUNT stored customers into
 * TempCustomerSpread_Sheet, keeping the total count and the numbers the upload returned. The
 * static SetColumns and GetCellValues define the column layout that CheckCountForm also uses for
 * its sheets.
 */
namespace Cloud.DaldeLor.Tool.CustomerImps
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using FarPoint.Win.Spread;

    using Cloud.DaldeLor.Client.Data.DAO;
    using Cloud.DaldeLor.Client.Data.DTO;
    using Cloud.DaldeLor.Common.Sys;

    /// <summary>
    /// データ送信中の画面：チェックの入ったデータを取込中の顧客として送信し、
    /// 登録対象の先頭ページを読み込みます。
    /// </summary>
    public class FileUploadForm : CustomerImpFormBase
    {
        /// <summary>登録対象確認の1ページの件数</summary>
        private const int DISPLAY_COUNT = 500;

        /// <summary>登録対象一覧の列</summary>
        private static readonly string[] COLUMN_LABELS =
        {
            "行番号", "顧客コード", "顧客名（姓）", "顧客名（名）", "カナ（姓）", "カナ（名）", "性別", "会員コード", "生年月日",
            "郵便番号", "住所コード", "住所1", "住所2", "住所3", "住所4", "電話番号", "携帯電話", "メールアドレス", "備考",
        };

        private Cloud.DaldeLor.Client.Controls.Frame frame1;
        private System.Windows.Forms.Label messageLabel;

        private CustomerImpDao customerImpDao = CustomerImpDao.Create();
        /// <summary>
        /// Expected to hold only CustomerImpData items, because Upload casts each one.
        /// </summary>
        private ArrayList customerImpDataList;

        public FileUploadForm(ArrayList customerImpDataList)
        {
            this.customerImpDataList = customerImpDataList;
            this.InitializeComponent();
            this.InitializeForm(this.Text, FormKinds.CustomerImp);

            this.TempCustomerSpread_Sheet = new SheetView();
            this.TempCustomerSpread_Sheet.SheetName = "Sheet1";
            // Columns start at 0 here, with no check box column in front.
            SetColumns(this.TempCustomerSpread_Sheet, 0);
        }

        #region properties

        /// <summary>自動採番で予約された会員番号</summary>
        public LatestNumber[] LatestNumbers { get; private set; }

        /// <summary>登録対象の件数</summary>
        public int MaxCount { get; private set; }

        /// <summary>登録対象の先頭ページ</summary>
        public SheetView TempCustomerSpread_Sheet { get; private set; }

        #endregion

        /// <summary>
        /// 登録対象一覧の列見出しを first 列目から設定します。
        /// </summary>
        public static void SetColumns(SheetView sheet, int first)
        {
            // The sheet is widened to first plus the label count; for example, first = 1 gives 20
            // columns and leaves column 0 to the caller.
            sheet.ColumnCount = first + COLUMN_LABELS.Length;
            for (int i = 0; i < COLUMN_LABELS.Length; i++)
            {
                sheet.ColumnHeader.Cells.Get(0, first + i).Value = COLUMN_LABELS[i];
                sheet.Columns.Get(first + i).Label = COLUMN_LABELS[i];
                sheet.Columns.Get(first + i).Width = 80F;
            }
        }

        /// <summary>
        /// 登録対象一覧の1行分の値（改行は空白に置き換え）
        /// </summary>
        public static string[] GetCellValues(TempCustomer customer)
        {
            // The order must match COLUMN_LABELS, since cells are filled by index.
            string[] values =
            {
                customer.RowNum.ToString(), customer.CustomerCode, customer.Name.Surname, customer.Name.Firstname,
                customer.KanaName.Surname, customer.KanaName.Firstname, customer.SexKind.Name, customer.MemberCode,
                customer.Birthday, customer.Address.Number, customer.Address.Kind.Name, customer.Address.Name1,
                customer.Address.Name2, customer.Address.Name3, customer.Address.Name4, customer.Tel, customer.Cellular,
                customer.Mail, customer.Remark,
            };
            // CR is removed and LF becomes a space, so a CRLF line break shows as one space in the
            // cell.
            return Array.ConvertAll(values, value => value.Replace("\r", "").Replace("\n", " "));
        }

        private void FileUploadForm_Shown(object sender, EventArgs e)
        {
            // Upload runs in Shown so the message is visible during the send; its result becomes
            // DialogResult.
            this.DialogResult = this.Upload() ? DialogResult.OK : DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 送信して先頭ページを読み込みます。エラーの場合は表示して false。
        /// </summary>
        private bool Upload()
        {
            // Each BeginCommunication is matched by EndCommunication in the finally block, also
            // when an exception or an early return leaves the method.
            this.BeginCommunication();
            try
            {
                List<TempCustomer> customers = new List<TempCustomer>();
                foreach (CustomerImpData data in this.customerImpDataList)
                {
                    customers.Add(data.Customer);
                }
                this.LatestNumbers = this.customerImpDao.UploadTempCustomers(CustomerImpMainForm.GetHistoryNumber(), customers);
                // The first page is fetched only if the upload reported no error; the single
                // IsError check below then covers both calls.
                IList<TempCustomer> firstPage = this.customerImpDao.IsError() ? null :
                    this.customerImpDao.GetTempCustomerList(CustomerImpMainForm.GetHistoryNumber(), 0, DISPLAY_COUNT);
                if (this.customerImpDao.IsError())
                {
                    // When SearchError returns false, a generic unexpected-error message is shown
                    // instead.
                    if (!SearchError(this.customerImpDao))
                    {
                        DaldeLorCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return false;
                }

                // MaxCount is the total count from the DAO, which may exceed the rows on this
                // page.
                this.MaxCount = this.customerImpDao.MaxCount;
                this.TempCustomerSpread_Sheet.RowCount = firstPage.Count;
                for (int row = 0; row < firstPage.Count; row++)
                {
                    // Each row's Tag keeps the TempCustomer it shows.
                    this.TempCustomerSpread_Sheet.Rows[row].Tag = firstPage[row];
                    string[] values = GetCellValues(firstPage[row]);
                    for (int i = 0; i < values.Length; i++)
                    {
                        this.TempCustomerSpread_Sheet.Cells[row, i].Value = values[i];
                    }
                }
                return true;
            }
            finally
            {
                this.EndCommunication();
            }
        }

        private void InitializeComponent()
        {
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.messageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(20, 30);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Text = "データを送信しています ・・・";
            // 
            // frame1
            // 
            this.frame1.Controls.Add(this.messageLabel);
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(300, 80);
            // 
            // FileUploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 102);
            this.Controls.Add(this.frame1);
            this.Name = "FileUploadForm";
            this.Text = "データ送信";
            this.Shown += new System.EventHandler(this.FileUploadForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
