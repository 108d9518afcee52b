using System.Globalization;

namespace Velralio.Converters
{
    /// <summary>
    /// Shows an amount with two decimals in the app's current culture; an empty amount shows nothing.
    /// </summary>
    public class MoneyFormatConverter : IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
            => value is null ? "" : string.Format(CultureInfo.CurrentCulture, "{0:N2}", value);

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
