/*
 * Shows a dialog that lists each field of a sample record by number and data, and returns the
 * chosen 1-based field number in Field. The constructor fills the list from customerImpData and
 * preselects the field passed in. OK, or a double-click on the list, reads the selected row's Tag
 * into Field and closes with OK. Cancel closes with Cancel and leaves Field at the value given to
 * the constructor.
 */
namespace Cloud.DaldeLor.Tool.CustomerImps
{
    using System;
    using System.Windows.Forms;

    using Cloud.DaldeLor.Client.Controls;

    /// <summary>
    /// フィールドの選択画面：見本のレコードのフィールドを番号とデータで一覧表示します。
    /// </summary>
    public class SelectFieldListForm : ToolFormBase
    {
        private Cloud.DaldeLor.Client.Controls.Frame frame1;
        private System.Windows.Forms.ListView fieldListView;
        private Cloud.DaldeLor.Client.Controls.Button okeyButton;
        private Cloud.DaldeLor.Client.Controls.Button cancelButton;

        public SelectFieldListForm(CustomerImpData customerImpData, int field)
        {
            this.InitializeComponent();
            this.InitializeForm(this.Text, FormKinds.CustomerImp);
            this.Field = field;

            // Numbers run from 1 to Fields.Length inclusive, which matches the 1-based index
            // GetFieldData takes; with 3 fields, rows 1, 2 and 3 are added.
            for (int i = 1; i <= customerImpData.Fields.Length; i++)
            {
                // Multi-line data is shown on one row: CR is dropped and LF becomes a space, so
                // "a\r\nb" shows as "a b".
                ListViewItem item = new ListViewItem(new string[] { i.ToString(), customerImpData.GetFieldData(i).Replace("\r", "").Replace("\n", " ") });
                item.Tag = i;
                // If field matches no row, no row starts selected.
                item.Selected = (i == field);
                this.fieldListView.Items.Add(item);
            }
        }

        /// <summary>選択したフィールド（1から）</summary>
        public int Field { get; private set; }

        /// <summary>
        /// The list's DoubleClick is wired to this handler as well.
        /// </summary>
        private void okeyButton_Click(object sender, EventArgs e)
        {
            if (this.fieldListView.SelectedItems.Count == 0)
            {
                MessageForm.ShowWarning("フィールドを選択してください。");
                return;
            }
            // Tag holds the 1-based field number, not the row index.
            this.Field = (int)this.fieldListView.SelectedItems[0].Tag;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.frame1 = new Cloud.DaldeLor.Client.Controls.Frame();
            this.fieldListView = new System.Windows.Forms.ListView();
            this.okeyButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.cancelButton = new Cloud.DaldeLor.Client.Controls.Button();
            this.SuspendLayout();
            // 
            // fieldListView
            // 
            this.fieldListView.Columns.Add("フィールド", 70);
            this.fieldListView.Columns.Add("データ", 300);
            this.fieldListView.FullRowSelect = true;
            this.fieldListView.HideSelection = false;
            this.fieldListView.Location = new System.Drawing.Point(20, 20);
            this.fieldListView.MultiSelect = false;
            this.fieldListView.Name = "fieldListView";
            this.fieldListView.Size = new System.Drawing.Size(400, 300);
            this.fieldListView.TabIndex = 1;
            this.fieldListView.View = System.Windows.Forms.View.Details;
            this.fieldListView.DoubleClick += new System.EventHandler(this.okeyButton_Click);
            // 
            // okeyButton
            // 
            this.okeyButton.Location = new System.Drawing.Point(254, 332);
            this.okeyButton.Name = "okeyButton";
            this.okeyButton.Size = new System.Drawing.Size(80, 32);
            this.okeyButton.TabIndex = 2;
            this.okeyButton.Text = "OK";
            this.okeyButton.Click += new System.EventHandler(this.okeyButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(340, 332);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 32);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // frame1
            // 
            this.frame1.Controls.Add(this.fieldListView);
            this.frame1.Controls.Add(this.okeyButton);
            this.frame1.Controls.Add(this.cancelButton);
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(440, 380);
            // 
            // SelectFieldListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 402);
            this.Controls.Add(this.frame1);
            this.Name = "SelectFieldListForm";
            this.Text = "フィールドの選択";
            this.ResumeLayout(false);
        }
    }
}
