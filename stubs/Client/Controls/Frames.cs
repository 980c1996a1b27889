// Stand-in for the maker's control library (Cloud.DaldeLor.Client.Controls): the white panels and the user control base.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.DaldeLor.Client.Controls
{
    /// <summary>White panel with a thin border.</summary>
    public class Frame : Panel, ISupportInitialize
    {
        public Frame()
        {
            BackColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Inner white panel with a thin border.</summary>
    public class Frame2 : Frame
    {
    }

    /// <summary>Base of the maker's composite controls.</summary>
    public abstract class AbstractControlBase : UserControl
    {
    }
}
