/*
 * Holds an int and sets, clears or tests bits by mask.
 */
namespace company.cad.virtual_licenses.models
{
    public class IntBitFlag
    {
        public IntBitFlag()
        {
            Value = 0;
        }

        public IntBitFlag(int value)
        {
            Value = value;
        }

        public int Value { get; set; }

        public void Set(int mask)
        {
            Value |= mask;
        }

        public void Clear(int mask)
        {
            Value &= ~mask;
        }

        /// <summary>
        /// True only if every bit of mask is set: Value 5 with mask 5 is true and with mask 7 is
        /// false, while mask 0 is always true.
        /// </summary>
        public bool Has(int mask)
        {
            return (Value & mask) == mask;
        }
    }
}
