// Stand-in for the maker's control library (Cloud.DaldeLor.Client.Controls): the buttons and the lock mark of unpaid options.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.DaldeLor.Client.Controls
{
    /// <summary>Standard button; ForeImage is drawn left of the text.</summary>
    public class Button : System.Windows.Forms.Button, ISupportInitialize
    {
        public Button()
        {
            UseVisualStyleBackColor = true;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public Image ForeImage
        {
            get { return Image; }
            set { Image = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Big menu button.</summary>
    public class ButtonB : Button
    {
    }

    /// <summary>Small button.</summary>
    public class ButtonS : Button
    {
    }

    /// <summary>Smallest button.</summary>
    public class ButtonSS : Button
    {
    }

    /// <summary>Big button of a paid option; shows a lock mark while the option is unpaid but stays clickable.</summary>
    public class OptionButtonB : ButtonB
    {
        private bool isAvailable = true;

        public bool IsAvailable
        {
            get { return isAvailable; }
            set
            {
                if (isAvailable != value)
                {
                    isAvailable = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (!isAvailable)
            {
                LockMark.Draw(pevent.Graphics, new Point(Width - LockMark.Width - 6, 6), ForeColor);
            }
        }
    }

    /// <summary>Small "?" button that opens the help.</summary>
    public class HelpButton : Button
    {
        public HelpButton()
        {
            Text = "?";
            TabStop = false;
        }
    }

    /// <summary>A plain padlock drawn with rectangles.</summary>
    internal static class LockMark
    {
        public const int Width = 10;
        public const int Height = 12;

        public static void Draw(Graphics g, Point at, Color color)
        {
            using (var pen = new Pen(color, 2))
            using (var brush = new SolidBrush(color))
            {
                // Shackle: an open rectangle above the body.
                g.DrawLine(pen, at.X + 2, at.Y + 6, at.X + 2, at.Y + 1);
                g.DrawLine(pen, at.X + 2, at.Y + 1, at.X + Width - 2, at.Y + 1);
                g.DrawLine(pen, at.X + Width - 2, at.Y + 1, at.X + Width - 2, at.Y + 6);
                g.FillRectangle(brush, at.X, at.Y + 5, Width, Height - 5);
            }
        }
    }
}
