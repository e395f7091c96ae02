/*
 * Holds the raw option string for the threaded dialog and the flags parsed from it; each
 * assignment to Parameters re-parses and replaces any earlier flags.
 */
using System;
namespace company.cad.virtual_licenses.dialogs
{
    class STA_VirtualLinceseDialogParameters
    {
        public STA_VirtualLinceseDialogParameters()
        {
            Reset();
        }
        public string Parameters
        {
            get { return params_; }
            // Parsing runs before the raw string is stored; a null value parses as no flags.
            set { ParseInplace(value); params_ = value; }
        }
        public bool ForceThreaded { get; set; }
        public void Reset()
        {
            this.ForceThreaded = false;
        }
        private void ParseInplace(string s)
        {
            this.Reset();
            // Tokens are split on single spaces and matched exactly, so "a --force-sta" sets the
            // flag but "--force-sta=1" does not.
            foreach (var unparsedParam in (s ?? "").Split(' '))
            {
                if (unparsedParam == "--force-sta")
                {
                    this.ForceThreaded = true;
                }
            }
        }

        private string params_;
    }
}// namespace company.cad.virtual_licenses.dialogs
