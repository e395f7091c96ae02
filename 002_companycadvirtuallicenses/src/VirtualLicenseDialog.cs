/*
 * Declares a dialog that takes one parameter string and runs modally, plus a factory that creates
 * it.
 */
namespace company.cad.virtual_licenses
{
    internal interface IVirtualLicenseDialog
    {
        void SetParameters(string _params);
        int DoModal();
    }

    internal interface IVirtualLicenseDialogFactory
    {
        IVirtualLicenseDialog Create();
    }
}
