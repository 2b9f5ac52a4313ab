/*
 * Callback contract for receiving decoded scan text as a string.
 */
namespace MobileSMARTS.FensarelL2.Fensarel
{
	public interface IScanListener
	{
		void ScanRecieved (string scan);
	}
}
