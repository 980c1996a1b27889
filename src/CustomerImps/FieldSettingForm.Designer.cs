namespace Cloud.DaldeLor.Tool.CustomerImps
{
    partial class FieldSettingForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldSettingForm));
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.helpButton1 = new Cloud.DaldeLor.Client.Controls.HelpButton();
            this.titleLabel = new Cloud.DaldeLor.Client.Controls.Title();
            this.addressKindNumberLabel = new System.Windows.Forms.Label();
            this.selectFieldListControl = new Cloud.DaldeLor.Tool.CustomerImps.Controls.SelectFieldListControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.impDataTypeControl = new Cloud.DaldeLor.Tool.CustomerImps.Controls.ImpDataTypeControl();
            this.okeyButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.cancelButton = new Cloud.DaldeLor.Client.Controls.Button();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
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
            this.frame1.Controls.Add(this.titleLabel);
            this.frame1.Controls.Add(this.addressKindNumberLabel);
            this.frame1.Controls.Add(this.selectFieldListControl);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.impDataTypeControl);
            this.frame1.Controls.Add(this.okeyButton);
            this.frame1.Controls.Add(this.cancelButton);
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(477, 532);
            this.frame1.TabIndex = 0;
            // 
            // helpButton1
            // 
            this.helpButton1.Location = new System.Drawing.Point(421, 26);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(26, 26);
            this.helpButton1.TabIndex = 60;
            this.helpButton1.Click += new System.EventHandler(this.helpButton1_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(29, 30);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(389, 17);
            this.titleLabel.TabIndex = 59;
            this.titleLabel.TabStop = false;
            this.titleLabel.Text = "割当てデータ設定";
            this.titleLabel.TitleImage = ((System.Drawing.Image)(resources.GetObject("titleLabel.TitleImage")));
            // 
            // addressKindNumberLabel
            // 
            this.addressKindNumberLabel.AutoSize = true;
            this.addressKindNumberLabel.Location = new System.Drawing.Point(61, 224);
            this.addressKindNumberLabel.Name = "addressKindNumberLabel";
            this.addressKindNumberLabel.Size = new System.Drawing.Size(307, 12);
            this.addressKindNumberLabel.TabIndex = 4;
            this.addressKindNumberLabel.Text = "郵便番号の ［ 設定 ］ で割り当てられたフィールドを使用します。";
            this.addressKindNumberLabel.Visible = false;
            // 
            // selectFieldListControl
            // 
            this.selectFieldListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectFieldListControl.Location = new System.Drawing.Point(33, 209);
            this.selectFieldListControl.Name = "selectFieldListControl";
            this.selectFieldListControl.Size = new System.Drawing.Size(408, 250);
            this.selectFieldListControl.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(31, 189);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "割当てるフィールド";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(31, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "割当てるデータの形式";
            // 
            // impDataTypeControl
            // 
            this.impDataTypeControl.Location = new System.Drawing.Point(33, 76);
            this.impDataTypeControl.Name = "impDataTypeControl";
            this.impDataTypeControl.Size = new System.Drawing.Size(408, 96);
            this.impDataTypeControl.TabIndex = 1;
            this.impDataTypeControl.CheckedChanged += new System.EventHandler(this.impDataTypeControl_CheckedChanged);
            // 
            // okeyButton
            // 
            this.okeyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okeyButton.ForeImage = null;
            this.okeyButton.Location = new System.Drawing.Point(238, 465);
            this.okeyButton.Name = "okeyButton";
            this.okeyButton.Size = new System.Drawing.Size(120, 32);
            this.okeyButton.TabIndex = 5;
            this.okeyButton.TabStop = false;
            this.okeyButton.Text = "決定";
            this.okeyButton.Click += new System.EventHandler(this.okeyButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ForeImage = null;
            this.cancelButton.Location = new System.Drawing.Point(361, 465);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 32);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.TabStop = false;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // FieldSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 552);
            this.Controls.Add(this.frame1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "FieldSettingForm";
            this.Text = "割当てデータ設定";
            this.Activated += new System.EventHandler(this.FieldSettingForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cloud.DaldeLor.Client.Controls.Frame frame1;
        private Cloud.DaldeLor.Client.Controls.Title titleLabel;
        private System.Windows.Forms.Label addressKindNumberLabel;
        private Cloud.DaldeLor.Tool.CustomerImps.Controls.SelectFieldListControl selectFieldListControl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Cloud.DaldeLor.Tool.CustomerImps.Controls.ImpDataTypeControl impDataTypeControl;
        private Cloud.DaldeLor.Client.Controls.Button okeyButton;
        private Cloud.DaldeLor.Client.Controls.Button cancelButton;
        private Cloud.DaldeLor.Client.Controls.HelpButton helpButton1;
    }
}
