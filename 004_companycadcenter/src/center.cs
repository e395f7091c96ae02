using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using Microsoft.Win32;
using System.Diagnostics;
using System.ComponentModel;
using System;
using System.Collections.Generic;
using company.cad.center.attributes;
using company.cad.center.extensions;
using company.cad.center.localization;
using company.cad.center.converters;
using company.cad.center.pages;
using company.cad.center.models;

namespace company.cad.center
{
    public partial class App : Application
    {
        // see: https://stackoverflow.com/questions/789640/start-a-new-process-from-an-stathread/836333#836333
        public bool openUrlExternally(string url)
        {
            // Shell execution hands the URL to the registered handler, so a web address opens in
            // the default browser instead of being run as a program.
            try
            {
                Process? p = Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                // Process.Start may return null when the shell reuses an existing process, so
                // false here does not always mean the URL failed to open.
                return p != null;
            }
            catch (Win32Exception)
            {
                // we don't know if there is a program to handle this url
                return false;
            }
        }

        private void Application_LoadCompleted(object sender, NavigationEventArgs e)
        {
        }
    }

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Each window and page creates its own PLUtils; the class holds no state, so separate
        /// instances behave the same.
        /// </summary>
        PLUtils plutils;

        // NOTE:
        // Controls at the bottom (launch buttons) will use resource strings
        //   that need to be setup right after
        //     - InitializeComponent and
        //     - Before Window shows its first image (in Window_Loaded for example).
        // 
        // Since the Resources in question (buttons at the bottom) will be defined via:
        //   <Window.Resources> Section
        // A lookup will be performed to find a matching element at runtime.
        // 
        // The string within the XAML above will then be replaced by
        // calling LoadOemString which in turn will use the resource ID 
        // defined in OemStrings.h. This Map is defined in the array below.
        // The lookup key is the name specified in the Resources Section.
        // The value is the ID in OemStrings.h

        private Dictionary<string, int> StringResourceKeys = new Dictionary<string, int> {
                { "HelpButtonText",         StringResources.IDS_HELP_BUTTON_TEXT },
                { "SettingsButtonText",     StringResources.IDS_SETTINGS_BUTTON_TEXT },
                { "UtilityButtonText",      StringResources.IDS_UTILITY_BUTTON_TEXT },
                { "SupportToolsButtonText", StringResources.IDS_SUPPORT_TOOLS_BUTTON_TEXT },
                { "OnlineSupportButtonText", StringResources.IDS_ONLINE_SUPPORT_BUTTON_TEXT },
            };

        public MainWindow()
        {
            // The view model is set before InitializeComponent so XAML bindings resolve against it
            // while the tree is built.
            plutils = new PLUtils();
            // set CenterViewModel to a new CenterViewModel
            // for strong typed XAML bindings
            DataContext = new CenterViewModel();

            InitializeComponent();
        }

        /// <summary>
        /// Initialized fires after the frame field exists but before loading, so the view model can
        /// take over page navigation early.
        /// </summary>
        private void Window_Initialized(object sender, EventArgs e)
        {
            (DataContext as CenterViewModel)?.InitializeView(mPagesFrame);
        }

        private void OnTitleMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void OnClickMinimize(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }
        private void OnClickClose(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnClickHelpPanel(object sender, RoutedEventArgs e)
        {
            (DataContext as CenterViewModel)?.GoTo<HelpPage>();
        }

        private void OnClickSettingPanel(object sender, RoutedEventArgs e)
        {
            (DataContext as CenterViewModel)?.GoTo<SettingsPage>();
        }

        private void OnClickUtilityPanel(object sender, RoutedEventArgs e)
        {
            (DataContext as CenterViewModel)?.GoTo<UtilityPage>();
        }

        private void OnClickSupportToolsPanel(object sender, RoutedEventArgs e)
        {
            (DataContext as CenterViewModel)?.GoTo<SupportToolsPage>();
        }

        private void OnClickLaunchButton(object sender, RoutedEventArgs e)
        {
            // The launcher only shuts down once the process starts, so the centre stays open after
            // a failed launch.
            if (plutils.DoExecute(plutils.GetProgramPath("pcad.exe")))
            {
                (Application.Current as App)?.Shutdown();
            }
        }

        private void OnClickRegisterButton(object sender, RoutedEventArgs e)
        {
            // STARTNEXT is passed as the only argument, and the result is ignored, so a failed
            // start gives no feedback.
            plutils.DoExecute(plutils.GetProgramPath("registration.exe"), "STARTNEXT");
        }

        private void OnClickSupportLink(object sender, RoutedEventArgs e)
        {
            (Application.Current as App)?.openUrlExternally(plutils.GetOnlineSupportLink());
        }

        /// <summary>
        /// The texts are swapped in Loaded, before first render, so the bottom buttons never show
        /// the placeholder XAML strings.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (var item in StringResourceKeys)
            {
                object resource = Resources[item.Key];
                // The replacement applies only to string resources; a missing key yields null and
                // is skipped.
                if (resource != null && resource is String)
                {
                    int resourceId = item.Value;
                    string updatedText = ((String)resource).LoadOemString(resourceId);
                    Resources[item.Key] = updatedText;
                }
            }
        }
    }
}
