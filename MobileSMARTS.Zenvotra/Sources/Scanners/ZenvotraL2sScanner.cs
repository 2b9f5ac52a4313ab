/*
 * Scanner for the two-trigger layout. Only key codes 388 and 389, whose constants are named for
 * left and right, reach the shared start and stop logic. Its first-run message, in Russian, asks
 * the user to set both "Key 1 left" and "Key 1 right" to "System action".
 */
using Android.Content;
using Android.Views;
using Alnotor.Compact.API23Plus.Utils;

namespace MobileSMARTS.Zenvotra.Sources.Scanners
{
    class ZenvotraL2sScanner : ZenvotraScanner
    {
        const int SCAN_KEY_CODE_L = 388;
        const int SCAN_KEY_CODE_R = 389;

        public ZenvotraL2sScanner(Context smartTouchService) : base(smartTouchService)
        {
        }

        protected override void ShowFirstRunMessage()
        {
            ServiceUtils.ShowMessage(context, "Начальная настройка",
                "Убедитесь, что у вас включено управление кнопкой сканирования. Для этого пройдите в настройки, " +
                "секцию \"Custom Key\", выберите кнопку \"Key 1 left\" и установите для неё опцию \"System action\". " +
                "Аналогичное проделайте для кнопки \"Key 1 right\".");
        }

        protected override void OnGlobalKeyDown(View.KeyEventArgs e)
        {
            var keyCode = (int)e.KeyCode;
            // Any other key is dropped before the base class sees it, including AllApps, which the
            // single-trigger scanner accepts, so no session starts.
            if (keyCode != SCAN_KEY_CODE_L && keyCode != SCAN_KEY_CODE_R)
            {
                return;
            }
            base.OnGlobalKeyDown(e);
        }

        protected override void OnGlobalKeyUp(View.KeyEventArgs e)
        {
            var keyCode = (int)e.KeyCode;
            if (keyCode != SCAN_KEY_CODE_L && keyCode != SCAN_KEY_CODE_R)
            {
                return;
            }
            base.OnGlobalKeyUp(e);
        }
    }
}
