namespace Cloud.DaldeLor.Tool.CustomerImps
{
    partial class DataCheckForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataCheckForm));
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.helpButton1 = new Cloud.DaldeLor.Client.Controls.HelpButton();
            this.defaultButton = new Cloud.DaldeLor.Client.Controls.ButtonS();
            this.lineCountLabel = new System.Windows.Forms.Label();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.frame23 = new Cloud.DaldeLor.Client.Controls.Frame2();
            this.errorButtonSS = new Cloud.DaldeLor.Client.Controls.ButtonSS();
            this.title3 = new Cloud.DaldeLor.Client.Controls.Title();
            this.label11 = new Cloud.DaldeLor.Client.Controls.ColorLabel();
            this.errorCountLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.errorSpread = new FarPoint.Win.Spread.FpSpread();
            this.errorSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.frame22 = new Cloud.DaldeLor.Client.Controls.Frame2();
            this.warningButtonSS = new Cloud.DaldeLor.Client.Controls.ButtonSS();
            this.title2 = new Cloud.DaldeLor.Client.Controls.Title();
            this.label12 = new Cloud.DaldeLor.Client.Controls.ColorLabel();
            this.warningSpread = new FarPoint.Win.Spread.FpSpread();
            this.warningSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.warningCountLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.frame21 = new Cloud.DaldeLor.Client.Controls.Frame2();
            this.correctButtonSS = new Cloud.DaldeLor.Client.Controls.ButtonSS();
            this.title1 = new Cloud.DaldeLor.Client.Controls.Title();
            this.label13 = new Cloud.DaldeLor.Client.Controls.ColorLabel();
            this.correctSpread = new FarPoint.Win.Spread.FpSpread();
            this.correctSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.correctCountLabel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.statusTextButtonSS = new Cloud.DaldeLor.Client.Controls.ButtonSS();
            this.statusTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lineTextButtonSS = new Cloud.DaldeLor.Client.Controls.ButtonSS();
            this.lineTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.impCountLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.backButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.reLoadButton = new Cloud.DaldeLor.Client.Controls.ButtonSS();
            this.filePathLabel = new Cloud.DaldeLor.Client.Controls.SelectableLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uploadButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.closeButton = new Cloud.DaldeLor.Client.Controls.Button();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultButton)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame23)).BeginInit();
            this.frame23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorButtonSS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorSpread_Sheet1)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).BeginInit();
            this.frame22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningButtonSS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.correctButtonSS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.correctSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.correctSpread_Sheet1)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusTextButtonSS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineTextButtonSS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reLoadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uploadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.SuspendLayout();
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.helpButton1);
            this.frame1.Controls.Add(this.defaultButton);
            this.frame1.Controls.Add(this.lineCountLabel);
            this.frame1.Controls.Add(this.splitContainer4);
            this.frame1.Controls.Add(this.impCountLabel);
            this.frame1.Controls.Add(this.label6);
            this.frame1.Controls.Add(this.backButton);
            this.frame1.Controls.Add(this.reLoadButton);
            this.frame1.Controls.Add(this.filePathLabel);
            this.frame1.Controls.Add(this.label5);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.uploadButton);
            this.frame1.Controls.Add(this.closeButton);
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(996, 676);
            this.frame1.TabIndex = 0;
            // 
            // helpButton1
            // 
            this.helpButton1.Location = new System.Drawing.Point(938, 24);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(26, 26);
            this.helpButton1.TabIndex = 41;
            this.helpButton1.Click += new System.EventHandler(this.helpButton1_Click);
            // 
            // defaultButton
            // 
            this.defaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultButton.Location = new System.Drawing.Point(837, 26);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(85, 22);
            this.defaultButton.TabIndex = 5;
            this.defaultButton.Text = "表示を戻す";
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            // 
            // lineCountLabel
            // 
            this.lineCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lineCountLabel.Location = new System.Drawing.Point(680, 54);
            this.lineCountLabel.Name = "lineCountLabel";
            this.lineCountLabel.Size = new System.Drawing.Size(277, 12);
            this.lineCountLabel.TabIndex = 4;
            this.lineCountLabel.Text = "ファイル内行数\u3000 全 0 行 （うち 空行 0 件）";
            this.lineCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer4.Location = new System.Drawing.Point(32, 76);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainer4.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer4.Panel1MinSize = 42;
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer4.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer4.Panel2MinSize = 50;
            this.splitContainer4.Size = new System.Drawing.Size(935, 522);
            this.splitContainer4.SplitterDistance = 428;
            this.splitContainer4.TabIndex = 40;
            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.frame23);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Panel1MinSize = 42;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Panel2MinSize = 86;
            this.splitContainer1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(935, 428);
            this.splitContainer1.SplitterDistance = 140;
            this.splitContainer1.TabIndex = 35;
            // 
            // frame23
            // 
            this.frame23.BackColor = System.Drawing.Color.White;
            this.frame23.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame23.BackgroundImage")));
            this.frame23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame23.Controls.Add(this.errorButtonSS);
            this.frame23.Controls.Add(this.title3);
            this.frame23.Controls.Add(this.label11);
            this.frame23.Controls.Add(this.errorCountLabel);
            this.frame23.Controls.Add(this.label2);
            this.frame23.Controls.Add(this.errorSpread);
            this.frame23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frame23.Location = new System.Drawing.Point(0, 0);
            this.frame23.Name = "frame23";
            this.frame23.Size = new System.Drawing.Size(935, 140);
            this.frame23.TabIndex = 0;
            // 
            // errorButtonSS
            // 
            this.errorButtonSS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.errorButtonSS.Location = new System.Drawing.Point(850, 10);
            this.errorButtonSS.Name = "errorButtonSS";
            this.errorButtonSS.Size = new System.Drawing.Size(70, 20);
            this.errorButtonSS.TabIndex = 3;
            this.errorButtonSS.TabStop = false;
            this.errorButtonSS.Text = "拡大表示";
            this.errorButtonSS.Click += new System.EventHandler(this.ListButtonSS_Click);
            // 
            // title3
            // 
            this.title3.Location = new System.Drawing.Point(15, 9);
            this.title3.Name = "title3";
            this.title3.Size = new System.Drawing.Size(116, 22);
            this.title3.TabIndex = 44;
            this.title3.TabStop = false;
            this.title3.Text = "エラー一覧";
            this.title3.TitleImage = global::Cloud.DaldeLor.Tool.Properties.Resources.CustomerIcon;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label11.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.label11.Location = new System.Drawing.Point(137, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "取り込み出来ません";
            // 
            // errorCountLabel
            // 
            this.errorCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.errorCountLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorCountLabel.Location = new System.Drawing.Point(743, 12);
            this.errorCountLabel.Name = "errorCountLabel";
            this.errorCountLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.errorCountLabel.Size = new System.Drawing.Size(80, 17);
            this.errorCountLabel.TabIndex = 1;
            this.errorCountLabel.Text = "0";
            this.errorCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(827, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "件";
            // 
            // errorSpread
            // 
            this.errorSpread.AccessibleDescription = "errorSpread, Sheet1";
            this.errorSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.errorSpread.BackColor = System.Drawing.Color.White;
            this.errorSpread.Location = new System.Drawing.Point(15, 32);
            this.errorSpread.Name = "errorSpread";
            this.errorSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.errorSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.errorSpread_Sheet1});
            this.errorSpread.Size = new System.Drawing.Size(908, 97);
            this.errorSpread.TabIndex = 4;
            this.errorSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.spread_CellClick);
            // 
            // errorSpread_Sheet1
            // 
            this.errorSpread_Sheet1.Reset();
            this.errorSpread_Sheet1.SheetName = "Sheet1";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.AutoScroll = true;
            this.splitContainer2.Panel1.Controls.Add(this.frame22);
            this.splitContainer2.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer2.Panel1MinSize = 42;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.AutoScroll = true;
            this.splitContainer2.Panel2.Controls.Add(this.frame21);
            this.splitContainer2.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer2.Panel2MinSize = 42;
            this.splitContainer2.Size = new System.Drawing.Size(935, 284);
            this.splitContainer2.SplitterDistance = 140;
            this.splitContainer2.TabIndex = 0;
            // 
            // frame22
            // 
            this.frame22.BackColor = System.Drawing.Color.White;
            this.frame22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame22.BackgroundImage")));
            this.frame22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame22.Controls.Add(this.warningButtonSS);
            this.frame22.Controls.Add(this.title2);
            this.frame22.Controls.Add(this.label12);
            this.frame22.Controls.Add(this.warningSpread);
            this.frame22.Controls.Add(this.warningCountLabel);
            this.frame22.Controls.Add(this.label8);
            this.frame22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frame22.Location = new System.Drawing.Point(0, 0);
            this.frame22.Name = "frame22";
            this.frame22.Size = new System.Drawing.Size(935, 140);
            this.frame22.TabIndex = 0;
            // 
            // warningButtonSS
            // 
            this.warningButtonSS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.warningButtonSS.Location = new System.Drawing.Point(850, 10);
            this.warningButtonSS.Name = "warningButtonSS";
            this.warningButtonSS.Size = new System.Drawing.Size(70, 20);
            this.warningButtonSS.TabIndex = 3;
            this.warningButtonSS.TabStop = false;
            this.warningButtonSS.Text = "拡大表示";
            this.warningButtonSS.Click += new System.EventHandler(this.ListButtonSS_Click);
            // 
            // title2
            // 
            this.title2.Location = new System.Drawing.Point(15, 9);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(116, 22);
            this.title2.TabIndex = 44;
            this.title2.TabStop = false;
            this.title2.Text = "注意一覧";
            this.title2.TitleImage = global::Cloud.DaldeLor.Tool.Properties.Resources.CustomerIcon;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label12.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.label12.Location = new System.Drawing.Point(137, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(176, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "取り込み出来ますが確認してください";
            // 
            // warningSpread
            // 
            this.warningSpread.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.warningSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.warningSpread.BackColor = System.Drawing.Color.White;
            this.warningSpread.Location = new System.Drawing.Point(15, 32);
            this.warningSpread.Name = "warningSpread";
            this.warningSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.warningSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.warningSpread_Sheet1});
            this.warningSpread.Size = new System.Drawing.Size(908, 97);
            this.warningSpread.TabIndex = 4;
            this.warningSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.spread_CellClick);
            // 
            // warningSpread_Sheet1
            // 
            this.warningSpread_Sheet1.Reset();
            this.warningSpread_Sheet1.SheetName = "Sheet1";
            // 
            // warningCountLabel
            // 
            this.warningCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.warningCountLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.warningCountLabel.Location = new System.Drawing.Point(743, 13);
            this.warningCountLabel.Name = "warningCountLabel";
            this.warningCountLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.warningCountLabel.Size = new System.Drawing.Size(80, 17);
            this.warningCountLabel.TabIndex = 1;
            this.warningCountLabel.Text = "0";
            this.warningCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(827, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "件";
            // 
            // frame21
            // 
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.correctButtonSS);
            this.frame21.Controls.Add(this.title1);
            this.frame21.Controls.Add(this.label13);
            this.frame21.Controls.Add(this.correctSpread);
            this.frame21.Controls.Add(this.correctCountLabel);
            this.frame21.Controls.Add(this.label10);
            this.frame21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frame21.Location = new System.Drawing.Point(0, 0);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(935, 140);
            this.frame21.TabIndex = 0;
            // 
            // correctButtonSS
            // 
            this.correctButtonSS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.correctButtonSS.Location = new System.Drawing.Point(850, 10);
            this.correctButtonSS.Name = "correctButtonSS";
            this.correctButtonSS.Size = new System.Drawing.Size(70, 20);
            this.correctButtonSS.TabIndex = 3;
            this.correctButtonSS.TabStop = false;
            this.correctButtonSS.Text = "拡大表示";
            this.correctButtonSS.Click += new System.EventHandler(this.ListButtonSS_Click);
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(15, 9);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(116, 22);
            this.title1.TabIndex = 43;
            this.title1.TabStop = false;
            this.title1.Text = "正常一覧";
            this.title1.TitleImage = global::Cloud.DaldeLor.Tool.Properties.Resources.CustomerIcon;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.label13.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.label13.Location = new System.Drawing.Point(137, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(91, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "取り込み出来ます";
            // 
            // correctSpread
            // 
            this.correctSpread.AccessibleDescription = "fpSpread3, Sheet1, Row 0, Column 0, ";
            this.correctSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.correctSpread.BackColor = System.Drawing.Color.White;
            this.correctSpread.Location = new System.Drawing.Point(15, 32);
            this.correctSpread.Name = "correctSpread";
            this.correctSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.correctSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.correctSpread_Sheet1});
            this.correctSpread.Size = new System.Drawing.Size(908, 97);
            this.correctSpread.TabIndex = 4;
            this.correctSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.spread_CellClick);
            // 
            // correctSpread_Sheet1
            // 
            this.correctSpread_Sheet1.Reset();
            this.correctSpread_Sheet1.SheetName = "Sheet1";
            // 
            // correctCountLabel
            // 
            this.correctCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.correctCountLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.correctCountLabel.Location = new System.Drawing.Point(743, 13);
            this.correctCountLabel.Name = "correctCountLabel";
            this.correctCountLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.correctCountLabel.Size = new System.Drawing.Size(80, 17);
            this.correctCountLabel.TabIndex = 1;
            this.correctCountLabel.Text = "0";
            this.correctCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(827, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "件";
            // 
            // splitContainer3
            // 
            this.splitContainer3.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.statusTextButtonSS);
            this.splitContainer3.Panel1.Controls.Add(this.statusTextBox);
            this.splitContainer3.Panel1.Controls.Add(this.label3);
            this.splitContainer3.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer3.Panel1MinSize = 80;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.lineTextButtonSS);
            this.splitContainer3.Panel2.Controls.Add(this.lineTextBox);
            this.splitContainer3.Panel2.Controls.Add(this.label7);
            this.splitContainer3.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer3.Panel2MinSize = 80;
            this.splitContainer3.Size = new System.Drawing.Size(935, 90);
            this.splitContainer3.SplitterDistance = 466;
            this.splitContainer3.TabIndex = 0;
            // 
            // statusTextButtonSS
            // 
            this.statusTextButtonSS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.statusTextButtonSS.Location = new System.Drawing.Point(392, 2);
            this.statusTextButtonSS.Name = "statusTextButtonSS";
            this.statusTextButtonSS.Size = new System.Drawing.Size(70, 20);
            this.statusTextButtonSS.TabIndex = 1;
            this.statusTextButtonSS.TabStop = false;
            this.statusTextButtonSS.Text = "拡大表示";
            this.statusTextButtonSS.Click += new System.EventHandler(this.TextButtonSS_Click);
            // 
            // statusTextBox
            // 
            this.statusTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.statusTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.statusTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.statusTextBox.Location = new System.Drawing.Point(3, 24);
            this.statusTextBox.Multiline = true;
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.ReadOnly = true;
            this.statusTextBox.Size = new System.Drawing.Size(460, 63);
            this.statusTextBox.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(5, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "状態詳細";
            // 
            // lineTextButtonSS
            // 
            this.lineTextButtonSS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lineTextButtonSS.Location = new System.Drawing.Point(391, 2);
            this.lineTextButtonSS.Name = "lineTextButtonSS";
            this.lineTextButtonSS.Size = new System.Drawing.Size(70, 20);
            this.lineTextButtonSS.TabIndex = 1;
            this.lineTextButtonSS.TabStop = false;
            this.lineTextButtonSS.Text = "拡大表示";
            this.lineTextButtonSS.Click += new System.EventHandler(this.TextButtonSS_Click);
            // 
            // lineTextBox
            // 
            this.lineTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lineTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.lineTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lineTextBox.Location = new System.Drawing.Point(3, 24);
            this.lineTextBox.Multiline = true;
            this.lineTextBox.Name = "lineTextBox";
            this.lineTextBox.ReadOnly = true;
            this.lineTextBox.Size = new System.Drawing.Size(459, 63);
            this.lineTextBox.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(5, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "元のデータ";
            // 
            // impCountLabel
            // 
            this.impCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.impCountLabel.Location = new System.Drawing.Point(621, 624);
            this.impCountLabel.Name = "impCountLabel";
            this.impCountLabel.Size = new System.Drawing.Size(72, 12);
            this.impCountLabel.TabIndex = 8;
            this.impCountLabel.Text = "0 件";
            this.impCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(516, 624);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "取り込み選択件数";
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.backButton.ForeImage = null;
            this.backButton.Location = new System.Drawing.Point(32, 612);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(80, 32);
            this.backButton.TabIndex = 6;
            this.backButton.TabStop = false;
            this.backButton.Text = "戻る";
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // reLoadButton
            // 
            this.reLoadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.reLoadButton.Location = new System.Drawing.Point(532, 50);
            this.reLoadButton.Name = "reLoadButton";
            this.reLoadButton.Size = new System.Drawing.Size(142, 20);
            this.reLoadButton.TabIndex = 3;
            this.reLoadButton.TabStop = false;
            this.reLoadButton.Text = "ファイルを再読込みする";
            this.reLoadButton.Click += new System.EventHandler(this.reLoadButton_Click);
            // 
            // filePathLabel
            // 
            this.filePathLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.filePathLabel.BackColor = System.Drawing.SystemColors.Window;
            this.filePathLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.filePathLabel.Location = new System.Drawing.Point(158, 54);
            this.filePathLabel.Multiline = true;
            this.filePathLabel.Name = "filePathLabel";
            this.filePathLabel.ReadOnly = true;
            this.filePathLabel.Size = new System.Drawing.Size(368, 12);
            this.filePathLabel.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(31, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(218, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "取り込むデータにチェックを入れてください。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "取り込み対象ファイル\u3000：";
            // 
            // uploadButton
            // 
            this.uploadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uploadButton.ForeImage = null;
            this.uploadButton.Location = new System.Drawing.Point(721, 612);
            this.uploadButton.Name = "uploadButton";
            this.uploadButton.Size = new System.Drawing.Size(162, 32);
            this.uploadButton.TabIndex = 9;
            this.uploadButton.TabStop = false;
            this.uploadButton.Text = "取り込みデータを送信する";
            this.uploadButton.Click += new System.EventHandler(this.uploadButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.ForeImage = null;
            this.closeButton.Location = new System.Drawing.Point(887, 612);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 32);
            this.closeButton.TabIndex = 10;
            this.closeButton.TabStop = false;
            this.closeButton.Text = "閉じる";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // DataCheckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 696);
            this.Controls.Add(this.frame1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "DataCheckForm";
            this.Text = "取り込むデータの選択";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultButton)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frame23)).EndInit();
            this.frame23.ResumeLayout(false);
            this.frame23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorButtonSS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorSpread_Sheet1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).EndInit();
            this.frame22.ResumeLayout(false);
            this.frame22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningButtonSS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.correctButtonSS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.correctSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.correctSpread_Sheet1)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusTextButtonSS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineTextButtonSS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reLoadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uploadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.DaldeLor.Client.Controls.Frame frame1;
        private System.Windows.Forms.Label impCountLabel;
        private System.Windows.Forms.Label label6;
        private Cloud.DaldeLor.Client.Controls.Button backButton;
        private Cloud.DaldeLor.Client.Controls.ButtonSS reLoadButton;
        private Cloud.DaldeLor.Client.Controls.SelectableLabel filePathLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private Cloud.DaldeLor.Client.Controls.Button uploadButton;
        private Cloud.DaldeLor.Client.Controls.Button closeButton;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Cloud.DaldeLor.Client.Controls.Frame2 frame23;
        private Cloud.DaldeLor.Client.Controls.Title title3;
        private Cloud.DaldeLor.Client.Controls.ColorLabel label11;
        private System.Windows.Forms.Label errorCountLabel;
        private System.Windows.Forms.Label label2;
        private FarPoint.Win.Spread.FpSpread errorSpread;
        private FarPoint.Win.Spread.SheetView errorSpread_Sheet1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Cloud.DaldeLor.Client.Controls.Frame2 frame22;
        private Cloud.DaldeLor.Client.Controls.Title title2;
        private Cloud.DaldeLor.Client.Controls.ColorLabel label12;
        private FarPoint.Win.Spread.FpSpread warningSpread;
        private FarPoint.Win.Spread.SheetView warningSpread_Sheet1;
        private System.Windows.Forms.Label warningCountLabel;
        private System.Windows.Forms.Label label8;
        private Cloud.DaldeLor.Client.Controls.Frame2 frame21;
        private Cloud.DaldeLor.Client.Controls.Title title1;
        private Cloud.DaldeLor.Client.Controls.ColorLabel label13;
        private FarPoint.Win.Spread.FpSpread correctSpread;
        private FarPoint.Win.Spread.SheetView correctSpread_Sheet1;
        private System.Windows.Forms.Label correctCountLabel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TextBox statusTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox lineTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lineCountLabel;
        private Cloud.DaldeLor.Client.Controls.ButtonSS errorButtonSS;
        private Cloud.DaldeLor.Client.Controls.ButtonSS warningButtonSS;
        private Cloud.DaldeLor.Client.Controls.ButtonSS correctButtonSS;
        private Cloud.DaldeLor.Client.Controls.ButtonSS statusTextButtonSS;
        private Cloud.DaldeLor.Client.Controls.ButtonSS lineTextButtonSS;
        private Cloud.DaldeLor.Client.Controls.ButtonS defaultButton;
        private Cloud.DaldeLor.Client.Controls.HelpButton helpButton1;
    }
}
