/*
 * Lets the user choose which checked rows of an import file to send. The constructor and
 * reLoadButton_Click copy three sheets (error, warning, correct) and two full data lists from a
 * CheckCountForm, then rebuild the two checked lists. ShowCheckedData binds the current sheets to
 * the spreads. spread_CellClick keeps the checkbox column and the checked lists in step and shows
 * the details of the clicked row. uploadButton_Click merges the checked lists and passes them
 * through FileUploadForm and DataConfirmForm. The remaining handlers move the splitters to enlarge
 * or restore panes.
 */
#region Using

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Cloud.DaldeLor.Client.Controls;
using Cloud.DaldeLor.Common.Sys;
using Cloud.DaldeLor.Common.Types;
using Cloud.DaldeLor.Tool.Properties;

#endregion

namespace Cloud.DaldeLor.Tool.CustomerImps
{
    public partial class DataCheckForm : CustomerImpFormBase
    {
        #region Fields

        /// <summary>
        /// Index of the highlighted row in selectedSheet, or -1 while no row has been clicked.
        /// spread_CellClick uses it to repaint the previous row white, and TextButtonSS_Click uses
        /// it to bring the selected list back into view.
        /// </summary>
        private int selectedRow = -1;
        /// <summary>
        /// Only read once selectedRow is above -1, by which time a click has replaced this
        /// placeholder with a displayed sheet.
        /// </summary>
        private SheetView selectedSheet = new SheetView();
        /// <summary>
        /// Set after a reload succeeds, so backButton_Click closes with Abort instead of OK.
        /// </summary>
        private bool reLoaded = false;

        /// <summary>
        /// Lists of every warning and correct row, taken from the CheckCountForm. They are kept so
        /// a header click can restore a full selection.
        /// </summary>
        private HashtableList allWarningDataList = null;
        private HashtableList allCorrectDataList = null;
        /// <summary>
        /// Rows currently chosen for upload, keyed by the row's RowNum. Their combined Count drives
        /// the import counter and the upload button.
        /// </summary>
        private HashtableList checkedWarningDataList = null;
        private HashtableList checkedCorrectDataList = null;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// 取り込むデータの選択
        /// </summary>
        public DataCheckForm(string filePath, CheckCountForm checkCountForm)
        {
            // The designer builds the spreads with their own empty sheets. The lines below only
            // repoint the fields, and the spreads show the new sheets once Initialize calls
            // ShowCheckedData.
            InitializeComponent();

            // 取り込み元ファイル
            this.filePathLabel.Text = filePath;

            // ファイル内行数
            this.lineCountLabel.Text = checkCountForm.GetLineCountText();

            // シート
            this.errorSpread_Sheet1 = checkCountForm.ErrorSpread_Sheet;
            // From here on, these three fields are the sheets spread_CellClick reads and writes.
            // Replacing them must always be followed by ShowCheckedData, or the spreads keep
            // showing the old sheets.
            this.warningSpread_Sheet1 = checkCountForm.WarningSpread_Sheet;
            this.correctSpread_Sheet1 = checkCountForm.CorrectSpread_Sheet;

            // データ
            this.allWarningDataList = checkCountForm.AllWarningDataList;
            // The full lists are shared with the CheckCountForm object rather than rebuilt here.
            this.allCorrectDataList = checkCountForm.AllCorrectDataList;

            // Warnings start with nothing chosen, so the user must opt each one in. Correct rows
            // start fully chosen through a clone, so later Clear and RemoveByKey calls act on the
            // clone and allCorrectDataList is still available when the header check restores a
            // full selection.
            this.checkedWarningDataList = new HashtableList();
            this.checkedCorrectDataList = (HashtableList)this.allCorrectDataList.Clone();

            // 初期化処理
            this.Initialize();
        }
        #endregion

        #region 初期化
        /// <summary>
        /// Runs once from the constructor, after the sheet and list fields have been set.
        /// </summary>
        private void Initialize()
        {
            // Layout stays suspended until the spreads are styled and rebound, then resumes with
            // one PerformLayout at the end.
            this.SuspendLayout();

            // フォームの初期化
            this.InitializeForm(this.Text, FormKinds.CustomerImp);

            // シートの初期化
            ToolFormBase.InitializeSpread(this.errorSpread);
            // Shared spread setup from the base tool form comes first. DesignSpread then applies
            // this form's own settings on top of it.
            ToolFormBase.InitializeSpread(this.warningSpread);
            ToolFormBase.InitializeSpread(this.correctSpread);

            // Applies the same look to all three spreads. The sheet argument is passed but not
            // read.
            this.DesignSpread(this.errorSpread, this.errorSpread_Sheet1);
            this.DesignSpread(this.warningSpread, this.warningSpread_Sheet1);
            this.DesignSpread(this.correctSpread, this.correctSpread_Sheet1);

            // カウンタ 
            this.errorCountLabel.Text = this.errorSpread_Sheet1.RowCount.ToString();
            // Each count is the RowCount of a sheet from the checker and is set only here. The
            // error count, for example, shows how many rows cannot be imported at all.
            this.warningCountLabel.Text = this.warningSpread_Sheet1.RowCount.ToString();
            this.correctCountLabel.Text = this.correctSpread_Sheet1.RowCount.ToString();

            // 通常画面の配色設定 
            this.lineTextBox.ForeColor = DaldeLorCommon.FORE_COLOR_BLUE;

            // 取り込む対象データを表示する 
            this.ShowCheckedData();

            // ResumeLayout(false) skips the pending layout, and PerformLayout then lays the form
            // out once.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets anchoring to all four sides, a white background, left-to-right layout and tab index
        /// 23, and gives text tips the system Info colours in a 9 pt font.
        /// </summary>
        private void DesignSpread(FpSpread spread, SheetView sheet)
        {
            // A new TipAppearance is built for each call, so each spread gets its own instance.
            TipAppearance tipAppearance = new TipAppearance();

            spread.About = "2.5.2012.2005";
            spread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            spread.BackColor = Color.White;
            spread.RightToLeft = RightToLeft.No;
            spread.TabIndex = 23;

            tipAppearance.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tipAppearance.ForeColor = System.Drawing.SystemColors.InfoText;

            spread.TextTipAppearance = tipAppearance;
        }
        #endregion

        #region 各データをシートにセットする 

        /// <summary>
        /// 各データ（エラー、注意、正常）の表示を行う
        /// </summary>
        public void ShowCheckedData()
        {
            // Clearing and re-adding binds whatever sheet each field now holds. This is how the
            // checker's sheets replace the designer's empty ones, both at start-up and after a
            // reload.
            this.errorSpread.Sheets.Clear();
            this.errorSpread.Sheets.AddRange(new SheetView[] { this.errorSpread_Sheet1 });

            this.warningSpread.Sheets.Clear();
            this.warningSpread.Sheets.AddRange(new SheetView[] { this.warningSpread_Sheet1 });

            this.correctSpread.Sheets.Clear();
            this.correctSpread.Sheets.AddRange(new SheetView[] { this.correctSpread_Sheet1 });

            // Refreshes the import count from the checked lists, which the caller must already
            // have rebuilt.
            this.ShowImpCount();
        }

        /// <summary>
        /// ファイルを再読込みする
        /// </summary>
        private void reLoadButton_Click(object sender, EventArgs e)
        {
            // Runs the checker again on the same path. If it is cancelled, the method returns and
            // every sheet, list and flag keeps its previous value.
            CheckCountForm checkCountForm = new CheckCountForm(this.filePathLabel.Text);
            DialogResult countFormResult = checkCountForm.ShowDialog();
            if (countFormResult == DialogResult.Cancel)
            {
                return;
            }

            // シート差し替え
            this.errorSpread_Sheet1 = checkCountForm.ErrorSpread_Sheet;
            // Sheets and lists are replaced together so that row Tags and list entries describe
            // the same file contents.
            this.warningSpread_Sheet1 = checkCountForm.WarningSpread_Sheet;
            this.correctSpread_Sheet1 = checkCountForm.CorrectSpread_Sheet;

            // データ差し替え
            this.allWarningDataList = checkCountForm.AllWarningDataList;
            this.allCorrectDataList = checkCountForm.AllCorrectDataList;

            // The selection is reset exactly as in the constructor: no warnings chosen and every
            // correct row chosen.
            this.checkedWarningDataList = new HashtableList();
            this.checkedCorrectDataList = (HashtableList)this.allCorrectDataList.Clone();

            // 取り込む対象データを表示する 
            this.ShowCheckedData();

            // Set only after a completed reload. A cancelled reload returns before this line.
            this.reLoaded = true;
        }
        #endregion

        #region ボタン押下処理
        /// <summary>
        /// 戻るボタン
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            // Returns to the arrange step. The dialog result tells the caller whether the file was
            // reloaded while this form was open.
            this.nextFormType = FormType.Arrange;
            this.DialogResult = this.reLoaded ? DialogResult.Abort : DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// 取り込みデータを送信するボタン
        /// </summary>
        private void uploadButton_Click(object sender, EventArgs e)
        {
            // BeginInitialize is paired with EndInitialize in the finally block, so EndInitialize
            // still runs if the upload dialog or the confirm form throws.
            this.BeginInitialize();

            try
            {
                #region ボタン連打による二重送信防止についてのコード

                // 取り込むデータをArrayListとして取得
                ArrayList customerImpDataList = this.GetCheckedCustomerImpDataList();

                // 送信中の画面を表示
                FileUploadForm fileUploadForm = new FileUploadForm(customerImpDataList);
                // Any result other than OK ends the handler with this form still open and the
                // selection unchanged.
                DialogResult ret = fileUploadForm.ShowDialog();

                // 送信成功時
                if (ret == DialogResult.OK)
                {
                    // 自分の画面を見えなくする
                    this.Visible = false;
                    // The form is hidden and dropped from the taskbar while the status form is
                    // shown.
                    this.ShowInTaskbar = false;

                    // 取り込みステータス画面を開く
                    DataConfirmForm dataConfirmForm = new DataConfirmForm(fileUploadForm);
                    DialogResult dataConfirmFormResult = dataConfirmForm.ShowDialog();

                    // 再取込の場合は最初の画面に遷移する
                    if (dataConfirmFormResult == DialogResult.Retry)
                    {
                        // On Retry the form becomes visible again. Setting DialogResult back to
                        // None keeps the form open so the user can change the selection; any other
                        // result closes it.
                        this.ShowInTaskbar = true;
                        this.DialogResult = DialogResult.None;
                        this.Visible = true;
                    }
                    else
                    {
                        // リターンしなければ閉じる
                        this.Close();
                    }
                }

                #endregion
            }
            finally
            {
                this.EndInitialize();
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.nextFormType = FormType.None;
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }
        #endregion

        #region シート操作
        /// <summary>
        /// Spread（エラー、注意、正常）のセルクリックイベント
        /// </summary>
        private void spread_CellClick(object sender, CellClickEventArgs e)
        {
            // カラムヘッダでは（「取り込み」チェックボックス列以外では）処理しない
            if (e.ColumnHeader && e.Column != 0) return;

            // 対象Spread 
            FpSpread spread = (FpSpread)sender;

            // 対象シート 
            SheetView sheet = null;
            // Picks the sheet that matches the spread that was clicked. Any sender other than the
            // correct or error spread is treated as the warning spread.
            if (spread == this.correctSpread) sheet = this.correctSpread_Sheet1;
            else if (spread == this.errorSpread) sheet = this.errorSpread_Sheet1;
            else sheet = this.warningSpread_Sheet1;

            // 対象行 
            int row = e.Row;

            // 「取り込み」チェックボックス列が選択された場合のみ、チェック状態を反転する 

            if (spread != this.errorSpread && e.Column == 0)
            {
                // Only column 0 of the warning and correct spreads reaches this point, because
                // other header clicks returned earlier. The error spread never changes any
                // checkbox.
                if (e.ColumnHeader)
                {
                    #region 一括操作

                    // Scans until the first unchecked row. An empty sheet leaves allChecked true,
                    // so the header click then clears the list and changes no cells.
                    bool allChecked = true;
                    for (int i = 0; i < sheet.RowCount; i++)
                    {
                        if (!Convert.ToBoolean(sheet.Cells[i, 0].Value))
                        {
                            allChecked = false;
                            break;
                        }
                    }

                    // A full column is unchecked. Any partial state, such as 3 of 5 rows checked,
                    // becomes fully checked.
                    if (allChecked)
                    {
                        // 全てチェックされている場合はチェックを外す 
                        for (int i = 0; i < sheet.RowCount; i++)
                            sheet.Cells[i, 0].Value = false;

                        // The list is emptied along with the cells, which brings the import count
                        // for this spread to 0.
                        if (spread == this.correctSpread)
                            this.checkedCorrectDataList.Clear();
                        else if (spread == this.warningSpread)
                            this.checkedWarningDataList.Clear();
                    }
                    else
                    {
                        // 全てチェックされていない場合は全てチェックする 
                        for (int i = 0; i < sheet.RowCount; i++)
                            sheet.Cells[i, 0].Value = true;

                        // Re-cloning the full list puts back every row in one step instead of
                        // adding them row by row.
                        if (spread == this.correctSpread)
                            this.checkedCorrectDataList = (HashtableList)this.allCorrectDataList.Clone();
                        else if (spread == this.warningSpread)
                            this.checkedWarningDataList = (HashtableList)this.allWarningDataList.Clone();
                    }
                    #endregion
                }
                else
                {
                    #region 個別操作
                    // 選択行のチェック状態を反転 
                    sheet.Cells[row, 0].Value = !Convert.ToBoolean(sheet.Cells[row, 0].Value);

                    // アップロードファイル配列へ追加 
                    if (spread == this.correctSpread)
                    {
                        // Each row's Tag holds its CustomerImpData. Its RowNum is the key used to
                        // add or remove the row, so the list follows the cell value that was just
                        // flipped.
                        CustomerImpData customerImpData = (CustomerImpData)sheet.Rows[row].Tag;
                        if (Convert.ToBoolean(sheet.Cells[row, 0].Value))
                            this.checkedCorrectDataList.Add(customerImpData.RowNum, customerImpData);
                        else
                            this.checkedCorrectDataList.RemoveByKey(customerImpData.RowNum);
                    }
                    else if (spread == this.warningSpread)
                    {
                        // Same add-or-remove rule as the correct spread, applied to the warning
                        // list.
                        CustomerImpData customerImpData = (CustomerImpData)sheet.Rows[row].Tag;
                        if (Convert.ToBoolean(sheet.Cells[row, 0].Value))
                            this.checkedWarningDataList.Add(customerImpData.RowNum, customerImpData);
                        else
                            this.checkedWarningDataList.RemoveByKey(customerImpData.RowNum);
                    }
                    #endregion
                }
            }

            // カラムヘッダーでなければ
            if (!e.ColumnHeader)
            {
                #region 個別データ固有操作

                // 前回行を白でリセット 
                if (this.selectedRow > -1)
                    this.selectedSheet.Rows[this.selectedRow].BackColor = Color.White;

                // 選択行を青で塗り 
                sheet.Rows[row].BackColor = DaldeLorCommon.BACK_COLOR_SELECT;

                // 選択行を記憶 
                this.selectedRow = row;
                // The sheet is remembered with the row index because the next click may come from
                // another spread. The following lines show the row's status text, or a fixed
                // "normal" message when that text is empty, and the raw source line. Error rows
                // get the highlight and details too; they just cannot be checked.
                this.selectedSheet = sheet;

                // 状態詳細リストを取得
                String statusBuffer = ((CustomerImpData)sheet.Rows[row].Tag).StatusBuilder.ToString();
                // 状態詳細
                this.statusTextBox.Text = (statusBuffer == "") ? "正常です。" : statusBuffer;

                // 元データをそのまま表示する
                this.lineTextBox.Text = ((CustomerImpData)sheet.Rows[row].Tag).RowStr;

                #endregion
            }

            // 取り込む対象データを表示
            this.ShowImpCount();
        }

        /// <summary>
        /// 取り込む対象データを表示
        /// </summary>
        private void ShowImpCount()
        {
            // For example, 2 checked warnings plus 10 checked correct rows shows "12 件". At 0 the
            // upload button is disabled, so an empty upload cannot be started.
            int impCount = checkedWarningDataList.Count + checkedCorrectDataList.Count;

            this.impCountLabel.Text = impCount + " 件";
            this.uploadButton.Enabled = (impCount > 0);
        }
        #endregion

        #region カスタマー取り込みデータフィールドのhashListを返す
        /// <summary>
        /// 【処理】チェックされたものからカスタマー取り込みデータのリストを得る
        /// </summary>
        /// <returns></returns>
        private ArrayList GetCheckedCustomerImpDataList()
        {
            // チェックの入ったものを集める 

            ArrayList customerImpDataList = new ArrayList();
            // Warnings and correct rows are merged and then sorted with CustomerImpDataComparer,
            // so the upload order does not depend on which list a row came from.
            customerImpDataList.AddRange(this.checkedWarningDataList.Values);
            customerImpDataList.AddRange(this.checkedCorrectDataList.Values);
            customerImpDataList.Sort(new CustomerImpDataComparer());
            return customerImpDataList;
        }
        #endregion

        #region 一覧・拡大ボタン
        /// <summary>
        /// ListButtonSSの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListButtonSS_Click(object sender, EventArgs e)
        {
            // Enlarges one list. The lower detail pane keeps 94 px; with a height of 522 the
            // splitter moves to 428.
            this.SuspendLayout();

            // 状態詳細の表示サイズを縮小 
            this.splitContainer4.SplitterDistance = (this.splitContainer4.Size.Height - 94);

            // 按下したボタンに応じて、各シートの表示サイズを大きくする
            if (sender.Equals(this.errorButtonSS))
            {
                // splitContainer2 lives in splitContainer1's lower panel, so moving
                // splitContainer1 changes its height. It is set before the move and again
                // afterwards using the new height, leaving its two lower panes at their 42 px
                // minimum while the error list takes the rest.
                this.splitContainer2.SplitterDistance = this.splitContainer2.Height - 42;
                this.splitContainer1.SplitterDistance = this.splitContainer1.Height - 86;
                this.splitContainer2.SplitterDistance = this.splitContainer2.Height - 42;
            }
            else
            {
                // The error pane shrinks to its 42 px minimum. Then either the warning pane takes
                // all but 42 px, or a distance of 42 hands the space to the correct pane.
                this.splitContainer1.SplitterDistance = 42;
                this.splitContainer2.SplitterDistance = sender.Equals(this.warningButtonSS) ? this.splitContainer2.Height - 42 : 42;
            }

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 元・拡大ボタン
        /// <summary>
        /// TextButtonSSの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextButtonSS_Click(object sender, EventArgs e)
        {
            // Gives the detail panes half of splitContainer4. The status box, or otherwise the
            // source line box, gets all but 200 px of the width.
            this.SuspendLayout();

            // 各シートの表示を戻す 
            this.splitContainer4.SplitterDistance = this.splitContainer4.Height / 2;

            // 按下したボタンに応じて、状態詳細・元データの表示サイズを大きくする
            this.splitContainer3.SplitterDistance = sender.Equals(this.statusTextButtonSS) ? this.splitContainer3.Width - 200 : 200;

            // With a row selected, the list that holds it is enlarged the same way as its list
            // button would, and the row is scrolled into view. With no row selected, the lists go
            // back to their default proportions.
            if (this.selectedRow > -1)
            {
                // Looks the button up by which spread currently contains the remembered sheet. If
                // no spread contains it, the result is null and the list splitters are left as
                // they are.
                ButtonSS listButtonSS = GetListButtonSS(this.selectedSheet);
                if (listButtonSS != null)
                {
                    if (listButtonSS.Equals(this.errorButtonSS))
                    {
                        // The same before-and-after setting of splitContainer2 as in
                        // ListButtonSS_Click, for the same reason.
                        this.splitContainer2.SplitterDistance = this.splitContainer2.Height - 42;
                        this.splitContainer1.SplitterDistance = this.splitContainer1.Height - 86;
                        this.splitContainer2.SplitterDistance = this.splitContainer2.Height - 42;
                    }
                    else
                    {
                        this.splitContainer1.SplitterDistance = 42;
                        this.splitContainer2.SplitterDistance = listButtonSS.Equals(this.warningButtonSS) ? this.splitContainer2.Height - 42 : 42;
                    }
                }

                // SetActiveViewport at (selectedRow, 0) scrolls the remembered row into view in
                // its spread.
                FpSpread fpSpread = this.GetFpSpread(this.selectedSheet);
                if (fpSpread != null)
                    fpSpread.SetActiveViewport(this.selectedRow, 0);
            }
            else
            {
                // スプレッド初期値を入力する 
                this.splitContainer1.SplitterDistance = this.splitContainer1.Height * 420 / 428 / 3;
                // Same formulas as defaultButton_Click, using the current heights.
                this.splitContainer2.SplitterDistance = this.splitContainer2.Height * 424 / 428 / 2;
            }

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 表示を戻すボタン
        /// <summary>
        /// 表示を戻すボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defaultButton_Click(object sender, EventArgs e)
        {
            // Restores the designer proportions in the current size. splitContainer4 becomes
            // Height*428/522, which gives 428 at the designer height of 522.
            this.SuspendLayout();

            // 各シートの表示を戻す
            this.splitContainer4.SplitterDistance = this.splitContainer4.Height * 428 / 522;
            // At a height of 428: 428*420/428 = 420, divided by 3 gives 140, the error pane's
            // designer size.
            this.splitContainer1.SplitterDistance = this.splitContainer1.Height * 420 / 428 / 3;
            // At a height of 284: 284*424 = 120416, divided by 428 gives 281 in integer maths,
            // divided by 2 gives 140, the warning pane's designer size.
            this.splitContainer2.SplitterDistance = this.splitContainer2.Height * 424 / 428 / 2;

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region ボタンとシートを自動取得
        /// <summary>
        /// シートを表示しているSpreadを取得する
        /// </summary>
        /// <param name="sheet"></param>
        /// <returns></returns>
        private FpSpread GetFpSpread(SheetView sheet)
        {
            // Returns the spread whose Sheets collection holds the given sheet, or null if none
            // does.
            if (this.errorSpread.Sheets.Contains(sheet)) return this.errorSpread;
            if (this.warningSpread.Sheets.Contains(sheet)) return this.warningSpread;
            if (this.correctSpread.Sheets.Contains(sheet)) return this.correctSpread;
            return null;
        }

        /// <summary>
        /// Same lookup as GetFpSpread, but returns the list-enlarge button of the matching spread.
        /// </summary>
        private ButtonSS GetListButtonSS(SheetView sheet)
        {
            if (this.errorSpread.Sheets.Contains(sheet)) return this.errorButtonSS;
            if (this.warningSpread.Sheets.Contains(sheet)) return this.warningButtonSS;
            if (this.correctSpread.Sheets.Contains(sheet)) return this.correctButtonSS;
            return null;
        }
        #endregion

        /// <summary>
        /// Opens the shared tool help through ToolFormBase.
        /// </summary>
        private void helpButton1_Click(object sender, EventArgs e)
        {
            ToolFormBase.ShowHelp();
        }
    }
}
