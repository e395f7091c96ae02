/*
 * Parses the plugged-token dialog argument string into a scenario, defaulting to OnStart.
 */
using System;

namespace company.cad.virtual_licenses
{
    internal class PluggedTokenDialogArguments
    {
        public enum Scenarios
        {
            OnStart = 1,
            OnExit = 2
        }

        public PluggedTokenDialogArguments()
        {
            Scenario = Scenarios.OnStart;
        }

        public Scenarios Scenario { get; set; }

        /// <summary>
        /// Only the exact token "onexit" changes anything, so "onexit" or "x onexit" give OnExit.
        /// Any other input, including an empty string, stays OnStart, and a null string throws.
        /// </summary>
        public static PluggedTokenDialogArguments Parse(string s)
        {
            var args = s.Split(' ');
            var ret = new PluggedTokenDialogArguments();

            foreach (var arg in args)
            {
                if (arg == "onexit")
                    ret.Scenario = Scenarios.OnExit;
            }

            return ret;
        }
    }
}
