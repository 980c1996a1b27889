using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.DaldeLor.Client.Controls;
using Cloud.DaldeLor.Tool.Properties;
using Cloud.DaldeLor.Common.Sys;
using Cloud.DaldeLor.Client.Data.DAO;
using Cloud.DaldeLor.Client.Data.DTO;
using FarPoint.Win.Spread.CellType;
using Button = Cloud.DaldeLor.Client.Controls.Button;

namespace Cloud.DaldeLor.Tool.CustomerImps
{
	public class DataConfirmForm : CustomerImpFormBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataConfirmForm));
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.helpButton1 = new Cloud.DaldeLor.Client.Controls.HelpButton();
            this.frame21 = new Cloud.DaldeLor.Client.Controls.Frame2();
            this.panel2 = new System.Windows.Forms.Panel();
            this.countLabel = new Cloud.DaldeLor.Client.Controls.ColorLabel();
            this.pageControl2 = new Cloud.DaldeLor.Client.Controls.PageControl();
            this.title1 = new Cloud.DaldeLor.Client.Controls.Title();
            this.tempCustomerSpread = new FarPoint.Win.Spread.FpSpread();
            this.tempCustomerSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.backButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.cancelButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.importButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.label2 = new Cloud.DaldeLor.Client.Controls.LayoutLabel();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempCustomerSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempCustomerSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importButton)).BeginInit();
            this.SuspendLayout();
            // 
            // frame1
            // 
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.helpButton1);
            this.frame1.Controls.Add(this.frame21);
            this.frame1.Controls.Add(this.backButton);
            this.frame1.Controls.Add(this.cancelButton);
            this.frame1.Controls.Add(this.importButton);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(996, 676);
            this.frame1.TabIndex = 0;
            // 
            // helpButton1
            // 
            this.helpButton1.Location = new System.Drawing.Point(933, 28);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(26, 26);
            this.helpButton1.TabIndex = 5;
            this.helpButton1.Click += new System.EventHandler(this.helpButton1_Click);
            // 
            // frame21
            // 
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.panel2);
            this.frame21.Controls.Add(this.pageControl2);
            this.frame21.Controls.Add(this.title1);
            this.frame21.Controls.Add(this.tempCustomerSpread);
            this.frame21.Location = new System.Drawing.Point(31, 68);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(931, 536);
            this.frame21.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BackgroundImage = global::Cloud.DaldeLor.Tool.Properties.Resources.SearchTitle;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.countLabel);
            this.panel2.Location = new System.Drawing.Point(180, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(723, 32);
            this.panel2.TabIndex = 0;
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = true;
            this.countLabel.BackColor = System.Drawing.Color.Transparent;
            this.countLabel.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Transparent;
            this.countLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.countLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.countLabel.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Pink;
            this.countLabel.Location = new System.Drawing.Point(15, 10);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(61, 12);
            this.countLabel.TabIndex = 0;
            this.countLabel.Text = "0件を表示";
            // 
            // pageControl2
            // 
            this.pageControl2.DisplayCount = 500;
            this.pageControl2.Enabled = false;
            this.pageControl2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.pageControl2.Location = new System.Drawing.Point(30, 488);
            this.pageControl2.MaxPageCount = 0;
            this.pageControl2.Name = "pageControl2";
            this.pageControl2.RecordCount = 0;
            this.pageControl2.SelectedPageNumber = -1;
            this.pageControl2.ShowDisplayCountControl = true;
            this.pageControl2.Size = new System.Drawing.Size(873, 20);
            this.pageControl2.StartPage = 1;
            this.pageControl2.TabIndex = 2;
            this.pageControl2.Text = "pageControl1";
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(30, 20);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(144, 22);
            this.title1.TabIndex = 52;
            this.title1.TabStop = false;
            this.title1.Text = "登録対象一覧";
            this.title1.TitleImage = global::Cloud.DaldeLor.Tool.Properties.Resources.CustomerIcon;
            // 
            // tempCustomerSpread
            // 
            this.tempCustomerSpread.AccessibleDescription = "correctSpread, Sheet1, Row 0, Column 0, ";
            this.tempCustomerSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tempCustomerSpread.BackColor = System.Drawing.Color.White;
            this.tempCustomerSpread.Location = new System.Drawing.Point(30, 52);
            this.tempCustomerSpread.Name = "tempCustomerSpread";
            this.tempCustomerSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tempCustomerSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tempCustomerSpread_Sheet1});
            this.tempCustomerSpread.Size = new System.Drawing.Size(873, 428);
            this.tempCustomerSpread.TabIndex = 1;
            // 
            // tempCustomerSpread_Sheet1
            // 
            this.tempCustomerSpread_Sheet1.Reset();
            this.tempCustomerSpread_Sheet1.SheetName = "Sheet1";
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.backButton.ForeImage = null;
            this.backButton.Location = new System.Drawing.Point(36, 613);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(153, 32);
            this.backButton.TabIndex = 2;
            this.backButton.TabStop = false;
            this.backButton.Text = "データを送信し直す";
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ForeImage = null;
            this.cancelButton.Location = new System.Drawing.Point(882, 613);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 32);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.TabStop = false;
            this.cancelButton.Text = "中止";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // importButton
            // 
            this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.importButton.ForeImage = null;
            this.importButton.Location = new System.Drawing.Point(716, 613);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(162, 32);
            this.importButton.TabIndex = 3;
            this.importButton.TabStop = false;
            this.importButton.Text = "登録開始";
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.White;
            this.label2.EmptyTextHeight = 23;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.label2.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.label2.Location = new System.Drawing.Point(34, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(492, 29);
            this.label2.Space = 5;
            this.label2.TabIndex = 0;
            this.label2.Text = "ファイル内のデータを登録する準備ができました。\n下記の内容で登録します。よろしい場合は「登録開始」を、中止する場合は「中止」をクリックしてくださ" +
    "い。";
            // 
            // DataConfirmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 696);
            this.Controls.Add(this.frame1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "DataConfirmForm";
            this.Text = "登録対象確認";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataConfirmForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.helpButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempCustomerSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempCustomerSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importButton)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private Frame frame1;
        private Button backButton;
        private Button cancelButton;
		private Frame2 frame21;
        private Button importButton;
        private LayoutLabel label2;
		private FarPoint.Win.Spread.FpSpread tempCustomerSpread;
		private FarPoint.Win.Spread.SheetView tempCustomerSpread_Sheet1;
		private Title title1;
        private PageControl pageControl2;
        private System.Windows.Forms.Panel panel2;
        private ColorLabel countLabel;
        private HelpButton helpButton1;

        CustomerImpDao customerImpDao = CustomerImpDao.Create();

        private LatestNumber[] latestNumbers;

        public DataConfirmForm(FileUploadForm fileUploadForm)
        {
            InitializeComponent();
            // The reserved numbers are kept so they can be returned if the form closes without OK.
            this.latestNumbers = fileUploadForm.LatestNumbers;
            // This replaces the designer's sheet with the uploaded one. ShowCheckedData then puts
            // it into the spread.
            this.tempCustomerSpread_Sheet1 = fileUploadForm.TempCustomerSpread_Sheet;
            this.pageControl2.RecordCount = fileUploadForm.MaxCount;

            // Initialize must come after the assignments above, because ShowCheckedData uses the
            // sheet and the record count.
            this.Initialize();
        }

        private void Initialize()
        {
            this.SuspendLayout();

            //フォーム初期化
            this.InitializeForm(this.Text, FormKinds.CustomerImp);

            //Spread初期化
            InitializeSpread(this.tempCustomerSpread);
            // This runs after InitializeSpread, so these values win wherever both set the same
            // property.
            this.DesignTempCustomerSpread();

            this.ShowCheckedData();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void DesignTempCustomerSpread()
        {
            FarPoint.Win.Spread.TipAppearance spreadTipAppearance = new FarPoint.Win.Spread.TipAppearance();
            this.tempCustomerSpread.About = "2.5.2012.2005";
            this.tempCustomerSpread.AccessibleDescription = "correctSpread, Sheet1, Row 0, Column 0, ";
            this.tempCustomerSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tempCustomerSpread.BackColor = System.Drawing.Color.White;
            this.tempCustomerSpread.Name = "tempCustomerSpread";
            this.tempCustomerSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tempCustomerSpread.TabIndex = 38;
            spreadTipAppearance.BackColor = global::System.Drawing.SystemColors.Info;
            spreadTipAppearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            spreadTipAppearance.ForeColor = global::System.Drawing.SystemColors.InfoText;
            this.tempCustomerSpread.TextTipAppearance = spreadTipAppearance;
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            // Retry still counts as not OK, so FormClosing returns the reserved numbers.
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }

        private void importButton_Click(object sender, EventArgs e)
        {
            //コントロール操作不可
            this.BeginInitialize();
            // EndInitialize is in finally, so the controls are re-enabled even if the import
            // dialog throws.
            try
            {
                    CustomerImpForm form = new CustomerImpForm();
                    DialogResult result = form.ShowDialog();
                    form.Dispose();
                    // Only OK closes this form as a success. Abort disables importing, and any
                    // other result leaves the form as it was.
                    if (result == DialogResult.OK)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else if (result == DialogResult.Abort)
                    {
                        this.importButton.Enabled = false;
                    }
            }
            finally
            {
                //コントロール操作可
                this.EndInitialize();
            }
        }
        
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        public void ShowCheckedData()
        {
            // The spread shows only the sheet received from FileUploadForm.
            this.tempCustomerSpread.Sheets.Clear();
            this.tempCustomerSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.tempCustomerSpread_Sheet1 });
            // The handler is attached after page 1 is selected, so this selection does not trigger
            // a search through it. Each call attaches the handler again.
            this.pageControl2.SelectedPageNumber = 1;
            this.countLabel.Text = this.pageControl2.GetDisplayRangeText();
            this.pageControl2.PageChanged += new EventHandler(this.pageControl2_PageChanged);
        }

        private void page_PageChanged(object sender, EventArgs e)
        {
            this.Search();
        }

        private void pageControl2_PageChanged(object sender, EventArgs e)
        {
            this.Search();
        }

        private void Search()
        {
            this.BeginCommunication();
            try
            {
                // Rows are cleared before fetching, so after an error the sheet stays empty.
                this.tempCustomerSpread_Sheet1.RowCount = 0;

                //一覧を詰め替える
                IList<TempCustomer> customerList = this.customerImpDao.GetTempCustomerList(CustomerImpMainForm.GetHistoryNumber(), 
                                                                                            this.pageControl2.OffSet, 
                                                                                            this.pageControl2.DisplayCount);
                
                if (customerImpDao.IsError())
                {
                    // SearchError returning false means it did not handle the error, so a generic
                    // message is shown.
                    if (!SearchError(this.customerImpDao))
                    {
                        DaldeLorCommon.MessageError("予期せぬエラーが発生しました。");
                    }

                    return ;
                }

                // A page starting at or past the total steps back one page and leaves the rows
                // empty. With 500 per page and 1000 records, page 3 starts at 1000 and moves to
                // page 2.
                if (this.pageControl2.DisplayCount * (this.pageControl2.SelectedPageNumber - 1) >= this.customerImpDao.MaxCount)
                {
                    this.pageControl2.SelectedPageNumber--;
                    return;
                }

                this.pageControl2.RecordCount = this.customerImpDao.MaxCount;
                this.countLabel.Text = this.pageControl2.GetDisplayRangeText();

                int rowNumber = 0;
                foreach (TempCustomer customer in customerList)
                {
                    this.tempCustomerSpread_Sheet1.RowCount++;

                    this.tempCustomerSpread_Sheet1.Rows[rowNumber].Tag = customer;
                    // Every cell value goes through EscR so each record stays on one line.
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 0].Value = this.EscR(customer.RowNum.ToString());
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 1].Value = this.EscR(customer.CustomerCode);
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 2].Value = this.EscR(customer.Name.Surname);
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 3].Value = this.EscR(customer.Name.Firstname);
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 4].Value = this.EscR(customer.KanaName.Surname);
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 5].Value = this.EscR(customer.KanaName.Firstname);
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 6].Value = this.EscR(customer.SexKind.Name);
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 7].Value = this.EscR(customer.MemberCode);
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 8].Value = this.EscR(customer.Birthday.ToString());
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 9].Value = this.EscR(customer.Address.Number.ToString());
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 10].Value = this.EscR(customer.Address.Kind.Name);
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 11].Value = this.EscR(customer.Address.Name1);
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 12].Value = this.EscR(customer.Address.Name2);
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 13].Value = this.EscR(customer.Address.Name3);
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 14].Value = this.EscR(customer.Address.Name4);
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 15].Value = this.EscR(customer.Tel.ToString());
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 16].Value = this.EscR(customer.Cellular.ToString());
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 17].Value = this.EscR(customer.Mail.ToString());
                    this.tempCustomerSpread_Sheet1.Cells[rowNumber, 18].Value = this.EscR(customer.Remark);

                    rowNumber++;
                }
            }
            finally
            {
                this.EndCommunication();
            }
        }

        private string EscR(string str)
        {
            // CR is removed and LF becomes a space, so "a\r\nb" shows as "a b".
            return str.Replace("\r", "").Replace("\n", " ");
        }

        private void DataConfirmForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reserved numbers are returned on every close other than OK, including Retry, Cancel
            // and the title-bar close.
            if (this.DialogResult != DialogResult.OK && this.latestNumbers != null)
            {
                foreach (LatestNumber number in this.latestNumbers)
                {
                    this.customerImpDao.ReturnNewCodeNumber(number);
                }
            }
        }

        private void helpButton1_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }
	}
}
