// A type of Android whose namespace the app's files import but call nothing of.
namespace Android.Widget
{
    public class TableLayout
    {
    }
}
