/*
 * Shows a modal yes/no confirmation before a data restore, warning that the current store data
 * will be deleted. The static ShowQuestion creates the form, blocks on ShowDialog, disposes the
 * form and returns the result that the button handlers set. The constructor runs the designer
 * layout first and then Initialize, so Initialize's title and colour settings replace the designer
 * values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.DaldeLor.Client;

namespace Cloud.DaldeLor.Tool.Restores
{
    public class RestoreWarningForm : ToolFormBase
    {
        private System.ComponentModel.IContainer components = null;
        private Cloud.DaldeLor.Client.Controls.Frame frame1;
        private Cloud.DaldeLor.Client.Controls.LayoutLabel layoutLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Cloud.DaldeLor.Client.Controls.ColorLabel colorLabel2;
        protected Cloud.DaldeLor.Client.Controls.Button noButton;
        protected Cloud.DaldeLor.Client.Controls.Button yesButton;
        private Cloud.DaldeLor.Client.Controls.LayoutLabel layoutLabel2;

        public RestoreWarningForm()
        {
            InitializeComponent();

            this.Initialize();
        }


        /// <summary>
        /// Layout is suspended so the title and colour changes are applied in a single layout pass
        /// at the end.
        /// </summary>
        private void Initialize()
        {
            this.SuspendLayout();

            // タイトル帯文字列
            this.InitializeForm();
            // 画面名
            this.Text = "確認";

            // カラー指定
            this.layoutLabel2.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.ImportantValue;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 質問ダイアログを表示します。
        /// </summary>
        /// <returns>[いいえ]ボタンが押された場合、DialogResult.No。[はい]ボタンが押された場合、DialogResult.Yes。</returns>
        public static DialogResult ShowQuestion()
        {
            var warning = new RestoreWarningForm();
            // Closing the window from its title bar instead of a button gives DialogResult.Cancel,
            // so callers may see Cancel as well as Yes or No.
            var result = warning.ShowDialog();
            // ShowDialog does not dispose a form when it closes, so the form is disposed here once
            // the result has been read.
            warning.Dispose();
            return result;
        }

        #region ボタンイベント

        /// <summary>
        /// 「はい」ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void yesButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            // 処理を終了する
            this.Close();
        }

        /// <summary>
        /// 「いいえ」ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void noButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            // 処理を終了する
            this.Close();
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components field is null unless the designer added components to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// Every control sits inside frame1, which is anchored to all four edges so it resizes with
        /// the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreWarningForm));
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.layoutLabel2 = new Cloud.DaldeLor.Client.Controls.LayoutLabel();
            this.colorLabel2 = new Cloud.DaldeLor.Client.Controls.ColorLabel();
            this.noButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.yesButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.layoutLabel1 = new Cloud.DaldeLor.Client.Controls.LayoutLabel();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yesButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            this.frame1.Controls.Add(this.layoutLabel2);
            this.frame1.Controls.Add(this.colorLabel2);
            this.frame1.Controls.Add(this.noButton);
            this.frame1.Controls.Add(this.yesButton);
            this.frame1.Controls.Add(this.pictureBox1);
            this.frame1.Controls.Add(this.layoutLabel1);
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(404, 204);
            this.frame1.TabIndex = 0;
            // 
            // layoutLabel2
            // 
            this.layoutLabel2.BackColor = System.Drawing.Color.White;
            this.layoutLabel2.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.layoutLabel2.EmptyTextHeight = 23;
            this.layoutLabel2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.layoutLabel2.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            this.layoutLabel2.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.ImportantValue;
            this.layoutLabel2.Location = new System.Drawing.Point(119, 70);
            this.layoutLabel2.Name = "layoutLabel2";
            this.layoutLabel2.Size = new System.Drawing.Size(255, 31);
            this.layoutLabel2.Space = 5;
            this.layoutLabel2.TabIndex = 7;
            this.layoutLabel2.Text = "データの復元処理を実行すると、\n\u3000\u3000\u3000\u3000\u3000現在の店舗データは削除されます。";
            // 
            // colorLabel2
            // 
            this.colorLabel2.AutoSize = true;
            this.colorLabel2.BackColorProperty = System.Drawing.SystemColors.Window;
            this.colorLabel2.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.colorLabel2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.colorLabel2.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.colorLabel2.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.colorLabel2.Location = new System.Drawing.Point(157, 114);
            this.colorLabel2.Name = "colorLabel2";
            this.colorLabel2.Size = new System.Drawing.Size(217, 15);
            this.colorLabel2.TabIndex = 6;
            this.colorLabel2.Text = "データの復元処理を行いますか？";
            // 
            // noButton
            // 
            this.noButton.ForeImage = null;
            this.noButton.Location = new System.Drawing.Point(298, 146);
            this.noButton.Margin = new System.Windows.Forms.Padding(5);
            this.noButton.Name = "noButton";
            this.noButton.Size = new System.Drawing.Size(80, 32);
            this.noButton.TabIndex = 5;
            this.noButton.TabStop = false;
            this.noButton.Text = "いいえ";
            this.noButton.Click += new System.EventHandler(this.noButton_Click);
            // 
            // yesButton
            // 
            this.yesButton.ForeImage = null;
            this.yesButton.Location = new System.Drawing.Point(214, 146);
            this.yesButton.Margin = new System.Windows.Forms.Padding(5);
            this.yesButton.Name = "yesButton";
            this.yesButton.Size = new System.Drawing.Size(80, 32);
            this.yesButton.TabIndex = 4;
            this.yesButton.TabStop = false;
            this.yesButton.Text = "はい";
            this.yesButton.Click += new System.EventHandler(this.yesButton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Cloud.DaldeLor.Tool.Properties.Resources.WarningIconB;
            this.pictureBox1.Location = new System.Drawing.Point(30, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 31);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // layoutLabel1
            // 
            this.layoutLabel1.BackColor = System.Drawing.Color.White;
            this.layoutLabel1.BackColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.layoutLabel1.EmptyTextHeight = 23;
            this.layoutLabel1.ForeColor = System.Drawing.Color.FromArgb(88, 37, 3);
            this.layoutLabel1.ForeColorType = Cloud.DaldeLor.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.layoutLabel1.Location = new System.Drawing.Point(78, 28);
            this.layoutLabel1.Name = "layoutLabel1";
            this.layoutLabel1.Size = new System.Drawing.Size(296, 29);
            this.layoutLabel1.Space = 5;
            this.layoutLabel1.TabIndex = 0;
            this.layoutLabel1.Text = "この機能は、本システムのデータに欠損や不具合が生じた場合、\nバックアップファイルを元に、データを復元するための処理です。";
            // 
            // RestoreWarningForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 225);
            this.Controls.Add(this.frame1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "RestoreWarningForm";
            this.Text = "RestoreWarningForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yesButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
