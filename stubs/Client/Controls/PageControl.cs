// Stand-in for the maker's control library (Cloud.DaldeLor.Client.Controls): the pager of a long list.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.DaldeLor.Client.Controls
{
    /// <summary>
    /// Splits RecordCount records into pages of DisplayCount: previous / next buttons, the page
    /// number and, with ShowDisplayCountControl, a choice of the page size. Setting RecordCount
    /// enables the control when there are records. MaxPageCount and StartPage only keep their
    /// values: this stand-in shows no page-number buttons.
    /// </summary>
    public class PageControl : UserControl
    {
        private static readonly int[] DisplayCounts = { 100, 500, 1000 };

        private readonly FlowLayoutPanel panel = new FlowLayoutPanel();
        private readonly System.Windows.Forms.Button previousButton = new System.Windows.Forms.Button();
        private readonly System.Windows.Forms.Button nextButton = new System.Windows.Forms.Button();
        private readonly Label pageLabel = new Label();
        private readonly ComboBox displayCountComboBox = new ComboBox();
        private readonly Label displayCountLabel = new Label();

        private int recordCount;
        private int displayCount = 500;
        private int selectedPageNumber = -1;
        private bool updating;

        public event EventHandler PageChanged;

        public PageControl()
        {
            previousButton.Name = "previousButton";
            previousButton.Text = "＜ 前へ";
            previousButton.Size = new Size(64, 20);
            previousButton.Margin = new Padding(0, 0, 4, 0);
            previousButton.Click += (s, e) => SelectedPageNumber = Math.Max(1, Math.Min(PageCount, selectedPageNumber - 1));

            nextButton.Name = "nextButton";
            nextButton.Text = "次へ ＞";
            nextButton.Size = new Size(64, 20);
            nextButton.Margin = new Padding(0, 0, 4, 0);
            nextButton.Click += (s, e) => SelectedPageNumber = Math.Min(PageCount, Math.Max(1, selectedPageNumber + 1));

            pageLabel.Name = "pageLabel";
            pageLabel.AutoSize = true;
            pageLabel.Margin = new Padding(4, 4, 12, 0);

            displayCountComboBox.Name = "displayCountComboBox";
            displayCountComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            displayCountComboBox.Width = 64;
            displayCountComboBox.Margin = new Padding(0);
            foreach (int count in DisplayCounts)
            {
                displayCountComboBox.Items.Add(count);
            }
            displayCountComboBox.SelectedIndexChanged += DisplayCountComboBox_SelectedIndexChanged;

            displayCountLabel.AutoSize = true;
            displayCountLabel.Text = "件ずつ表示";
            displayCountLabel.Margin = new Padding(2, 4, 0, 0);

            panel.Dock = DockStyle.Fill;
            panel.WrapContents = false;
            panel.Controls.AddRange(new Control[]
            {
                previousButton, nextButton, pageLabel, displayCountComboBox, displayCountLabel,
            });
            Controls.Add(panel);

            UpdateView();
        }

        public int RecordCount
        {
            get { return recordCount; }
            set
            {
                recordCount = Math.Max(0, value);
                Enabled = recordCount > 0;
                UpdateView();
            }
        }

        public int DisplayCount
        {
            get { return displayCount; }
            set
            {
                displayCount = Math.Max(1, value);
                UpdateView();
            }
        }

        public int MaxPageCount { get; set; }

        public int StartPage { get; set; } = 1;

        public bool ShowDisplayCountControl
        {
            get { return displayCountComboBox.Visible; }
            set
            {
                displayCountComboBox.Visible = value;
                displayCountLabel.Visible = value;
            }
        }

        /// <summary>The page shown (1-based); a new value raises PageChanged.</summary>
        public int SelectedPageNumber
        {
            get { return selectedPageNumber; }
            set
            {
                if (selectedPageNumber == value)
                {
                    return;
                }
                selectedPageNumber = value;
                UpdateView();
                OnPageChanged(EventArgs.Empty);
            }
        }

        /// <summary>Index of the first record of the selected page.</summary>
        public int OffSet
        {
            get { return Math.Max(0, (selectedPageNumber - 1) * displayCount); }
        }

        public int PageCount
        {
            get { return (recordCount + displayCount - 1) / displayCount; }
        }

        public string GetDisplayRangeText()
        {
            if (recordCount <= 0)
            {
                return "0件を表示";
            }
            int first = OffSet + 1;
            int last = Math.Min(OffSet + displayCount, recordCount);
            return first + "～" + last + "件を表示（全" + recordCount + "件）";
        }

        protected virtual void OnPageChanged(EventArgs e)
        {
            PageChanged?.Invoke(this, e);
        }

        private void DisplayCountComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating || displayCountComboBox.SelectedItem == null)
            {
                return;
            }
            DisplayCount = (int)displayCountComboBox.SelectedItem;
            if (selectedPageNumber != 1)
            {
                SelectedPageNumber = 1;
            }
            else
            {
                OnPageChanged(EventArgs.Empty);
            }
        }

        private void UpdateView()
        {
            updating = true;
            try
            {
                int pageCount = PageCount;
                previousButton.Enabled = selectedPageNumber > 1 && pageCount > 0;
                nextButton.Enabled = selectedPageNumber < pageCount;
                pageLabel.Text = pageCount == 0 ? "0 / 0 ページ" : Math.Max(selectedPageNumber, 0) + " / " + pageCount + " ページ";

                if (!displayCountComboBox.Items.Contains(displayCount))
                {
                    displayCountComboBox.Items.Add(displayCount);
                }
                if (!Equals(displayCountComboBox.SelectedItem, displayCount))
                {
                    displayCountComboBox.SelectedItem = displayCount;
                }
            }
            finally
            {
                updating = false;
            }
        }
    }
}
