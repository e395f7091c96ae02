/*
 * Generic factory that returns a new T from each Create call, so the dialog host can build a given
 * window type through IVirtualLicenseDialogFactory.
 */
namespace company.cad.virtual_licenses
{
    internal class VirtualLicenseDialogFactoryImpl<T> : IVirtualLicenseDialogFactory where T : IVirtualLicenseDialog, new()
    {
        public IVirtualLicenseDialog Create()
        {
            return new T();
        }
    }
}
