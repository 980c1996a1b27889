/*
 * Runs the customer bulk-import wizard as a chain of modal dialogs started from the constructor.
 * The constructor first creates an import history record through CustomerImpDao and stores it in a
 * static field that the other forms reach through the static accessors; if that fails, it stops
 * before any dialog opens. ChangeForm shows file selection, item arrangement or data check, reads
 * the closed dialog's NextFormType and calls itself for that step. This continues until a dialog
 * returns Cancel, at which point an unfinished import is marked as aborted and saved.
 */
namespace Cloud.DaldeLor.Tool.CustomerImps
{
    using System;
    using System.Windows.Forms;

    using log4net;

    using Cloud.DaldeLor.Client.Controls;
    using Cloud.DaldeLor.Client.Data.DAO;
    using Cloud.DaldeLor.Client.Data.DTO;
    using Cloud.DaldeLor.Client.Sys;
    using Cloud.DaldeLor.Client.Data;
    using static Cloud.DaldeLor.Client.Sys.ResourceManager;
    using Cloud.DaldeLor.Common;
    using Cloud.DaldeLor.Common.Types;
    using Cloud.DaldeLor.Common.Util;

    using CustomerImpHistoryDto = Client.Data.DTO.CustomerImpHistory;

    public partial class CustomerImpMainForm : ToolFormBase
    {
        private CustomerImpDao customerImpDao = CustomerImpDao.Create();
        /// <summary>
        /// Static so the step forms can reach the current history through GetCustomerImpHistory,
        /// SetImportStatusKind and GetHistoryNumber; each new CustomerImpMainForm replaces it.
        /// </summary>
        private static CustomerImpHistoryDto customerImpHistory = null;


        /// <summary>
        /// These five fields remember the previous file selection and import settings so ChangeForm
        /// can tell whether the arrange step must be rebuilt. Because they start empty or at
        /// defaults, a first non-empty file path always counts as a change.
        /// </summary>
        private string filePath = "";
        private string fileHash = "";
        private char splitChar = ',';
        private EncodingKind encodingKind = EncodingKind.ShiftJIS;
        private QuotationKind quotationKind = QuotationKind.DoubleQuote;


        private SelectFileForm selectFileForm;
        private ArrangeForm arrangeForm;
        /// <summary>
        /// True when the latest file selection differs from the one before it; the Arrange step
        /// reads it.
        /// </summary>
        private bool targetChanged;


        /// <summary>
        /// ロガーを取得する
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomerImpMainForm()
        {
            logger.Info("顧客一括登録 を開始しました。");

            InitializeComponent();
            this.Hide();

            //
            // 取り込みヒストリを生成
            //
            customerImpHistory = null; // 事前にコネクションを取得されないように、あえて nullクリアしています
            customerImpHistory = this.customerImpDao.CreateNewCustomerImpHistory();
            // If CheckInitializeError reports a problem from the DAO, the constructor returns
            // without starting the dialogs.
            if (this.CheckInitializeError(this.customerImpDao))
            {
                return;// A. 初期化エラー
            }
            // A null history without a DAO error is also treated as an initialization failure,
            // using the inherited isInitializeError flag.
            if (customerImpHistory == null)
            {
                this.isInitializeError = true;
                return;// B. 初期化エラー
            }

            //
            // フォーム遷移開始
            //
            this.ChangeForm(FormType.SelectFile);
        }

        public static CustomerImpHistoryDto GetCustomerImpHistory()
        {
            return customerImpHistory;
        }

        /// <summary>
        /// Both this method and GetHistoryNumber dereference the static history, so they may be
        /// called only after the constructor has created it.
        /// </summary>
        public static void SetImportStatusKind(ImportStatusKind importStatusKind)
        {
            customerImpHistory.ImportStatusKind.Kind = importStatusKind.Kind;
        }

        public static long GetHistoryNumber()
        {
            return customerImpHistory.HistoryNumber;
        }

        /// <summary>
        /// フォーム遷移を行う
        /// </summary>
        /// <param name="formType"></param>
        protected void ChangeForm(FormType formType)
        {
            // dialogResult stays None for steps that show no dialog, which lets the recursive call
            // at the end continue on to nextFormType.
            DialogResult dialogResult = DialogResult.None;
            FormType nextFormType = FormType.None;

            switch (formType)
            {
                case FormType.SelectFile:
                    // The selection form is created once and reused on later visits.
                    if (this.selectFileForm == null)
                    {
                        this.selectFileForm = new SelectFileForm();
                    }
                    dialogResult = this.selectFileForm.ShowDialog();
                    nextFormType = this.selectFileForm.NextFormType;
                    //
                    // 取り込み対象の変更有無を判定する
                    //
                    this.targetChanged = this.filePath != this.selectFileForm.FilePath ||
                                         this.fileHash != this.selectFileForm.FileHash ||
                                         this.splitChar != ToolConfig.CustomerImp.GetPunctuationKind().GetChar() ||
                                         this.encodingKind.Kind != ToolConfig.CustomerImp.EncodingKind ||
                                         this.quotationKind.Kind != ToolConfig.CustomerImp.QuotationKind;
                    //
                    // 次回判定用に値を格納する
                    //
                    this.filePath = this.selectFileForm.FilePath;
                    this.fileHash = this.selectFileForm.FileHash;
                    this.splitChar = ToolConfig.CustomerImp.GetPunctuationKind().GetChar();
                    this.encodingKind.Kind = ToolConfig.CustomerImp.EncodingKind;
                    this.quotationKind.Kind = ToolConfig.CustomerImp.QuotationKind;
                    break;

                case FormType.Arrange:
                    // The arrange form is rebuilt on the first visit or when the target changed,
                    // and any previous instance is disposed first.
                    if (this.arrangeForm == null || this.targetChanged)
                    {
                        this.arrangeForm?.Dispose();
                        this.arrangeForm = new ArrangeForm(this.filePath);
                    }
                    // An ArrangeForm whose DialogResult is already Abort is not shown. It is
                    // dropped so the next visit creates a new one, and because dialogResult is
                    // still None the chain moves on to its NextFormType.
                    if (this.arrangeForm.DialogResult == DialogResult.Abort)
                    {
                        //顧客一括登録の取り込みが既に中止の場合は対象ファイル一覧に戻る
                        nextFormType = this.arrangeForm.NextFormType;
                        this.arrangeForm = null;
                    }
                    else
                    {
                        dialogResult = this.arrangeForm.ShowDialog();
                        nextFormType = this.arrangeForm.NextFormType;
                    }
                    break;

                case FormType.DataCheck:
                    // チェックを中止した場合は項目振分に戻る
                    CheckCountForm checkCountForm = new CheckCountForm(this.filePath);
                    // Cancelling the count check leaves dialogResult at None, so the chain goes
                    // back to Arrange instead of ending.
                    if (checkCountForm.ShowDialog() == DialogResult.Cancel)
                    {
                        nextFormType = FormType.Arrange;
                        break;
                    }
                    // A new DataCheckForm is built on each visit and receives the count form that
                    // was just confirmed.
                    DataCheckForm dataCheckForm = new DataCheckForm(this.filePath, checkCountForm);
                    dialogResult = dataCheckForm.ShowDialog();
                    nextFormType = dataCheckForm.NextFormType;
                    break;

                default:
                    break;
            }

            // Each step calls ChangeForm again from inside the previous call, so the wizard runs
            // on a growing call stack and ends only when a dialog returns Cancel.
            if (dialogResult != DialogResult.Cancel)//画面でキャンセルされたか
            {
                this.ChangeForm(nextFormType);
            }
            else
            {
                // A finished import keeps its status; otherwise the history is set to Abort and
                // written back through the DAO before the log entry.
                if (!CustomerImpMainForm.GetCustomerImpHistory().ImportStatusKind.IsComplete())
                {
                    CustomerImpMainForm.SetImportStatusKind(ImportStatusKind.Abort);
                    customerImpDao.UpdateCustomerImpHistory(CustomerImpMainForm.GetCustomerImpHistory());
                    logger.Info("顧客一括登録 を中止しました。");
                }
            }
        }

        /// <summary>
        /// By the time Load fires, the constructor has already run the whole wizard or stopped on
        /// an initialization error, so the host form closes right away.
        /// </summary>
        private void CustomerImpMainForm_Load(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
