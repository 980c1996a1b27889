/*
 * Shows a login window that takes a shop code and a password and checks them with the
 * communication controller's Login call; the outcome reaches the caller only through DialogResult,
 * which is OK after a successful login and Cancel otherwise.
 */
namespace Cloud.DaldeLor.Tool.Common
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Cloud.DaldeLor.Client.Controls;
    using Cloud.DaldeLor.Client.Sys;

    /// <summary>
    /// ログイン画面（店舗コードとパスワード）
    /// </summary>
    public class LoginForm : ToolFormBase
    {
        private Cloud.DaldeLor.Client.Controls.Frame frame1;
        private System.Windows.Forms.Label shopCodeLabel;
        private System.Windows.Forms.Label passwordLabel;
        private Cloud.DaldeLor.Client.Controls.LimitTextBox shopCodeTextBox;
        private Cloud.DaldeLor.Client.Controls.LimitTextBox passwordTextBox;
        private Cloud.DaldeLor.Client.Controls.Button okeyButton;
        private Cloud.DaldeLor.Client.Controls.Button cancelButton;

        public LoginForm()
        {
            this.InitializeComponent();
            this.InitializeForm(this.Text);
            // Starting from Cancel means that closing the window by its title bar, without using
            // either button, also reports no login.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OK ボタン クリック
        /// </summary>
        private void okeyButton_Click(object sender, EventArgs e)
        {
            if (this.shopCodeTextBox.Text == "" || this.passwordTextBox.Text == "")
            {
                MessageForm.ShowWarning("店舗コードとパスワードを入力してください。");
                return;
            }
            // On a rejected login only the password is cleared, so the shop code stays for the
            // retry and the form stays open.
            if (!ResourceManager.CommunicationController.Login(this.shopCodeTextBox.Text, this.passwordTextBox.Text))
            {
                MessageForm.ShowWarning("店舗コードまたはパスワードが違います。");
                this.passwordTextBox.Text = "";
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセル ボタン クリック
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Enter triggers the login button because it is set as AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.shopCodeLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.shopCodeTextBox = new Cloud.DaldeLor.Client.Controls.LimitTextBox();
            this.passwordTextBox = new Cloud.DaldeLor.Client.Controls.LimitTextBox();
            this.okeyButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.cancelButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.SuspendLayout();
            // 
            // shopCodeLabel
            // 
            this.shopCodeLabel.AutoSize = true;
            this.shopCodeLabel.Location = new System.Drawing.Point(30, 32);
            this.shopCodeLabel.Name = "shopCodeLabel";
            this.shopCodeLabel.Text = "店舗コード";
            // 
            // shopCodeTextBox
            // 
            this.shopCodeTextBox.Location = new System.Drawing.Point(110, 29);
            this.shopCodeTextBox.Name = "shopCodeTextBox";
            this.shopCodeTextBox.Size = new System.Drawing.Size(150, 19);
            this.shopCodeTextBox.TabIndex = 1;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(30, 64);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Text = "パスワード";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(110, 61);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(150, 19);
            this.passwordTextBox.TabIndex = 2;
            // 
            // okeyButton
            // 
            this.okeyButton.Location = new System.Drawing.Point(80, 100);
            this.okeyButton.Name = "okeyButton";
            this.okeyButton.Size = new System.Drawing.Size(80, 32);
            this.okeyButton.TabIndex = 3;
            this.okeyButton.Text = "ログイン";
            this.okeyButton.Click += new System.EventHandler(this.okeyButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(170, 100);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 32);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // frame1
            // 
            this.frame1.Controls.Add(this.shopCodeLabel);
            this.frame1.Controls.Add(this.shopCodeTextBox);
            this.frame1.Controls.Add(this.passwordLabel);
            this.frame1.Controls.Add(this.passwordTextBox);
            this.frame1.Controls.Add(this.okeyButton);
            this.frame1.Controls.Add(this.cancelButton);
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(300, 155);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.okeyButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 177);
            this.Controls.Add(this.frame1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LoginForm";
            this.Text = "ログイン - DaldeLor3 Tool";
            this.ResumeLayout(false);
        }
    }
}
