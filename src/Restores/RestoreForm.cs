/*
 * Runs a step-by-step restore of shop data from an encrypted backup file. It uses four stacked
 * panels: file selection, backup in progress, restore in progress, and restore finished. SetPanel
 * keeps exactly one of them visible. restoreButton_Click checks the file's decrypted header, shop
 * code and live server sessions, and can first call GetBackup. GetBackup calls Backup to download
 * current data into a work file, then TempMove copies that file into the backup folder. The chosen
 * file is then copied into the same work folder under the startup path, hashed and uploaded
 * through BackupRestoreDao.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

using log4net;
using Cloud.DaldeLor.Client.Controls;
using Cloud.DaldeLor.Client.Forms;
using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Client.Data.DAO;
using Cloud.DaldeLor.Common.Net.Protocol;
using Cloud.DaldeLor.Common.Util;
using Cloud.DaldeLor.Client.Data.DTO;
using Cloud.DaldeLor.Common.Types;
using Cloud.DaldeLor.Common.Sys;
using Cloud.DaldeLor.Tool.Options;

namespace Cloud.DaldeLor.Tool.Restores
{
	/// <summary>
	/// データ復元画面クラス
	/// </summary>
	public class RestoreForm : PanelsFormBase
	{
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>復元ファイルの仮ファイル名</summary>
		private string tempFileName = Application.StartupPath + "\\work\\" + TEMP_FILE_NAME;
		/// <summary>Panel表示選択</summary>
		private enum PanelTypes { Setting, Backuping, Restoring, Restored }

		/// <summary>画面サイズ</summary>
		private Size formBaseSize = new Size(436, 327);
		/// <summary>設定パネルサイズ</summary>
		private Size settingSize = new Size(436, 284);

		private IContainer components;
		/// <summary>
		/// settingPanel, restoringPanel, restoredPanel and backupingPanel each match one PanelTypes
		/// value, and SetPanel switches between them.
		/// </summary>
		private Frame settingPanel;
		private Cloud.DaldeLor.Client.Controls.Button restoreButton;
		private Cloud.DaldeLor.Client.Controls.Button cancelButton;
		private OptionTitle titleLabel1;
		private Frame2 progressFrame;
		private LayoutLabel layoutLabel1;
		private Label label11;
		/// <summary>
		/// Drives the restore panel; CouplingLabel ties it to percentLabel, which shows the
		/// percentage text.
		/// </summary>
		private ProgressControl progressBar;
		private Frame restoringPanel;
		private OptionTitle titleLabel2;
		private Frame restoredPanel;
		private Frame2 frame21;
		private Cloud.DaldeLor.Client.Controls.Button okeyButton;
		private Label label5;
		private OptionTitle titleLabel3;
		private Label percentLabel;
		private Frame2 frame22;
		private LimitTextBox filePathTextBox;
		private LayoutLabel layoutLabel2;
		private Label label1;
		private ButtonSS fileButtonSS;
		private Frame backupingPanel;
		private Frame2 frame23;
		private Label label2;
		/// <summary>
		/// Drives the backup panel in GetBackup and TempMove; it is coupled to label2 for its
		/// percentage text.
		/// </summary>
		private ProgressControl progressBar2;
		private LayoutLabel layoutLabel3;
		private Label label3;
		private OptionTitle title1;


		/// <summary>
		/// 初期化
		/// </summary>
		public RestoreForm()
		{
			// 大きさ等を保存しないように
			saveSize = false;

			// The designer controls must exist before Initialize moves them and sets their icons.
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 画面部品の初期化
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RestoreForm));
			settingPanel = new Frame();
			frame22 = new Frame2();
			filePathTextBox = new LimitTextBox();
			layoutLabel2 = new LayoutLabel();
			label1 = new Label();
			fileButtonSS = new ButtonSS();
			restoreButton = new Cloud.DaldeLor.Client.Controls.Button();
			cancelButton = new Cloud.DaldeLor.Client.Controls.Button();
			titleLabel1 = new OptionTitle();
			progressFrame = new Frame2();
			percentLabel = new Label();
			progressBar = new ProgressControl();
			layoutLabel1 = new LayoutLabel();
			label11 = new Label();
			restoringPanel = new Frame();
			titleLabel2 = new OptionTitle();
			restoredPanel = new Frame();
			frame21 = new Frame2();
			okeyButton = new Cloud.DaldeLor.Client.Controls.Button();
			label5 = new Label();
			titleLabel3 = new OptionTitle();
			backupingPanel = new Frame();
			frame23 = new Frame2();
			label2 = new Label();
			progressBar2 = new ProgressControl();
			layoutLabel3 = new LayoutLabel();
			label3 = new Label();
			title1 = new OptionTitle();
			((ISupportInitialize)settingPanel).BeginInit();
			settingPanel.SuspendLayout();
			((ISupportInitialize)frame22).BeginInit();
			frame22.SuspendLayout();
			((ISupportInitialize)fileButtonSS).BeginInit();
			((ISupportInitialize)restoreButton).BeginInit();
			((ISupportInitialize)cancelButton).BeginInit();
			((ISupportInitialize)titleLabel1).BeginInit();
			((ISupportInitialize)progressFrame).BeginInit();
			progressFrame.SuspendLayout();
			((ISupportInitialize)restoringPanel).BeginInit();
			restoringPanel.SuspendLayout();
			((ISupportInitialize)titleLabel2).BeginInit();
			((ISupportInitialize)restoredPanel).BeginInit();
			restoredPanel.SuspendLayout();
			((ISupportInitialize)frame21).BeginInit();
			frame21.SuspendLayout();
			((ISupportInitialize)okeyButton).BeginInit();
			((ISupportInitialize)titleLabel3).BeginInit();
			((ISupportInitialize)backupingPanel).BeginInit();
			backupingPanel.SuspendLayout();
			((ISupportInitialize)frame23).BeginInit();
			frame23.SuspendLayout();
			((ISupportInitialize)title1).BeginInit();
			SuspendLayout();
			// 
			// settingPanel
			// 
			settingPanel.BackColor = Color.White;
			settingPanel.BackgroundImage = (Image)resources.GetObject("settingPanel.BackgroundImage");
			settingPanel.BackgroundImageLayout = ImageLayout.None;
			settingPanel.Controls.Add(frame22);
			settingPanel.Controls.Add(restoreButton);
			settingPanel.Controls.Add(cancelButton);
			settingPanel.Controls.Add(titleLabel1);
			settingPanel.Location = new Point(10, 11);
			settingPanel.Name = "settingPanel";
			settingPanel.Size = new Size(407, 230);
			settingPanel.TabIndex = 2;
			// 
			// frame22
			// 
			frame22.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			frame22.BackColor = Color.White;
			frame22.BackgroundImage = (Image)resources.GetObject("frame22.BackgroundImage");
			frame22.BackgroundImageLayout = ImageLayout.None;
			frame22.Controls.Add(filePathTextBox);
			frame22.Controls.Add(layoutLabel2);
			frame22.Controls.Add(label1);
			frame22.Controls.Add(fileButtonSS);
			frame22.Location = new Point(29, 56);
			frame22.Name = "frame22";
			frame22.Size = new Size(346, 106);
			frame22.TabIndex = 103;
			// 
			// filePathTextBox
			// 
			filePathTextBox.Location = new Point(69, 68);
			filePathTextBox.Name = "filePathTextBox";
			filePathTextBox.Size = new Size(164, 19);
			filePathTextBox.TabIndex = 6;
			// 
			// layoutLabel2
			// 
			layoutLabel2.BackColor = Color.White;
			layoutLabel2.BackColorType = ColorLabel.BackColorTypes.None;
			layoutLabel2.EmptyTextHeight = 23;
			layoutLabel2.ForeColor = Color.FromArgb(88, 37, 3);
			layoutLabel2.ForeColorType = ColorLabel.ForeColorTypes.None;
			layoutLabel2.Location = new Point(21, 22);
			layoutLabel2.Name = "layoutLabel2";
			layoutLabel2.Size = new Size(256, 29);
			layoutLabel2.Space = 5;
			layoutLabel2.TabIndex = 4;
			layoutLabel2.Text = "取り込む復元ファイルを選択してください。\n取り込むことのできるファイル形式は、「.sfd」のみです。";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)128);
			label1.Location = new Point(20, 71);
			label1.Name = "label1";
			label1.Size = new Size(43, 12);
			label1.TabIndex = 5;
			label1.Text = "ファイル";
			// 
			// fileButtonSS
			// 
			fileButtonSS.Location = new Point(239, 67);
			fileButtonSS.Name = "fileButtonSS";
			fileButtonSS.Size = new Size(85, 20);
			fileButtonSS.TabIndex = 7;
			fileButtonSS.TabStop = false;
			fileButtonSS.Text = "ファイルの選択";
			fileButtonSS.Click += new EventHandler(fileButtonSS_Click);
			// 
			// restoreButton
			// 
			restoreButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			restoreButton.ForeImage = null;
			restoreButton.Location = new Point(144, 168);
			restoreButton.Name = "restoreButton";
			restoreButton.Size = new Size(130, 32);
			restoreButton.TabIndex = 90;
			restoreButton.Text = "復元";
			restoreButton.Click += new EventHandler(restoreButton_Click);
			// 
			// cancelButton
			// 
			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelButton.ForeImage = null;
			cancelButton.Location = new Point(277, 168);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(100, 32);
			cancelButton.TabIndex = 89;
			cancelButton.Text = "キャンセル";
			cancelButton.Click += new EventHandler(cancelButton_Click);
			// 
			// titleLabel1
			// 
			titleLabel1.IsAvailable = false;
			titleLabel1.Location = new Point(31, 22);
			titleLabel1.Name = "titleLabel1";
			titleLabel1.Size = new Size(344, 26);
			titleLabel1.TabIndex = 2;
			titleLabel1.TabStop = false;
			titleLabel1.Text = "サロファクデータの復元";
			titleLabel1.TitleImage = Cloud.DaldeLor.Tool.Properties.Resources.KankyoIcon;
			// 
			// progressFrame
			// 
			progressFrame.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			progressFrame.BackColor = Color.White;
			progressFrame.BackgroundImage = (Image)resources.GetObject("progressFrame.BackgroundImage");
			progressFrame.BackgroundImageLayout = ImageLayout.None;
			progressFrame.Controls.Add(percentLabel);
			progressFrame.Controls.Add(progressBar);
			progressFrame.Controls.Add(layoutLabel1);
			progressFrame.Controls.Add(label11);
			progressFrame.Location = new Point(29, 56);
			progressFrame.Name = "progressFrame";
			progressFrame.Size = new Size(346, 189);
			progressFrame.TabIndex = 102;
			// 
			// percentLabel
			// 
			percentLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			percentLabel.Location = new Point(224, 114);
			percentLabel.Name = "percentLabel";
			percentLabel.Size = new Size(100, 12);
			percentLabel.TabIndex = 5;
			percentLabel.Text = "0 ％";
			percentLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// progressBar
			// 
			progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			progressBar.CouplingLabel = percentLabel;
			progressBar.Interval = 100;
			progressBar.Location = new Point(20, 137);
			progressBar.Name = "progressBar";
			progressBar.NextTarm = 100;
			progressBar.Size = new Size(304, 32);
			progressBar.TabIndex = 4;
			// 
			// layoutLabel1
			// 
			layoutLabel1.BackColor = Color.White;
			layoutLabel1.BackColorType = ColorLabel.BackColorTypes.None;
			layoutLabel1.EmptyTextHeight = 23;
			layoutLabel1.ForeColor = Color.FromArgb(88, 37, 3);
			layoutLabel1.ForeColorType = ColorLabel.ForeColorTypes.None;
			layoutLabel1.Location = new Point(28, 47);
			layoutLabel1.Name = "layoutLabel1";
			layoutLabel1.Size = new Size(225, 64);
			layoutLabel1.Space = 5;
			layoutLabel1.TabIndex = 3;
			layoutLabel1.Text = "データを復元中です。\n\nこの処理は多少時間の掛かる場合があります。\n処理が完了するまでしばらくお待ちください。";
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)128);
			label11.Location = new Point(20, 13);
			label11.Name = "label11";
			label11.Size = new Size(197, 16);
			label11.TabIndex = 2;
			label11.Text = "データを復元しています ・・・";
			// 
			// restoringPanel
			// 
			restoringPanel.BackColor = Color.White;
			restoringPanel.BackgroundImage = (Image)resources.GetObject("restoringPanel.BackgroundImage");
			restoringPanel.BackgroundImageLayout = ImageLayout.None;
			restoringPanel.Controls.Add(progressFrame);
			restoringPanel.Controls.Add(titleLabel2);
			restoringPanel.Location = new Point(432, 12);
			restoringPanel.Name = "restoringPanel";
			restoringPanel.Size = new Size(407, 274);
			restoringPanel.TabIndex = 3;
			// 
			// titleLabel2
			// 
			titleLabel2.IsAvailable = false;
			titleLabel2.Location = new Point(31, 22);
			titleLabel2.Name = "titleLabel2";
			titleLabel2.Size = new Size(344, 26);
			titleLabel2.TabIndex = 2;
			titleLabel2.TabStop = false;
			titleLabel2.Text = "サロファクデータの復元";
			titleLabel2.TitleImage = Cloud.DaldeLor.Tool.Properties.Resources.KankyoIcon;
			// 
			// restoredPanel
			// 
			restoredPanel.BackColor = Color.White;
			restoredPanel.BackgroundImage = (Image)resources.GetObject("restoredPanel.BackgroundImage");
			restoredPanel.BackgroundImageLayout = ImageLayout.None;
			restoredPanel.Controls.Add(frame21);
			restoredPanel.Controls.Add(titleLabel3);
			restoredPanel.Location = new Point(10, 299);
			restoredPanel.Name = "restoredPanel";
			restoredPanel.Size = new Size(407, 274);
			restoredPanel.TabIndex = 4;
			// 
			// frame21
			// 
			frame21.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			frame21.BackColor = Color.White;
			frame21.BackgroundImage = (Image)resources.GetObject("frame21.BackgroundImage");
			frame21.BackgroundImageLayout = ImageLayout.None;
			frame21.Controls.Add(okeyButton);
			frame21.Controls.Add(label5);
			frame21.Location = new Point(29, 56);
			frame21.Name = "frame21";
			frame21.Size = new Size(346, 189);
			frame21.TabIndex = 102;
			// 
			// okeyButton
			// 
			okeyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okeyButton.ForeImage = null;
			okeyButton.Location = new Point(216, 131);
			okeyButton.Name = "okeyButton";
			okeyButton.Size = new Size(100, 32);
			okeyButton.TabIndex = 90;
			okeyButton.Text = "ＯＫ";
			okeyButton.Click += new EventHandler(okeyButton_Click);
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)128);
			label5.Location = new Point(20, 13);
			label5.Name = "label5";
			label5.Size = new Size(155, 16);
			label5.TabIndex = 2;
			label5.Text = "復元が完了しました。";
			// 
			// titleLabel3
			// 
			titleLabel3.IsAvailable = false;
			titleLabel3.Location = new Point(31, 22);
			titleLabel3.Name = "titleLabel3";
			titleLabel3.Size = new Size(344, 26);
			titleLabel3.TabIndex = 2;
			titleLabel3.TabStop = false;
			titleLabel3.Text = "サロファクデータの復元";
			titleLabel3.TitleImage = Cloud.DaldeLor.Tool.Properties.Resources.KankyoIcon;
			// 
			// backupingPanel
			// 
			backupingPanel.BackColor = Color.White;
			backupingPanel.BackgroundImage = (Image)resources.GetObject("backupingPanel.BackgroundImage");
			backupingPanel.BackgroundImageLayout = ImageLayout.None;
			backupingPanel.Controls.Add(frame23);
			backupingPanel.Controls.Add(title1);
			backupingPanel.Location = new Point(432, 299);
			backupingPanel.Name = "backupingPanel";
			backupingPanel.Size = new Size(407, 274);
			backupingPanel.TabIndex = 5;
			// 
			// frame23
			// 
			frame23.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			frame23.BackColor = Color.White;
			frame23.BackgroundImage = (Image)resources.GetObject("frame23.BackgroundImage");
			frame23.BackgroundImageLayout = ImageLayout.None;
			frame23.Controls.Add(label2);
			frame23.Controls.Add(progressBar2);
			frame23.Controls.Add(layoutLabel3);
			frame23.Controls.Add(label3);
			frame23.Location = new Point(29, 56);
			frame23.Name = "frame23";
			frame23.Size = new Size(346, 189);
			frame23.TabIndex = 102;
			// 
			// label2
			// 
			label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			label2.Location = new Point(224, 114);
			label2.Name = "label2";
			label2.Size = new Size(100, 12);
			label2.TabIndex = 5;
			label2.Text = "0 ％";
			label2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// progressBar2
			// 
			progressBar2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			progressBar2.CouplingLabel = label2;
			progressBar2.Interval = 100;
			progressBar2.Location = new Point(20, 137);
			progressBar2.Name = "progressBar2";
			progressBar2.NextTarm = 100;
			progressBar2.Size = new Size(304, 32);
			progressBar2.TabIndex = 4;
			// 
			// layoutLabel3
			// 
			layoutLabel3.BackColor = Color.White;
			layoutLabel3.BackColorType = ColorLabel.BackColorTypes.None;
			layoutLabel3.EmptyTextHeight = 23;
			layoutLabel3.ForeColor = Color.FromArgb(88, 37, 3);
			layoutLabel3.ForeColorType = ColorLabel.ForeColorTypes.None;
			layoutLabel3.Location = new Point(28, 47);
			layoutLabel3.Name = "layoutLabel3";
			layoutLabel3.Size = new Size(225, 64);
			layoutLabel3.Space = 5;
			layoutLabel3.TabIndex = 3;
			layoutLabel3.Text = "データをバックアップ中です。\n\nこの処理は多少時間の掛かる場合があります。\n処理が完了するまでしばらくお待ちください。";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)128);
			label3.Location = new Point(20, 13);
			label3.Name = "label3";
			label3.Size = new Size(236, 16);
			label3.TabIndex = 2;
			label3.Text = "データをバックアップしています ・・・";
			// 
			// title1
			// 
			title1.IsAvailable = false;
			title1.Location = new Point(31, 22);
			title1.Name = "title1";
			title1.Size = new Size(344, 26);
			title1.TabIndex = 2;
			title1.TabStop = false;
			title1.Text = "サロファクデータの復元（バックアップ）";
			title1.TitleImage = Cloud.DaldeLor.Tool.Properties.Resources.KankyoIcon;
			// 
			// RestoreForm
			// 
			AutoScaleDimensions = new SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(851, 585);
			Controls.Add(backupingPanel);
			Controls.Add(restoredPanel);
			Controls.Add(restoringPanel);
			Controls.Add(settingPanel);
			MinimumSize = new Size(200, 100);
			Name = "RestoreForm";
			Text = "【サロファクデータの復元】";
			((ISupportInitialize)settingPanel).EndInit();
			settingPanel.ResumeLayout(false);
			((ISupportInitialize)frame22).EndInit();
			frame22.ResumeLayout(false);
			frame22.PerformLayout();
			((ISupportInitialize)fileButtonSS).EndInit();
			((ISupportInitialize)restoreButton).EndInit();
			((ISupportInitialize)cancelButton).EndInit();
			((ISupportInitialize)titleLabel1).EndInit();
			((ISupportInitialize)progressFrame).EndInit();
			progressFrame.ResumeLayout(false);
			progressFrame.PerformLayout();
			((ISupportInitialize)restoringPanel).EndInit();
			restoringPanel.ResumeLayout(false);
			((ISupportInitialize)titleLabel2).EndInit();
			((ISupportInitialize)restoredPanel).EndInit();
			restoredPanel.ResumeLayout(false);
			((ISupportInitialize)frame21).EndInit();
			frame21.ResumeLayout(false);
			frame21.PerformLayout();
			((ISupportInitialize)okeyButton).EndInit();
			((ISupportInitialize)titleLabel3).EndInit();
			((ISupportInitialize)backupingPanel).EndInit();
			backupingPanel.ResumeLayout(false);
			((ISupportInitialize)frame23).EndInit();
			frame23.ResumeLayout(false);
			frame23.PerformLayout();
			((ISupportInitialize)title1).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// 交代で表示使うので位置を統一
		/// </summary>
		private void Initialize()
		{
			// The designer places the panels apart (for example 432,299); here all four get the
			// same point so they overlap and only visibility decides which one shows.
			PanelLocation = new Point(12, 12);
			settingPanel.Location = PanelLocation;
			backupingPanel.Location = PanelLocation;
			restoringPanel.Location = PanelLocation;
			restoredPanel.Location = PanelLocation;
			// The base size is set first; SetPanel(Setting) below then shrinks the form to
			// settingSize (436x284).
			Size = formBaseSize;

			SuspendLayout();
			// フォーム
			InitializeForm(Text);

			// 地図印を表示するかどうか
			bool isAvailable = ResourceManager.Option.IsExportAvailable();
			// The title icon follows the export option; restoreButton_Click refreshes it the same
			// way after the unlock dialog.
			titleLabel1.IsAvailable = isAvailable;
			titleLabel2.IsAvailable = isAvailable;
			titleLabel3.IsAvailable = isAvailable;
			title1.IsAvailable = isAvailable;

			// 画面設定
			SetPanel(PanelTypes.Setting);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// パネル表示切り替え
		/// </summary>
		/// <param name="panelType">出したいパネルの種類</param>
		private void SetPanel(PanelTypes panelType)
		{
			// Each case brings one panel to the front, hides the other three and resizes the form.
			// The setting panel uses 436x284 and every other panel uses 436x327.
			switch (panelType)
			{
				case PanelTypes.Setting:	// 設定画面
					BringToFront(settingPanel);
					settingPanel.Visible = true;
					backupingPanel.Visible = false;
					restoringPanel.Visible = false;
					restoredPanel.Visible = false;
					Size = settingSize;
					break;
				case PanelTypes.Backuping:	// バックアップ中画面
					BringToFront(backupingPanel);
					backupingPanel.Visible = true;
					restoringPanel.Visible = false;
					settingPanel.Visible = false;
					restoredPanel.Visible = false;
					Size = formBaseSize;
					break;
				case PanelTypes.Restoring:	// 設定データ取り込み中画面
					BringToFront(restoringPanel);
					restoringPanel.Visible = true;
					backupingPanel.Visible = false;
					settingPanel.Visible = false;
					restoredPanel.Visible = false;
					Size = formBaseSize;
					break;
				case PanelTypes.Restored:	// 設定データ取り込み完了
					BringToFront(restoredPanel);
					restoredPanel.Visible = true;
					backupingPanel.Visible = false;
					settingPanel.Visible = false;
					restoringPanel.Visible = false;
					Size = formBaseSize;
					break;
			}
			// The restore and backup work runs synchronously on the UI thread, so pending messages
			// are pumped here to paint the panel switch before that work continues.
			Application.DoEvents();
		}

		/// <summary>
		/// 閉じるボタン クリックイベント
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント</param>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			//設定データ取り込み終了
			Close();
		}
	
		/// <summary>
		/// ＯＫボタン クリックイベント
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント</param>
		private void okeyButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// 取込ボタン クリックイベント
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント</param>
		private void restoreButton_Click(object sender, EventArgs e)
		{
			// 地図印
			if (!ResourceManager.Option.IsExportAvailable())
			{
				// While export is unavailable, the button only shows the unlock dialog and
				// refreshes the icons. It then returns without restoring, so the user must press
				// it again. EndInitialize sits in finally so it always pairs with BeginInitialize.
				BeginInitialize();
				try
				{
					OptionLockForm f = new OptionLockForm("EXP");
					f.ShowDialog();
					// 地図印を表示するかどうか
					bool isAvailable = ResourceManager.Option.IsExportAvailable();
					titleLabel1.IsAvailable = isAvailable;
					titleLabel2.IsAvailable = isAvailable;
					titleLabel3.IsAvailable = isAvailable;
					title1.IsAvailable = isAvailable;
				}
				finally
				{
					EndInitialize();
				}
				return;
			}

			// ファイル名
			if (filePathTextBox.Text == "")
			{
				MessageForm.ShowInfo("取み込む復元ファイルを選択してください。");
				return;
			}

			// 復元データをチェックして元ファイル名を取得
			string restoreFileName = filePathTextBox.Text;
			byte[] header = null;

			// A CryptographicException means the content is not a valid restore file. Any other
			// exception, such as a missing or locked file, is reported as unreadable. Both are
			// logged only at debug level.
			try
			{
				header = CryptoUtil.DecryptFileHeader(restoreFileName);
			}
			catch (CryptographicException ex)
			{
				logger.Debug(ex);

				MessageForm.ShowWarning("ファイルのデータ形式が不正です。\r\n\r\nこのファイルで\r\n復元することはできません。");
				return;
			}
			catch (Exception ex)
			{
				logger.Debug(ex);

				MessageForm.ShowWarning("ファイルを読み込めませんでした。");
				return;
			}

			// ヘッダ情報を取得
			BackupHeader hd = new BackupHeader();
			hd.SetHesder(header);

			// The decrypted header must carry the expected identifier and kind. A mismatch gets
			// the same invalid-format warning as a decryption failure.
			if (hd.Id != "CLOUD" || hd.Kind != "BAK")
			{
				MessageForm.ShowWarning("ファイルのデータ形式が不正です。\r\n\r\nこのファイルで\r\n復元することはできません。");
				return;
			}

			// 店舗確認
			if (hd.ShopCode != ResourceManager.Shop.Code)
			{
				MessageForm.ShowWarning("他の店舗データで\r\n復元することはできません。");
				return;
			}

			// サーバーにつないで、起動中のクライアント数を取得する
			// ※ 復元を実行すると、起動中のクライアントはライセンスエラー（強制終了）となるため注意を促す
			BackupRestoreDao dao = BackupRestoreDao.Create();
			// A positive session count asks the user to confirm. It also changes the first words
			// of the backup question below.
			int sessionCnt = dao.GetSessionCount();

			if (sessionCnt > 0)
			{
				DialogResult question = MessageForm.ShowQuestion("データの復元処理を実行すると、\r\n他でログイン中のサロンファクトリーは\r\nライセンスエラー（強制終了）\r\nとなりますので、あらかじめ\r\nログアウトしておくことをお勧めします。\r\n\r\n処理を続けますか？");
				if (question != DialogResult.Yes)
				{
					//設定データ取り込み終了
					return;
				}
			}

			// データ復元の処理をする前にバックアップを取る
			DialogResult answer = MessageForm.ShowQuestion((sessionCnt > 0 ? "この" : "データの復元") + "処理を実行すると、\r\n現在の店舗データは削除されます。\r\n\r\n処理を実行する前に、\r\n現在の店舗データのバックアップを\r\n取りますか？");
			// Answering No skips the backup and continues; only a failed or cancelled backup
			// aborts the restore.
			if (answer == DialogResult.Yes)
			{
				if (!GetBackup(restoreFileName))
				{
					MessageForm.ShowWarning("データの復元処理を中止しました。");
					SetPanel(PanelTypes.Setting);
					return;
				}
			}

			// 処理開始
			DialogResult confirm = MessageForm.ShowQuestion("データの復元処理を実行します。\r\nよろしいですか？");
			if (confirm != DialogResult.Yes)
			{
				SetPanel(PanelTypes.Setting);
				return;
			}

			// A fresh key is created for each restore and sent with the upload.
			string filekey = CryptoUtil.CreateFileKey();

			// 処理開始
			progressBar.Interval = 1500;
			// The bar moves in stages. It covers 0–5 while the work folder is ensured, 5–95 during
			// the copy and upload, and stops at 100 on success.
			progressBar.Start(0, 5);
			SetPanel(PanelTypes.Restoring);

			// ディレクトリなかったら作成
			if (!Directory.Exists(Application.StartupPath + @"\work"))
			{
				Directory.CreateDirectory(Application.StartupPath + @"\work");
			}

			progressBar.Start(5, 95);

			// テンポラリにコピー
			File.Copy(restoreFileName, tempFileName, true);

			// チェックサムのための文字列取得
			StreamReader sr = new StreamReader(tempFileName, EncodingKind.ShiftJIS.GetEncoding());

			string buf = "";
			if (sr.Peek() > -1)
			{
				buf = sr.ReadToEnd();
			}

			sr.Close();

			// 復元データ本体を取り込む
			dao.RestoreUpload(tempFileName, filekey, CryptoUtil.GetMD5Hash(buf));

			// The temporary copy is removed before the error check, so it does not stay after a
			// failed upload.
			File.Delete(tempFileName);

			if (dao.IsError())
			{
				progressBar.Stop();

				logger.Error("データの送信に失敗しました。");

				MessageForm.ShowWarning("データの復元に失敗しました。");
				SetPanel(PanelTypes.Setting);
				return;
			}

			// 処理終了
			progressBar.Stop(100);
			// Gives the bar a moment at 100 % before the finished panel replaces it.
			Thread.Sleep(100);

			SetPanel(PanelTypes.Restored);
		}

		/// <summary>
		/// ファイル選択ボタン クリックイベント
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント</param>
		private void fileButtonSS_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();

			// ファイル取得ダイアログ設定
			dlg.InitialDirectory = ResourceManager.UserConfig.Backup.BackupFolder;		// バックアップファイル格納先
			dlg.Filter = "すべてのファイル|*.*|復元ファイル|*.sfd";							// 取込可能なファイル（.*, .sfd
			// FilterIndex is 1-based, so 2 preselects the restore-file filter rather than all
			// files.
			dlg.FilterIndex = 2;
			dlg.RestoreDirectory = true;
			dlg.ShowHelp = true;
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			dlg.AddExtension = true;
			dlg.Title = "復元ファイルの選択";

			// 設定データファイル選択ダイアログの表示 ？
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				dlg.Dispose();
				return;
			}

			filePathTextBox.Text = dlg.FileName;

			dlg.Dispose();

		}


		#region バックアップ

		/// <summary>復元作業用のファイル名</summary>
        const string TEMP_FILE_NAME = "rstr.sfd";
		/// <summary>バックアップ途中のファイル名</summary>
        static readonly string TEMP_BAK_FILE_NAME = Application.StartupPath + "\\work\\backup.sfd";


		/// <summary>
		/// バックアップ取得
		/// </summary>
		/// <returns>バックアップ取得の成功／失敗</returns>
		private bool GetBackup(string restoreFileName)
		{
			string backupFolder = ResourceManager.UserConfig.Backup.BackupFolder;

			// A missing configured folder is handled in one of two ways. If it is not the default
			// backup folder under the startup path, the user picks a new one, which is saved to
			// the user config. The default folder is simply created.
			if (!Directory.Exists(backupFolder))
			{
				if (backupFolder != Application.StartupPath + @"\backup")
				{
					FolderBrowserDialog dlg = new FolderBrowserDialog();
					dlg.Description = "設定されているバックアップファイルの保存先\r\n" + backupFolder + "\r\nが見つかりません。保存先を設定し直してください。";

					// 設定データファイル選択ダイアログ
					if (dlg.ShowDialog() != DialogResult.OK)
					{
						// キャンセルされた場合は終了
						dlg.Dispose();
						// Cancelling returns before the backup panel is shown; the caller then
						// warns and returns to the setting panel.
						return false;
					}

					ResourceManager.UserConfig.Backup.BackupFolder = dlg.SelectedPath;
					dlg.Dispose();
					ResourceManager.SaveUserConfig();
					backupFolder = ResourceManager.UserConfig.Backup.BackupFolder;
				}
				else
				{
					Directory.CreateDirectory(backupFolder);
				}
			}

			// 処理開始
			progressBar2.Interval = 500;
			progressBar2.Start(0, 5);
			SetPanel(PanelTypes.Backuping);

			// ディレクトリなかったら作成
			if (!Directory.Exists(Application.StartupPath + @"\work"))
			{
				Directory.CreateDirectory(Application.StartupPath + @"\work");
			}

			// Backup downloads into TEMP_BAK_FILE_NAME inside the work folder created just above.
			progressBar2.Start(5, 90);

			// バックアップ取得
			bool isBackup = Backup();

			// 処理終了
			if (!isBackup)
			{
				progressBar2.Stop();

				MessageForm.ShowWarning("バックアップに失敗しました。");
				SetPanel(PanelTypes.Setting);
				return false;
			}

			//最終バックアップ日設定
			progressBar2.Start(90, 95);

			// The backup file name comes from the last server time, for example
			// daldelor_data_20240105_093000 plus the backup extension.
			string fileName = ResourceManager.CommunicationController.LastServerDateTime.ToString("yyyyMMdd_HHmmss");

			// The backup file name uses the last server time formatted as yyyyMMdd_HHmmss, plus
			// the extension from BackupInfo.
			string backupFile = backupFolder + @"\daldelor_data_" + fileName + new BackupInfo().FileExtension;

			// 復元ファイルとバックアップ取得ファイルが同じ場合はストップ
			// ファイル名が重複することは、まずはないはずなので、別のエラーとして扱う
			if (backupFile == restoreFileName)
			{
				progressBar2.Stop();

				MessageForm.ShowWarning("バックアップに失敗しました。");
				SetPanel(PanelTypes.Setting);
				return false;
			}

			// テンプレートファイルをコピーして、テンプレートファイルは削除
			// 再度設定
			if (!TempMove(backupFile))
			{
				SetPanel(PanelTypes.Setting);
				return false;
			}

			// 処理終了
			progressBar2.Stop(100);
			Thread.Sleep(100);

			return true;
		}

		/// <summary>
		/// バックアップファイル取得
		/// </summary>
		/// <returns>バックアップデータの取得：成功／失敗（true／false）</returns>
		public bool Backup()
		{
			BackupRestoreDao dao = BackupRestoreDao.Create();

			// The backup is downloaded into the work folder that GetBackup prepared.
			BackupInfo backupInfo = dao.BackupDownload(TEMP_BAK_FILE_NAME);

			if (dao.IsError())
			{
				// SearchError reports errors it recognises; only when it returns false is the
				// generic unexpected-error message shown.
				if (!ToolFormBase.SearchError(dao))
				{
					DaldeLorCommon.MessageError("予期せぬエラーが発生しました。");
				}

				// A DAO error and a null result are treated alike as a failed backup.
				backupInfo = null;
			}

			if (backupInfo == null)
			{
				logger.Debug("バックアップに失敗しました。");
				return false;
			}

			// BackupUserDispose is called only after a successful download, with the BackupInfo it
			// returned.
			dao.BackupUserDispose(backupInfo);

			return true;
		}

		/// <summary>
		/// バックアップファイルを指定のファイルにコピー
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		/// <returns>コピーの成功／失敗</returns>
		public bool TempMove(string fileName)
		{
			bool copied = false;

			try
			{
				// The copy overwrites an existing file with the same name. An IOException, for
				// example when another process holds the target, stops the bar, logs the error and
				// warns, and the method returns false.
				File.Copy(TEMP_BAK_FILE_NAME, fileName, true);

				copied = true;
			}
			catch (IOException ex)
			{
				progressBar2.Stop();

				string message = "ファイルを書き込めませんでした。";
				logger.Error(message, ex);

				MessageForm.ShowWarning(message + "\r\n\r\n別のプロセスで使用している場合は、\r\n一旦閉じてから 再度行ってください。");

				copied = false;
			}

			// The work file is deleted after both a successful copy and a caught IOException, so
			// the next backup starts from an empty slot.
			File.Delete(TEMP_BAK_FILE_NAME);
			logger.Debug("テンプレートファイルを削除しました。");

			return copied;
		}

		#endregion
	}
}
