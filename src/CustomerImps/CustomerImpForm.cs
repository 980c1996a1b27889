/*
 * Runs one customer bulk import through the DAO and shows its outcome by bringing one of four
 * stacked panels to the front: in progress, finished with counts, error with retry, or manual
 * member-code duplicates listed in a spread. The import starts only on the form's first
 * activation, and the retry button starts it again. InsertCustomers chooses the outcome from the
 * runtime type of the DAO result. Auto-numbered duplicates ask the user whether to retry, and each
 * retry raises the attempt count. Closing after success marks the shared import history Complete
 * and saves it before returning OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Cloud.DaldeLor.Client.Controls;
using Cloud.DaldeLor.Client.Forms;
using Cloud.DaldeLor.Client.Data.DAO;
using Cloud.DaldeLor.Common.Types;
using FarPoint.Win.Spread.CellType;
using log4net;
using Cloud.DaldeLor.Tool.Options;
using FarPoint.Win.Spread.Model;

namespace Cloud.DaldeLor.Tool.CustomerImps {

 /// フォームクラス (CustomerImpForm)
 /// 
 /// 顧客一括登録のメインフォームです。
 /// 
 /// @since  2013-09-26
 public partial class CustomerImpForm : PanelsFormBase {

  /// ロガー (logger)
  static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

  /// パネルタイプ (PanelTypes)
  /// 
  ///  表示パネルを表します
  private enum PanelTypes {
   /// <summary>
   /// The four values map one-to-one to the four panels switched in SetPanel.
   /// </summary>
   Inserting,    // 登録中
   Inserted,     // 登録終了
   Error,        // エラー
   Duplication   // 重複
  }

  /// 顧客情報取り込みDAO (customerImpDao)
  private CustomerImpDao customerImpDao = CustomerImpDao.Create();

  /// フォームベースサイズ (FormBaseSize)
  private System.Drawing.Size formBaseSize = new System.Drawing.Size(430, 355);

  /// 登録の試行回数 (impTimeCount)
  private int impTimeCount;

  
  /// <summary>
  /// コンストラクタ
  /// </summary>
  public CustomerImpForm() {
   // Initialize must run after InitializeComponent because it moves and resizes the
   // designer-created panels.
   InitializeComponent();

   Initialize();
  }


  /// <summary>
  /// 初期化処理
  /// </summary>
  private void Initialize() {
   // The designer lays the panels out in a 2x2 grid on an 824x616 client; placing all four at one
   // point and shrinking the form to 430x355 stacks them, so only the panel brought to front is
   // visible.
   PanelLocation = new Point(14, 12);
   insertingPanel.Location = PanelLocation;
   insertedPanel.Location = PanelLocation;
   errorPanel.Location = PanelLocation;
   duplicationPanel.Location = PanelLocation;

   this.Size = formBaseSize;

   SuspendLayout();
   SetPanel(PanelTypes.Inserting);
   ResumeLayout(false);
   PerformLayout();
  }


  /// <summary>
  /// DuplCustomerSpreadを編集します。
  /// </summary>
  private void DesignDuplCustomerSpread() {

   #region スプレッド初期化
   // Called after ToolFormBase.InitializeSpread, so these settings repeat the designer's setup on
   // the freshly initialized control, except TabIndex, which becomes 50 instead of 3.
   this.duplCustomerSpread.AccessibleDescription = "duplCustomerSpread, Sheet1, Row 0, Column 0, ";
   this.duplCustomerSpread.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
         | System.Windows.Forms.AnchorStyles.Left)
         | System.Windows.Forms.AnchorStyles.Right));
   this.duplCustomerSpread.BackColor = System.Drawing.Color.White; 
   this.duplCustomerSpread.Name = "duplCustomerSpread";
   this.duplCustomerSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
   this.duplCustomerSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.duplCustomerSpread_Sheet1});
   this.duplCustomerSpread.TabIndex = 50;

   // Sheet設定
   this.duplCustomerSpread_Sheet1.SheetName = "Sheet1";

   // The sheet is switched to R1C1 while it is configured, and it ends up as A1 at the end of this
   // region.
   this.duplCustomerSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
   this.duplCustomerSpread_Sheet1.ColumnCount = 6;
   // Starts empty; SetManualDuplications adds one row per manual duplicate.
   this.duplCustomerSpread_Sheet1.RowCount = 0;
   
   this.duplCustomerSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "行番号";
   this.duplCustomerSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "会員コード";
   this.duplCustomerSpread_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "顧客名（姓）";
   this.duplCustomerSpread_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "顧客名（名）";
   this.duplCustomerSpread_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "カナ（姓）";
   this.duplCustomerSpread_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "カナ（名）";

   // Total column width is 50 + 5 × 70 = 400, wider than the 334 pixels the designer gives the
   // control.
   this.duplCustomerSpread_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
   this.duplCustomerSpread_Sheet1.Columns.Get(0).Label = "行番号";
   this.duplCustomerSpread_Sheet1.Columns.Get(0).Width = 50F;
   this.duplCustomerSpread_Sheet1.Columns.Get(1).Label = "会員コード";
   this.duplCustomerSpread_Sheet1.Columns.Get(1).Width = 70F;
   this.duplCustomerSpread_Sheet1.Columns.Get(2).Label = "顧客名（姓）";
   this.duplCustomerSpread_Sheet1.Columns.Get(2).Width = 70F;
   this.duplCustomerSpread_Sheet1.Columns.Get(3).Label = "顧客名（名）";
   this.duplCustomerSpread_Sheet1.Columns.Get(3).Width = 70F;
   this.duplCustomerSpread_Sheet1.Columns.Get(4).Label = "カナ（姓）";
   this.duplCustomerSpread_Sheet1.Columns.Get(4).Width = 70F;
   this.duplCustomerSpread_Sheet1.Columns.Get(5).Label = "カナ（名）";
   this.duplCustomerSpread_Sheet1.Columns.Get(5).Width = 70F;

   this.duplCustomerSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
   this.duplCustomerSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
   #endregion

   // 初期展開位置
   this.duplCustomerSpread.SetActiveViewport(0, 1, 0);
  }

  
  /// <summary>
  /// パネルを表示します。
  /// </summary>
  /// <param name="panelType">表示パネルの種別</param>
  private void SetPanel(PanelTypes panelType) {
   // No default branch, so any other value leaves the current front panel unchanged.
   switch (panelType) {
    case PanelTypes.Inserting:
     BringToFront(insertingPanel);
     break;
    case PanelTypes.Inserted:
     BringToFront(insertedPanel);
     break;
    case PanelTypes.Error:
     BringToFront(errorPanel);
     break;
    case PanelTypes.Duplication:
     BringToFront(duplicationPanel);
     break;
   }
   // Lets the newly fronted panel paint before a following synchronous call, such as the DAO
   // import in InsertCustomers, holds the UI thread.
   Application.DoEvents();
  }


  /// ==================================================
  /// イベント
  /// ==================================================

  /// Form_Load (CustomerImpForm_Load)
  private void CustomerImpForm_Load(object sender, System.EventArgs e) {

  }

  /// <summary>
  /// Form_Activated
  /// 顧客一括登録を開始します。
  /// </summary>
  private void CustomerImpForm_Activated(object sender, System.EventArgs e) {
   // Unsubscribing makes the import run only once, not each time the form is activated again, for
   // example after the retry question dialog closes.
   this.Activated -= new System.EventHandler(this.CustomerImpForm_Activated);
   this.Visible = true;
   InsertCustomers();
  }


  /// <summary>
  /// 再試行ボタン押下
  /// 顧客一括登録を開始します。
  /// </summary>
  private void againButton_Click(object sender, System.EventArgs e) {
   // impTimeCount is not incremented here; only the auto-numbering duplicate path raises it.
   InsertCustomers();
  }


  /// <summary>
  /// 閉じるボタン押下
  /// </summary>
  private void errorCloseButton_Click(object sender, System.EventArgs e) {
   Close();
  }


  /// <summary>
  /// 閉じるボタン押下
  /// </summary>
  private void rejectCloseButton_Click(object sender, System.EventArgs e) {
   // Abort tells the caller that the duplicate rejection closed the form, which keeps it apart
   // from OK on success.
   this.DialogResult = DialogResult.Abort;
   Close();
  }


  /// <summary>
  /// 終了ボタン押下
  /// 取込履歴を完了にして終了します。
  /// </summary>
  private void insertedCloseButton_Click(object sender, System.EventArgs e) {
   // The status must be set before the update, because the update persists that same history
   // object.
   CustomerImpMainForm.SetImportStatusKind(ImportStatusKind.Complete);
   customerImpDao.UpdateCustomerImpHistory(CustomerImpMainForm.GetCustomerImpHistory());
   logger.Info("顧客一括登録 を終了しました。");
   this.DialogResult = DialogResult.OK;
   Close();
  }


  /// ==================================================
  /// メソッド
  /// ==================================================

  /// <summary>
  /// 顧客を登録します。
  /// </summary>
  private void InsertCustomers() {

   logger.Debug("◇顧客一括登録処理開始◇");

   SetPanel(PanelTypes.Inserting);
   // The attempt count starts at 0 and rises by one for each auto-numbering retry.
   object resultData = customerImpDao.CustomerImp(CustomerImpMainForm.GetHistoryNumber(), impTimeCount);

   // Short-circuiting casts to int[] only after the type check. A result of {0, 120} is treated as
   // a failure, so an import that adds zero customers shows the error panel.
   if ((resultData == null) || ((resultData is int[]) && ((int[])resultData)[0] <= 0)) {
    logger.Error("顧客一括登録に失敗しました。");
    SetPanel(PanelTypes.Error);
    return;
   }
   else if (resultData is IList<HashtableList>) {
    // 会員番号指定の場合で、会員コードの重複が発生した場合
    bool isManualDuplication = false;
    // A single Manual entry marks the whole result as a manual duplicate. The loop scans every
    // entry without stopping early.
    foreach (HashtableList duplication in (resultData as IList<HashtableList>)) {
     if (duplication["MemberCodingKind"].Equals(MemberCodingKind.Manual.Kind)) {
      isManualDuplication = true;
     }
    }

    // 会員番号指定は重複エラーメッセージ
    if (isManualDuplication) {
     logger.Info("指定した会員コードに重複が発生しました。");

     // スプレッド初期化
     ToolFormBase.InitializeSpread(duplCustomerSpread);
     DesignDuplCustomerSpread();

     SetManualDuplications(resultData as IList<HashtableList>);

     // Anchoring on all sides and raising the minimum size to 500x400 let the panel and its spread
     // grow when the user resizes the form.
     this.duplicationPanel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
          | System.Windows.Forms.AnchorStyles.Left)
          | System.Windows.Forms.AnchorStyles.Right));
     this.MinimumSize = new Size(500, 400);

     SetPanel(PanelTypes.Duplication);
    }
    // コンピュータ採番は再試行
    else {
     logger.Info("自動採番した会員コードに重複が発生しました。");

     // Yes raises the attempt count and re-enters InsertCustomers recursively; No closes the form
     // without setting a DialogResult.
     DialogResult result = MessageForm.ShowQuestion(
      "顧客一括登録操作中に、\r\n他で顧客データが編集されたため、\r\n" +
      "自動採番した会員コードと重複しました。\r\n\r\n" +
      "再度採番して登録します。\r\nよろしいですか？");

     if (result == DialogResult.Yes) {
      impTimeCount++;
      InsertCustomers();

     } else {
      Close();
     }
    }
   }
   else {
    // Any result that is not null, not a failed int[] and not a duplicate list reaches this cast.
    // Index 0 is this run's count and index 1 is the total, so {25, 300} shows "25 件" and "300 件".
    int[] impCountResult = (int[])resultData;
    
    impCountLabel.Text = impCountResult[0] + " 件";
    totalCountLabel.Text = impCountResult[1] + " 件";
    logger.Debug("◆顧客一括登録処理終了◆");
    SetPanel(PanelTypes.Inserted);
   }
  }


  /// <summary>
  /// 指定した会員コードで、重複したレコードをスプレッドにセットします。
  /// </summary>
  /// <param name="duplications">重複レコード</param>
  private void SetManualDuplications(IList<HashtableList> duplications) {
   // Rows grow one at a time while i tracks the next row index, so only Manual entries are copied.
   // For 3 entries with 2 Manual, the sheet gets 2 rows.
   duplCustomerSpread_Sheet1.RowCount = 0;
   int i = 0;
   foreach (HashtableList duplication in duplications) {
    if (duplication["MemberCodingKind"].Equals(MemberCodingKind.Manual.Kind)) {
     duplCustomerSpread_Sheet1.RowCount += 1;
     duplCustomerSpread_Sheet1.Cells[i, 0].Value = duplication["RowNumber"];
     duplCustomerSpread_Sheet1.Cells[i, 1].Value = duplication["MemberCode"];
     duplCustomerSpread_Sheet1.Cells[i, 2].Value = duplication["NameS"];
     duplCustomerSpread_Sheet1.Cells[i, 3].Value = duplication["NameF"];
     duplCustomerSpread_Sheet1.Cells[i, 4].Value = duplication["KanaNameS"];
     duplCustomerSpread_Sheet1.Cells[i, 5].Value = duplication["KanaNameF"];
     i++;
    }
   }

   // The label shows the number of manual rows, not the size of the list passed in.
   duplCountLabel.Text = duplCustomerSpread_Sheet1.RowCount + " 件";
  }
 }
}
