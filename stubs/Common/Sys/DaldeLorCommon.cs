// Stand-in for the maker's common library (Cloud.DaldeLor.Common.Sys.DaldeLorCommon): the message caption, the error box and two shared colours.
using System.Drawing;
using Cloud.DaldeLor.Client.Controls;

namespace Cloud.DaldeLor.Common.Sys
{
    public static class DaldeLorCommon
    {
        /// <summary>Blue text colour for values taken from a file.</summary>
        public static readonly Color FORE_COLOR_BLUE = Color.FromArgb(0, 0, 192);

        /// <summary>Light blue back colour of a selected row.</summary>
        public static readonly Color BACK_COLOR_SELECT = Color.FromArgb(204, 232, 255);

        /// <summary>Caption of every message box.</summary>
        public static string MessageBoxCaption { get; set; } = "DaldeLor3";

        public static void MessageError(string message)
        {
            MessageForm.ShowError(message);
        }
    }
}
