/*
 * Lists the users loaded through UserDao and returns the chosen one in SelectedUser. The
 * constructor presets DialogResult to Cancel, so any close other than a confirmed OK reports
 * Cancel. If CheckInitializeError reports a DAO error, the constructor returns early and the list
 * stays empty. OK requires a selected user and, when that user's password is non-empty, a
 * PasswordCheckForm that returns OK.
 */
namespace Cloud.DaldeLor.Tool.Operations
{
    using System;
    using System.Windows.Forms;
    using Cloud.DaldeLor.Client.Controls;
    using Cloud.DaldeLor.Client.Data.DAO;
    using Cloud.DaldeLor.Client.Data.DTO;
    using Cloud.DaldeLor.Tool.Common;

    /// <summary>
    /// 利用者の選択画面
    /// </summary>
    public class UserChangeForm : ToolFormBase
    {
        public enum FormMode
        {
            Select,
        }

        private Cloud.DaldeLor.Client.Controls.Frame frame1;
        private System.Windows.Forms.ListBox userListBox;
        private Cloud.DaldeLor.Client.Controls.Button okeyButton;
        private Cloud.DaldeLor.Client.Controls.Button cancelButton;

        /// <summary>
        /// Created by the field initializer, before the constructor body runs.
        /// </summary>
        private UserDao userDao = UserDao.Create();

        /// <summary>
        /// 選択された利用者
        /// </summary>
        public User SelectedUser { get; private set; }

        public UserChangeForm(FormMode formMode)
        {
            this.InitializeComponent();
            this.InitializeForm(this.Text);
            // Set before the error check, so an early return still leaves the dialog reporting
            // Cancel.
            this.DialogResult = DialogResult.Cancel;

            if (this.CheckInitializeError(this.userDao))
            {
                return;
            }
            foreach (User user in this.userDao.Users)
            {
                this.userListBox.Items.Add(user);
            }
            // Each list entry is shown by the UserName property of its User object.
            this.userListBox.DisplayMember = "UserName";
            if (this.userListBox.Items.Count > 0)
            {
                // The first user is preselected so OK works at once.
                this.userListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// OK ボタン クリック（パスワードのある利用者はパスワードを確認する）
        /// </summary>
        private void okeyButton_Click(object sender, EventArgs e)
        {
            User user = this.userListBox.SelectedItem as User;
            if (user == null)
            {
                MessageForm.ShowWarning("利用者を選択してください。");
                return;
            }
            // Because of the short-circuit &&, the password dialog opens only for users with a
            // password; if it does not return OK, this form stays open and SelectedUser is not
            // set.
            if (user.UserPassword != "" && new PasswordCheckForm(user).ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.SelectedUser = user;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // DialogResult is still Cancel from the constructor.
            this.Close();
        }

        private void InitializeComponent()
        {
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.userListBox = new System.Windows.Forms.ListBox();
            this.okeyButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.cancelButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.SuspendLayout();
            // 
            // userListBox
            // 
            this.userListBox.Location = new System.Drawing.Point(20, 20);
            this.userListBox.Name = "userListBox";
            this.userListBox.Size = new System.Drawing.Size(240, 160);
            this.userListBox.TabIndex = 1;
            // 
            // okeyButton
            // 
            this.okeyButton.Location = new System.Drawing.Point(90, 192);
            this.okeyButton.Name = "okeyButton";
            this.okeyButton.Size = new System.Drawing.Size(80, 32);
            this.okeyButton.TabIndex = 2;
            this.okeyButton.Text = "OK";
            this.okeyButton.Click += new System.EventHandler(this.okeyButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(180, 192);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 32);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // frame1
            // 
            this.frame1.Controls.Add(this.userListBox);
            this.frame1.Controls.Add(this.okeyButton);
            this.frame1.Controls.Add(this.cancelButton);
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(280, 240);
            // 
            // UserChangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 262);
            this.Controls.Add(this.frame1);
            this.Name = "UserChangeForm";
            this.Text = "利用者の選択";
            this.ResumeLayout(false);
        }
    }
}
