// Stand-in for the maker's control library (Cloud.DaldeLor.Client.Controls): the modal message box.
using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.DaldeLor.Common.Sys;

namespace Cloud.DaldeLor.Client.Controls
{
    /// <summary>
    /// Modal message box, a real Form so that it can be found in Application.OpenForms. The text
    /// is in the label "messageLabel"; the buttons are "okButton" (OK) or "yesButton" (はい) and
    /// "noButton" (いいえ). The caption is DaldeLorCommon.MessageBoxCaption.
    /// </summary>
    public class MessageForm : Form
    {
        private const int Gap = 20;
        private const int ButtonGap = 8;
        private const int MinimumWidth = 240;

        private readonly Label messageLabel = new Label();

        private MessageForm(string message, bool question)
        {
            Text = DaldeLorCommon.MessageBoxCaption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = Color.White;

            messageLabel.Name = "messageLabel";
            messageLabel.AutoSize = true;
            messageLabel.MaximumSize = new Size(560, 0);
            messageLabel.Text = message ?? "";
            messageLabel.Location = new Point(Gap, Gap);
            Controls.Add(messageLabel);

            System.Windows.Forms.Button[] buttons;
            if (question)
            {
                var yesButton = NewButton("yesButton", "はい", DialogResult.Yes);
                var noButton = NewButton("noButton", "いいえ", DialogResult.No);
                AcceptButton = yesButton;
                CancelButton = noButton;
                buttons = new System.Windows.Forms.Button[] { yesButton, noButton };
            }
            else
            {
                var okButton = NewButton("okButton", "OK", DialogResult.OK);
                AcceptButton = okButton;
                CancelButton = okButton;
                buttons = new System.Windows.Forms.Button[] { okButton };
            }

            // Size the box to the text, with the buttons centred below it.
            Size textSize = messageLabel.PreferredSize;
            int buttonsWidth = 0;
            foreach (var button in buttons)
            {
                buttonsWidth += button.Width;
            }
            buttonsWidth += ButtonGap * (buttons.Length - 1);
            int width = Math.Max(Math.Max(textSize.Width, buttonsWidth) + Gap * 2, MinimumWidth);
            int top = Gap + textSize.Height + Gap;
            int left = (width - buttonsWidth) / 2;
            foreach (var button in buttons)
            {
                button.Location = new Point(left, top);
                left += button.Width + ButtonGap;
                Controls.Add(button);
            }
            ClientSize = new Size(width, top + buttons[0].Height + Gap);
        }

        private static System.Windows.Forms.Button NewButton(string name, string text, DialogResult result)
        {
            return new Button
            {
                Name = name,
                Text = text,
                DialogResult = result,
                Size = new Size(88, 28),
            };
        }

        private static DialogResult Show(string message, bool question)
        {
            using (var form = new MessageForm(message, question))
            {
                Form owner = Form.ActiveForm;
                if (owner == null || owner.IsDisposed || !owner.Visible)
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                    return form.ShowDialog();
                }
                return form.ShowDialog(owner);
            }
        }

        public static void ShowWarning(string message)
        {
            Show(message, false);
        }

        public static void ShowInfo(string message)
        {
            Show(message, false);
        }

        public static void ShowError(string message)
        {
            Show(message, false);
        }

        /// <summary>Asks a yes / no question: DialogResult.Yes or DialogResult.No.</summary>
        public static DialogResult ShowQuestion(string message)
        {
            DialogResult result = Show(message, true);
            return result == DialogResult.Yes ? DialogResult.Yes : DialogResult.No;
        }
    }
}
