/*
 * Shows the tool's main window, which opens customer bulk import and restore as modal forms. Show
 * and ShowDialog hide the base versions so View runs first and enables the restore button from the
 * option's export flag. A call made through a Form-typed reference skips this step. SetUser stores
 * the user in ResourceManager and rebuilds the title from that stored value. Both click handlers
 * call EndInitialize in a finally block, so it runs after BeginInitialize even when the user
 * declines or the child form throws.
 */
using System;
using System.Windows.Forms;

using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Client.Data.DAO;
using Cloud.DaldeLor.Client.Data.DTO;


namespace Cloud.DaldeLor.Tool.Main
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : ToolFormBase
    {
        public MainForm()
        {
            InitializeComponent();

            // Initialize runs after InitializeComponent so InitializeForm receives the Text that
            // the designer has already set.
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            this.SuspendLayout();

            InitializeForm(this.Text);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// ログインユーザー情報をセットします
        /// </summary>
        /// <param name="user"></param>
        public void SetUser(User user)
        {
            // SetTitle reads the user back from ResourceManager, so the user must be stored before
            // the title is rebuilt.
            ResourceManager.CurrentUser = user;
            SetTitle();
        }

        /// <summary>
        /// タイトルを設定
        /// </summary>
        public void SetTitle()
        {
            string userName = "なし";
            if (ResourceManager.CurrentUser != null)
            {
                userName = ResourceManager.CurrentUser.UserName;
            }
            // Example: for shop "A" and no user, the title is "A (利用者:なし)  - DaldeLor3 Tool".
            this.Text = ResourceManager.Shop.Name + " (利用者:" + userName + ")" + "  - " + "DaldeLor3 Tool";
        }

        /// <summary>
        /// 画面を表示します。
        /// </summary>
        public new void Show()
        {
            // These methods use new instead of override, so View runs only when the caller holds a
            // MainForm reference.
            View();

            base.Show();
        }

        /// <summary>
        /// 画面を表示します。
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            View();

            return base.ShowDialog(owner);
        }

        /// <summary>
        /// 画面を表示前の制御を行います。
        /// </summary>
        public void View()
        {
            //オプション情報
            restoreButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
        }

        /// <summary>
        /// オプション情報をセットします。
        /// </summary>
        public void SetOption()
        {
            OptionDao dao = OptionDao.Create();
            dao.SetOption();
        }

        /// <summary>
        /// 顧客データインポートボタンクリック時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customerImpButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();

            try
            {
                CustomerImps.CustomerImpMainForm form = new CustomerImps.CustomerImpMainForm();
                // The child form opens only if its own initialization reported no error; it is
                // disposed in either case.
                if (!form.IsInitializeError())
                {
                    form.ShowDialog();
                }
                // A form shown with ShowDialog is not disposed when it closes, so this call
                // releases it.
                form.Dispose();
            }
            finally
            {
                EndInitialize();
            }
        }

        /// <summary>
        /// リストアボタンクリック時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void restoreButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();
            try
            {
                DialogResult result = Restores.RestoreWarningForm.ShowQuestion();
                // Any answer other than Yes ends the handler here; the finally block still runs
                // EndInitialize.
                if (result != DialogResult.Yes)
                {
                    return;
                }
                Restores.RestoreForm form = new Restores.RestoreForm();
                if (!form.IsInitializeError())
                {
                    form.ShowDialog();
                }
                // The button state is read again after the dialog closes, so it shows the current
                // option state without showing this window again.
                form.Dispose();
                
                //復元データ格納後はfalseにする
                restoreButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
            }
            finally
            {
                EndInitialize();
            }
        }

        /// <summary>
        /// 閉じるボタンクリック時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeButton_Click(object sender, EventArgs e) {
            Close();
        }

 
    }
}
