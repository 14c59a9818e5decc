/*
 * Static helpers for the tally configuration. Init fills a Configuration with empty text, default
 * colors and zero sizes, and the Copy overloads move field values between two existing objects.
 * CreateAndCopyStatus builds the row and cell grid for a given size, carrying over cells from an
 * older grid where their indexes overlap. ParseColorString turns a "#AARRGGBB" string into a
 * Color.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Media;

namespace TallyCounter
{
    public class ConfigurationTool
    {
        /// <summary>
        /// Default colors are stored as ARGB strings in the form ParseColorString reads.
        /// </summary>
        private const string TrueConfColor = "#FF90EE90";
        private const string FalseConfColor = "#FFFF0000";
        private const string NotExistConfColor = "#FF808080";

        /// <summary>
        /// Setting each ...Specified flag to true makes XmlSerializer write the matching numeric
        /// value. Config must be non-null, and its Status is left as it was.
        /// </summary>
        public static void Init(Configuration Config)
        {
            Config.TallyTitle = "";
            Config.TrueConf = new ConfigurationTrueConf();
            Config.TrueConf.Color = TrueConfColor;
            Config.TrueConf.Value = "";
            Config.FalseConf = new ConfigurationFalseConf();
            Config.FalseConf.Color = FalseConfColor;
            Config.FalseConf.Value = "";
            Config.NotExistConf = new ConfigurationNotExistConf();
            Config.NotExistConf.Color = NotExistConfColor;
            Config.NotExistConf.Value = "";
            Config.TallyRowNumSpecified = true;
            Config.TallyRowNum = 0;
            Config.TallyCellNumSpecified = true;
            Config.TallyCellNum = 0;
            Config.CellWidthSpecified = true;
            Config.CellWidth = 0;
            Config.CellHeightSpecified = true;
            Config.CellHeight = 0;
        }

        /// <summary>
        /// Copies into the destination's existing sub-objects, so configDst.TrueConf, FalseConf and
        /// NotExistConf must already exist. Status and the Specified flags are not copied.
        /// </summary>
        public static void Copy(Configuration configSrc, Configuration configDst)
        {
            configDst.TallyTitle = configSrc.TallyTitle;
            Copy(configSrc.TrueConf, configDst.TrueConf);
            Copy(configSrc.FalseConf, configDst.FalseConf);
            Copy(configSrc.NotExistConf, configDst.NotExistConf);
            configDst.TallyRowNum = configSrc.TallyRowNum;
            configDst.TallyCellNum = configSrc.TallyCellNum;
            configDst.CellWidth = configSrc.CellWidth;
            configDst.CellHeight = configSrc.CellHeight;
        }

        public static void Copy(ConfigurationRowCell configRowCellSrc, ConfigurationRowCell configRowCellDst)
        {
            configRowCellDst.exist = configRowCellSrc.exist;
            configRowCellDst.existSpecified = configRowCellSrc.existSpecified;
            configRowCellDst.num = configRowCellSrc.num;
            configRowCellDst.numSpecified = configRowCellSrc.numSpecified;
            configRowCellDst.state = configRowCellSrc.state;
            configRowCellDst.stateSpecified = configRowCellSrc.stateSpecified;
            configRowCellDst.Value = configRowCellSrc.Value;
        }

        public static void Copy(ConfigurationTrueConf configTrueConfSrc, ConfigurationTrueConf configTrueConfDst)
        {
            configTrueConfDst.Color = configTrueConfSrc.Color;
            configTrueConfDst.Value = configTrueConfSrc.Value;
        }

        public static void Copy(ConfigurationFalseConf configFalseConfSrc, ConfigurationFalseConf configFalseConfDst)
        {
            configFalseConfDst.Color = configFalseConfSrc.Color;
            configFalseConfDst.Value = configFalseConfSrc.Value;
        }

        public static void Copy(ConfigurationNotExistConf configNotExistConfSrc, ConfigurationNotExistConf configNotExistConfDst)
        {
            configNotExistConfDst.Color = configNotExistConfSrc.Color;
            configNotExistConfDst.Value = configNotExistConfSrc.Value;
        }

        /// <summary>
        /// Returns iTallyRowNum new rows of iTallyCellNum cells each, with num counted from 1. A
        /// cell whose row and cell index both exist in StatusCopySrc keeps its exist, state and
        /// Value. Every other cell starts present, false and labelled. Growing a 2x2 grid to 3x3
        /// keeps the four old cells and creates five new ones, and shrinking drops the cells that
        /// fall outside the new bounds.
        /// </summary>
        public static ConfigurationRow[] CreateAndCopyStatus(int iTallyRowNum, int iTallyCellNum, ConfigurationRow[] StatusCopySrc)
        {
            ConfigurationRow[] status = new ConfigurationRow[iTallyRowNum];
            for (int rowIndex = 0; rowIndex < iTallyRowNum; rowIndex++)
            {
                status[rowIndex] = new ConfigurationRow();
                status[rowIndex].numSpecified = true;
                status[rowIndex].num = rowIndex + 1;
                status[rowIndex].Cell = new ConfigurationRowCell[iTallyCellNum];

                // The default label is prefix + letter + the zero-based row index. In row 0, cell
                // 0 is "A0", cell 25 is "Z0", cell 26 is "AA0" and cell 52 is "AAA0", because each
                // wrap past 'Z' appends one more "A" to prefix.
                string prefix = "";
                char letter = 'A';
                for (int cellIndex = 0; cellIndex < iTallyCellNum; cellIndex++)
                {
                    bool useDefault = true;
                    ConfigurationRowCell cell = new ConfigurationRowCell();
                    cell.numSpecified = true;
                    cell.num = cellIndex + 1;
                    cell.existSpecified = true;
                    cell.stateSpecified = true;

                    // 元の状態があればそれを引き継ぐ
                    if (StatusCopySrc != null && rowIndex < StatusCopySrc.Count() && cellIndex < StatusCopySrc[rowIndex].Cell.Count())
                    {
                        ConfigurationRowCell srcCell = StatusCopySrc[rowIndex].Cell[cellIndex];
                        cell.exist = srcCell.exist;
                        cell.state = srcCell.state;
                        cell.Value = srcCell.Value;
                        useDefault = false;
                    }

                    if (useDefault)
                    {
                        cell.exist = true;
                        cell.state = false;
                        cell.Value = prefix + letter.ToString() + rowIndex;
                    }

                    status[rowIndex].Cell[cellIndex] = cell;

                    letter++;
                    if (letter > 'Z')
                    {
                        letter = 'A';
                        prefix = prefix + letter;
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Reads four two-digit hex fields after the first character and ignores that character, so
        /// "#FF90EE90" gives alpha 255, red 144, green 238 and blue 144. A string shorter than nine
        /// characters throws ArgumentOutOfRangeException, non-hex digits throw FormatException, and
        /// characters after the ninth are ignored.
        /// </summary>
        public static Color ParseColorString(string strValue)
        {
            byte alpha = byte.Parse(strValue.Substring(1, 2), NumberStyles.AllowHexSpecifier);
            byte red = byte.Parse(strValue.Substring(3, 2), NumberStyles.AllowHexSpecifier);
            byte green = byte.Parse(strValue.Substring(5, 2), NumberStyles.AllowHexSpecifier);
            byte blue = byte.Parse(strValue.Substring(7, 2), NumberStyles.AllowHexSpecifier);
            return Color.FromArgb(alpha, red, green, blue);
        }
    }
}
