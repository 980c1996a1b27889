/*
 * Provides the screens' icons and bitmaps as blank images of fixed sizes. Every property getter
 * builds a new object on each access, so each caller gets its own instance.
 */
using System.Drawing;

namespace Cloud.DaldeLor.Tool.Properties
{
    /// <summary>
    /// 画面の画像。画像そのものはソースにないため、空白の代替画像を返します。
    /// </summary>
    internal static class Resources
    {
        internal static Icon S_Close
        {
            get { return BlankIcon(); }
        }

        internal static Icon S_Connect
        {
            get { return BlankIcon(); }
        }

        internal static Icon S_Receive
        {
            get { return BlankIcon(); }
        }

        internal static Bitmap KankyoIcon
        {
            // new Bitmap(width, height) uses 32bpp ARGB with every pixel zero, so the image is
            // fully transparent.
            get { return new Bitmap(22, 22); }
        }

        internal static Bitmap WarningIconB
        {
            get { return new Bitmap(35, 31); }
        }

        internal static Bitmap CustomerIcon
        {
            get { return new Bitmap(22, 22); }
        }

        internal static Bitmap SearchTitle
        {
            get { return new Bitmap(723, 32); }
        }

        private static Icon BlankIcon()
        {
            // Builds the icon from the HICON of a fresh 16x16 transparent bitmap.
            return Icon.FromHandle(new Bitmap(16, 16).GetHicon());
        }
    }
}
