/*
 * A composite WinForms control for choosing a field number in a customer import setting: a numeric
 * box holds the number, a 選択 button opens SelectFieldListForm to pick it from a list, and a label
 * shows that field's data from CustomerImpData. Every text change in the numeric box goes through
 * OnValueChanged, which refreshes the label and then raises ValueChanged. OnValueChanged reads
 * customerImpData for any nonzero field, so SetCustomerImpData has to come before such a value is
 * entered or the button is used. OnLayout places the three children in a row and sizes the
 * control's height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Cloud.DaldeLor.Common.Sys;
using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Client.Controls;
using log4net;

namespace Cloud.DaldeLor.Tool.CustomerImps.Controls {
    /// <summary>
    /// お客様取込設定のフィールド設定を行うコントロールです。
    /// </summary>
    public class SelectFieldControl : AbstractControlBase {

        /// <summary>
        /// このコントロールの高さです。
        /// </summary>
        private const int HEIGHT = 20;

        #region コントロールメンバ

        /// <summary>
        /// フィールドのナンバーアップダウンフィールドです。
        /// </summary>
        private NumericBase2 numeric;

        /// <summary>
        /// フィールドを表示するラベルです。
        /// </summary>
        private LabelEx label;

        /// <summary>
        /// フィールドを設定するボタンです。
        /// </summary>
        private ButtonSS button;

        #endregion

        #region データメンバ

        /// <summary>
        /// お客様取込データです。
        /// </summary>
        private CustomerImpData customerImpData;

        #endregion

        #region イベント

        /// <summary>
        /// 変更されたときに使用される
        /// イベントです。
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion

        #region コントローラメソッド

        /// <summary>
        /// SelectFieldControlクラスのデフォルトコンストラクタです。
        /// </summary>
        public SelectFieldControl()
            : base() {
            //コントロールのレイアウト開始
            SuspendLayout();

            //フィールドコントロールの生成
            this.numeric = new NumericBase2(4, 0, 9999, 0);
            this.numeric.Location = new Point(0, 0);
            this.numeric.Name = "numeric";
            this.numeric.Size = new Size(50, 19);
            this.numeric.TabIndex = 0;
            this.numeric.AllowEmpty = true;
            // Routing TextChanged here means typed input, dialog selection and the Field setter
            // all update the label the same way.
            this.numeric.TextChanged += delegate(object sender, EventArgs e) {
                OnValueChanged(e);
            };

            //フィールド選択ボタンの生成
            this.button = new ButtonSS();
            this.button.Location = new Point(55, 0);
            this.button.Size = new Size(40, HEIGHT);
            this.button.TabIndex = 1;
            this.button.Text = "選択";
            // The button's location is also recomputed in OnLayout from the numeric box's right
            // edge.
            this.button.Click += new EventHandler(button_Click);

            //フィールド値ラベルの生成
            this.label = new LabelEx();
            this.label.AutoSize = false;
            this.label.BorderStyle = BorderStyle.FixedSingle;
            this.label.ForeColor = DaldeLorCommon.FORE_COLOR_BLUE;
            // This left position and size are replaced in OnLayout, which puts the label after the
            // button and stretches it to the control's width.
            this.label.Location = new Point(79, 0);
            this.label.Size = new Size(200, 19);
            this.label.TextAlign = ContentAlignment.MiddleLeft;

            this.Controls.AddRange(new Control[] {
                this.numeric,this.button,this.label});

            //コントロールのレイアウト終了
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// お客様取込データを設定します。
        /// </summary>
        /// <param name="customerImpData">お客様取込データ</param>
        public void SetCustomerImpData(CustomerImpData customerImpData) {
            // The reference is stored as given and used later by OnValueChanged and the selection
            // dialog.
            this.customerImpData = customerImpData;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 値が変更された時に呼ばれます。
        /// </summary>
        private void OnValueChanged(EventArgs e) {
            //フィールド番号を取得します
            int field = GetField();
            // Zero means no assignment: the numeric box is cleared to empty and the label shows
            // the no-assignment text instead of field data.
            if (field == 0) {
                //フィールドの割当てなしの場合

                //フィールドが空でない場合
                if (!numeric.IsEmpty())
                    numeric.SetEmpty();
                //フィールド名称にフィールドの割当てなしをセットします
                label.Text = "フィールドの割当てをしない";
            } else {
                //フィールド対象の場合

                //お客様取込データのフィールドデータを取得し
                //改行を置換えてラベルにセットします。
                label.Text = EscR( customerImpData.GetFieldData(field));
            }
            //イベントハンドラの実装がある場合は
            if (ValueChanged != null) {
                //イベントを発生します
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// 改行コードをスペースに置換して返します。
        /// </summary>
        /// <param name="str">オリジナル文字列</param>
        /// <returns>置換えた文字列</returns>
        private string EscR(string str) {
            // Carriage returns are dropped and line feeds become spaces, so "A\r\nB" becomes "A B"
            // and "A\rB" becomes "AB", keeping the label on one line.
            return ( str.Replace("\r", "")).Replace("\n"," ");
        }

        /// <summary>
        /// フィールドを返します。
        /// </summary>
        /// <returns>フィールド</returns>
        private int GetField() {
            return numeric.Value;
        }

        /// <summary>
        /// レイアウトイベントを実行します。
        /// </summary>
        /// <param name="levent">レイアウトイベントオブジェクト</param>
        protected override void OnLayout(LayoutEventArgs levent) {
            // Example: a numeric box 50 wide and 19 high gives height 20, button.Left 55,
            // button.Right 95, label.Left 100, and in a 300-wide control a label 200 wide.
            base.OnLayout(levent);

            //数値フィールドの高さがこのコントロールの高さより大きい場合は
            //数値フィールドの高さを、そうでない場合は
            //このコントロールの高さとします
            int height = (numeric.Height > HEIGHT) ? numeric.Height : HEIGHT;

            //ボタンの左座標を数値フィールドの左座標に数値フィールドの幅と間隔幅を足した値
            button.Left = numeric.Right + 5;
            //ラベルの左座標をボタンの左座標に
            //ボタンの幅と間隔幅を足した値
            label.Left = button.Right + 5;
            //ラベルのサイズを
            //横幅がこのコントロールの横幅からラベルの左座標を引いた値で
            //縦幅が求めた高さと
            //します
            label.Size = new Size(this.Width - label.Left, height);

            //コントロールの縦幅を求めた高さと
            //します
            this.Height = height;

        }

        /// <summary>
        /// The dialog opens with the current number so it can start from it; the parent container
        /// is its owner.
        /// </summary>
        private void button_Click(object sender, EventArgs e) {
            SelectFieldListForm listForm = new SelectFieldListForm(customerImpData, GetField());
            // The number changes only on OK; cancelling leaves the current field untouched.
            if (listForm.ShowDialog(Parent) == DialogResult.OK) {
                numeric.Value = listForm.Field;
            }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// フィールドの入力がない場合に”真”を返します。
        /// </summary>
        /// <returns>フィールドの入力がない場合は”真”</returns>
        public bool IsCodeSpace() {
            // This tests the raw text rather than Value, so a box holding only spaces also counts
            // as empty.
            return numeric.Text.Trim().Length == 0;
        }

        /// <summary>
        /// 入力されたフィールドの値が存在するチェックする場合に”真”を返します。
        /// </summary>
        /// <returns>フィールドが存在する場合は”真”</returns>
        public bool IsFieldExist() {
            // Only a field value of -1 returns false; any other number, including 0, counts as
            // existing.
            return GetField() == -1 ? false : true;
        }

        #endregion

        #region プロパティメソッド

        /// <summary>
        /// 割当てフィールドを操作するプロパティメソッドです。
        /// </summary>
        [Category("表示")]
        [Description("割当てフィールドです。")]
        public int Field {
            get {
                return numeric.Value;
            }
            set {
                // OnValueChanged is called explicitly after the assignment, so the label and
                // ValueChanged are refreshed whenever the property is set in code.
                numeric.Value = value;
                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// 割当てフィールド対応データを返す読み捨てプロパティメソッドです。
        /// </summary>
        [Category("表示")]
        [Description("割当てフィールド対応データです。")]
        public string FieldData {
            get {
                // The label text is returned, so the result is the line-break-replaced field data
                // or the no-assignment message, not the raw data.
                return label.Text;
            }
        }

        /// <summary>
        /// テキストを返す（読み捨て）プロパティメソッドです。
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public new string Text {
            // The base Text is hidden with a getter-only version marked non-browsable, so it can't
            // be set through this type or edited in the designer.
            get {
                return base.Text;
            }
        }
        

        #endregion
    }
}
