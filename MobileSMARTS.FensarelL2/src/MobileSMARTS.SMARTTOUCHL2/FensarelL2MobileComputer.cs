/*
 * Describes the handheld itself to the remote barcode device framework: an identifier built from
 * the Android model and serial number, the manufacturer, and whether the model has a hardware
 * keyboard. The service passes itself in as the Android context.
 */
using Android.Content;
using Android.Util;
using Android.OS;

using Alnotor.Barcoding;
using Alnotor.Barcoding.Remote;
using Alnotor.Warehouse.Compact;




namespace Alnotor.Warehouse.Compact.Fensarel
{
    class FensarelL2MobileComputer : RemoteBarcodeDeviceBase
    {
        private Context context;

        public FensarelL2MobileComputer(ZenvotraService smartTouchService) : base()
        {
            context = smartTouchService;
        }


        /// <summary>
        /// Joins model and serial with a hyphen, so model L2 with serial 123 yields "L2-123". The
        /// value is also written to the debug log.
        /// </summary>
        public override string GetModelAndCode()
        {
            var ret = Build.Model + "-" + Build.Serial;
            Log.Debug("FENSAREL", "mobile comp id " + ret);

            return ret;
        }


        

        public override string GetDeviceName()
        {
            return base.GetDeviceName();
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
            get
            {
                // Only the exact model string "L2K" reports a keyboard; every other model reports
                // none. HasNumericKeyboard uses the same test.
                if (Build.Model == "L2K") return true;
                else return false;
            }
        }

        public override bool HasNumericKeyboard
        {
            get
            {
                if (Build.Model == "L2K") return true;
                else return false;
            }
        }



    }
}
