/*
 * Carries a background call's value together with its int result code.
 */
namespace company.cad.virtual_licenses.models
{
    public class BackgroundOperationResult<T>
    {
        public T Value { get; set; }
        public int ResultCode { get; set; }
    }
}
