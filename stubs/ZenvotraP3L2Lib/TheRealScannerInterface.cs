// Stand-in for the Java library ZenvotraP3L2Lib (class com.alnotor.zenvotra.TheRealScannerInterface), which
// the binding Com.Alnotor.Zenvotra.TheRealScannerInterface reaches through the Java bridge. It connects to the
// device's scanner service, hands it the setting commands, and registers the app's receiver for the barcodes.
using Android.Content;
using Android.OS;
using Android.Util;

namespace com.alnotor.zenvotra
{
    public class TheRealScannerInterface : Java.Lang.Object, IServiceConnection
    {
        const string ACTION_DATA_CODE_RECEIVED = "com.zenvotra.scanner.ACTION_DATA_CODE_RECEIVED";
        const string DESCRIPTOR = "com.zenvotra.scanner.IScanInterface";
        const int TRANSACTION_SEND_COMMAND = 5;

        Context context;
        BroadcastReceiver receiver;
        IBinder service;

        public void Init(Context theContext, BroadcastReceiver reciever)
        {
            context = theContext;
            receiver = reciever;
            context.RegisterReceiver(receiver, new IntentFilter(ACTION_DATA_CODE_RECEIVED));
            var intent = new Intent(DESCRIPTOR);
            intent.SetPackage("com.zenvotra.scanner");
            context.BindService(intent, this, Bind.AutoCreate);
        }

        public void SendCommand(string commandLine)
        {
            var data = Parcel.Obtain();
            var reply = Parcel.Obtain();
            try
            {
                data.WriteInterfaceToken(DESCRIPTOR);
                data.WriteString(commandLine);
                service.Transact(TRANSACTION_SEND_COMMAND, data, reply, 0);
                reply.ReadException();
            }
            finally
            {
                reply.Recycle();
                data.Recycle();
            }
        }

        public void Disconnect()
        {
            context.UnregisterReceiver(receiver);
            context.UnbindService(this);
            Log.Debug("ZenvotraP3L2Lib", "disconnected, receiver unregistered");
        }

        public void OnServiceConnected(ComponentName name, IBinder binder)
        {
            service = binder;
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            service = null;
        }
    }
}
