/*
 * Callback that receives each decoded scan as text; ZenvotraScanner implements it.
 */
namespace MobileSMARTS.Zenvotra.Vendor
{
    public interface IScanListener
    {
        void ScanReceived(string scan);
    }
}
