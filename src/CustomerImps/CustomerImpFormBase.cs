/*
 * Serves as the base for the customer import step forms, giving each one a NextFormType that the
 * driving form reads after the dialog closes to choose the next step. Its static helpers open the
 * import file with the encoding from ToolConfig.CustomerImp and read CSV records. When something
 * fails they log the exception, show a warning and return null instead of throwing, so every
 * caller has to check for null.
 */
namespace Cloud.DaldeLor.Tool.CustomerImps
{
    using System;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Drawing;
    using System.IO;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    using log4net;
    using Microsoft.VisualBasic.FileIO;

    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using FarPoint.Win.Spread.Model;

    using Cloud.DaldeLor.Client.Controls;
    using Cloud.DaldeLor.Client.Data;
    using Cloud.DaldeLor.Client.Data.DAO;
    using Cloud.DaldeLor.Client.Data.DTO;
    using static Cloud.DaldeLor.Client.Sys.ResourceManager;
    using Cloud.DaldeLor.Common;
    using Cloud.DaldeLor.Common.Types;
    using Cloud.DaldeLor.Common.Util;

    using CustomerImpHistoryDto = Client.Data.DTO.CustomerImpHistory;

    /// <summary>
    /// 画面一覧に関する固定情報を設定する
    /// </summary>
    public class CustomerImpFormBase : ToolFormBase
    {
        private IContainer components = null;

        /// <summary>
        /// Set by derived forms before they close and exposed read-only through NextFormType, so
        /// the main form can decide which dialog to show next.
        /// </summary>
        protected FormType nextFormType;

        /// <summary>
        /// ロガーを取得する
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CustomerImpFormBase";
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomerImpFormBase()
        {
            // InitializeComponent has to run first because it creates the components container
            // that Dispose later releases.
            this.InitializeComponent();
            this.Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            this.SuspendLayout();
            // 
            // CustomerImpFormBase
            //

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region properties ************************************************************

        public FormType NextFormType
        {
            get { return nextFormType; }
        }

        #endregion

        #region メソッド ************************************************************

        /// <summary>
        /// Opens filePath as text with the configured import encoding. If opening fails, it logs
        /// the error, warns the user and returns null. The caller owns the returned reader and must
        /// dispose it.
        /// </summary>
        public static StreamReader GetStreamReader(string filePath)
        {
            StreamReader streamReader = null;
            try
            {
                // DirectoryNotFoundException derives from IOException, so it has to be caught
                // first to get its own message. A missing file in an existing folder throws
                // FileNotFoundException and therefore gets the IOException message.
                streamReader = new StreamReader(filePath, ToolConfig.CustomerImp.GetEncodingKind().GetEncoding());
            }
            catch (DirectoryNotFoundException directoryNotFoundException)
            {
                String message = "ファイルがありません。";
                logger.Error(message, directoryNotFoundException);
                MessageForm.ShowWarning(message);
            }
            catch (IOException ioe)
            {
                String message = "ファイルを読み込めませんでした。";
                logger.Error(message, ioe);
                MessageForm.ShowWarning(message + "\r\n\r\n別のプロセスで使用している場合は、" +
                                         "\r\n一旦閉じてから 再度行ってください。");
            }
            catch (System.Exception e)
            {
                String message = "ファイルを読み込めませんでした。";
                logger.Error(message, e);
                MessageForm.ShowWarning(message);
            }
            return streamReader;
        }

        /// <summary>
        /// Follows the same pattern as GetStreamReader but returns a TextFieldParser. No delimiter
        /// or quote settings are made here, so callers configure the parser before calling
        /// ReadFields.
        /// </summary>
        public static TextFieldParser GetTextFieldParser(string filePath)
        {
            TextFieldParser textFieldParser = null;
            try
            {
                textFieldParser = new TextFieldParser(filePath, ToolConfig.CustomerImp.GetEncodingKind().GetEncoding());
            }
            catch (DirectoryNotFoundException directoryNotFoundException)
            {
                String message = "ファイルがありません。";
                logger.Error(message, directoryNotFoundException);
                MessageForm.ShowWarning(message);
            }
            catch (IOException ioe)
            {
                String message = "ファイルを読み込めませんでした。";
                logger.Error(message, ioe);
                MessageForm.ShowWarning(message + "\r\n\r\n別のプロセスで使用している場合は、" +
                                         "\r\n一旦閉じてから 再度行ってください。");
            }
            catch (System.Exception e)
            {
                String message = "ファイルを読み込めませんでした。";
                logger.Error(message, e);
                MessageForm.ShowWarning(message);
            }
            return textFieldParser;
        }

        /// <summary>
        /// Reads the next record. It returns null both at end of data, which is TextFieldParser's
        /// own behaviour, and after a MalformedLineException, so a null alone does not say which of
        /// the two happened. Other exceptions are not caught here.
        /// </summary>
        public static string[] ReadFields(TextFieldParser parser)
        {
            string[] line = null;
            try
            {
                line = parser.ReadFields();
            }
            catch (MalformedLineException malformedLineException)
            {
                String message = "取り込みデータを解析できません。";
                logger.Error(message, malformedLineException);
                // The warning includes the failing line number taken from the exception and points
                // the user to the encoding setting.
                MessageForm.ShowWarning(message + 
                                        "\r\n\r\n（エラー：\u3000" + malformedLineException.LineNumber + 
                                        " 行目）\r\n\r\n" + 
                                        "エンコード設定を確認してください。\r\n");
            }
            return line;
        }
        #endregion
    }
}
