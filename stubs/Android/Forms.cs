// Stand-in for Xamarin.Forms' Android platform, a host that does not run here: Forms.Init gives
// Xamarin.Forms the platform services it needs to build pages, and FormsAppCompatActivity shows
// the app's pages without any renderer.
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.Support.V7.App.AppCompatActivity
    {
        /// <summary>
        /// Makes the app current and shows its main page. A shown page is platform-enabled, so that
        /// its alerts are sent; pages pushed later are shown as they are added.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            Application.Current = application;
            application.MainPage.IsPlatformEnabled = true;
            foreach (var page in application.MainPage.Navigation.NavigationStack)
            {
                page.IsPlatformEnabled = true;
            }
            application.DescendantAdded += (sender, e) =>
            {
                if (e.Element is Page page)
                {
                    page.IsPlatformEnabled = true;
                }
            };
            application.MainPage.SendAppearing();
        }
    }
}

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new AndroidPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, AndroidSystemResourcesProvider>();
        }
    }

    internal class AndroidSystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    internal class AndroidPlatformServices : IPlatformServices
    {
        /// <summary>
        /// Always false in this stub, whereas on Android it is true on any thread other than the
        /// main one.
        /// </summary>
        public bool IsInvokeRequired => false;
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        /// <summary>
        /// Runs the action at once on the calling thread, whereas Xamarin.Forms on Android posts it
        /// to the main looper to run later.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();

        // Android's text sizes, in device-independent units.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                default: return 14;
            }
        }

        /// <summary>
        /// These throw NotImplementedException, whereas Xamarin.Forms on Android implements them,
        /// so Device.StartTimer or Device.OpenUri, for example, would throw here.
        /// </summary>
        public Ticker CreateTicker() => throw new NotImplementedException();
        public string GetHash(string input) => throw new NotImplementedException();
        public string GetMD5Hash(string input) => throw new NotImplementedException();
        public Color GetNamedColor(string name) => throw new NotImplementedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotImplementedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => new AndroidIsolatedStorageFile();
        public void OpenUriAction(Uri uri) => throw new NotImplementedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotImplementedException();
        public void QuitApplication() => throw new NotImplementedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotImplementedException();
    }

    // The application's user store: this machine user's isolated storage for the application.
    internal class AndroidIsolatedStorageFile : IIsolatedStorageFile
    {
        private readonly IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

        public Task CreateDirectoryAsync(string path)
        {
            store.CreateDirectory(path);
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(store.DirectoryExists(path));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(store.FileExists(path));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(store.GetLastWriteTime(path));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(store.OpenFile(path, mode, access));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(store.OpenFile(path, mode, access, share));
    }
}
