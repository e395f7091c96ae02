using System.Windows;

namespace company.cad.virtual_licenses.models
{
    /// <summary>
    /// Token group entry shown with how many licences remain available and a tooltip for it.
    /// </summary>
    public class AvailableTokensGroupModel : TokensGroupModel
    {
        public AvailableTokensGroupModel()
            : base()
        {
        }

        /// <summary>
        /// Defaults to zero until set.
        /// </summary>
        public int AvailableLicensesQuantity
        {
            get { return (int)GetValue(AvailableLicensesQuantityProperty); }
            set { SetValue(AvailableLicensesQuantityProperty, value); }
        }

        // Using a DependencyProperty as the backing store for AvailableLicensesQuantity.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty AvailableLicensesQuantityProperty =
            DependencyProperty.Register("AvailableLicensesQuantity", typeof(int), typeof(AvailableTokensGroupModel), new PropertyMetadata(0));

        /// <summary>
        /// Defaults to null, so bindings show no tooltip until a text is assigned.
        /// </summary>
        public string TooltipText
        {
            get { return (string)GetValue(TooltipTextProperty); }
            set { SetValue(TooltipTextProperty, value); }
        }

        // Using a DependencyProperty as the backing store for TooltipText.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TooltipTextProperty =
            DependencyProperty.Register("TooltipText", typeof(string), typeof(AvailableTokensGroupModel), new PropertyMetadata(null));
    }
}
