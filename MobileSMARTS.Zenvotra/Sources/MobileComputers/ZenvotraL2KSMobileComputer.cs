/*
 * Device variant that reports arrow keys, a full keyboard and a numeric keyboard. Its
 * model-and-code is a fixed string cached in a field on first request, not built from the model
 * and serial.
 */
using Android.OS;
using Alnotor.Barcoding.Remote;

namespace MobileSMARTS.Zenvotra.Sources.MobileComputers
{
    class ZenvotraL2KSMobileComputer : ZenvotraL2MobileComputer
    {
        public override bool HasArrows
        {
            get { return true; }

        }

        public override bool HasKeyboard
        {
            get { return true; }

        }

        public override bool HasNumericKeyboard
        {
            get { return true; }

        }

        private string modelAndCode;

        public override string GetModelAndCode()
        {
            // The field is empty on the first call, so the fixed string is stored once and the
            // same value is returned afterwards.
            if (string.IsNullOrEmpty(modelAndCode))
            {
                modelAndCode = "L2KS-#DEFAULTSERIALNEEDED#";
            }

            return modelAndCode;
        }

        public override string GetManufacturer()
        {
            return Build.Manufacturer;
        }
    }
}
