/*
 * Registers attached properties that let any FrameworkElement carry an icon geometry, an icon
 * width and height, and five alternative Style values for a path. It also exposes the static
 * Get/Set pairs WPF needs to read and write them from XAML. Each accessor is a thin cast over
 * GetValue or SetValue on the matching field. No metadata or change callback is registered, so the
 * class only stores values and setting one does nothing until some style or template reads it.
 */
#region using

using System.Windows;
using System.Windows.Media;

#endregion

namespace Luminar.Styles.Helpers
{
    public static class ButtonsIconHelper
    {
        #region Static Fields

        /// <summary>
        /// Registered without metadata, so an unset PathData reads back as null; the name string
        /// must stay "PathData" for the XAML attached syntax to pair it with GetPathData and
        /// SetPathData.
        /// </summary>
        public static readonly DependencyProperty PathDataProperty = 
            DependencyProperty.RegisterAttached("PathData", typeof(Geometry), typeof(ButtonsIconHelper));
        /// <summary>
        /// With no metadata the default is 0.0, so GetIconWidth returns 0 rather than failing when
        /// nothing was set.
        /// </summary>
        public static readonly DependencyProperty IconWidthProperty =
            DependencyProperty.RegisterAttached("IconWidth", typeof(double), typeof(ButtonsIconHelper));
        public static readonly DependencyProperty IconHeightProperty =
            DependencyProperty.RegisterAttached("IconHeight", typeof(double), typeof(ButtonsIconHelper));
        /// <summary>
        /// The five Style properties from here on share the same shape: a null default, no
        /// validation and no callback, so nothing here checks that an assigned Style targets a
        /// suitable type.
        /// </summary>
        public static readonly DependencyProperty IconPathStyleProperty = 
            DependencyProperty.RegisterAttached("IconPathStyle", typeof(Style), typeof(ButtonsIconHelper));
        public static readonly DependencyProperty IconPathStyleHoverProperty =
            DependencyProperty.RegisterAttached("IconPathStyleHover", typeof(Style), typeof(ButtonsIconHelper));
        public static readonly DependencyProperty IconPathStyleSelectedProperty =
            DependencyProperty.RegisterAttached("IconPathStyleSelected", typeof(Style), typeof(ButtonsIconHelper));
        public static readonly DependencyProperty IconPathStylePressedProperty =
            DependencyProperty.RegisterAttached("IconPathStylePressed", typeof(Style), typeof(ButtonsIconHelper));
        public static readonly DependencyProperty IconPathStyleEditedProperty =
            DependencyProperty.RegisterAttached("IconPathStyleEdited", typeof(Style), typeof(ButtonsIconHelper));

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Accessors take FrameworkElement rather than DependencyObject, which limits where the
        /// XAML parser allows these attached properties to be set.
        /// </summary>
        public static Geometry GetPathData(FrameworkElement frameworkElement)
        {
            return (Geometry)frameworkElement.GetValue(PathDataProperty);
        }

        public static void SetPathData(FrameworkElement frameworkElement, Geometry data)
        {
            frameworkElement.SetValue(PathDataProperty, data);
        }

        /// <summary>
        /// The unboxing cast relies on the registered type being double; changing the registration
        /// type without changing this cast throws InvalidCastException at read time.
        /// </summary>
        public static double GetIconWidth(FrameworkElement frameworkElement)
        {
            return (double)frameworkElement.GetValue(IconWidthProperty);
        }

        public static void SetIconWidth(FrameworkElement frameworkElement, double iconWidth)
        {
            frameworkElement.SetValue(IconWidthProperty, iconWidth);
        }

        public static double GetIconHeight(FrameworkElement frameworkElement)
        {
            return (double)frameworkElement.GetValue(IconHeightProperty);
        }

        public static void SetIconHeight(FrameworkElement frameworkElement, double iconHeight)
        {
            frameworkElement.SetValue(IconHeightProperty, iconHeight);
        }

        /// <summary>
        /// Returns null when no style was set, so a caller must handle null.
        /// </summary>
        public static Style GetIconPathStyle(FrameworkElement frameworkElement)
        {
            return (Style)frameworkElement.GetValue(IconPathStyleProperty);
        }

        public static void SetIconPathStyle(FrameworkElement frameworkElement, Style style)
        {
            frameworkElement.SetValue(IconPathStyleProperty, style);
        }

        public static Style GetIconPathStyleHover(FrameworkElement frameworkElement)
        {
            return (Style)frameworkElement.GetValue(IconPathStyleHoverProperty);
        }

        public static void SetIconPathStyleHover(FrameworkElement frameworkElement, Style style)
        {
            frameworkElement.SetValue(IconPathStyleHoverProperty, style);
        }

        public static Style GetIconPathStyleSelected(FrameworkElement frameworkElement)
        {
            return (Style)frameworkElement.GetValue(IconPathStyleSelectedProperty);
        }

        public static void SetIconPathStyleSelected(FrameworkElement frameworkElement, Style style)
        {
            frameworkElement.SetValue(IconPathStyleSelectedProperty, style);
        }

        public static Style GetIconPathStylePressed(FrameworkElement frameworkElement)
        {
            return (Style)frameworkElement.GetValue(IconPathStylePressedProperty);
        }

        public static void SetIconPathStylePressed(FrameworkElement frameworkElement, Style style)
        {
            frameworkElement.SetValue(IconPathStylePressedProperty, style);
        }

        public static Style GetIconPathStyleEdited(FrameworkElement frameworkElement)
        {
            return (Style)frameworkElement.GetValue(IconPathStyleEditedProperty);
        }

        public static void SetIconPathStyleEdited(FrameworkElement frameworkElement, Style style)
        {
            frameworkElement.SetValue(IconPathStyleEditedProperty, style);
        }

        #endregion
    }
}
