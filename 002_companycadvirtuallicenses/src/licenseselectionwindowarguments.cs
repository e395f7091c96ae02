/*
 * Parses the space-separated argument string for the license selection window into a mode and two
 * warning flags, starting from Default mode with both warnings off.
 */
using System;

namespace company.cad.virtual_licenses
{
    internal class LicenseSelectionWindowArguments
    {
        public enum Modes
        {
            Default,
            SelectLicense,
            ChangeLicense
        }

        public LicenseSelectionWindowArguments()
        {
            Mode = Modes.Default;
            ShouldWarnAboutForcedRelease = false;
            ShouldWarnAboutExpiredLicense = false;
        }

        public bool ShouldWarnAboutForcedRelease { get; set; }
        public bool ShouldWarnAboutExpiredLicense { get; set; }
        public Modes Mode { get; set; }

        /// <summary>
        /// Tokens are matched exactly and case-sensitively. Unknown tokens and the empty pieces
        /// left by double spaces are ignored, and the last mode token wins, so "select
        /// --warn-license-expired change" gives ChangeLicense with the expiry warning set. A null
        /// string throws, which is why the window checks for null first.
        /// </summary>
        public static LicenseSelectionWindowArguments Parse(string args)
        {
            var parts = args.Split(' ');
            var ret = new LicenseSelectionWindowArguments();

            foreach (var part in parts)
            {
                if (part == "change")
                {
                    ret.Mode = Modes.ChangeLicense;
                }
                else if (part == "select")
                {
                    ret.Mode = Modes.SelectLicense;
                }
                else if (part == "--warn-forced-release")
                {
                    ret.ShouldWarnAboutForcedRelease = true;
                }
                else if (part == "--warn-license-expired")
                {
                    ret.ShouldWarnAboutExpiredLicense = true;
                }
            }

            return ret;
        }

    }
}
