// Stand-in for the maker's control library (Cloud.DaldeLor.Client.Controls): the text boxes.
using System;
using System.Text;
using System.Windows.Forms;

namespace Cloud.DaldeLor.Client.Controls
{
    public class LimitTextBox : TextBox
    {
    }

    /// <summary>
    /// Text box for a whole number in [minValue, maxValue]: only digits can be typed, and the
    /// text is brought into the range when the box is left.
    /// </summary>
    public class NumericBase2 : TextBox
    {
        private readonly int minValue;
        private readonly int maxValue;

        public NumericBase2(int maxLength, int minValue, int maxValue, int value)
        {
            this.minValue = minValue;
            this.maxValue = maxValue;
            MaxLength = maxLength;
            TextAlign = HorizontalAlignment.Right;
            ImeMode = ImeMode.Disable;
            Text = Clamp(value).ToString();
        }

        /// <summary>True when the box may be left empty.</summary>
        public bool AllowEmpty { get; set; }

        /// <summary>The number shown; empty text reads as 0. Setting it writes the text.</summary>
        public int Value
        {
            get
            {
                string text = Text.Trim();
                if (text.Length == 0)
                {
                    return 0;
                }
                long number;
                if (!long.TryParse(text, out number))
                {
                    return maxValue;
                }
                return (int)Math.Max(minValue, Math.Min(maxValue, number));
            }
            set
            {
                Text = Clamp(value).ToString();
            }
        }

        public bool IsEmpty()
        {
            return Text.Trim().Length == 0;
        }

        public void SetEmpty()
        {
            Text = "";
        }

        private int Clamp(int value)
        {
            return Math.Max(minValue, Math.Min(maxValue, value));
        }

        private static bool IsDigit(char c)
        {
            return c >= '0' && c <= '9';
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Pasted text: keep only its digits; the rewrite raises its own TextChanged.
            var digits = new StringBuilder();
            foreach (char c in Text)
            {
                if (IsDigit(c))
                {
                    digits.Append(c);
                }
            }
            if (digits.Length != Text.Length)
            {
                Text = digits.ToString();
                return;
            }
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (IsEmpty())
            {
                if (!AllowEmpty)
                {
                    Text = minValue.ToString();
                }
            }
            else
            {
                string normal = Value.ToString();
                if (Text != normal)
                {
                    Text = normal;
                }
            }
            base.OnLeave(e);
        }
    }
}
