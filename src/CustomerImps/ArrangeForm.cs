/*
 * Lets the user choose which fields of the import file feed each import item, with the file's
 * first record as a sample. The constructor opens the file through CheckCountForm.OpenParser, so
 * the same delimiter and quote settings apply, and reads one record into sampleData; if nothing
 * can be read it ends with Abort. ShowItems builds one row per import setting. Each row's setting
 * button opens FieldSettingForm on that setting and the sample, and the rows are rebuilt when it
 * returns OK. The navigation buttons only set nextFormType and DialogResult, then close.
 */
namespace Cloud.DaldeLor.Tool.CustomerImps
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Microsoft.VisualBasic.FileIO;

    using Cloud.DaldeLor.Client.Controls;
    using static Cloud.DaldeLor.Client.Sys.ResourceManager;

    using _ImpSetting = Cloud.DaldeLor.Client.Sys.ToolConfig._CustomerImp._ImpSetting;

    /// <summary>
    /// 項目振分画面：ファイルのどのフィールドをどの項目に取り込むかを設定します。
    /// </summary>
    public class ArrangeForm : CustomerImpFormBase
    {
        private Cloud.DaldeLor.Client.Controls.Frame frame1;
        private Cloud.DaldeLor.Client.Controls.Title title1;
        private Cloud.DaldeLor.Client.Controls.HelpButton helpButton1;
        private System.Windows.Forms.Label filePathLabel;
        private System.Windows.Forms.Panel itemPanel;
        private Cloud.DaldeLor.Client.Controls.Button backButton;
        private Cloud.DaldeLor.Client.Controls.Button nextButton;
        private Cloud.DaldeLor.Client.Controls.Button closeButton;

        /// <summary>ファイルの先頭レコード（振分けの見本）</summary>
        private CustomerImpData sampleData;

        public ArrangeForm(string filePath)
        {
            this.InitializeComponent();
            this.InitializeForm(this.Text, FormKinds.CustomerImp);
            this.filePathLabel.Text = filePath;

            // 見本として先頭レコードを読む。読めない場合はファイル選択に戻る
            string[] fields = null;
            // OpenParser returns null when the file can't be opened; fields then stays null and
            // the form falls back below.
            TextFieldParser parser = CheckCountForm.OpenParser(filePath);
            if (parser != null)
            {
                using (parser)
                {
                    // A file with no records shows a warning here and also leaves fields null.
                    if (parser.EndOfData)
                    {
                        MessageForm.ShowWarning("取り込むデータがありません。");
                    }
                    else
                    {
                        fields = ReadFields(parser);
                    }
                }
            }
            if (fields == null)
            {
                // The constructor returns before ShowItems, so in this case itemPanel stays empty.
                this.nextFormType = FormType.SelectFile;
                this.DialogResult = DialogResult.Abort;
                return;
            }
            // The sample is record number 1, and its raw text is rebuilt by joining the fields
            // with commas, whatever delimiter the file uses.
            this.sampleData = new CustomerImpData(1, string.Join(",", fields), fields);

            this.ShowItems();
        }

        /// <summary>
        /// 取り込み項目と、その割当てデータ（見本）を一覧表示します。
        /// </summary>
        private void ShowItems()
        {
            this.itemPanel.SuspendLayout();
            // Rows are cleared and rebuilt from scratch, so calling this again after a setting
            // changes refreshes every row; each row sits 28 pixels below the one before it.
            this.itemPanel.Controls.Clear();
            int top = 0;
            foreach (_ImpSetting impSetting in ToolConfig.CustomerImp.ImpSettingList.Values)
            {
                Label nameLabel = new Label();
                nameLabel.AutoSize = false;
                nameLabel.Location = new Point(0, top + 4);
                nameLabel.Size = new Size(100, 16);
                nameLabel.Text = impSetting.GetSettingNames(0)[0];

                SelectableLabel dataLabel = new SelectableLabel();
                dataLabel.Location = new Point(105, top + 4);
                dataLabel.Size = new Size(430, 16);
                dataLabel.Name = "dataLabel" + impSetting.Id;
                dataLabel.Text = this.GetAssignedText(impSetting);

                ButtonSS settingButton = new ButtonSS();
                settingButton.Location = new Point(540, top);
                settingButton.Size = new Size(50, 22);
                settingButton.Name = "settingButton" + impSetting.Id;
                settingButton.Text = "設定";
                // The Tag carries the setting Id, which settingButton_Click uses as the key back
                // into ImpSettingList.
                settingButton.Tag = impSetting.Id;
                settingButton.Click += new EventHandler(this.settingButton_Click);

                this.itemPanel.Controls.AddRange(new Control[] { nameLabel, dataLabel, settingButton });
                top += 28;
            }
            this.itemPanel.ResumeLayout(false);
        }

        /// <summary>
        /// 項目に割り当てた見本のデータを返します。
        /// </summary>
        private string GetAssignedText(_ImpSetting impSetting)
        {
            // Items that take no fields show their long explanation instead of sample data.
            if (impSetting.ImpDataType.FieldCount == 0)
            {
                return impSetting.ImpDataType.ExplanationLong;
            }
            List<string> texts = new List<string>();
            for (int i = 0; i < impSetting.ImpDataType.FieldCount; i++)
            {
                int field = impSetting.Fields[i];
                // A field number of 0 means unassigned and is skipped. For example, Fields {3, 0}
                // shows only the first slot: its field name, a full-width colon and the third
                // sample field.
                if (field != 0)
                {
                    texts.Add(impSetting.GetFieldName(i) + "：" + this.sampleData.GetFieldData(field));
                }
            }
            return texts.Count == 0 ? "（割当てなし）" : string.Join("　", texts);
        }

        private void settingButton_Click(object sender, EventArgs e)
        {
            _ImpSetting impSetting = ToolConfig.CustomerImp.ImpSettingList[(string)((Control)sender).Tag];
            FieldSettingForm form = new FieldSettingForm(impSetting, this.sampleData);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result redraws the rows; any other result leaves the display as it
                // was.
                this.ShowItems();
            }
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            this.nextFormType = FormType.SelectFile;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            this.nextFormType = FormType.DataCheck;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.nextFormType = FormType.None;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void helpButton1_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Designer layout. The rows for each item are added to itemPanel at run time, and its
        /// AutoScroll lets long lists scroll.
        /// </summary>
        private void InitializeComponent()
        {
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.title1 = new Cloud.DaldeLor.Client.Controls.Title();
            this.helpButton1 = new Cloud.DaldeLor.Client.Controls.HelpButton();
            this.filePathLabel = new System.Windows.Forms.Label();
            this.itemPanel = new System.Windows.Forms.Panel();
            this.backButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.nextButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.closeButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.SuspendLayout();
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(30, 20);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(300, 22);
            this.title1.Text = "項目の振分け";
            this.title1.TitleImage = global::Cloud.DaldeLor.Tool.Properties.Resources.CustomerIcon;
            // 
            // helpButton1
            // 
            this.helpButton1.Location = new System.Drawing.Point(590, 20);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(26, 26);
            this.helpButton1.Click += new System.EventHandler(this.helpButton1_Click);
            // 
            // filePathLabel
            // 
            this.filePathLabel.AutoSize = false;
            this.filePathLabel.Location = new System.Drawing.Point(30, 52);
            this.filePathLabel.Name = "filePathLabel";
            this.filePathLabel.Size = new System.Drawing.Size(586, 16);
            // 
            // itemPanel
            // 
            this.itemPanel.AutoScroll = true;
            this.itemPanel.Location = new System.Drawing.Point(30, 76);
            this.itemPanel.Name = "itemPanel";
            this.itemPanel.Size = new System.Drawing.Size(610, 340);
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(30, 430);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(80, 32);
            this.backButton.TabIndex = 1;
            this.backButton.Text = "戻る";
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(450, 430);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(80, 32);
            this.nextButton.TabIndex = 2;
            this.nextButton.Text = "次へ";
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(536, 430);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 32);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "閉じる";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // frame1
            // 
            this.frame1.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.title1, this.helpButton1, this.filePathLabel, this.itemPanel,
                this.backButton, this.nextButton, this.closeButton });
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(660, 480);
            // 
            // ArrangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 502);
            this.Controls.Add(this.frame1);
            this.Name = "ArrangeForm";
            this.Text = "項目振分";
            this.ResumeLayout(false);
        }
    }
}
