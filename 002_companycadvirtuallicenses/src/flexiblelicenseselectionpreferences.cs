/*
 * Exposes two boolean license-selection preferences as single bits of an integer flag value held
 * by the IntBitFlag base, so the pair can be stored and restored as one Int32 through the value
 * constructor.
 */
using company.cad.virtual_licenses.models;
using System;

namespace company.cad.virtual_licenses
{
    public class FlexibleLicenseSelectionPreferences : IntBitFlag
    {
        /// <summary>
        /// These are bit 0 and bit 1, so a stored value of 3 turns both preferences on and 2 turns
        /// on only AlwaysAskUserToSelectLicense.
        /// </summary>
        private const Int32 ALWAYS_SHOW_BUCKETS_LIST_BITMASK = 0x01;
        private const Int32 ALWAYS_ASK_USER_SELECT_LICENSE_BITMASK = 0x02;
        
        public FlexibleLicenseSelectionPreferences() : base() { }
        public FlexibleLicenseSelectionPreferences(Int32 value) : base(value) { }

        public bool AlwaysShowBucketsList
        {
            get { return Has(ALWAYS_SHOW_BUCKETS_LIST_BITMASK); }
            set
            {
                // True sets the bit and false clears it, so each property changes only its own
                // mask.
                if (value)
                    Set(ALWAYS_SHOW_BUCKETS_LIST_BITMASK);
                else
                    Clear(ALWAYS_SHOW_BUCKETS_LIST_BITMASK);
            }
        }

        public bool AlwaysAskUserToSelectLicense
        {
            get { return Has(ALWAYS_ASK_USER_SELECT_LICENSE_BITMASK); }
            set
            {
                if (value)
                    Set(ALWAYS_ASK_USER_SELECT_LICENSE_BITMASK);
                else
                    Clear(ALWAYS_ASK_USER_SELECT_LICENSE_BITMASK);
            }
        }
    }
}
