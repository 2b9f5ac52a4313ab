// Stand-in for the Mobile SMARTS plug-in SDK's barcoding part: the barcode types, and the service, device
// and scanner bases through which the host reaches a plug-in.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Alnotor.Barcoding
{
    public enum BarcodeType
    {
        Unknown,
        EAN8,
        EAN13,
        Ean13 = EAN13,
        EAN13Sup2,
        EAN13Sup5,
        UPCA,
        UPCAStart1,
        QRCode,
        QR = QRCode,
        QRCodeInverted,
        DataMatrix,
        DataMatrixInv,
        Aztec,
        AztecInverted,
        Code11,
        Code128,
        Code39,
        Code93,
        Coda,
        Interleaved2of5,
        Itf = Interleaved2of5,
        DiscreteCode2of5,
        Code32Italian,
        GS1DataBar,
        GS1DataBarExpanded,
        GS1DataBarLimited,
        GS1_128,
        PDF417,
        MicroPDF417,
        MSI,
        Matrix2of5,
        MaxiCode,
        Korean3of5,
        TLC_39,
        MailMark,
        Postbar,
        IATA_2of5,
        USPostnet,
        USPostnetEx,
        USPlanet,
        UnitedStates4State,
        KoreanPostal,
        Logmars,
        Code49,
        HanXin,
    }
}

namespace Alnotor.Barcoding.Remote
{
    public abstract class RemoteBarcodeDeviceBase : Java.Lang.Object
    {
        public abstract string GetModelAndCode();

        public virtual string GetDeviceName()
        {
            return Build.Manufacturer + " " + Build.Model;
        }

        public abstract string GetManufacturer();

        public abstract bool HasArrows { get; }

        public abstract bool HasKeyboard { get; }

        public abstract bool HasNumericKeyboard { get; }
    }

    public abstract class RemoteBarcodeScannerBase : Java.Lang.Object
    {
        protected Context context;

        protected RemoteBarcodeScannerBase(Context context)
        {
            this.context = context;
        }

        // The host's subscription to the barcodes the scanner delivers.
        public event Action<string, BarcodeType> Scanned;

        public abstract void Initialize();

        public abstract bool IsSettingsAvailable { get; }

        public abstract bool IsTurnedOn { get; }

        public abstract void TurnOn();

        public abstract void TurnOff();

        public abstract bool ConnectToDecoder();

        public abstract bool DisconnectFromDecoder();

        public abstract void EnableDefaultBarcodeTypes();

        public abstract void EnableBarcodeType(BarcodeType type, bool enableOnlyThis);

        public abstract void DisableBarcodeType(BarcodeType type);

        public abstract void ShowSettings();

        // The host forwards the hardware keys it receives.
        public void GlobalKeyDown(Keycode keyCode)
        {
            OnGlobalKeyDown(new View.KeyEventArgs(false, keyCode, new KeyEvent(KeyEventActions.Down, keyCode)));
        }

        public void GlobalKeyUp(Keycode keyCode)
        {
            OnGlobalKeyUp(new View.KeyEventArgs(false, keyCode, new KeyEvent(KeyEventActions.Up, keyCode)));
        }

        protected virtual void OnGlobalKeyDown(View.KeyEventArgs e)
        {
        }

        protected virtual void OnGlobalKeyUp(View.KeyEventArgs e)
        {
        }

        protected void OnScan(string barcode, BarcodeType type)
        {
            Scanned?.Invoke(barcode, type);
        }
    }

    public abstract class RemoteBarcodeDeviceService : Service
    {
        protected bool delayedInit;
        protected RemoteBarcodeScannerBase scanner;
        RemoteBarcodeDeviceBase device;

        public override void OnCreate()
        {
            base.OnCreate();
            if (!delayedInit)
            {
                InitHardware();
            }
        }

        public override IBinder OnBind(Intent intent)
        {
            return new DeviceBinder(this);
        }

        public override void OnDestroy()
        {
            scanner?.Dispose();
            base.OnDestroy();
        }

        protected void InitHardware()
        {
            device = CreateRemoteBarcodeDevice();
            scanner = CreateRemoteBarcodeScanner();
            scanner?.Initialize();
        }

        protected abstract RemoteBarcodeDeviceBase CreateRemoteBarcodeDevice();

        protected abstract RemoteBarcodeScannerBase CreateRemoteBarcodeScanner();

        // What the host gets on bind: the plug-in's device and scanner, or null where it has none.
        public sealed class DeviceBinder : Binder
        {
            readonly RemoteBarcodeDeviceService service;

            internal DeviceBinder(RemoteBarcodeDeviceService service)
            {
                this.service = service;
            }

            public RemoteBarcodeDeviceBase Device
            {
                get { return service.device; }
            }

            public RemoteBarcodeScannerBase Scanner
            {
                get { return service.scanner; }
            }
        }
    }
}
