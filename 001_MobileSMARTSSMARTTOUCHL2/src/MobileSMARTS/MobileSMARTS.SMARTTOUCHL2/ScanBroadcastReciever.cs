using Android.Content;



namespace MobileSMARTS.FensarelL2.Fensarel
{
    class ScanBroadcastReciever : BroadcastReceiver
    {
        const string DATA = "data";

        IScanListener parent;

        public override void OnReceive(Context context, Intent intent)
        {
            string scan = intent.GetStringExtra(DATA);

            string completeExtra = "";
            foreach (string key in intent.Extras.KeySet())
            {
                completeExtra = completeExtra + key + ";";
            }

            if (!string.IsNullOrEmpty(scan) && parent != null)
            {
                parent.ScanRecieved(scan);
            }
        }


        public ScanBroadcastReciever(IScanListener theParent)
        {
            parent = theParent;
        }

    }
}
