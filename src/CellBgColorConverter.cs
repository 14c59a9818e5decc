using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace TallyCounter
{
    /// <summary>
    /// Chooses a seat's background from its exist and state values, in that order: a seat that does
    /// not exist gets NotExistBrush, else TrueBrush or FalseBrush by its state.
    /// </summary>
    internal class CellBgColorConverter : IMultiValueConverter
    {
        public Brush TrueBrush { get; set; }
        public Brush FalseBrush { get; set; }
        public Brush NotExistBrush { get; set; }

        /// <summary>
        /// A value that is not a bool (a binding not yet resolved) counts as false.
        /// </summary>
        object IMultiValueConverter.Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            bool exist = values[0] is bool && (bool)values[0];
            bool state = values[1] is bool && (bool)values[1];
            if (!exist)
            {
                return NotExistBrush;
            }
            return state ? TrueBrush : FalseBrush;
        }

        object[] IMultiValueConverter.ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
