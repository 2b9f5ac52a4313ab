/*
 * Describes the L2H device variant. Its model-and-code is a fixed string instead of the model and
 * serial lookup. The manufacturer comes from the Android build, and it reports no arrow keys, no
 * full keyboard and no numeric keyboard.
 */
using Android.OS;
using Alnotor.Barcoding.Remote;

namespace MobileSMARTS.Zenvotra.Sources.MobileComputers
{
    class ZenvotraL2HMobileComputer : ZenvotraL2MobileComputer
    {
        public override string GetModelAndCode()
        {
            // This is returned unchanged on every call, unlike the base class, which joins
            // Build.Model and Build.Serial.
            return "L2H-#DEFAULTSERIALNEEDED#";
        }

        public override string GetManufacturer()
        {
            return Build.Manufacturer;
        }

        public override bool HasArrows
        {
            get { return false; }
        }

        public override bool HasKeyboard
        {
            get { return false; }
        }

        public override bool HasNumericKeyboard
        {
            get { return false; }
        }
    }
}
