/*
 * Builds a vertical list of field selectors, one labelled row per field of an import data type,
 * and reads the chosen field numbers back. SetFields must run first: it clears the child controls,
 * stores the setting's field array and creates the rows. GetFields then copies each selector's
 * Field into that same stored array by position and returns it. Calling SetFields again with
 * another setting replaces the rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cloud.DaldeLor.Common;
using Cloud.DaldeLor.Common.Types;
using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Client.Sys.ToolConfig;
using _ImpSetting = Cloud.DaldeLor.Client.Sys.ToolConfig._CustomerImp._ImpSetting;

namespace Cloud.DaldeLor.Tool.CustomerImps.Controls
{
    public class SelectFieldListControl : UserControl
    {
        /// <summary>
        /// ファイルに含まれるフィールドの構成情報を取得します。
        /// </summary>
        IList<SelectFieldControl> selectFieldControls;

        /// <summary>
        /// データ形式を取得します。
        /// </summary>
        ImpDataType impDataType;

        /// <summary>
        /// フィールドのインデックスの配列を取得します。
        /// </summary>
        int[] fields;

        /// <summary>
        /// チェック状態が変更された時に発生します。
        /// </summary>
        public event EventHandler CheckedChanged;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectFieldListControl()
        {
            // Layout is suspended while the default name and size are set and resumed once, so
            // only one layout pass runs.
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "SettingControl";
            Size = new Size(315, 114);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// フィールドをセットします。
        /// </summary>
        /// <param name="impSetting"></param>
        /// <param name="customerImpData"></param>
        public void SetFields(_ImpSetting impSetting, CustomerImpData customerImpData)
        {
            // Each call starts from an empty selector list and no child controls, so calling it
            // again replaces every row rather than appending to them.
            this.selectFieldControls = new List<SelectFieldControl>();

            this.Controls.Clear();

            impDataType = impSetting.ImpDataType;

            fields = impSetting.Fields;

            // Rows are 45 pixels apart with the selector 15 pixels below its label. For i = 2 the
            // label sits at y 90 and the selector at y 105, with tab indices 4 and 5. The
            // setting's Fields must hold at least FieldCount entries, because entry i is read for
            // row i.
            for (int i = 0; i < impDataType.FieldCount; i++)
            {
                Label label = new Label();

                label.AutoSize = true;

                label.Location = new Point(0, i * 45);

                label.Name = "label" + i;

                label.Size = new Size(91, 12);

                label.TabIndex = i * 2;

                label.Text = impSetting.GetFieldName(i);

                SelectFieldControl selectFieldControl = new SelectFieldControl();

                selectFieldControl.SetCustomerImpData(customerImpData);

                selectFieldControl.Field = fields[i];

                selectFieldControl.Location = new Point(0, 15 + i * 45);

                selectFieldControl.Name = "selectFieldControl" + i;

                selectFieldControl.Size = new Size(381, 19);

                selectFieldControl.TabIndex = 1 + i * 2;

                selectFieldControls.Add(selectFieldControl);

                this.Controls.Add(label);

                this.Controls.Add(selectFieldControl);
            }
        }

        protected void OnCheckedChanged(EventArgs e)
        {
            if(CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }
        
        /// <summary>
        /// フィールドを取得します。
        /// </summary>
        /// <returns></returns>
        public int[] GetFields()
        {
            int i = 0;

            // Selectors were added in row order, so position i in the list matches field i of the
            // data type.
            foreach(var selectFieldControl in selectFieldControls)
            {
                fields[i] = selectFieldControl.Field;

                i++;
            }

            return fields;
        }
    }
}
