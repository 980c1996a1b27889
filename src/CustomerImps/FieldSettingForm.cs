/*
 * Dialog for choosing a data format and assigning file fields to it for one import setting, then
 * storing the result in the tool configuration. The first activation fills the format control and
 * the field list. Changing the format replaces the field list control with a new one that carries
 * over the current selections. Accepting warns about a field chosen twice, then writes a new
 * setting under the same Id into ImpSettingList.
 */
using System;
using System.Windows.Forms;
using Cloud.DaldeLor.Client;
using Cloud.DaldeLor.Client.Controls;
using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Client.Sys.ToolConfig;
using Cloud.DaldeLor.Common;
using Cloud.DaldeLor.Common.Types;
using Cloud.DaldeLor.Tool.CustomerImps.Controls;
using _ImpSetting = Cloud.DaldeLor.Client.Sys.ToolConfig._CustomerImp._ImpSetting;

namespace Cloud.DaldeLor.Tool.CustomerImps
{
    /// <summary>
    /// フィールドの設定を行うためのフォームです。
    /// </summary>
    public partial class FieldSettingForm : ToolFormBase
    {
        /// <summary>
        /// インポート設定を取得します。
        /// </summary>
        _ImpSetting impSetting;

        /// <summary>
        /// 情報登録用拡張データを取得します。
        /// </summary>
        CustomerImpData customerImpData;

        public FieldSettingForm(_ImpSetting impSetting, CustomerImpData customerImpData)
        {
            // The arguments are stored before InitializeComponent and Initialize because
            // Initialize reads impSetting to build the title.
            this.impSetting = impSetting;
            this.customerImpData = customerImpData;

            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// フォームの初期化を行います。
        /// </summary>
        void Initialize()
        {
            SuspendLayout();

            titleLabel.Text = impSetting.GetSettingNames(0)[0] + "への割当てデータ設定";
            
            // The window caption copies the title so both show the same text before InitializeForm
            // receives it.
            Text = titleLabel.Text;

            InitializeForm(Text, ToolFormBase.FormKinds.CustomerImp);

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// ウィンドウが表示された直後に始めて発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベント データ。</param>
        void FieldSettingForm_Activated(object sender, EventArgs e)
        {
            // The handler removes itself so the controls are filled on the first activation only,
            // not each time the window regains focus.
            Activated -= FieldSettingForm_Activated;

            impDataTypeControl.SetImpDataTypes(impSetting);

            _ImpSetting copy = new _ImpSetting(impSetting.Id, impSetting.ImpDataType, impSetting.Fields);

            selectFieldListControl.SetFields(copy, customerImpData);

            // 住所コードの設定の場合、郵便番号で割り当てられたフィールドを使用する旨をメッセージで表示する。
            this.addressKindNumberLabel.Visible = (copy.Id == "AddressKind" && copy.ImpDataType.IsAddressKindNumber());

            // Subscribed only after the initial load, so setting the data type programmatically
            // does not trigger a rebuild.
            impDataTypeControl.CheckedChanged += impDataTypeControl_CheckedChanged;
        }

        void impDataTypeControl_CheckedChanged(object sender, EventArgs e)
        {
            var dataType = impDataTypeControl.GetImpDataType();

            var fields = selectFieldListControl.GetFields();

            var location = selectFieldListControl.Location;

            var size = selectFieldListControl.Size;

            // Location and size were saved first so the replacement occupies the same area once
            // the old control is removed and disposed.
            frame1.Controls.Remove(selectFieldListControl);

            selectFieldListControl.Dispose();

            selectFieldListControl = new SelectFieldListControl();

            selectFieldListControl.Location = location;

            selectFieldListControl.Name = "selectFieldListControl";

            selectFieldListControl.Size = size;
            
            selectFieldListControl.TabIndex = 47;

            frame1.Controls.Add(selectFieldListControl);
            frame1.Controls.SetChildIndex(selectFieldListControl, 0);

            // The selections read from the old list are paired with the new data type, so rows
            // keep their chosen fields by position.
            var copy = new _ImpSetting(impSetting.Id, dataType, fields);

            selectFieldListControl.SetFields(copy, customerImpData);

            // 住所コードの設定の場合、郵便番号で割り当てられたフィールドを使用する旨をメッセージで表示する。
            if (copy.Id == "AddressKind" && copy.ImpDataType.IsAddressKindNumber())
            {
                // The label lies inside the list's area and the new list was just put at the front
                // of the z-order, so the label is brought forward to be seen.
                this.addressKindNumberLabel.BringToFront();

                this.addressKindNumberLabel.Visible = true;
            }
            else
            {
                this.addressKindNumberLabel.Visible = false;
            }
        }

        void okeyButton_Click(object sender, EventArgs e)
        {
            var dataType = impDataTypeControl.GetImpDataType();

            var fields = selectFieldListControl.GetFields();

            var fieldCount = Math.Min(fields.Length, dataType.FieldCount);

            var exists = false;

            // Every pair among the first fieldCount entries is compared, and zero is never
            // reported as a duplicate. For {3, 0, 3} the pair i = 0, j = 2 matches and exists
            // becomes true; {0, 0} raises no warning.
            for (int i = 0; i < fieldCount; i++)
            {
                for(int j = i+1; j < fieldCount; j++)
                {
                    if(fields[i] != 0 && fields[i] == fields[j])
                    {
                        exists = true;

                        break;
                    }
                }
            }

            if (exists)
            {
                var result = MessageForm.ShowQuestion("同一のフィールドが選択されています。\r\nよろしいですか？");

                // Any answer other than Yes returns without saving and leaves the dialog open.
                if (result != DialogResult.Yes)
                {
                    return;
                }
            }

            // The entry for this Id is replaced with a new setting built from the current choices.
            ResourceManager.ToolConfig.CustomerImp.ImpSettingList[impSetting.Id] = new _ImpSetting(impSetting.Id, dataType, fields);

            DialogResult = DialogResult.OK;

            Close();
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes without writing to the configuration.
            Close();
        }

        void helpButton1_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }
    }
}
