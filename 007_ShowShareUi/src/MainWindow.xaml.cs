/*
 * Opens the system share sheet for the file path given to the window, tied to this window's
 * handle, and closes the window when the share ends. Window_Loaded gets the share manager for the
 * handle through the COM interop interface, subscribes to its data request and shows the share UI.
 * OnShareDataRequested then fills the request with the file, or shows an error box if the file
 * cannot be opened, and hooks four package events. All four events lead to OnTerminateAsyncShare,
 * with true for the completion events and false for cancel or destroy.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;

using IInspectable = WinRT.IInspectable;

namespace ShowShareUi;

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : Window
{
    /// <summary>
    /// For an IUnknown-based COM interface, the order of the methods fixes their vtable slots, so
    /// the declaration order must stay as it is.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("3A3DCD6C-3EAB-43DC-BCDE-45671CE800C8")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    interface IDataTransferManagerInterop
    {
        IntPtr GetForWindow([System.Runtime.InteropServices.In] IntPtr appWindow, [System.Runtime.InteropServices.In] ref Guid riid);

        void ShowShareUIForWindow(IntPtr appWindow);
    }

    // Set by the first share event that ends the share; the later ones find the window closed.
    private bool _shareEnded;

    /// <summary>
    /// The interface id passed to GetForWindow, so that the returned pointer has the type that
    /// FromAbi wraps as a DataTransferManager.
    /// </summary>
    static readonly Guid _dataTransferManagerIid = new Guid(0xa5caee9b, 0x8708, 0x49d1, 0x8d, 0x36, 0x67, 0xd2, 0x5a, 0x8d, 0xa0, 0xc);

    public static readonly DependencyProperty FilePathProperty = DependencyProperty.Register("FilePath", typeof(string), typeof(MainWindow), new PropertyMetadata(""));

    public string FilePath
    {
        get => (string)GetValue(FilePathProperty);
        set => SetValue(FilePathProperty, value);
    }

    public MainWindow(string filePath)
    {
        FilePath = filePath;
        DataContext = this;
        InitializeComponent();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        // The handle is valid here because Loaded runs after the window has been created; the
        // share UI is shown for this handle.
        var hwnd = new WindowInteropHelper(this).Handle;

        var dtmInterop = DataTransferManager.As<IDataTransferManagerInterop>();
        var iid = _dataTransferManagerIid;
        var dtm = WinRT.MarshalInterface<DataTransferManager>
                            .FromAbi(dtmInterop.GetForWindow(hwnd, ref iid));

        dtm.DataRequested += OnShareDataRequested;
        dtmInterop.ShowShareUIForWindow(hwnd);
    }

    async private void OnShareDataRequested(DataTransferManager sender, DataRequestedEventArgs args)
    {
        // The deferral keeps the request open across the await. Complete is reached on every path
        // because the catch swallows all exceptions.
        DataRequestDeferral deferral = args.Request.GetDeferral();

        // A missing or unreadable file throws rather than giving null; it then takes the error
        // branch below.
        StorageFile storageFile = null;
        try
        {
            storageFile = await StorageFile.GetFileFromPathAsync(FilePath);
        }
        catch (Exception)
        {
        }
        if (storageFile != null)
        {
            List<IStorageItem> storageItems = new List<IStorageItem>();
            storageItems.Add(storageFile);

            args.Request.Data.Properties.Title = "Share drawing with ...";
            args.Request.Data.SetStorageItems(storageItems);
            args.Request.Data.RequestedOperation = DataPackageOperation.Copy;
            args.Request.Data.ShareCompleted += OnShareCompleted;
            args.Request.Data.ShareCanceled += OnShareCanceled;
            args.Request.Data.Destroyed += OnSharingDataDestroyed;
            args.Request.Data.OperationCompleted += OnShareOperationCompleted;
        }
        else
        {
            MessageBox.Show("Cannot access file to share!", "Share drawing with...", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        deferral.Complete();
    }

    private void OnShareOperationCompleted(DataPackage sender, OperationCompletedEventArgs args)
    {
        OnTerminateAsyncShare(true);
    }

    private void OnSharingDataDestroyed(DataPackage sender, object args)
    {
        OnTerminateAsyncShare(false);
    }

    private void OnShareCanceled(DataPackage sender, object args)
    {
        OnTerminateAsyncShare(false);
    }

    private void OnShareCompleted(DataPackage sender, ShareCompletedEventArgs args)
    {
        OnTerminateAsyncShare(true);
    }

    private void OnTerminateAsyncShare(bool result)
    {
        // Package events may be raised off the UI thread. Invoke runs the check, DialogResult and
        // Close on the dispatcher one at a time, so only the first event decides the result.
        Dispatcher.Invoke(() => {
            if (_shareEnded)
                return;
            _shareEnded = true;
            DialogResult = result;
            Close();
        });
    }
}
