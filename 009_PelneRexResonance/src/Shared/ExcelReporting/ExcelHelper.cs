/*
 * Defines named colour strings and a fixed set of shared, read-only cell styles built from them
 * once, when the class is first used. Each style takes its name from its own field through nameof,
 * then a background colour, an optional second colour, and optional bold, italic, alignment,
 * border and number format settings. Report code picks a style by field, so style names stay
 * unique as long as the field names do.
 */
namespace PelneRex.Resonance.Shared.ExcelReporting
{
    /// <summary>
    /// The cell styles that the reports (waterfalls, audit, trigger and alert workbooks) share:
    /// a dark header band, mid and pale bands for nested blocks, gray titles, off-white content
    /// and blue count cells.
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>
        /// Each colour string is passed to the styles below exactly as written, so changing one
        /// restyles every style built on it.
        /// </summary>
        public const string ColourHeaderDark = "FF2F3B4C";
        public const string ColourMid = "FF4F6D8A";
        public const string ColourPale = "FF8EA9C1";
        public const string ColourGray = "FFA6A6A6";
        public const string ColourOffWhite = "FFF5F5F5";
        public const string ColourWhite = "FFFFFFFF";
        public const string ColourPaleBlue = "FFDDEBF7";
        public const string ColourPastelBlue = "FFBDD7EE";
        public const string ColourCharcoal = "FF36454F";

        /// <summary>
        /// Built-in Excel number format "m/d/yyyy h:mm".
        /// </summary>
        public const uint NumberFormatDateTime = 22;

        /// <summary>
        /// One array is shared by all styles that have a top border. Static readonly fields are
        /// initialized in declaration order, so this field must stay above the first style that
        /// uses it; otherwise those styles would receive null.
        /// </summary>
        private static readonly CellBorderPosition[] BorderTop = { CellBorderPosition.Top };

        /// <summary>
        /// Dark header band: the plain style sets only the background, and the later ones add white
        /// as the second colour, then bold, then right alignment.
        /// </summary>
        public static readonly ExcelCellStyle StyleHeaderDarkBackground = new ExcelCellStyle(nameof(StyleHeaderDarkBackground), ColourHeaderDark);
        public static readonly ExcelCellStyle StyleHeaderDarkBackgroundWhite = new ExcelCellStyle(nameof(StyleHeaderDarkBackgroundWhite), ColourHeaderDark, ColourWhite);
        public static readonly ExcelCellStyle StyleHeaderDarkBackgroundBoldWhite = new ExcelCellStyle(nameof(StyleHeaderDarkBackgroundBoldWhite), ColourHeaderDark, ColourWhite, isBold: true);
        public static readonly ExcelCellStyle StyleHeaderDarkBackgroundBoldWhiteRight = new ExcelCellStyle(nameof(StyleHeaderDarkBackgroundBoldWhiteRight), ColourHeaderDark, ColourWhite, isBold: true, alignment: Allignment.Right);

        /// <summary>
        /// Mid band styles pair the mid colour with white and a top border; the second one is also
        /// right aligned.
        /// </summary>
        public static readonly ExcelCellStyle StyleMidBackgroundWhiteBorderTop = new ExcelCellStyle(nameof(StyleMidBackgroundWhiteBorderTop), ColourMid, ColourWhite, borders: BorderTop);
        public static readonly ExcelCellStyle StyleMidBackgroundWhiteBorderTopRight = new ExcelCellStyle(nameof(StyleMidBackgroundWhiteBorderTopRight), ColourMid, ColourWhite, alignment: Allignment.Right, borders: BorderTop);

        /// <summary>
        /// Pale band styles: the BorderTop variants draw a line above the cell, and the rest differ
        /// only in bold, italics, alignment or second colour.
        /// </summary>
        public static readonly ExcelCellStyle StylePaleBackgroundBorderTop = new ExcelCellStyle(nameof(StylePaleBackgroundBorderTop), ColourPale, borders: BorderTop);
        public static readonly ExcelCellStyle StylePaleBackgroundBoldWhiteBorderTop = new ExcelCellStyle(nameof(StylePaleBackgroundBoldWhiteBorderTop), ColourPale, ColourWhite, isBold: true, borders: BorderTop);
        public static readonly ExcelCellStyle StylePaleBackgroundBorderTopCenter = new ExcelCellStyle(nameof(StylePaleBackgroundBorderTopCenter), ColourPale, alignment: Allignment.Centre, borders: BorderTop);
        /// <summary>
        /// The italic charcoal pair differs only by the top border, which lets a block's first row
        /// be marked apart from the rows below it.
        /// </summary>
        public static readonly ExcelCellStyle StylePaleBackgroundItalicCharcoal = new ExcelCellStyle(nameof(StylePaleBackgroundItalicCharcoal), ColourPale, ColourCharcoal, isItalic: true);
        public static readonly ExcelCellStyle StylePaleBackgroundItalicCharcoalBorderTop = new ExcelCellStyle(nameof(StylePaleBackgroundItalicCharcoalBorderTop), ColourPale, ColourCharcoal, isItalic: true, borders: BorderTop);
        public static readonly ExcelCellStyle StylePaleBackgroundRight = new ExcelCellStyle(nameof(StylePaleBackgroundRight), ColourPale, alignment: Allignment.Right);
        public static readonly ExcelCellStyle StylePaleBackgroundRightBorderTop = new ExcelCellStyle(nameof(StylePaleBackgroundRightBorderTop), ColourPale, alignment: Allignment.Right, borders: BorderTop);

        /// <summary>
        /// Gray styles follow the same pattern as the pale ones. The two ItalicCharocal fields pass
        /// their own spelling to their style names through nameof, so renaming either field also
        /// renames its style.
        /// </summary>
        public static readonly ExcelCellStyle StyleGrayBackground = new ExcelCellStyle(nameof(StyleGrayBackground), ColourGray);
        public static readonly ExcelCellStyle StyleGrayBackgroundBoldWhite = new ExcelCellStyle(nameof(StyleGrayBackgroundBoldWhite), ColourGray, ColourWhite, isBold: true);
        public static readonly ExcelCellStyle StyleGrayBackgroundCentre = new ExcelCellStyle(nameof(StyleGrayBackgroundCentre), ColourGray, alignment: Allignment.Centre);
        public static readonly ExcelCellStyle StyleGrayBackgroundBorderTop = new ExcelCellStyle(nameof(StyleGrayBackgroundBorderTop), ColourGray, borders: BorderTop);
        public static readonly ExcelCellStyle StyleGrayBackgroundItalicCharocal = new ExcelCellStyle(nameof(StyleGrayBackgroundItalicCharocal), ColourGray, ColourCharcoal, isItalic: true);
        public static readonly ExcelCellStyle StyleGrayBackgroundItalicCharocalBorderTop = new ExcelCellStyle(nameof(StyleGrayBackgroundItalicCharocalBorderTop), ColourGray, ColourCharcoal, isItalic: true, borders: BorderTop);
        public static readonly ExcelCellStyle StyleGrayBackgroundRight = new ExcelCellStyle(nameof(StyleGrayBackgroundRight), ColourGray, alignment: Allignment.Right);
        public static readonly ExcelCellStyle StyleGrayBackgroundRightBorderTop = new ExcelCellStyle(nameof(StyleGrayBackgroundRightBorderTop), ColourGray, alignment: Allignment.Right, borders: BorderTop);

        /// <summary>
        /// Off-white styles carry no borders, and charcoal is the second colour in three of them.
        /// </summary>
        public static readonly ExcelCellStyle StyleOffWhiteBackground = new ExcelCellStyle(nameof(StyleOffWhiteBackground), ColourOffWhite);
        public static readonly ExcelCellStyle StyleOffWhiteBackgroundBoldCharcoal = new ExcelCellStyle(nameof(StyleOffWhiteBackgroundBoldCharcoal), ColourOffWhite, ColourCharcoal, isBold: true);
        public static readonly ExcelCellStyle StyleOffWhiteBackgroundCharcoal = new ExcelCellStyle(nameof(StyleOffWhiteBackgroundCharcoal), ColourOffWhite, ColourCharcoal);
        public static readonly ExcelCellStyle StyleOffWhiteBackgroundItalicCharcoal = new ExcelCellStyle(nameof(StyleOffWhiteBackgroundItalicCharcoal), ColourOffWhite, ColourCharcoal, isItalic: true);
        public static readonly ExcelCellStyle StyleOffWhiteBackgroundRight = new ExcelCellStyle(nameof(StyleOffWhiteBackgroundRight), ColourOffWhite, alignment: Allignment.Right);

        /// <summary>
        /// Pale blue and pastel blue styles; StylePaleBlueBackgroundBorderTop is the only one of
        /// them with a border.
        /// </summary>
        public static readonly ExcelCellStyle StylePaleBlueBackground = new ExcelCellStyle(nameof(StylePaleBlueBackground), ColourPaleBlue);
        public static readonly ExcelCellStyle StylePaleBlueBackgroundBorderTop = new ExcelCellStyle(nameof(StylePaleBlueBackgroundBorderTop), ColourPaleBlue, borders: BorderTop);
        public static readonly ExcelCellStyle StylePastelBlueBackground = new ExcelCellStyle(nameof(StylePastelBlueBackground), ColourPastelBlue);
        public static readonly ExcelCellStyle StylePastelBlueBackgroundItalicCharcoal = new ExcelCellStyle(nameof(StylePastelBlueBackgroundItalicCharcoal), ColourPastelBlue, ColourCharcoal, isItalic: true);
        public static readonly ExcelCellStyle StylePastelBlueBackgroundRight = new ExcelCellStyle(nameof(StylePastelBlueBackgroundRight), ColourPastelBlue, alignment: Allignment.Right);

        /// <summary>
        /// White styles take charcoal as their second colour.
        /// </summary>
        public static readonly ExcelCellStyle StyleWhiteBackgroundCharcoal = new ExcelCellStyle(nameof(StyleWhiteBackgroundCharcoal), ColourWhite, ColourCharcoal);
        /// <summary>
        /// This date variant is the only style here that sets a number format, and it uses
        /// NumberFormatDateTime.
        /// </summary>
        public static readonly ExcelCellStyle StyleWhiteBackgroundCharcoalDate = new ExcelCellStyle(nameof(StyleWhiteBackgroundCharcoalDate), ColourWhite, ColourCharcoal, numberFormatID: NumberFormatDateTime);
    }
}
