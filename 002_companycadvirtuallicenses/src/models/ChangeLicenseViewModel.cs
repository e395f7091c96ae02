/*
 * Lets the user switch licenses by first releasing the currently plugged token and only then
 * running the base class's group selection. A release failure is stored in the shared
 * TokenSelectionResult as CHANGE_LICENSE_ERRORS_OFFSET plus the native error, with the Win32 last
 * error in ResultCode. HandleGroupSelectionError uses that offset to tell a release failure from
 * base selection errors and show its own message.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using company.cad.virtual_licenses.adapters;
using company.cad.virtual_licenses.localization;

namespace company.cad.virtual_licenses.models
{
    class ChangeLicenseViewModel : LicenseSelectionViewModel
    {
        public ChangeLicenseViewModel()
            : base()
        {
            // DisableAlways saves no value, so Dispose has nothing of its own to restore.
            AutomaticLicenseSelectionGuard.DisableAlways();
        }

        override protected void HandleGroupSelectionError(TokenSelectionResult result)
        {
            // Only values above the offset come from the release step; anything else goes to the
            // base handler.
            if (result.Value > CHANGE_LICENSE_ERRORS_OFFSET)
            {
                string errorMsg = "";
                string caption = "";
                ResourceString messageDisplayFormatString = null;
                int detailedError = result.Value - CHANGE_LICENSE_ERRORS_OFFSET;
                int win32Error = result.ResultCode;
                if (win32Error != 0)
                {
                    // For a win32Error of 5, the caption reads "Error (CL-0x00000005)", with the
                    // code padded to eight hex digits.
                    messageDisplayFormatString = new ResourceString(StringResources.IDS_CHANGE_LICENSE_ERROR_MESSAGEBOX_CAPTION_FORMAT, "Error (CL-0x{0:X8})");
                    caption = string.Format(messageDisplayFormatString, win32Error);
                }
                else
                {
                    caption = new ResourceString(StringResources.IDS_CHANGE_LICENSE_ERROR_MESSAGEBOX_CAPTION, "Error");
                }
                errorMsg = new ResourceString(StringResources.IDS_CHANGE_LICENSE_ERROR_MESSAGEBOX_TEXT, "Failed to release current license!");
                // Invoke runs the message box and re-enables the buttons on this object's
                // dispatcher thread, as WPF needs for UI access from any other thread.
                this.Dispatcher.Invoke(() => {
                    MessageBox.Show(errorMsg, caption, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.AreButtonsEnabled = true;
                    this.ShowGroupsList();
                });
            }
            else
            {
                base.HandleGroupSelectionError(result);
            }
        }

        override protected void DoSelectGroupInBackground(string selectedGroupData, TokenSelectionResult result)
        {
            TokensGroupStruct pluggedToken = new TokensGroupStruct();
            result.Value = 0;
            if (VirtualLicenseGUI_DLL.GetPluggedToken(out pluggedToken) == 0)
            {
                // The adapter is disposed at the end of this block, after the token data has been
                // copied into a managed string.
                using (new TokensGroupAdapter(pluggedToken))
                {
                    if (pluggedToken.DataPtr != IntPtr.Zero && pluggedToken.SizeOfData > 0)
                    {
                        int releaseError = VirtualLicenseGUI_DLL.ReleaseToken(Marshal.PtrToStringUni(pluggedToken.DataPtr, (int)pluggedToken.SizeOfData));
                        if (releaseError != 0)
                        {
                            result.Value = CHANGE_LICENSE_ERRORS_OFFSET + releaseError;
                            // This is read right after ReleaseToken, whose import sets
                            // SetLastError, before any other native call can change it; returning
                            // here skips the base selection.
                            result.ResultCode = Marshal.GetLastWin32Error();
                            return;
                        }
                        else
                        {
                            result.Value = 0;
                            result.ResultCode = 0;
                        }
                    }
                }
            }
            // If GetPluggedToken fails or returns no data, Value stays 0 and selection goes ahead
            // without a release.
            if (result.Value == 0)
            {
                base.DoSelectGroupInBackground(selectedGroupData, result);
            }
        }
    }
}
