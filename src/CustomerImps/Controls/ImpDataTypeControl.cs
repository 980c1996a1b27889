/*
 * Builds one radio button per import data type taken from the setting, checks the button whose
 * Kind matches the setting's current type, and turns the buttons' changes into a single
 * CheckedChanged event. SetImpDataTypes must run before GetCheckedIndex or GetImpDataType, because
 * the radioButtons list is created only there. Each button carries its ImpDataType in Tag.
 * GetImpDataType reads the choice back from the checked button, and GetCheckedIndex gives that
 * button's position in the order of the setting's list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Cloud.DaldeLor.Common.Types;
using Cloud.DaldeLor.Client.Sys.ToolConfig;

namespace Cloud.DaldeLor.Tool.CustomerImps.Controls {
    public class ImpDataTypeControl : UserControl {
        /// <summary>
        /// インポートタイプのラジオボタンリスト
        /// </summary>
        private IList<RadioButton> radioButtons;

        /// <summary>
        /// CheckedChanged
        /// </summary>
        public event EventHandler CheckedChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImpDataTypeControl() {
            //コンポーネント初期化
            this.SuspendLayout();

            // 
            // SettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SettingControl";
            this.Size = new System.Drawing.Size(315, 114);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// インポートタイプのリストを作成し、画面に反映させます。
        /// </summary>
        /// <param name="impSetting"></param>
        public void SetImpDataTypes(_CustomerImp._ImpSetting impSetting) {
            //ラジオボタンリストを生成
            this.radioButtons = new List<RadioButton>();

            IList<ImpDataType> list = impSetting.GetImpDataTypeList();

            //インポートタイプ数のラジオボタンを作成
            int cnt = 0;
            foreach (ImpDataType dataType in list) {
                //ラジオボタンを生成
                RadioButton radio = new RadioButton();
                radio.AutoSize = true;
                // Buttons stack downward from y=19, 30 pixels apart; for example, the third type
                // (cnt 2) sits at y=19+60=79.
                radio.Location = new System.Drawing.Point(15, 19 + (cnt * 30));
                radio.Name = "radioButton" + dataType.Kind;
                // The tab order follows the list order, so tabbing moves from top to bottom.
                radio.TabIndex = cnt;
                radio.TabStop = true;
                // The Tag keeps the data type object so GetImpDataType can return it without
                // looking it up again.
                radio.Tag = dataType;
                radio.Text = dataType.ExplanationLong;
                radio.UseVisualStyleBackColor = true;

                //読込み済みのインポートタイプとデータが同じならチェック状態にする
                if (dataType.Kind.Equals(impSetting.ImpDataType.Kind)) {
                    // A button starts checked only when its Kind equals the setting's Kind; if
                    // none match, GetCheckedIndex returns -1 until the user picks one.
                    radio.Checked = true;
                } else {
                    radio.Checked = false;
                }

                //ラジオボタンのチェック状態が変更された場合、OnCheckedChanged()処理を呼び出す
                radio.CheckedChanged += (sender, e) => {
                    RadioButton rdo = (RadioButton)sender;
                    // The handler runs both on the button losing the check and on the one gaining
                    // it; passing only the checked one makes the control raise its event once per
                    // change.
                    if (rdo.Checked) {
                        OnCheckedChanged(e);
                    }
                };
                this.radioButtons.Add(radio);
                // The button goes into the private list, which the queries scan in order, and into
                // Controls, which displays it.
                this.Controls.Add(radio);

                cnt++;
            }
        }

        /// <summary>
        /// ラジオボタンのチェック状態が変化した時に、CheckedChangedイベントを呼び出します。
        /// </summary>
        /// <param name="e"></param>
        protected void OnCheckedChanged(EventArgs e) {
            if (CheckedChanged != null) {
                CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// チェックが入っているラジオボタンのインデックスを返します。
        /// </summary>
        /// <returns></returns>
        public int GetCheckedIndex() {
            int i = 0;
            foreach (RadioButton rdo in this.radioButtons) {
                if (rdo.Checked) {
                    return i;
                }
                i++;
            }
            // -1 means no button is checked.
            return -1;
        }

        /// <summary>
        /// チェックが入っているラジオボタンに対するデータ型を返します。
        /// </summary>
        /// <returns></returns>
        public ImpDataType GetImpDataType() {
            foreach (RadioButton radio in this.radioButtons) {
                if (radio.Checked) {
                    return (ImpDataType)radio.Tag;
                }
            }
            // Null means no button is checked.
            return null;
        }
    }
}
