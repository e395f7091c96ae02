/*
 * An application-wide message filter that consumes Escape key-down messages and records each one
 * by setting SuppressKeys.
 */
using System;
using System.Windows.Forms;
namespace TranslationUi
{
    public partial class KeyDownMessageFilter : System.Windows.Forms.IMessageFilter
    {
        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            return MessageHelper.FilterMessage(this, ref m);
        }
        public bool SuppressKeys = false;
        /// <summary>
        /// This is the Win32 WM_KEYDOWN message; its WParam carries the virtual-key code, which is
        /// compared with Keys.Escape.
        /// </summary>
        public const int WmKeyDown = 256;

        internal partial class MessageHelper
        {
            internal static int ToInt32(System.IntPtr value) => (int)value;

            /// <summary>Swallows the Escape key and flags it, so the running translation asks to cancel.</summary>
            internal static bool FilterMessage(KeyDownMessageFilter filter, ref System.Windows.Forms.Message m)
            {
                // Returning true stops the message from being dispatched, and every other message
                // passes on unchanged.
                if (m.Msg != WmKeyDown || ToInt32(m.WParam) != (int)Keys.Escape)
                    return false;
                filter.SuppressKeys = true;
                return true;
            }
        }
    }
}
