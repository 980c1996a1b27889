namespace Cloud.DaldeLor.Tool.Options
{
    partial class UserRegMessageForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserRegMessageForm));
            this.dismissedPanel = new Cloud.DaldeLor.Client.Controls.Frame();
            this.layoutLabel1 = new Cloud.DaldeLor.Client.Controls.LayoutLabel();
            this.label6 = new Cloud.DaldeLor.Client.Controls.ColorLabel();
            this.dismissedCloseButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.label3 = new Cloud.DaldeLor.Client.Controls.ColorLabel();
            this.trialDismissedPanel = new Cloud.DaldeLor.Client.Controls.Frame();
            this.layoutLabel2 = new Cloud.DaldeLor.Client.Controls.LayoutLabel();
            this.label5 = new Cloud.DaldeLor.Client.Controls.ColorLabel();
            this.label7 = new Cloud.DaldeLor.Client.Controls.ColorLabel();
            this.trialDismissedCloseButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.stoppingPanel = new Cloud.DaldeLor.Client.Controls.Frame();
            this.layoutLabel3 = new Cloud.DaldeLor.Client.Controls.LayoutLabel();
            this.label1 = new Cloud.DaldeLor.Client.Controls.ColorLabel();
            this.stoppingCloseButton = new Cloud.DaldeLor.Client.Controls.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dismissedPanel)).BeginInit();
            this.dismissedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dismissedCloseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trialDismissedPanel)).BeginInit();
            this.trialDismissedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trialDismissedCloseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoppingPanel)).BeginInit();
            this.stoppingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stoppingCloseButton)).BeginInit();
            this.SuspendLayout();
            // 
            // dismissedPanel
            // 
            this.dismissedPanel.BackColor = System.Drawing.Color.White;
            this.dismissedPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dismissedPanel.BackgroundImage")));
            this.dismissedPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.dismissedPanel.Controls.Add(this.layoutLabel1);
            this.dismissedPanel.Controls.Add(this.label6);
            this.dismissedPanel.Controls.Add(this.dismissedCloseButton);
            this.dismissedPanel.Controls.Add(this.label3);
            this.dismissedPanel.Location = new System.Drawing.Point(15, 324);
            this.dismissedPanel.Name = "dismissedPanel";
            this.dismissedPanel.Size = new System.Drawing.Size(369, 300);
            this.dismissedPanel.TabIndex = 2;
            // 
            // layoutLabel1
            // 
            this.layoutLabel1.BackColor = System.Drawing.Color.White;
            this.layoutLabel1.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.layoutLabel1.EmptyTextHeight = 23;
            this.layoutLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel1.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.layoutLabel1.Location = new System.Drawing.Point(25, 68);
            this.layoutLabel1.Name = "layoutLabel1";
            this.layoutLabel1.Size = new System.Drawing.Size(319, 167);
            this.layoutLabel1.Space = 5;
            this.layoutLabel1.TabIndex = 2;
            this.layoutLabel1.Text = resources.GetString("layoutLabel1.Text");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label6.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.label6.Location = new System.Drawing.Point(18, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(153, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "ご利用いただけません";
            // 
            // dismissedCloseButton
            // 
            this.dismissedCloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dismissedCloseButton.ForeImage = null;
            this.dismissedCloseButton.Location = new System.Drawing.Point(257, 243);
            this.dismissedCloseButton.Name = "dismissedCloseButton";
            this.dismissedCloseButton.Size = new System.Drawing.Size(89, 32);
            this.dismissedCloseButton.TabIndex = 3;
            this.dismissedCloseButton.Text = "終了";
            this.dismissedCloseButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.label3.Location = new System.Drawing.Point(18, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(258, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "この店舗コードの店舗は無効のため、";
            // 
            // trialDismissedPanel
            // 
            this.trialDismissedPanel.BackColor = System.Drawing.Color.White;
            this.trialDismissedPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("trialDismissedPanel.BackgroundImage")));
            this.trialDismissedPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.trialDismissedPanel.Controls.Add(this.layoutLabel2);
            this.trialDismissedPanel.Controls.Add(this.label5);
            this.trialDismissedPanel.Controls.Add(this.label7);
            this.trialDismissedPanel.Controls.Add(this.trialDismissedCloseButton);
            this.trialDismissedPanel.Location = new System.Drawing.Point(403, 18);
            this.trialDismissedPanel.Name = "trialDismissedPanel";
            this.trialDismissedPanel.Size = new System.Drawing.Size(369, 300);
            this.trialDismissedPanel.TabIndex = 1;
            // 
            // layoutLabel2
            // 
            this.layoutLabel2.BackColor = System.Drawing.Color.White;
            this.layoutLabel2.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.layoutLabel2.EmptyTextHeight = 23;
            this.layoutLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel2.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.layoutLabel2.Location = new System.Drawing.Point(25, 68);
            this.layoutLabel2.Name = "layoutLabel2";
            this.layoutLabel2.Size = new System.Drawing.Size(319, 167);
            this.layoutLabel2.Space = 5;
            this.layoutLabel2.TabIndex = 2;
            this.layoutLabel2.Text = resources.GetString("layoutLabel2.Text");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label5.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.label5.Location = new System.Drawing.Point(24, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(153, 16);
            this.label5.TabIndex = 1;
            this.label5.Text = "ご利用いただけません";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label7.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.label7.Location = new System.Drawing.Point(24, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(258, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "この店舗コードの店舗は無効のため、";
            // 
            // trialDismissedCloseButton
            // 
            this.trialDismissedCloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.trialDismissedCloseButton.ForeImage = null;
            this.trialDismissedCloseButton.Location = new System.Drawing.Point(257, 243);
            this.trialDismissedCloseButton.Name = "trialDismissedCloseButton";
            this.trialDismissedCloseButton.Size = new System.Drawing.Size(89, 32);
            this.trialDismissedCloseButton.TabIndex = 3;
            this.trialDismissedCloseButton.Text = "終了";
            this.trialDismissedCloseButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // stoppingPanel
            // 
            this.stoppingPanel.BackColor = System.Drawing.Color.White;
            this.stoppingPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("stoppingPanel.BackgroundImage")));
            this.stoppingPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.stoppingPanel.Controls.Add(this.layoutLabel3);
            this.stoppingPanel.Controls.Add(this.label1);
            this.stoppingPanel.Controls.Add(this.stoppingCloseButton);
            this.stoppingPanel.Location = new System.Drawing.Point(15, 18);
            this.stoppingPanel.Name = "stoppingPanel";
            this.stoppingPanel.Size = new System.Drawing.Size(369, 300);
            this.stoppingPanel.TabIndex = 0;
            // 
            // layoutLabel3
            // 
            this.layoutLabel3.BackColor = System.Drawing.Color.White;
            this.layoutLabel3.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.layoutLabel3.EmptyTextHeight = 23;
            this.layoutLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel3.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.layoutLabel3.Location = new System.Drawing.Point(21, 68);
            this.layoutLabel3.Name = "layoutLabel3";
            this.layoutLabel3.Size = new System.Drawing.Size(312, 134);
            this.layoutLabel3.Space = 5;
            this.layoutLabel3.TabIndex = 1;
            this.layoutLabel3.Text = "修正していただいたユーザー情報の内容を弊社で確認の上、\n内容に不備がない場合、利用停止を解除させていただきます。\n（確認まで最低１営業日かかることがございます。）\n\n\n確認結果は、ご登録いただいたメールアドレスにご連絡いたします。\n\nお手数をお掛けしますが、宜しくお願いいたします。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.label1.Location = new System.Drawing.Point(18, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "現在、利用停止中です";
            // 
            // stoppingCloseButton
            // 
            this.stoppingCloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.stoppingCloseButton.ForeImage = null;
            this.stoppingCloseButton.Location = new System.Drawing.Point(257, 243);
            this.stoppingCloseButton.Name = "stoppingCloseButton";
            this.stoppingCloseButton.Size = new System.Drawing.Size(89, 32);
            this.stoppingCloseButton.TabIndex = 3;
            this.stoppingCloseButton.Text = "終了";
            this.stoppingCloseButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // UserRegMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 640);
            this.Controls.Add(this.stoppingPanel);
            this.Controls.Add(this.trialDismissedPanel);
            this.Controls.Add(this.dismissedPanel);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "UserRegMessageForm";
            this.Text = "UserRegMessageForm";
            ((System.ComponentModel.ISupportInitialize)(this.dismissedPanel)).EndInit();
            this.dismissedPanel.ResumeLayout(false);
            this.dismissedPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dismissedCloseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trialDismissedPanel)).EndInit();
            this.trialDismissedPanel.ResumeLayout(false);
            this.trialDismissedPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trialDismissedCloseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoppingPanel)).EndInit();
            this.stoppingPanel.ResumeLayout(false);
            this.stoppingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stoppingCloseButton)).EndInit();
            this.ResumeLayout(false);

        }

        private Cloud.DaldeLor.Client.Controls.Frame dismissedPanel;
        private Cloud.DaldeLor.Client.Controls.Button dismissedCloseButton;
        private Cloud.DaldeLor.Client.Controls.Frame trialDismissedPanel;
        private Cloud.DaldeLor.Client.Controls.Button trialDismissedCloseButton;
        private Cloud.DaldeLor.Client.Controls.Frame stoppingPanel;
        private Cloud.DaldeLor.Client.Controls.Button stoppingCloseButton;
        private Cloud.DaldeLor.Client.Controls.ColorLabel label3;
        private Cloud.DaldeLor.Client.Controls.ColorLabel label1;
        private Cloud.DaldeLor.Client.Controls.ColorLabel label6;
        private Cloud.DaldeLor.Client.Controls.ColorLabel label5;
        private Cloud.DaldeLor.Client.Controls.ColorLabel label7;
        private Cloud.DaldeLor.Client.Controls.LayoutLabel layoutLabel1;
        private Cloud.DaldeLor.Client.Controls.LayoutLabel layoutLabel2;
        private Cloud.DaldeLor.Client.Controls.LayoutLabel layoutLabel3;
    }
}
