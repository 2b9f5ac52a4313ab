/*
 * Base L2 device description that the variant classes extend. Model-and-code joins the Android
 * build model and serial with a hyphen, the manufacturer comes from the build, and no arrow keys
 * or keyboards are reported.
 */
using Android.OS;
using Alnotor.Barcoding.Remote;

namespace MobileSMARTS.Zenvotra.Sources.MobileComputers
{
    class ZenvotraL2MobileComputer : RemoteBarcodeDeviceBase
    {
        public override string GetModelAndCode()
        {
            // For example, model "L2" and serial "S1" give "L2-S1".
            return Build.Model + "-" + Build.Serial;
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
