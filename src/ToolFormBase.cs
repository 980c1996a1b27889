using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Cloud.DaldeLor.Client.Controls;
using Cloud.DaldeLor.Client.Data.DAO;
using Cloud.DaldeLor.Client.Forms;
using Cloud.DaldeLor.Common.Sys;

namespace Cloud.DaldeLor.Tool
{
    /// <summary>
    /// ツールの画面の基底クラス
    /// </summary>
    public class ToolFormBase : FormBase
    {
        /// <summary>ヘルプページのファイル名</summary>
        private const string HELP_FILE_NAME = "help.html";

        /// <summary>
        /// 画面の業務種別
        /// </summary>
        public enum FormKinds
        {
            CustomerImp,
        }

        /// <summary>
        /// 画面を初期化します（タイトルはそのまま）。
        /// </summary>
        protected void InitializeForm()
        {
            InitializeForm(this.Text);
        }

        /// <summary>
        /// 業務名をタイトルに付けて画面を初期化します。
        /// </summary>
        protected void InitializeForm(string text, FormKinds kind)
        {
            InitializeForm(kind == FormKinds.CustomerImp ? "【顧客一括登録】" + text : text);
        }

        /// <summary>
        /// DAOのエラーを表示し、初期化エラーとします。エラーの場合は true。
        /// </summary>
        protected bool CheckInitializeError(IDao dao)
        {
            if (!dao.IsError())
            {
                return false;
            }
            if (!SearchError(dao))
            {
                DaldeLorCommon.MessageError("予期せぬエラーが発生しました。");
            }
            this.isInitializeError = true;
            return true;
        }

        /// <summary>
        /// DAOにエラーメッセージがあれば表示して true を返します。
        /// </summary>
        public static bool SearchError(IDao dao)
        {
            if (string.IsNullOrEmpty(dao.ErrorMessage))
            {
                return false;
            }
            MessageForm.ShowWarning(dao.ErrorMessage);
            return true;
        }

        /// <summary>
        /// 一覧の共通の見た目を設定します。
        /// </summary>
        public static void InitializeSpread(FpSpread spread)
        {
            spread.BackColor = Color.White;
            spread.Font = new Font("MS UI Gothic", 9F);
        }

        /// <summary>
        /// プログラムと一緒に配置したヘルプページを開きます。
        /// </summary>
        public static void ShowHelp()
        {
            string path = Path.Combine(Application.StartupPath, HELP_FILE_NAME);
            try
            {
                if (!File.Exists(path))
                {
                    throw new FileNotFoundException(path);
                }
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
            catch (Exception)
            {
                MessageForm.ShowWarning("ヘルプを表示できませんでした。\r\n\r\n" + path);
            }
        }
    }
}
