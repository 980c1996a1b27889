/*
 * Shows a password prompt for one given user and reports the outcome through DialogResult. Each
 * constructor stores the user, builds the controls, then calls Initialize, which sets the layout
 * for the chosen UserMode and presets the result to Cancel. The OK handler compares the typed text
 * with the user's stored password and closes with OK only on a match. The reselect button, shown
 * only in DefaultUser mode, closes with Ignore.
 */
namespace Cloud.DaldeLor.Tool.Common
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Cloud.DaldeLor.Client.Controls;
    using Cloud.DaldeLor.Client.Data.DAO;
    using Cloud.DaldeLor.Client.Data.DTO;

    public class PasswordCheckForm : ToolFormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Cloud.DaldeLor.Client.Controls.Frame frame1;
        private Cloud.DaldeLor.Client.Controls.Button cancelButton;
        private System.Windows.Forms.Label msgLabel;
        private Cloud.DaldeLor.Client.Controls.Button okeyButton;
        private Cloud.DaldeLor.Client.Controls.LimitTextBox passwordTextBox;
        private Cloud.DaldeLor.Client.Controls.ButtonS reSelectButton;

        /// <summary>
        /// Only DefaultUser shows the reselect button and keeps the taller layout; DefaultUserOnly
        /// and SelectedUser hide it and shrink the form.
        /// </summary>
        public enum UserMode
        {
            DefaultUser,
            DefaultUserOnly,
            SelectedUser
        }



        /// <summary>
        /// OK ボタン クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okeyButton_Click( object sender, EventArgs e )
        {
            // Plain string equality with the stored value; on a mismatch the dialog stays open, so
            // the user can retry any number of times.
            if ( this.passwordTextBox.Text == this.user.UserPassword )
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.msgLabel.Text = "利用者パスワードが間違っています。\r\nもう一度入力してください。";
                // The box is cleared so the next attempt starts empty, and the label now shows the
                // retry message instead of the prompt.
                this.passwordTextBox.Text = "";
            }
        }

        /// <summary>
        /// キャンセル ボタン クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click( object sender, EventArgs e )
        {
            // DialogResult is left at the Cancel value preset in Initialize, so the caller sees
            // Cancel.
            this.Close();
        }

        /// <summary>
        /// 利用者を再度選択 ボタン クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void reSelectButton_Click( object sender, EventArgs e )
        {
            // Ignore lets the caller tell this apart from Cancel and offer a different user.
            this.DialogResult = DialogResult.Ignore;
            this.Close();
        }

        #region dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (this.components != null) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region InitializeComponent

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PasswordCheckForm ) );
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.reSelectButton = new Cloud.DaldeLor.Client.Controls.ButtonS();
            this.passwordTextBox = new Cloud.DaldeLor.Client.Controls.LimitTextBox();
            this.msgLabel = new System.Windows.Forms.Label();
            this.cancelButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.okeyButton = new Cloud.DaldeLor.Client.Controls.Button();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reSelectButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).BeginInit();
            this.SuspendLayout();
            // 
            // frame1
            // 
            this.frame1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject( "frame1.BackgroundImage" )));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Location = new System.Drawing.Point( 9, 13 );
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size( 282, 186 );
            this.frame1.TabIndex = 7;
            // 
            // reSelectButton
            // 
            this.reSelectButton.Location = new System.Drawing.Point( 89, 146 );
            this.reSelectButton.Name = "reSelectButton";
            this.reSelectButton.Size = new System.Drawing.Size( 122, 22 );
            this.reSelectButton.TabIndex = 12;
            this.reSelectButton.Text = "利用者を選び直す";
            this.reSelectButton.Click += new System.EventHandler( this.reSelectButton_Click );
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point( 74, 64 );
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size( 150, 19 );
            this.passwordTextBox.TabIndex = 9;
            // 
            // msgLabel
            // 
            this.msgLabel.Location = new System.Drawing.Point( 35, 18 );
            this.msgLabel.Name = "msgLabel";
            this.msgLabel.Size = new System.Drawing.Size( 228, 40 );
            this.msgLabel.TabIndex = 8;
            this.msgLabel.Text = "システム利用者のパスワードを入力してください。";
            this.msgLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cancelButton
            // 
            this.cancelButton.ForeImage = null;
            this.cancelButton.Location = new System.Drawing.Point( 163, 97 );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size( 80, 32 );
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler( this.cancelButton_Click );
            // 
            // okeyButton
            // 
            this.okeyButton.ForeImage = null;
            this.okeyButton.Location = new System.Drawing.Point( 59, 97 );
            this.okeyButton.Name = "okeyButton";
            this.okeyButton.Size = new System.Drawing.Size( 80, 32 );
            this.okeyButton.TabIndex = 10;
            this.okeyButton.Text = "OK";
            this.okeyButton.Click += new System.EventHandler( this.okeyButton_Click );
            // 
            // PasswordCheckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 301, 207 );
            this.Controls.Add( this.reSelectButton );
            this.Controls.Add( this.passwordTextBox );
            this.Controls.Add( this.msgLabel );
            this.Controls.Add( this.cancelButton );
            this.Controls.Add( this.okeyButton );
            this.Controls.Add( this.frame1 );
            this.MinimumSize = new System.Drawing.Size( 100, 100 );
            this.Name = "PasswordCheckForm";
            this.Text = "パスワード";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reSelectButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion

        #region private members

        private UserDao userDao = UserDao.Create();
        private User user;
        /// <summary>
        /// The one-argument constructor keeps this default, so it hides the reselect button.
        /// </summary>
        private UserMode userMode = UserMode.SelectedUser;

        #endregion

        #region constructor

        public PasswordCheckForm( User user )
        {
            this.user = user;
            // InitializeComponent must run first, because Initialize reads Text and changes
            // controls that it creates.
            this.InitializeComponent();
            this.Initialize();
        }

        public PasswordCheckForm( User user, UserMode userMode )
        {
            this.userMode = userMode;
            this.user = user;
            this.InitializeComponent();
            this.Initialize();
        }

        #endregion

        private void Initialize()
        {
            this.SuspendLayout();
            this.InitializeForm( Text );

            // The frame shrinks from 186 to 142 pixels and the form is 40 pixels shorter than in
            // DefaultUser mode (197 versus 237), which removes the hidden button's area.
            if ( userMode.Equals( UserMode.SelectedUser ) || userMode.Equals( UserMode.DefaultUserOnly ) )
            {
                this.reSelectButton.Visible = false;
                this.Size = new Size( 309, 197 );
                this.frame1.Size = new Size( 282, 142 );
            }
            else
            {
                this.reSelectButton.Visible = true;
                this.Size = new Size( 309, 237 );
            }
            // Any close that does not set a result, such as the cancel button or the window's
            // close box, reports Cancel.
            this.DialogResult = DialogResult.Cancel;

            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
