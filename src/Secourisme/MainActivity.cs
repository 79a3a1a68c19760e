/*
 * Android launcher activity that starts the MAUI app under the splash theme. The listed
 * configuration changes are delivered to this activity instead of recreating it.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android;
using Android.Content;
using Android.Provider;

namespace Secourisme
{
    [Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
    public class MainActivity : MauiAppCompatActivity
    {
        /// <summary>
        /// Static members, reachable without an activity instance.
        /// </summary>
        public static readonly int CREATE_EXTERNAL_FILE_REQUEST_CODE = 2;
        public static global::Android.Net.Uri uriRequestEFile;
    }
}
