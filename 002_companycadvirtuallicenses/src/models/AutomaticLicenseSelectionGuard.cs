/*
 * Tracks whether automatic license selection may run, keeping a stack of saved values so a
 * one-time disable can be undone by Dispose. For example, starting from true, DisableOneTime
 * pushes true and sets false, and Dispose pops true back.
 */
using System;
using System.Collections.Generic;

namespace company.cad.virtual_licenses.models
{
    public class AutomaticLicenseSelectionGuard : IDisposable
    {
        public AutomaticLicenseSelectionGuard()
        {
            _automaticSelectionAllowed = true;
            _savedValuesOfAutomaticSelectionAllowed = new Stack<bool>();
        }

        public bool IsAutomaticSelectionAllowed
        {
            get { return _automaticSelectionAllowed; }
        }

        /// <summary>
        /// Sets false without pushing, so a later Dispose cannot bring true back unless an earlier
        /// DisableOneTime saved it.
        /// </summary>
        public void DisableAlways()
        {
            _automaticSelectionAllowed = false;
        }

        public void DisableOneTime()
        {
            _savedValuesOfAutomaticSelectionAllowed.Push(_automaticSelectionAllowed);
            _automaticSelectionAllowed = false;
        }
        
        public void Dispose()
        {
            RestoreLastSavedValue();
        }

        private void RestoreLastSavedValue()
        {
            // Dispose on an empty stack leaves the value unchanged.
            if (_savedValuesOfAutomaticSelectionAllowed.Count > 0)
            {
                _automaticSelectionAllowed = _savedValuesOfAutomaticSelectionAllowed.Pop();
            }
        }

        private bool _automaticSelectionAllowed;
        private Stack<bool> _savedValuesOfAutomaticSelectionAllowed;
    }
}
