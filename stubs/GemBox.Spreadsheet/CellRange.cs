// Stand-in for GemBox.Spreadsheet (not served by any registry here): only the members the program calls,
// backed by EPPlus 4.5.3.3. Rows and columns are zero-based, as the callers expect; EPPlus is one-based.
using System.Drawing;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace GemBox.Spreadsheet
{
    public class CellRange
    {
        internal readonly OfficeOpenXml.ExcelWorksheet Sheet;
        internal readonly ExcelRangeBase Range;

        internal CellRange(OfficeOpenXml.ExcelWorksheet sheet, ExcelRangeBase range)
        {
            Sheet = sheet;
            Range = range;
        }

        /// <summary>
        /// Row and column here count from the sheet's first cell, not from this range's start, so
        /// on a subrange this indexer reaches the same cell as on the whole sheet. GemBox's
        /// CellRange indexer counts from the range's first cell.
        /// </summary>
        public ExcelCell this[int row, int column] => new ExcelCell(Sheet.Cells[row + 1, column + 1]);

        public CellRange GetSubrangeAbsolute(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            return new CellRange(Sheet, Sheet.Cells[firstRow + 1, firstColumn + 1, lastRow + 1, lastColumn + 1]);
        }

        public bool Merged
        {
            get { return Range.Merge; }
            set { Range.Merge = value; }
        }

        public CellStyle Style => new CellStyle(Range);
    }

    public class ExcelCell
    {
        private readonly ExcelRangeBase cell;

        internal ExcelCell(ExcelRangeBase cell) { this.cell = cell; }

        public object Value
        {
            get { return cell.Value; }
            set { cell.Value = value; }
        }

        /// <summary>The formula with its leading "=".</summary>
        public string Formula
        {
            get { return "=" + cell.Formula; }
            set { cell.Formula = value.TrimStart('='); }
        }

        /// <summary>Setting copies the given style onto this cell.</summary>
        public CellStyle Style
        {
            get { return new CellStyle(cell); }
            set { cell.StyleID = value.Range.StyleID; }
        }
    }

    public class CellStyle
    {
        internal readonly ExcelRangeBase Range;

        internal CellStyle(ExcelRangeBase range) { Range = range; }

        public CellBorders Borders => new CellBorders(Range);

        public CellFill FillPattern => new CellFill(Range);

        public HorizontalAlignmentStyle HorizontalAlignment
        {
            get { return (HorizontalAlignmentStyle)Range.Style.HorizontalAlignment; }
            set { Range.Style.HorizontalAlignment = (ExcelHorizontalAlignment)value; }
        }
    }

    public class CellBorders
    {
        private readonly ExcelRangeBase range;

        internal CellBorders(ExcelRangeBase range) { this.range = range; }

        public void SetBorders(MultipleBorders borders, SpreadsheetColor color, LineStyle style)
        {
            range.Style.Border.BorderAround((ExcelBorderStyle)style, color.Color);
        }
    }

    public class CellFill
    {
        private readonly ExcelRangeBase range;

        internal CellFill(ExcelRangeBase range) { this.range = range; }

        public void SetPattern(FillPatternStyle pattern, SpreadsheetColor backgroundColor, SpreadsheetColor patternColor)
        {
            range.Style.Fill.PatternType = (ExcelFillStyle)pattern;
            range.Style.Fill.BackgroundColor.SetColor(backgroundColor.Color);
            range.Style.Fill.PatternColor.SetColor(patternColor.Color);
        }
    }

    public struct SpreadsheetColor
    {
        internal Color Color;

        public static SpreadsheetColor FromName(ColorName name) => new SpreadsheetColor { Color = Color.FromName(name.ToString()) };

        public static SpreadsheetColor FromArgb(int red, int green, int blue) => new SpreadsheetColor { Color = Color.FromArgb(red, green, blue) };
    }

    public enum ColorName { Black, Red }

    /// <summary>Only the outside of a range is bordered.</summary>
    public enum MultipleBorders { Outside }

    public enum LineStyle { Thin = ExcelBorderStyle.Thin }

    public enum FillPatternStyle { Solid = ExcelFillStyle.Solid }

    public enum HorizontalAlignmentStyle { Center = ExcelHorizontalAlignment.Center }
}
