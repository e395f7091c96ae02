using Teigha.Runtime;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using ZintNet;

namespace BarCode
{
	/// <summary>
	/// pcad LISP accessible BarCode module to demonstrate the AutoCAD Linear Barcode Add-in
    /// The add-in can produce linear barcodes and add them to your drawing.
	/// </summary>
	public static class pcadBrCode
	{
		/// <summary>
		/// pcad LISP accessible function for generating bar codes
		/// </summary>
		/// <param name="Input">data to encode, followed by the barcode type</param>
		/// <returns>the encoded barcode, or an empty string on failure</returns>
        [LispFunction("pcad_EncodeBarCode")]
        public static string EncodeBarCode(ResultBuffer Input)
        {
            string strReturnVal = "";
            if (Input != null && Input.AsArray().Length > 1)
            {
                ZintNetLib zintLib = new ZintNetLib();
                // An unrecognised type name leaves this at enum value 0, which is no symbology,
                // so encoding fails and an empty string is returned.
                Symbology barcodeType = 0;

                string barcodeTypeName = Input.AsArray()[1].Value.ToString();  //barcode type from LISP
                // Matching is exact and case-sensitive, so "code128" does not select Code128.
                switch (barcodeTypeName)
                {
                    case "CODE128": barcodeType = Symbology.Code128;
                        break;
                    case "CODE39":
                        barcodeType = Symbology.Code39;
                        break;
                    case "CODE39EX":
                        barcodeType = Symbology.Code39Ext;
                        break;
                    case "EAN8":
                        barcodeType = Symbology.EAN8;
                        break;
                    case "EAN13":
                        barcodeType = Symbology.EAN13;
                        break;
                    case "EAN14":
                        barcodeType = Symbology.EAN14;
                        break;
                }
                try
                {
                    // The first element is the data and the second is the type. Both values are
                    // converted with ToString, so non-string LISP values are encoded as their text
                    // form.
                    zintLib.CreateBarcode(barcodeType, Input.AsArray()[0].Value.ToString());  //data from LISP to encode
                    // The returned text is whatever the library object's ToString produces after
                    // encoding.
                    strReturnVal = zintLib.ToString();
                }
                catch
                {
                    // Any encoding exception collapses to an empty string, the same result as no
                    // input.
                    strReturnVal = "";
                }
            }
            return strReturnVal;
        }
	}
}
