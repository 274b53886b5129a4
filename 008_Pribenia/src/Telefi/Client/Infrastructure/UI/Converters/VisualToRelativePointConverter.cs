/*
 * Multi-binding converter that returns where the first bound visual's origin lies in the
 * coordinates of the second visual. The second visual must be an ancestor of the first, as
 * TransformToAncestor requires.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
namespace Pribenia.Telefi.Client.Infrastructure.UI.Converters
{
  public class VisualToRelativePointConverter : IMultiValueConverter
  {
    public Object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      var visual = (Visual)values[0];
      var relativeTo = (Visual)values[1];

      return visual.TransformToAncestor(relativeTo).Transform(new Point(0, 0));
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
