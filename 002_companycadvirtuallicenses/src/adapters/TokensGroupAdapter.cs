/*
 * Maps one native TokensGroupStruct onto a WPF token-group model. Titles are copied, RGB integers
 * become brushes, the expiration flag decides whether the timestamp is used, and
 * NumOfAvailableLicenses alone decides the background, button visibility and selectability. Set
 * both background colour properties before calling GetModel, because a Color left unset is
 * default(Color), which is fully transparent black. Dispose passes the struct to
 * FreeTokensGroupData only when DataPtr is set.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using company.cad.virtual_licenses.extensions;
using company.cad.virtual_licenses.models;

namespace company.cad.virtual_licenses.adapters
{
    public class TokensGroupAdapter : IDisposable
    {
        private TokensGroupStruct _groupStruct;

        public TokensGroupAdapter(TokensGroupStruct groupStruct)
        {
            _groupStruct = groupStruct;
        }

        /// <summary>
        /// Used for groups with at least one licence; EmptyGroupBackgroundColor is used for zero or
        /// negative counts. TokensGroupListAdapter sets these to white and to RGB 224,224,224.
        /// </summary>
        public Color DefaultBackgroundColor { get; set; }
        public Color EmptyGroupBackgroundColor { get; set; }

        /// <summary>
        /// Always builds the derived AvailableTokensGroupModel, so callers can cast the result to
        /// reach AvailableLicensesQuantity and TooltipText.
        /// </summary>
        public TokensGroupModel GetModel()
        {
            AvailableTokensGroupModel model = new AvailableTokensGroupModel();
            GetAvailableTokensGroupModelInplace(model);
            return model;
        }

        public Color GetGroupColor()
        {
            return MarshalGroupColor();
        }

        public string GetAuthToken()
        {
            return MarshalGroupData();
        }

        /// <summary>
        /// Fills the fields specific to available groups first, then delegates to
        /// GetTokensGroupModelInplace for the shared ones.
        /// </summary>
        public void GetAvailableTokensGroupModelInplace(AvailableTokensGroupModel model)
        {
            model.AvailableLicensesQuantity = _groupStruct.NumOfAvailableLicenses;
            model.TooltipText = MarshalTooltipText();

            GetTokensGroupModelInplace(model);
        }

        public void GetTokensGroupModelInplace(TokensGroupModel model)
        {
            Color groupColor = MarshalGroupColor();
            Color groupBackgroundColor = DetermineGroupBackgroundColor();

            model.Title = _groupStruct.Title;
            model.SubTitle = _groupStruct.SubTitle;
            model.SubTitleTooltip = _groupStruct.SubTitleTooltip;
            model.ExpirationTimestamp = MarshalExpiration();
            model.BackgroundColor = new SolidColorBrush(groupBackgroundColor);
            model.Color = new SolidColorBrush(groupColor);
            model.ButtonVisibility = DetermineButtonsVisibility();
            model.IsSelectable = IsGroupSelectable();
            model.Data = MarshalGroupData();
        }

        #region IDisposable

        public void Dispose()
        {
            if (_groupStruct.DataPtr != IntPtr.Zero)
            {
                VirtualLicenseGUI_DLL.FreeTokensGroupData(ref _groupStruct);
            }
        }

        #endregion;

        /// <summary>
        /// All three checks share one threshold. A count of 1 or more means selectable, the default
        /// background and visible buttons. A count of 0 or any negative count means not selectable,
        /// the empty background and collapsed buttons.
        /// </summary>
        private bool IsGroupSelectable()
        {
            return _groupStruct.NumOfAvailableLicenses > 0;
        }

        private Color DetermineGroupBackgroundColor()
        {
            if (_groupStruct.NumOfAvailableLicenses < 1)
            {
                return EmptyGroupBackgroundColor;
            }

            return DefaultBackgroundColor;
        }

        private Visibility DetermineButtonsVisibility()
        {
            if (_groupStruct.NumOfAvailableLicenses < 1)
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }

        private string MarshalGroupData()
        {
            // SizeOfData is unsigned, so this is a test for zero, and the value counts UTF-16
            // characters. Each call reads the native buffer again and returns a new string, so
            // GetAuthToken and the model's Data read the same memory.
            if (_groupStruct.DataPtr == IntPtr.Zero || _groupStruct.SizeOfData <= 0)
            {
                return null;
            }
            return Marshal.PtrToStringUni(_groupStruct.DataPtr, (int)_groupStruct.SizeOfData);
        }

        private string MarshalTooltipText()
        {
            if (_groupStruct.TooltipPtr == IntPtr.Zero || _groupStruct.LengthOfTooltip <= 0)
            {
                return null;
            }
            return Marshal.PtrToStringUni(_groupStruct.TooltipPtr, (int)_groupStruct.LengthOfTooltip);
        }

        /// <summary>
        /// When HasExpiration is false, null is returned even if ExpirationTimestamp is non-zero.
        /// Otherwise the Int32 value widens to long.
        /// </summary>
        private long? MarshalExpiration()
        {
            if (!_groupStruct.HasExpiration)
            {
                return null;
            }

            return _groupStruct.ExpirationTimestamp;
        }

        private Color MarshalGroupColor()
        {
            // In the default unchecked context these casts keep only the low byte, so out-of-range
            // channels wrap instead of clamping: 300 becomes 44 and -1 becomes 255.
            return Color.FromRgb(
                (byte)_groupStruct.Color.red,
                (byte)_groupStruct.Color.green,
                (byte)_groupStruct.Color.blue);
        }
    }
}
