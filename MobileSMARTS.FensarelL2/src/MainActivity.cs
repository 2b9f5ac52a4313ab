using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android;
using Android.Provider;
using static Android.InputMethodServices.Keyboard;
using static Android.Widget.TableLayout;
using Android.Icu.Text;
using Android.Views.InputMethods;
using Alnotor.Barcoding;
using Android.Hardware;

namespace MobileSMARTS.FensarelL2
{
    [Activity(Label = "@string/app_name", MainLauncher = true, Icon = "@mipmap/icon")]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.main);
        }
    }
}
