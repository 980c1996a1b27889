/*
 * Runs the tool's whole startup from the form's constructor while the form stays hidden. Settings
 * load first, then the login dialog, then shop and user data, a certificate check and a choice of
 * user. The main form then runs as a modal dialog until the user closes it. A tray icon follows
 * the communication controller's status through an event. When the constructor returns and the
 * form loads, it disconnects and closes itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using log4net;
using Cloud.DaldeLor.Common.Sys;
using Cloud.DaldeLor.Common.Types;
using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Client.Net;
using Cloud.DaldeLor.Client.Data.DAO;
using Cloud.DaldeLor.Tool.Common;
using Cloud.DaldeLor.Tool.Operations;
using Cloud.DaldeLor.Tool.Options;
using Cloud.DaldeLor.Tool.Main;

namespace Cloud.DaldeLor.Tool
{
	public class ToolApplicationForm : Form
	{
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Last status seen by the status-change handler; it is overwritten on every event.
		/// </summary>
		private CommunicationStatus prevStatus;

		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.ComponentModel.IContainer components;

		public ToolApplicationForm()
		{
			logger.Info("DaldeLor Tool Ver " + ResourceManager.Version.ToString() + " を開始しました。");
			this.prevStatus = CommunicationStatus.Unconnected;
			
			InitializeComponent();
			this.Hide();

			ResourceManager.MainAssembly = Assembly.GetExecutingAssembly();
			DaldeLorCommon.MessageBoxCaption = "DaldeLor3 Tool";

			this.notifyIcon.Icon = Properties.Resources.S_Close;
			this.notifyIcon.BalloonTipTitle = "DaldeLor3 Tool";
			this.notifyIcon.Text = "未接続。";

			// Subscribed before the login dialog, so the tray icon already shows connection
			// changes made during login.
			ResourceManager.CommunicationController.CommunicationStatusChange += new EventHandler(this.communicationController_CommunicationStatusChange);

			// 設定ファイルの読込
			InitializeBeforeAuthentication();

			// ログイン
			LoginForm loginForm = new LoginForm();
			// The result is read before Dispose because the dialog object is not used afterwards.
			DialogResult loginResult = loginForm.ShowDialog(this);
			loginForm.Dispose();
			if (loginResult == DialogResult.OK)
			{
				bool result = InitializeAfterAuthentication();

				// Short-circuit evaluation means the certificate check, with its possible message
				// forms, runs only after the data initialisation has succeeded.
				if (result && IsUseStatusOK())
				{
					// 利用者の選択
					Client.Data.DTO.User chgUser = GetUser();
					if (chgUser != null)
					{
						MainForm mainForm = new MainForm();
						// On a main-form error the constructor logs out and returns early; OnLoad
						// then still disconnects and closes the form.
						if (mainForm.IsInitializeError())
						{
							ResourceManager.CommunicationController.Logout();
							return;
						}

						// ユーザセット
						mainForm.SetUser(chgUser);

						// プロパティのセット
						mainForm.SetOption();

						// Blocks until the main form closes, and only then does the constructor
						// finish.
						mainForm.ShowDialog(this);
						mainForm.Dispose();
					}
				}
			}
		}

		private void InitializeBeforeAuthentication()
		{
			ResourceManager.LoadClientConfig();
			ResourceManager.LoadClientConfigs();
			ResourceManager.LoadToolConfig();
			ResourceManager.LoadReceiptConfig();
		}

		/// <summary>
		/// Stops at the first failed step and returns false. ResourceManager.Shop is set only when
		/// the shop read succeeds, and IsUseStatusOK later reads Shop.UseStartDate from it.
		/// </summary>
		private bool InitializeAfterAuthentication()
		{
			// アプリケーションの初期化
			logger.Debug("アプリケーションの初期化");

			ShopDao shopDao = ShopDao.Create();

			// 店舗情報の取得
			logger.Debug("店舗情報の取得");
			Client.Data.DTO.Shop shop = shopDao.GetShop();
			if (this.IsInitializeError(shopDao))
			{
				logger.Error("InitializeError-0010:店舗情報の取得にしました。");
				return false;
			}
			else
			{
				ResourceManager.Shop = shop;
			}

			// 利用者情報の取得
			logger.Debug("利用者情報の取得");
			// Only the new UserDao's error state is checked here; no user data is kept from it.
			if (this.IsInitializeError(UserDao.Create()))
			{
				logger.Error("InitializeError-0030:利用者情報の取得にしました。");
				return false;
			}

			return true;
		}

		/// <summary>
		/// If SearchError returns false, a generic message is shown first. The re-login message is
		/// shown for every DAO error.
		/// </summary>
		private bool IsInitializeError(IDao dao)
		{
			if (dao.IsError())
			{
				if (!ToolFormBase.SearchError(dao))
				{
					DaldeLorCommon.MessageError("予期せぬエラーが発生しました。");
				}
				DaldeLorCommon.MessageError("アプリケーションを初期化できませんでした。\r\n再度、ログインし直してください。");
				return true;
			}
			else
			{
				return false;
			}
        }


		#region EventHandler
		/// <summary>
		/// Runs after the constructor's dialogs have finished, so the disconnect and close end this
		/// form right after startup or after the main form exits.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			ResourceManager.CommunicationController.Disconnect();
			this.Close();
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// Hidden and cleared so the tray icon does not stay behind after the form closes.
			this.notifyIcon.Visible = false;
			this.notifyIcon.Icon = null;
		}
		#endregion

		#region 通信状態の表示
		private void communicationController_CommunicationStatusChange(object sender, EventArgs e)
		{
			switch (ResourceManager.CommunicationController.Status)
			{
				case CommunicationStatus.Unconnected:
					this.notifyIcon.Icon = Properties.Resources.S_Close;
					this.notifyIcon.Text = "未接続。";
					break;
				case CommunicationStatus.Connected:
					this.notifyIcon.Icon = Properties.Resources.S_Connect;
					this.notifyIcon.Text = "接続済。";
					break;
				// A send shows the S_Receive icon, and a receive goes back to the connected icon.
				// Any status not listed leaves the icon unchanged.
				case CommunicationStatus.Send:
					this.notifyIcon.Icon = Properties.Resources.S_Receive;
					this.notifyIcon.Text = "送信中...";
					break;
				case CommunicationStatus.Receive:
					this.notifyIcon.Icon = Properties.Resources.S_Connect;
					this.notifyIcon.Text = "接続済。";
					break;
			}
			this.prevStatus = ResourceManager.CommunicationController.Status;
		}
		#endregion

		#region 利用状況の確認
		private bool IsUseStatusOK()
		{
			logger.Debug("ユーザ情報認証状態の確認");

			ApplicantDao dao = ApplicantDao.Create();
			CertificateKind certificateKind = dao.GetCertificateKind();

			DialogResult result = DialogResult.None;

			if (certificateKind == null)
			{
				// エラーチェック
				if (dao.IsError())
				{
					if (!ToolFormBase.SearchError(dao))
					{
						DaldeLorCommon.MessageError("予期せぬエラーが発生しました。");
					}
					return false;
				}

				DateTime lastDateTime = ResourceManager.CommunicationController.LastServerDateTime;
				// Only the date parts are compared, so the time of day is ignored. At 61 days
				// after UseStartDate startup continues; at 62 the registration message is shown
				// and the method returns false.
				TimeSpan diffSpan = lastDateTime.Date - ResourceManager.Shop.UseStartDate.Date;

				if (diffSpan.Days > 61)
				{
					UserRegMessageForm myForm = new UserRegMessageForm(certificateKind);
					if (myForm.IsInitializeError())
					{
						return false;
					}
					myForm.ShowDialog();
					myForm.Dispose();
					result = DialogResult.Cancel;
				}
			}
			// 保留中・停止中の場合はそのまま続行する
			else if (!certificateKind.IsHold() && !certificateKind.IsStop())
			{
				if (certificateKind.InStops() || certificateKind.IsDismiss())
				{
					UserRegMessageForm myForm = new UserRegMessageForm(certificateKind);
					if (myForm.IsInitializeError())
					{
						return false;
					}
					myForm.ShowDialog();
					myForm.Dispose();
				}
			}

			// && binds tighter than ||, so this reads (certificateKind != null && InStops()) ||
			// result == Cancel. A dismissed certificate shows its message but still returns true
			// unless InStops() is also true.
			if (certificateKind != null && certificateKind.InStops() || result == DialogResult.Cancel)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		#endregion

		#region 利用者の取得
		private Client.Data.DTO.User GetUser()
		{
			logger.Debug("利用者の選択");

			ResourceManager.ToolConfig.Init.SelectLoginUser = false;
			// With these values set just before the test, the condition below is always true, so
			// the default-user path is always taken.
			ResourceManager.ToolConfig.Init.DefaultUser = "0000000";  // default 0000000

			// アプリケーション設定で、ログイン時に利用者を選行しない、かつ、初期選択の利用者が存在する場合
			Client.Data.DTO.User chgUser = null;
			// Ignore means the selection form should open; the default-user path changes it to
			// None, or to the password dialog's result.
			DialogResult result = DialogResult.Ignore;
			if (ResourceManager.ToolConfig.Init.SelectLoginUser == false &&
				ResourceManager.ToolConfig.Init.DefaultUser != "")
			{
				UserDao userDao = UserDao.Create();
				chgUser = userDao.GetUser(ResourceManager.ToolConfig.Init.DefaultUser);
				result = DialogResult.None;
				// An empty password skips the check. A Cancel result clears the user, and because
				// result is then no longer Ignore, the selection form is not shown either.
				if (chgUser.UserPassword != "")
				{
					PasswordCheckForm passwordCheckForm = new PasswordCheckForm(chgUser, PasswordCheckForm.UserMode.DefaultUserOnly);
					if (passwordCheckForm.IsInitializeError())
					{
						return null;
					}
					result = passwordCheckForm.ShowDialog();
					passwordCheckForm.Dispose();
					if (result == System.Windows.Forms.DialogResult.Cancel)
					{
						chgUser = null;
					}
				}
			}

			if (result == DialogResult.Ignore)
			{
				UserChangeForm userForm = new UserChangeForm(UserChangeForm.FormMode.Select);
				if (userForm.IsInitializeError())
				{
					return null;
				}
				DialogResult ret = userForm.ShowDialog();
				// Any result other than OK leaves chgUser as it was, null on this path.
				if (ret.Equals(DialogResult.OK))
				{
					chgUser = userForm.SelectedUser;
				}
				userForm.Dispose();
				userForm = null;
			}

			return chgUser;
        }
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (this.components != null) 
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The notify icon is created inside components, so Dispose(true) also frees it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.notifyIcon = new NotifyIcon(components);
            this.SuspendLayout();
            //
            // notifyIcon
            //
            this.notifyIcon.Visible = true;
			// 
			// ToolApplicationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "ToolForm";
			this.Text = "ToolForm";
			this.ResumeLayout(false);
        }
        #endregion
    }
}
