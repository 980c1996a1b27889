/*
 * Tells the user that an option has not been purchased and lets them ask the server again. The
 * check button reloads option data through OptionDao.SetOption and reports any error, then asks
 * ResourceManager.Option.IsExportAvailable. The form closes only when that returns true; otherwise
 * it stays open after the message.
 */
using System;
using System.Windows.Forms;

using Cloud.DaldeLor.Client.Controls;
using Cloud.DaldeLor.Client.Data.DAO;
using Cloud.DaldeLor.Client.Sys;

namespace Cloud.DaldeLor.Tool.Options
{
    /// <summary>
    /// 未購入のオプションを知らせる画面です。購入状況はサーバーに確認し直します。
    /// </summary>
    public class OptionLockForm : ToolFormBase
    {
        private Cloud.DaldeLor.Client.Controls.Frame frame1;
        private Cloud.DaldeLor.Client.Controls.LayoutLabel messageLabel;
        private Cloud.DaldeLor.Client.Controls.Button checkButton;
        private Cloud.DaldeLor.Client.Controls.Button closeButton;

        /// <summary>オプションコード</summary>
        private string optionCode;

        public OptionLockForm(string optionCode)
        {
            // optionCode appears only in the not-purchased message.
            this.optionCode = optionCode;
            this.InitializeComponent();
            this.InitializeForm(this.Text);
        }

        /// <summary>
        /// 購入状況の確認 ボタン クリック
        /// </summary>
        private void checkButton_Click(object sender, EventArgs e)
        {
            OptionDao dao = OptionDao.Create();
            dao.SetOption();
            if (dao.IsError())
            {
                // The generic warning is shown only when SearchError returns false.
                if (!SearchError(dao))
                {
                    MessageForm.ShowWarning("購入状況を確認できませんでした。");
                }
                return;
            }
            if (!ResourceManager.Option.IsExportAvailable())
            {
                MessageForm.ShowInfo("このオプション（" + this.optionCode + "）はまだ購入されていません。");
                return;
            }
            MessageForm.ShowInfo("このオプションをご利用いただけます。");
            this.Close();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.messageLabel = new Cloud.DaldeLor.Client.Controls.LayoutLabel();
            this.checkButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.closeButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(20, 20);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(320, 60);
            this.messageLabel.Text = "この機能はオプションです。\nオプションが購入されていないため、ご利用いただけません。";
            // 
            // checkButton
            // 
            this.checkButton.Location = new System.Drawing.Point(110, 96);
            this.checkButton.Name = "checkButton";
            this.checkButton.Size = new System.Drawing.Size(140, 32);
            this.checkButton.TabIndex = 1;
            this.checkButton.Text = "購入状況の確認";
            this.checkButton.Click += new System.EventHandler(this.checkButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(260, 96);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 32);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "閉じる";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // frame1
            // 
            this.frame1.Controls.Add(this.messageLabel);
            this.frame1.Controls.Add(this.checkButton);
            this.frame1.Controls.Add(this.closeButton);
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(360, 148);
            // 
            // OptionLockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 170);
            this.Controls.Add(this.frame1);
            this.Name = "OptionLockForm";
            this.Text = "オプション未購入";
            this.ResumeLayout(false);
        }
    }
}
