using System.Reflection;
using System.Threading;
using System.Windows;
using Meldemex.Core.Extensions;
using Meldemex.Ui.Core.PInvokeHelpers;
using Ixrorio.DataViewer.Behaviors;
using DevExpress.Xpf.Core;

namespace Ixrorio.DataViewer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public Mutex InstanceMutex { get; set; }

        protected override void OnStartup(StartupEventArgs e)
        {
            bool createdNew;
            // The mutex is named after the entry assembly's full name, so a second launch of the
            // same build finds it already created and does not get createdNew.
            InstanceMutex = new Mutex(true, Assembly.GetEntryAssembly().FullName, out createdNew);
            if (!createdNew)
            {
                // A second instance asks the running one to show its window, closes any splash
                // screen it opened, and shuts down before any theme or base startup work runs.
                // It does not own the mutex, so it has none to release on exit.
                InstanceMutex = null;
                WindowMessageHelper.PostMessage(-1, SingleInstanceBehavior.UctShowWindowMessage, 0, 0);
                if (DXSplashScreen.IsActive)
                {
                    DXSplashScreen.Close();
                }
                Application.Current.Shutdown();
                return;
            }

            // Theme and display-name settings are applied before base startup so the first window
            // is created with them.
            ClearAutomationEventsHelper.IsEnabled = false;
            ApplicationThemeHelper.ApplicationThemeName = "Office2016White;Touch";

            //Use resource keys for the display names of view properties in views 
            DXDisplayNameAttribute.UseResourceManager = true;

            base.OnStartup(e);
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // InstanceMutex is null when this instance did not create it, or if the application
            // exits before startup.
            if (InstanceMutex != null)
            {
                InstanceMutex.ReleaseMutex();
            }

            base.OnExit(e);
        }
    }
}
