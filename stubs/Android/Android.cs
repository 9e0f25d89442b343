// Stand-in for the Android APIs that this app calls: no Android runs here. Each type holds only
// the members the app uses; AndroidDevice below plays the device and its one task of activities.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Gms.Auth.Api.SignIn;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android
{
    /// <summary>
    /// The stand-in device: its screen, its Google account, and the activities started on it, the
    /// last being the one on screen. As on Android, an activity started from another's OnCreate or
    /// click handler is created after that method returns.
    /// </summary>
    public static class AndroidDevice
    {
        public static int WidthPixels = 1080;
        public static float Density = 3;
        /// <summary>
        /// The account that Google's sign-in answers with; none, and the sign-in fails.
        /// </summary>
        public static GoogleSignInAccount GoogleAccount;
        public static readonly List<Activity> Activities = new List<Activity>();
        private static readonly Queue<Action> pending = new Queue<Action>();

        public static Activity OnScreen => Activities.LastOrDefault();

        /// <summary>
        /// Starts the app's MainLauncher activity in a new task and runs until nothing is pending.
        /// </summary>
        public static void Launch(Assembly app)
        {
            Activities.Clear();
            pending.Clear();
            Start(app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
            RunPending();
        }

        public static void RunPending()
        {
            while (pending.Count > 0)
            {
                pending.Dequeue()();
            }
        }

        internal static void Post(Action action) => pending.Enqueue(action);

        internal static void Start(Type type) => Post(() =>
        {
            var activity = (Activity)Activator.CreateInstance(type);
            Activities.Add(activity);
            Console.WriteLine("[screen] " + type.GetCustomAttribute<ActivityAttribute>()?.Label);
            activity.Create();
        });
    }
}

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        private static readonly XNamespace AndroidXml = "http://schemas.android.com/apk/res/android";
        private readonly Dictionary<int, View> views = new Dictionary<int, View>();

        public Resources Resources { get; } = new Resources();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        internal void Create() => OnCreate(null);

        public void StartActivity(Intent intent) => AndroidDevice.Start(intent.Type);

        /// <summary>
        /// Closes this activity: it leaves the device's task, and Back no longer returns to it.
        /// </summary>
        public void Finish() => AndroidDevice.Activities.Remove(this);

        /// <summary>
        /// Closes this activity and those below it in the task: from the top, the whole app.
        /// </summary>
        public void FinishAffinity() => AndroidDevice.Activities.RemoveRange(0, AndroidDevice.Activities.IndexOf(this) + 1);

        /// <summary>
        /// Only Google's sign-in is started for a result here: it answers with the device's account.
        /// </summary>
        public void StartActivityForResult(Intent intent, int requestCode) => AndroidDevice.Post(() =>
            OnActivityResult(requestCode, AndroidDevice.GoogleAccount == null ? Result.Canceled : Result.Ok,
                new Intent { Account = AndroidDevice.GoogleAccount }));

        /// <summary>
        /// Inflates the app's layout Resources/layout/NAME.axml, found through its Resource class: a
        /// Button or a TextView for each element with an android:id.
        /// </summary>
        public void SetContentView(int layoutResID)
        {
            var app = GetType().Assembly;
            var resource = app.GetTypes().Single(t => t.Name == "Resource" && !t.IsNested);
            string name = resource.GetNestedType("Layout").GetFields().Single(f => (int)f.GetValue(null) == layoutResID).Name;
            var ids = resource.GetNestedType("Id");
            views.Clear();
            foreach (var element in XDocument.Load(app.GetManifestResourceStream("Resources/layout/" + name + ".axml")).Descendants())
            {
                var id = (string)element.Attribute(AndroidXml + "id");
                if (id != null)
                {
                    var view = element.Name.LocalName == "Button" ? new Button() : new TextView();
                    view.Text = (string)element.Attribute(AndroidXml + "text");
                    views[(int)ids.GetField(id.Substring(id.IndexOf('/') + 1)).GetValue(null)] = view;
                }
            }
        }

        public T FindViewById<T>(int id) where T : View => views.TryGetValue(id, out var view) ? view as T : null;
    }
}

namespace Android.Content
{
    public class Context
    {
    }

    public class Intent
    {
        public Intent(Context packageContext, Type type)
        {
            Type = type;
        }

        internal Intent()
        {
        }

        internal Type Type { get; }
        internal GoogleSignInAccount Account { get; set; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public DisplayMetrics DisplayMetrics => new DisplayMetrics { WidthPixels = AndroidDevice.WidthPixels, Density = AndroidDevice.Density };
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        public int WidthPixels { get; set; }
        public float Density { get; set; }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Views
{
    public class View
    {
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        public string Text { get; set; }
    }

    public class Button : TextView
    {
        public event EventHandler Click;

        /// <summary>
        /// A tap: runs the click handlers, then what they started.
        /// </summary>
        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            AndroidDevice.RunPending();
            return Click != null;
        }
    }

    public enum ToastLength
    {
        Short,
        Long
    }

    public class Toast
    {
        private string text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };

        public void Show() => Console.WriteLine(text);
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Activity
    {
    }
}
