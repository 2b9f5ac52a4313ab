/*
 * Receives the vendor scanner's result broadcasts, reads the decoded text from the "data" extra
 * and passes it to the listener given at construction.
 */
using Android.Content;



namespace MobileSMARTS.FensarelL2.Fensarel
{
    class ScanBroadcastReceiver : BroadcastReceiver
    {
        const string DATA = "data";

        MobileSMARTS.Zenvotra.Vendor.IScanListener parent;

        public override void OnReceive(Context context, Intent intent)
        {
            string scan = intent.GetStringExtra(DATA);

            string completeExtra = "";
            foreach (string key in intent.Extras.KeySet())
            {
                completeExtra = completeExtra + key + ";";
            }

            // Broadcasts without text are ignored, and so is every broadcast when the receiver was
            // built with a null listener.
            if (!string.IsNullOrEmpty(scan) && parent != null)
            {
                parent.ScanReceived(scan);
            }
        }


        public ScanBroadcastReceiver(MobileSMARTS.Zenvotra.Vendor.IScanListener theParent)
        {
            parent = theParent;
        }

    }
}
