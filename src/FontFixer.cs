using System.Drawing;
using System.Windows.Forms;

namespace FTDTUtil
{
    /// <summary>
    /// The forms are laid out in the designer's default font. Each control still using it takes the
    /// system's dialog font instead, at the same size and style.
    /// </summary>
    internal static class FontFixer
    {
        private const string DesignerFontName = "Microsoft Sans Serif";

        public static void FixFonts(Control control)
        {
            Font systemFont = SystemFonts.MessageBoxFont;
            if (systemFont != null && control.Font.Name == DesignerFontName)
                control.Font = new Font(systemFont.FontFamily, control.Font.Size, control.Font.Style);

            foreach (Control child in control.Controls)
                FixFonts(child);
        }
    }
}
