/*
 * Converts between a color string in "#AARRGGBB" form and a Color for WPF bindings, using
 * ConfigurationTool.ParseColorString one way and Color.ToString the other.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace TallyCounter
{
    internal class ColorSettingConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            // A malformed string is reported in a message box and yields null instead of throwing
            // out of the binding.
            try
            {
                return ConfigurationTool.ParseColorString((string)value);
            }
            catch (Exception ex)
            {
                MessageBox.Show("セル背景色の読み込みに失敗しました。\r\n\r\n" + ex.Message, "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return "";
            }
            return ((Color)value).ToString();
        }
    }
}
