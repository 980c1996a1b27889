using Cloud.DaldeLor.Client.Controls;

namespace Cloud.DaldeLor.Tool.Main {
    public partial class MainForm {
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.restoreButton = new Cloud.DaldeLor.Client.Controls.OptionButtonB();
            this.closeButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.customerImpButton = new Cloud.DaldeLor.Client.Controls.ButtonB();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.restoreButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerImpButton)).BeginInit();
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
            this.frame1.Controls.Add(this.restoreButton);
            this.frame1.Controls.Add(this.closeButton);
            this.frame1.Controls.Add(this.customerImpButton);
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(418, 269);
            this.frame1.TabIndex = 1;

            // 
            // restoreButton
            // 
            this.restoreButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.restoreButton.Location = new System.Drawing.Point(89, 119);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Size = new System.Drawing.Size(240, 67);
            this.restoreButton.TabIndex = 3;
            this.restoreButton.Text = "サロファクデータの復元";
            this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.ForeImage = null;
            this.closeButton.Location = new System.Drawing.Point(306, 205);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 32);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "終了";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // customerImpButton
            // 
            this.customerImpButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.customerImpButton.Location = new System.Drawing.Point(89, 37);
            this.customerImpButton.Name = "customerImpButton";
            this.customerImpButton.Size = new System.Drawing.Size(240, 67);
            this.customerImpButton.TabIndex = 1;
            this.customerImpButton.Text = "顧客一括登録";
            this.customerImpButton.Click += new System.EventHandler(this.customerImpButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 289);
            this.Controls.Add(this.frame1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "MainForm";
            this.Text = "Form2";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.restoreButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerImpButton)).EndInit();
            this.ResumeLayout(false);

        }

        #region メンバ変数

        private System.ComponentModel.IContainer components;

        private ButtonB customerImpButton;
        private Frame frame1;
        private Button closeButton;
        private OptionButtonB restoreButton;

        #endregion メンバ変数
    }
}
