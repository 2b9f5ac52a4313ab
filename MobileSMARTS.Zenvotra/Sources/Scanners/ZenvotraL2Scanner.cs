/*
 * Scanner for the single-trigger layout. Key down and key up events reach the shared start and
 * stop logic only for key code 388 or the AllApps key; every other key is ignored. Its first-run
 * message, in Russian, asks the user to map "Key 1" under "Custom Key" to "System action" and to
 * set "Data Output Mode" to "No text output".
 */
using Android.Content;
using Android.Views;
using Alnotor.Compact.API23Plus.Utils;

namespace MobileSMARTS.Zenvotra.Sources.Scanners
{
    class ZenvotraL2Scanner : ZenvotraScanner
    {
        const int SCAN_KEY = 388;

        public ZenvotraL2Scanner(Context smartTouchService) : base(smartTouchService)
        {
        }

        protected override void OnGlobalKeyDown(View.KeyEventArgs e)
        {
            var keyCode = (int)e.KeyCode;
            // Key down and key up use the same filter, so a session started by one of these keys
            // is stopped when that key is released.
            if (keyCode != SCAN_KEY && keyCode != (int)Keycode.AllApps)
            {
                return;
            }
            base.OnGlobalKeyDown(e);
        }

        protected override void OnGlobalKeyUp(View.KeyEventArgs e)
        {
            var keyCode = (int)e.KeyCode;
            if (keyCode != SCAN_KEY && keyCode != (int)Keycode.AllApps)
            {
                return;
            }
            base.OnGlobalKeyUp(e);
        }

        protected override void ShowFirstRunMessage()
        {
            ServiceUtils.ShowMessage(context, "Начальная настройка", "Убедитесь, что у вас включено управление кнопкой сканирования." +
                " Для этого пройдите в настройки, секцию \"Custom Key\", выберите там кнопку \"Key 1\" " +
                "и установите для неё опцию \"System action\"" +
                "Так же необходимо отключить ввод клавиатуры, для этого надо в \"Data Output Mode\" выбрать \"No text output\"");
        }
    }
}
