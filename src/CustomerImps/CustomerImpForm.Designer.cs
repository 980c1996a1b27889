namespace Cloud.DaldeLor.Tool.CustomerImps {
 partial class CustomerImpForm {
  /// <summary>
  /// 必要なデザイナー変数です。
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  /// <summary>
  /// 使用中のリソースをすべてクリーンアップします。
  /// </summary>
  /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
  protected override void Dispose(bool disposing) {
   if (disposing && (components != null)) {
    components.Dispose();
   }
   base.Dispose(disposing);
  }

  #region Windows フォーム デザイナーで生成されたコード

  /// <summary>
  /// デザイナー サポートに必要なメソッドです。
  /// </summary>
  private void InitializeComponent() {
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerImpForm));
   this.insertingPanel = new Cloud.DaldeLor.Client.Controls.Frame();
   this.layoutLabel1 = new Cloud.DaldeLor.Client.Controls.LayoutLabel();
   this.label5 = new System.Windows.Forms.Label();
   this.insertedPanel = new Cloud.DaldeLor.Client.Controls.Frame();
   this.line2 = new Cloud.DaldeLor.Client.Controls.Line();
   this.line1 = new Cloud.DaldeLor.Client.Controls.Line();
   this.totalCountLabel = new System.Windows.Forms.Label();
   this.impCountLabel = new System.Windows.Forms.Label();
   this.label3 = new System.Windows.Forms.Label();
   this.insertedCloseButton = new Cloud.DaldeLor.Client.Controls.Button();
   this.label4 = new System.Windows.Forms.Label();
   this.label6 = new System.Windows.Forms.Label();
   this.errorPanel = new Cloud.DaldeLor.Client.Controls.Frame();
   this.label8 = new Cloud.DaldeLor.Client.Controls.ColorLabel();
   this.inquiryLinkLabel = new Cloud.DaldeLor.Client.Controls.InquiryLinkLabel();
   this.label1 = new System.Windows.Forms.Label();
   this.againButton = new Cloud.DaldeLor.Client.Controls.Button();
   this.errorCloseButton = new Cloud.DaldeLor.Client.Controls.Button();
   this.layoutLabel3 = new Cloud.DaldeLor.Client.Controls.LayoutLabel();
   this.duplicationPanel = new Cloud.DaldeLor.Client.Controls.Frame();
   this.duplCountLabel = new System.Windows.Forms.Label();
   this.duplCustomerSpread = new FarPoint.Win.Spread.FpSpread();
   this.duplCustomerSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
   this.colorLabel1 = new Cloud.DaldeLor.Client.Controls.ColorLabel();
   this.rejectCloseButton = new Cloud.DaldeLor.Client.Controls.Button();
   this.layoutLabel2 = new Cloud.DaldeLor.Client.Controls.LayoutLabel();
   ((System.ComponentModel.ISupportInitialize)(this.insertingPanel)).BeginInit();
   this.insertingPanel.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.insertedPanel)).BeginInit();
   this.insertedPanel.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.insertedCloseButton)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.errorPanel)).BeginInit();
   this.errorPanel.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.againButton)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.errorCloseButton)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.duplicationPanel)).BeginInit();
   this.duplicationPanel.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.duplCustomerSpread)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.duplCustomerSpread_Sheet1)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.rejectCloseButton)).BeginInit();
   this.SuspendLayout();
   // 
   // insertingPanel
   // 
   this.insertingPanel.BackColor = System.Drawing.Color.White;
   this.insertingPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("insertingPanel.BackgroundImage")));
   this.insertingPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
   this.insertingPanel.Controls.Add(this.layoutLabel1);
   this.insertingPanel.Controls.Add(this.label5);
   this.insertingPanel.Location = new System.Drawing.Point(12, 12);
   this.insertingPanel.Name = "insertingPanel";
   this.insertingPanel.Size = new System.Drawing.Size(395, 294);
   this.insertingPanel.TabIndex = 0;
   this.insertingPanel.Tag = "2";
   // 
   // layoutLabel1
   // 
   this.layoutLabel1.BackColor = System.Drawing.Color.White;
   this.layoutLabel1.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.White;
   this.layoutLabel1.EmptyTextHeight = 23;
   this.layoutLabel1.ForeColor = System.Drawing.Color.FromArgb(88, 37, 3);
   this.layoutLabel1.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Default;
   this.layoutLabel1.Location = new System.Drawing.Point(31, 65);
   this.layoutLabel1.Name = "layoutLabel1";
   this.layoutLabel1.Size = new System.Drawing.Size(225, 64);
   this.layoutLabel1.Space = 5;
   this.layoutLabel1.TabIndex = 1;
   this.layoutLabel1.Text = "顧客一括登録を実行中です。\n\nこの処理は多少時間の掛かる場合があります。\n処理が完了するまでしばらくお待ちください。";
   // 
   // label5
   // 
   this.label5.AutoSize = true;
   this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
   this.label5.Location = new System.Drawing.Point(17, 23);
   this.label5.Name = "label5";
   this.label5.Size = new System.Drawing.Size(259, 16);
   this.label5.TabIndex = 0;
   this.label5.Text = "顧客一括登録を実行しています ・・・";
   // 
   // insertedPanel
   // 
   this.insertedPanel.BackColor = System.Drawing.Color.White;
   this.insertedPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("insertedPanel.BackgroundImage")));
   this.insertedPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
   this.insertedPanel.Controls.Add(this.line2);
   this.insertedPanel.Controls.Add(this.line1);
   this.insertedPanel.Controls.Add(this.totalCountLabel);
   this.insertedPanel.Controls.Add(this.impCountLabel);
   this.insertedPanel.Controls.Add(this.label3);
   this.insertedPanel.Controls.Add(this.insertedCloseButton);
   this.insertedPanel.Controls.Add(this.label4);
   this.insertedPanel.Controls.Add(this.label6);
   this.insertedPanel.Location = new System.Drawing.Point(12, 312);
   this.insertedPanel.Name = "insertedPanel";
   this.insertedPanel.Size = new System.Drawing.Size(395, 294);
   this.insertedPanel.TabIndex = 1;
   this.insertedPanel.Tag = "2";
   // 
   // line2
   // 
   this.line2.Location = new System.Drawing.Point(31, 178);
   this.line2.Name = "line2";
   this.line2.Size = new System.Drawing.Size(321, 1);
   this.line2.TabIndex = 6;
   this.line2.Text = "line2";
   // 
   // line1
   // 
   this.line1.Location = new System.Drawing.Point(31, 81);
   this.line1.Name = "line1";
   this.line1.Size = new System.Drawing.Size(321, 1);
   this.line1.TabIndex = 1;
   this.line1.Text = "line1";
   // 
   // totalCountLabel
   // 
   this.totalCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
   this.totalCountLabel.Location = new System.Drawing.Point(197, 140);
   this.totalCountLabel.Name = "totalCountLabel";
   this.totalCountLabel.Size = new System.Drawing.Size(76, 12);
   this.totalCountLabel.TabIndex = 5;
   this.totalCountLabel.Text = "0 件";
   this.totalCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // impCountLabel
   // 
   this.impCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
   this.impCountLabel.Location = new System.Drawing.Point(197, 110);
   this.impCountLabel.Name = "impCountLabel";
   this.impCountLabel.Size = new System.Drawing.Size(76, 12);
   this.impCountLabel.TabIndex = 3;
   this.impCountLabel.Text = "0 件";
   this.impCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // label3
   // 
   this.label3.AutoSize = true;
   this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
   this.label3.Location = new System.Drawing.Point(72, 140);
   this.label3.Name = "label3";
   this.label3.Size = new System.Drawing.Size(97, 12);
   this.label3.TabIndex = 4;
   this.label3.Text = "トータル顧客件数";
   // 
   // insertedCloseButton
   // 
   this.insertedCloseButton.ForeImage = null;
   this.insertedCloseButton.Location = new System.Drawing.Point(285, 229);
   this.insertedCloseButton.Name = "insertedCloseButton";
   this.insertedCloseButton.Size = new System.Drawing.Size(80, 32);
   this.insertedCloseButton.TabIndex = 7;
   this.insertedCloseButton.TabStop = false;
   this.insertedCloseButton.Text = "終了";
   this.insertedCloseButton.Click += new System.EventHandler(this.insertedCloseButton_Click);
   // 
   // label4
   // 
   this.label4.AutoSize = true;
   this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
   this.label4.Location = new System.Drawing.Point(72, 110);
   this.label4.Name = "label4";
   this.label4.Size = new System.Drawing.Size(109, 12);
   this.label4.TabIndex = 2;
   this.label4.Text = "今回登録顧客件数";
   // 
   // label6
   // 
   this.label6.AutoSize = true;
   this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
   this.label6.Location = new System.Drawing.Point(17, 23);
   this.label6.Name = "label6";
   this.label6.Size = new System.Drawing.Size(223, 16);
   this.label6.TabIndex = 0;
   this.label6.Text = "顧客一括登録が完了しました。";
   // 
   // errorPanel
   // 
   this.errorPanel.BackColor = System.Drawing.Color.White;
   this.errorPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("errorPanel.BackgroundImage")));
   this.errorPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
   this.errorPanel.Controls.Add(this.label8);
   this.errorPanel.Controls.Add(this.inquiryLinkLabel);
   this.errorPanel.Controls.Add(this.label1);
   this.errorPanel.Controls.Add(this.againButton);
   this.errorPanel.Controls.Add(this.errorCloseButton);
   this.errorPanel.Controls.Add(this.layoutLabel3);
   this.errorPanel.Location = new System.Drawing.Point(413, 12);
   this.errorPanel.Name = "errorPanel";
   this.errorPanel.Size = new System.Drawing.Size(395, 294);
   this.errorPanel.TabIndex = 2;
   this.errorPanel.Tag = "2";
   // 
   // label8
   // 
   this.label8.AutoSize = true;
   this.label8.BackColor = System.Drawing.Color.White;
   this.label8.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.White;
   this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
   this.label8.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
   this.label8.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Red;
   this.label8.Location = new System.Drawing.Point(17, 23);
   this.label8.Name = "label8";
   this.label8.Size = new System.Drawing.Size(148, 16);
   this.label8.TabIndex = 0;
   this.label8.Text = "エラーが発生しました";
   // 
   // inquiryLinkLabel
   // 
   this.inquiryLinkLabel.AutoSize = true;
   this.inquiryLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(0, 42);
   this.inquiryLinkLabel.Location = new System.Drawing.Point(76, 181);
   this.inquiryLinkLabel.Name = "inquiryLinkLabel";
   this.inquiryLinkLabel.Size = new System.Drawing.Size(221, 12);
   this.inquiryLinkLabel.TabIndex = 3;
   this.inquiryLinkLabel.TabStop = true;
   this.inquiryLinkLabel.Text = "http://www.support.example/info/index.html";
   // 
   // label1
   // 
   this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
   this.label1.AutoSize = true;
   this.label1.Location = new System.Drawing.Point(29, 159);
   this.label1.Name = "label1";
   this.label1.Size = new System.Drawing.Size(151, 12);
   this.label1.TabIndex = 2;
   this.label1.Text = "DaldeLorお問い合わせHP";
   // 
   // againButton
   // 
   this.againButton.ForeImage = null;
   this.againButton.Location = new System.Drawing.Point(182, 229);
   this.againButton.Name = "againButton";
   this.againButton.Size = new System.Drawing.Size(100, 32);
   this.againButton.TabIndex = 4;
   this.againButton.TabStop = false;
   this.againButton.Text = "再試行";
   this.againButton.Click += new System.EventHandler(this.againButton_Click);
   // 
   // errorCloseButton
   // 
   this.errorCloseButton.ForeImage = null;
   this.errorCloseButton.Location = new System.Drawing.Point(285, 229);
   this.errorCloseButton.Name = "errorCloseButton";
   this.errorCloseButton.Size = new System.Drawing.Size(80, 32);
   this.errorCloseButton.TabIndex = 5;
   this.errorCloseButton.TabStop = false;
   this.errorCloseButton.Text = "閉じる";
   this.errorCloseButton.Click += new System.EventHandler(this.errorCloseButton_Click);
   // 
   // layoutLabel3
   // 
   this.layoutLabel3.BackColor = System.Drawing.Color.White;
   this.layoutLabel3.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.White;
   this.layoutLabel3.EmptyTextHeight = 23;
   this.layoutLabel3.ForeColor = System.Drawing.Color.FromArgb(88, 37, 3);
   this.layoutLabel3.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Default;
   this.layoutLabel3.Location = new System.Drawing.Point(31, 65);
   this.layoutLabel3.Name = "layoutLabel3";
   this.layoutLabel3.Size = new System.Drawing.Size(249, 64);
   this.layoutLabel3.Space = 5;
   this.layoutLabel3.TabIndex = 1;
   this.layoutLabel3.Text = "お手数をお掛け致しますが、\n\nしばらく経ってからもう一度ご登録し直していただくか、\n下記までお問い合わせください。";
   // 
   // duplicationPanel
   // 
   this.duplicationPanel.BackColor = System.Drawing.Color.White;
   this.duplicationPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("duplicationPanel.BackgroundImage")));
   this.duplicationPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
   this.duplicationPanel.Controls.Add(this.duplCountLabel);
   this.duplicationPanel.Controls.Add(this.duplCustomerSpread);
   this.duplicationPanel.Controls.Add(this.colorLabel1);
   this.duplicationPanel.Controls.Add(this.rejectCloseButton);
   this.duplicationPanel.Controls.Add(this.layoutLabel2);
   this.duplicationPanel.Location = new System.Drawing.Point(413, 312);
   this.duplicationPanel.Name = "duplicationPanel";
   this.duplicationPanel.Size = new System.Drawing.Size(395, 294);
   this.duplicationPanel.TabIndex = 3;
   this.duplicationPanel.Tag = "2";
   // 
   // duplCountLabel
   // 
   this.duplCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
   this.duplCountLabel.Location = new System.Drawing.Point(283, 106);
   this.duplCountLabel.Name = "duplCountLabel";
   this.duplCountLabel.Size = new System.Drawing.Size(76, 12);
   this.duplCountLabel.TabIndex = 2;
   this.duplCountLabel.Text = "0 件";
   this.duplCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // duplCustomerSpread
   // 
   this.duplCustomerSpread.AccessibleDescription = "duplCustomerSpread, Sheet1, Row 0, Column 0, ";
   this.duplCustomerSpread.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
       | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
   this.duplCustomerSpread.BackColor = System.Drawing.Color.White;
   this.duplCustomerSpread.Location = new System.Drawing.Point(28, 121);
   this.duplCustomerSpread.Name = "duplCustomerSpread";
   this.duplCustomerSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
   this.duplCustomerSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.duplCustomerSpread_Sheet1 });
   this.duplCustomerSpread.Size = new System.Drawing.Size(334, 98);
   this.duplCustomerSpread.TabIndex = 3;
   // 
   // duplCustomerSpread_Sheet1
   // 
   this.duplCustomerSpread_Sheet1.Reset();
   this.duplCustomerSpread_Sheet1.SheetName = "Sheet1";
   // 
   // colorLabel1
   // 
   this.colorLabel1.AutoSize = true;
   this.colorLabel1.BackColor = System.Drawing.Color.White;
   this.colorLabel1.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.White;
   this.colorLabel1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
   this.colorLabel1.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
   this.colorLabel1.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Red;
   this.colorLabel1.Location = new System.Drawing.Point(17, 23);
   this.colorLabel1.Name = "colorLabel1";
   this.colorLabel1.Size = new System.Drawing.Size(278, 16);
   this.colorLabel1.TabIndex = 0;
   this.colorLabel1.Text = "エラー：会員コードに重複が発生しました";
   // 
   // rejectCloseButton
   // 
   this.rejectCloseButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
   this.rejectCloseButton.ForeImage = null;
   this.rejectCloseButton.Location = new System.Drawing.Point(285, 229);
   this.rejectCloseButton.Name = "rejectCloseButton";
   this.rejectCloseButton.Size = new System.Drawing.Size(80, 32);
   this.rejectCloseButton.TabIndex = 4;
   this.rejectCloseButton.TabStop = false;
   this.rejectCloseButton.Text = "閉じる";
   this.rejectCloseButton.Click += new System.EventHandler(this.rejectCloseButton_Click);
   // 
   // layoutLabel2
   // 
   this.layoutLabel2.BackColor = System.Drawing.Color.White;
   this.layoutLabel2.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.White;
   this.layoutLabel2.EmptyTextHeight = 9;
   this.layoutLabel2.ForeColor = System.Drawing.Color.FromArgb(88, 37, 3);
   this.layoutLabel2.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Default;
   this.layoutLabel2.Location = new System.Drawing.Point(28, 50);
   this.layoutLabel2.Name = "layoutLabel2";
   this.layoutLabel2.Size = new System.Drawing.Size(288, 63);
   this.layoutLabel2.Space = 3;
   this.layoutLabel2.TabIndex = 1;
   this.layoutLabel2.Text = "下記の登録対象顧客に対して、\n指定された会員コードが既存の顧客のものと重複しました。\n\nすべての顧客の登録を中止しました。お手数ですが、\n取り込みファイルを編集して、再度取り込みし直してください。";
   // 
   // CustomerImpForm
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.ClientSize = new System.Drawing.Size(824, 616);
   this.Controls.Add(this.duplicationPanel);
   this.Controls.Add(this.errorPanel);
   this.Controls.Add(this.insertedPanel);
   this.Controls.Add(this.insertingPanel);
   this.MinimumSize = new System.Drawing.Size(300, 300);
   this.Name = "CustomerImpForm";
   this.Text = "登録の実行";
   this.Activated += new System.EventHandler(this.CustomerImpForm_Activated);
   ((System.ComponentModel.ISupportInitialize)(this.insertingPanel)).EndInit();
   this.insertingPanel.ResumeLayout(false);
   this.insertingPanel.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.insertedPanel)).EndInit();
   this.insertedPanel.ResumeLayout(false);
   this.insertedPanel.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.insertedCloseButton)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.errorPanel)).EndInit();
   this.errorPanel.ResumeLayout(false);
   this.errorPanel.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.againButton)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.errorCloseButton)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.duplicationPanel)).EndInit();
   this.duplicationPanel.ResumeLayout(false);
   this.duplicationPanel.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.duplCustomerSpread)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.duplCustomerSpread_Sheet1)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.rejectCloseButton)).EndInit();
   this.ResumeLayout(false);

  }

  #endregion

  private Cloud.DaldeLor.Client.Controls.Frame insertingPanel;
  private Cloud.DaldeLor.Client.Controls.LayoutLabel layoutLabel1;
  private System.Windows.Forms.Label label5;
  private Cloud.DaldeLor.Client.Controls.Frame insertedPanel;
  private System.Windows.Forms.Label totalCountLabel;
  private System.Windows.Forms.Label impCountLabel;
  private System.Windows.Forms.Label label3;
  private Cloud.DaldeLor.Client.Controls.Button insertedCloseButton;
  private System.Windows.Forms.Label label4;
  private System.Windows.Forms.Label label6;
  private Cloud.DaldeLor.Client.Controls.Frame errorPanel;
  private Cloud.DaldeLor.Client.Controls.ColorLabel label8;
  private Cloud.DaldeLor.Client.Controls.InquiryLinkLabel inquiryLinkLabel;
  private System.Windows.Forms.Label label1;
  private Cloud.DaldeLor.Client.Controls.Button againButton;
  private Cloud.DaldeLor.Client.Controls.Button errorCloseButton;
  private Cloud.DaldeLor.Client.Controls.LayoutLabel layoutLabel3;
  private Cloud.DaldeLor.Client.Controls.Line line2;
  private Cloud.DaldeLor.Client.Controls.Line line1;
  private Cloud.DaldeLor.Client.Controls.Frame duplicationPanel;
  private Cloud.DaldeLor.Client.Controls.ColorLabel colorLabel1;
  private Cloud.DaldeLor.Client.Controls.Button rejectCloseButton;
  private Cloud.DaldeLor.Client.Controls.LayoutLabel layoutLabel2;
  private FarPoint.Win.Spread.FpSpread duplCustomerSpread;
  private FarPoint.Win.Spread.SheetView duplCustomerSpread_Sheet1;
  private System.Windows.Forms.Label duplCountLabel;
 }
}
