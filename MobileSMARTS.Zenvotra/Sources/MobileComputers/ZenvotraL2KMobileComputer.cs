/*
 * Device variant that keeps the base model-and-code and manufacturer lookup but reports a full
 * keyboard and a numeric keyboard, without arrow keys.
 */
using Android.OS;
using Alnotor.Barcoding.Remote;

namespace MobileSMARTS.Zenvotra.Sources.MobileComputers
{
    class ZenvotraL2KMobileComputer : ZenvotraL2MobileComputer
    {
        public override bool HasArrows
        {
            get { return false; }

        }

        public override bool HasKeyboard
        {
            get { return true; }

        }

        public override bool HasNumericKeyboard
        {
            get { return true; }

        }
    }
}
