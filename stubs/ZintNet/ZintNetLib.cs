// Replacement for the ZintNet barcode library (not served by NuGet): the members 005_BarCode
// calls. The encoding is ZXing.Net's; ToString gives the last symbol as a row of modules.
using System;
using System.Linq;
using System.Text;
using ZXing.OneD;

namespace ZintNet
{
    /// <summary>The linear symbologies; value 0 is none of them.</summary>
    public enum Symbology
    {
        Code128 = 1,
        Code39,
        Code39Ext,
        EAN8,
        EAN13,
        EAN14
    }

    public class ZintNetLib
    {
        private const string Code39Set = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
        private bool[] _modules;

        public void CreateBarcode(Symbology symbology, string data)
        {
            if (string.IsNullOrEmpty(data))
                throw new ArgumentException("No data to encode.");
            switch (symbology)
            {
                case Symbology.Code128:
                    _modules = new Code128Writer().encode(data);
                    break;
                case Symbology.Code39:
                    if (data.Any(c => Code39Set.IndexOf(c) < 0))
                        throw new ArgumentException("Code 39 cannot encode this data.");
                    _modules = new Code39Writer().encode(data);
                    break;
                case Symbology.Code39Ext:
                    if (data.Any(c => c > 127))
                        throw new ArgumentException("Code 39 extended encodes ASCII only.");
                    _modules = new Code39Writer().encode(data);
                    break;
                case Symbology.EAN8:
                    _modules = new EAN8Writer().encode(data);
                    break;
                case Symbology.EAN13:
                    _modules = new EAN13Writer().encode(data);
                    break;
                case Symbology.EAN14:
                    _modules = new Code128Writer().encode("\u00f101" + Gtin14(data));
                    break;
                default:
                    throw new ArgumentException("Unknown symbology.");
            }
        }

        /// <summary>The 13 data digits, left-padded with zeros, followed by their mod-10 check digit.</summary>
        private static string Gtin14(string data)
        {
            if (data.Length > 13 || !data.All(char.IsDigit))
                throw new ArgumentException("EAN-14 takes up to 13 digits.");
            string digits = data.PadLeft(13, '0');
            int sum = digits.Select((c, i) => (c - '0') * (i % 2 == 0 ? 3 : 1)).Sum();
            return digits + (10 - sum % 10) % 10;
        }

        public override string ToString()
        {
            if (_modules == null)
                return "";
            var row = new StringBuilder(_modules.Length + 1);
            foreach (bool bar in _modules)
                row.Append(bar ? '1' : '0');
            return row.Append('\n').ToString();
        }
    }
}
