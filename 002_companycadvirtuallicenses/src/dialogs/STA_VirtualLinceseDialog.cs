/*
 * Shows a license dialog from IVirtualLicenseDialogFactory on a single-threaded-apartment thread,
 * which WPF windows require. DoModal shows the dialog directly when the caller is already on an
 * STA thread. Otherwise it shows it on a new STA thread and passes the result or exception back
 * through threadContext. SetParameters must be called before DoModal, because both paths give the
 * stored parameter string to the newly created dialog.
 */
using System;
using System.Threading;

namespace company.cad.virtual_licenses.dialogs
{
    class STA_VirtualLinceseDialog : IVirtualLicenseDialog
    {
        public STA_VirtualLinceseDialog(IVirtualLicenseDialogFactory dialogFactory)
        {
            this.dialogFactory = dialogFactory;
            this.threadContext = new ThreadContext();
            this.parameters = new STA_VirtualLinceseDialogParameters();
        }

        public int DoModal()
        {
            // A "--force-sta" parameter makes even an STA caller take the separate-thread path.
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA && !parameters.ForceThreaded)
            {
                var dialog = dialogFactory.Create();
                dialog.SetParameters(parameters.Parameters);
                return dialog.DoModal();
            }
            return DoThreaded();
        }
        public void SetParameters(string _params)
        {
            parameters.Parameters = _params;
        }
        private int DoThreaded()
        {
            Thread rThread = new Thread(new ParameterizedThreadStart(ThreadProc));
            rThread.SetApartmentState(ApartmentState.STA);
            rThread.IsBackground = true;
            rThread.Start(dialogFactory);
            // Join blocks until ThreadProc finishes, so threadContext is fully written before it
            // is read below.
            rThread.Join();
            if (threadContext.lastThrownException != null)
            {
                throw threadContext.lastThrownException;
            }
            return threadContext.lastReturnValue;
        }
        private void ThreadProc(object obj)
        {
            try
            {
                var factory = (IVirtualLicenseDialogFactory)obj;
                var dialog = factory.Create();
                dialog.SetParameters(parameters.Parameters);
                threadContext.lastReturnValue = dialog.DoModal();
            }
            catch (Exception ex)
            {
                // Any exception from creating or showing the dialog is stored instead of ending
                // the thread, and DoThreaded rethrows it on the calling thread.
                threadContext.lastThrownException = ex;
            }
        }

        struct ThreadContext
        {
            public int lastReturnValue;
            public Exception lastThrownException;
        }
        readonly IVirtualLicenseDialogFactory dialogFactory;
        ThreadContext threadContext;
        STA_VirtualLinceseDialogParameters parameters;
    }
}// namespace company.cad.virtual_licenses.dialogs
