/*
 * Concrete QR reader settings; all members come from its base.
 */
namespace RecCore.Global
{
    public class QRReaderSectionObject : QRReaderSectionObject_Base
    {
    }
}
