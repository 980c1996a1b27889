/*
 * Lets the user pick a file to import and its encoding, delimiter and quotation settings, starting
 * from the values saved in ToolConfig.CustomerImp. Next checks the path and hashes the file
 * contents with MD5 into FileHash. It then sets FilePath, writes the chosen settings back to
 * ToolConfig, sets nextFormType to Arrange and closes with OK. Close sets nextFormType to None and
 * closes with Cancel. FilePath and FileHash are only set on the OK path.
 */
namespace Cloud.DaldeLor.Tool.CustomerImps
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    using Cloud.DaldeLor.Client.Controls;
    using Cloud.DaldeLor.Common.Types;
    using static Cloud.DaldeLor.Client.Sys.ResourceManager;

    /// <summary>
    /// 取り込むファイルの選択画面
    /// </summary>
    public class SelectFileForm : CustomerImpFormBase
    {
        private Cloud.DaldeLor.Client.Controls.Frame frame1;
        private Cloud.DaldeLor.Client.Controls.Title title1;
        private Cloud.DaldeLor.Client.Controls.HelpButton helpButton1;
        private System.Windows.Forms.Label fileLabel;
        private Cloud.DaldeLor.Client.Controls.LimitTextBox filePathTextBox;
        private Cloud.DaldeLor.Client.Controls.ButtonSS fileButtonSS;
        private System.Windows.Forms.Label encodingLabel;
        private System.Windows.Forms.ComboBox encodingComboBox;
        private System.Windows.Forms.Label punctuationLabel;
        private System.Windows.Forms.ComboBox punctuationComboBox;
        private System.Windows.Forms.Label quotationLabel;
        private System.Windows.Forms.ComboBox quotationComboBox;
        private Cloud.DaldeLor.Client.Controls.Button nextButton;
        private Cloud.DaldeLor.Client.Controls.Button closeButton;

        public SelectFileForm()
        {
            this.InitializeComponent();
            this.InitializeForm(this.Text, FormKinds.CustomerImp);

            // Each combo box gets two KindBase items, shown by their Name property as set in
            // InitializeComponent.
            this.encodingComboBox.Items.AddRange(new object[] { EncodingKind.ShiftJIS, EncodingKind.UTF8 });
            this.punctuationComboBox.Items.AddRange(new object[] { PunctuationKind.Comma, PunctuationKind.Tab });
            this.quotationComboBox.Items.AddRange(new object[] { QuotationKind.DoubleQuote, QuotationKind.None });
            // These calls must come after AddRange, because Select searches only the items already
            // in the box; if the saved kind matches no item, the selection stays as it was.
            Select(this.encodingComboBox, ToolConfig.CustomerImp.EncodingKind);
            Select(this.punctuationComboBox, ToolConfig.CustomerImp.PunctuationKind);
            Select(this.quotationComboBox, ToolConfig.CustomerImp.QuotationKind);
        }

        /// <summary>取り込むファイルのパス</summary>
        public string FilePath { get; private set; } = "";

        /// <summary>取り込むファイルの内容のハッシュ（ファイルが編集されたかどうかの判定用）</summary>
        public string FileHash { get; private set; } = "";

        /// <summary>
        /// Compares each item's Kind with kind and does not stop at a match, so if two items shared
        /// a Kind, the last one would end up selected.
        /// </summary>
        private static void Select(ComboBox comboBox, int kind)
        {
            foreach (KindBase item in comboBox.Items)
            {
                if (item.Kind == kind)
                {
                    comboBox.SelectedItem = item;
                }
            }
        }

        private void fileButtonSS_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The first filter entry matches .csv and .txt files; the second matches every
                // file.
                dlg.Filter = "CSVファイル|*.csv;*.txt|すべてのファイル|*.*";
                dlg.Title = "取り込むファイルの選択";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // This only fills the text box; the path is checked and kept only when Next is
                    // clicked.
                    this.filePathTextBox.Text = dlg.FileName;
                }
            }
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            // Trim makes a path made only of spaces count as empty.
            string filePath = this.filePathTextBox.Text.Trim();
            if (filePath == "")
            {
                MessageForm.ShowWarning("取り込むファイルを選択してください。");
                return;
            }
            // File.Exists also returns false for a directory path.
            if (!File.Exists(filePath))
            {
                MessageForm.ShowWarning("ファイルがありません。");
                return;
            }

            try
            {
                // The whole file is read into memory and hashed. BitConverter.ToString writes each
                // byte as two uppercase hex digits separated by hyphens, so the bytes 0x0A and
                // 0xFF give "0A-FF".
                using (MD5 md5 = MD5.Create())
                {
                    this.FileHash = BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(filePath)));
                }
            }
            catch (IOException)
            {
                MessageForm.ShowWarning("ファイルを読み込めませんでした。");
                return;
            }
            // FilePath is set only after the hash has succeeded, so both properties describe the
            // same file.
            this.FilePath = filePath;

            ToolConfig.CustomerImp.EncodingKind = ((KindBase)this.encodingComboBox.SelectedItem).Kind;
            ToolConfig.CustomerImp.PunctuationKind = ((KindBase)this.punctuationComboBox.SelectedItem).Kind;
            ToolConfig.CustomerImp.QuotationKind = ((KindBase)this.quotationComboBox.SelectedItem).Kind;

            // nextFormType is a field of the base form; Arrange names the screen that follows this
            // one.
            this.nextFormType = FormType.Arrange;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // None means there is no following screen.
            this.nextFormType = FormType.None;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void helpButton1_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void InitializeComponent()
        {
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.title1 = new Cloud.DaldeLor.Client.Controls.Title();
            this.helpButton1 = new Cloud.DaldeLor.Client.Controls.HelpButton();
            this.fileLabel = new System.Windows.Forms.Label();
            this.filePathTextBox = new Cloud.DaldeLor.Client.Controls.LimitTextBox();
            this.fileButtonSS = new Cloud.DaldeLor.Client.Controls.ButtonSS();
            this.encodingLabel = new System.Windows.Forms.Label();
            this.encodingComboBox = new System.Windows.Forms.ComboBox();
            this.punctuationLabel = new System.Windows.Forms.Label();
            this.punctuationComboBox = new System.Windows.Forms.ComboBox();
            this.quotationLabel = new System.Windows.Forms.Label();
            this.quotationComboBox = new System.Windows.Forms.ComboBox();
            this.nextButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.closeButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.SuspendLayout();
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(30, 20);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(300, 22);
            this.title1.Text = "取り込むファイルの選択";
            this.title1.TitleImage = global::Cloud.DaldeLor.Tool.Properties.Resources.CustomerIcon;
            // 
            // helpButton1
            // 
            this.helpButton1.Location = new System.Drawing.Point(420, 20);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(26, 26);
            this.helpButton1.Click += new System.EventHandler(this.helpButton1_Click);
            // 
            // fileLabel
            // 
            this.fileLabel.AutoSize = true;
            this.fileLabel.Location = new System.Drawing.Point(30, 66);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Text = "ファイル";
            // 
            // filePathTextBox
            // 
            this.filePathTextBox.Location = new System.Drawing.Point(110, 63);
            this.filePathTextBox.Name = "filePathTextBox";
            this.filePathTextBox.Size = new System.Drawing.Size(250, 19);
            this.filePathTextBox.TabIndex = 1;
            // 
            // fileButtonSS
            // 
            this.fileButtonSS.Location = new System.Drawing.Point(366, 62);
            this.fileButtonSS.Name = "fileButtonSS";
            this.fileButtonSS.Size = new System.Drawing.Size(80, 20);
            this.fileButtonSS.TabIndex = 2;
            this.fileButtonSS.Text = "ファイルの選択";
            this.fileButtonSS.Click += new System.EventHandler(this.fileButtonSS_Click);
            // 
            // encodingLabel
            // 
            this.encodingLabel.AutoSize = true;
            this.encodingLabel.Location = new System.Drawing.Point(30, 100);
            this.encodingLabel.Name = "encodingLabel";
            this.encodingLabel.Text = "文字コード";
            // 
            // encodingComboBox
            // 
            this.encodingComboBox.DisplayMember = "Name";
            this.encodingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.encodingComboBox.Location = new System.Drawing.Point(110, 97);
            this.encodingComboBox.Name = "encodingComboBox";
            this.encodingComboBox.Size = new System.Drawing.Size(180, 20);
            this.encodingComboBox.TabIndex = 3;
            // 
            // punctuationLabel
            // 
            this.punctuationLabel.AutoSize = true;
            this.punctuationLabel.Location = new System.Drawing.Point(30, 130);
            this.punctuationLabel.Name = "punctuationLabel";
            this.punctuationLabel.Text = "区切り文字";
            // 
            // punctuationComboBox
            // 
            this.punctuationComboBox.DisplayMember = "Name";
            this.punctuationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.punctuationComboBox.Location = new System.Drawing.Point(110, 127);
            this.punctuationComboBox.Name = "punctuationComboBox";
            this.punctuationComboBox.Size = new System.Drawing.Size(180, 20);
            this.punctuationComboBox.TabIndex = 4;
            // 
            // quotationLabel
            // 
            this.quotationLabel.AutoSize = true;
            this.quotationLabel.Location = new System.Drawing.Point(30, 160);
            this.quotationLabel.Name = "quotationLabel";
            this.quotationLabel.Text = "引用符";
            // 
            // quotationComboBox
            // 
            this.quotationComboBox.DisplayMember = "Name";
            this.quotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.quotationComboBox.Location = new System.Drawing.Point(110, 157);
            this.quotationComboBox.Name = "quotationComboBox";
            this.quotationComboBox.Size = new System.Drawing.Size(180, 20);
            this.quotationComboBox.TabIndex = 5;
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(280, 200);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(80, 32);
            this.nextButton.TabIndex = 6;
            this.nextButton.Text = "次へ";
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(366, 200);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 32);
            this.closeButton.TabIndex = 7;
            this.closeButton.Text = "閉じる";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // frame1
            // 
            this.frame1.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.title1, this.helpButton1, this.fileLabel, this.filePathTextBox, this.fileButtonSS,
                this.encodingLabel, this.encodingComboBox, this.punctuationLabel, this.punctuationComboBox,
                this.quotationLabel, this.quotationComboBox, this.nextButton, this.closeButton });
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(470, 250);
            // 
            // SelectFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 272);
            this.Controls.Add(this.frame1);
            this.Name = "SelectFileForm";
            this.Text = "ファイル選択";
            this.ResumeLayout(false);
        }
    }
}
