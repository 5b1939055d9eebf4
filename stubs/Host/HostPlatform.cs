// Stands in for the Xamarin.Forms platform: the services that an Android or iOS host gives
// Xamarin.Forms, for a terminal. Members that Xamarin.Forms does not call here throw.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AmazigConjugationApp.Host
{
    public class HostPlatform : IPlatformServices
    {
        /// <summary>
        /// Must run before new App(), as a platform's Forms.Init does.
        /// </summary>
        public static void Init()
        {
            Device.PlatformServices = new HostPlatform();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        public bool IsInvokeRequired
        {
            get
            {
                return false;
            }
        }

        public string RuntimePlatform
        {
            get
            {
                return "Terminal";
            }
        }

        public OSAppTheme RequestedTheme
        {
            get
            {
                return OSAppTheme.Unspecified;
            }
        }

        /// <summary>
        /// Runs the action at once on the calling thread, where real platform services queue it to
        /// run later on the UI thread.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action)
        {
            action();
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            // A terminal has a single text size.
            return 14;
        }

        public Color GetNamedColor(string name)
        {
            return Color.Default;
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            // Nothing is drawn, so every view measures nothing.
            return new SizeRequest(Size.Zero);
        }

        public Ticker CreateTicker()
        {
            throw new NotSupportedException();
        }

        public string GetHash(string input)
        {
            throw new NotSupportedException();
        }

        public string GetMD5Hash(string input)
        {
            throw new NotSupportedException();
        }

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            throw new NotSupportedException();
        }

        public void OpenUriAction(Uri uri)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws, so Device.StartTimer fails here, while real platform services schedule the
        /// callback and repeat it until it returns false.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            throw new NotSupportedException();
        }

        public void QuitApplication()
        {
            throw new NotSupportedException();
        }
    }

    public class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }
}
