/*
 * Defines an attached bool IsOn property, false by default, that any UIElement can carry. Because
 * it is marked AffectsRender, changing it makes the element render again.
 */
using System.Windows;

namespace company.cad.center.models
{
    public class ToggleButtonModel : DependencyObject
    {
        public static readonly DependencyProperty IsOnProperty =
            DependencyProperty.RegisterAttached(
                "IsOn",
                typeof(bool),
                typeof(ToggleButtonModel),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender)
            );

        public static bool GetIsOn(UIElement element)
        {
            return (bool)element.GetValue(IsOnProperty);
        }

        public static void SetIsOn(UIElement element, bool value)
        {
            element.SetValue(IsOnProperty, value);
        }
    }
}
