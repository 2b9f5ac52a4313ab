// Types of Android that the app's files import by namespace or `using static` but call nothing of.
namespace Android
{
    public sealed class Resource
    {
    }
}

namespace Android.Provider
{
    public sealed class Settings
    {
    }
}

namespace Android.Icu.Text
{
    public class NumberFormat
    {
    }
}

namespace Android.Hardware
{
    public sealed class Sensor
    {
    }
}

namespace Android.Views.InputMethods
{
    public sealed class InputMethodManager
    {
    }
}

namespace Android.InputMethodServices
{
    public class Keyboard
    {
    }
}

namespace Android.Widget
{
    public class TableLayout
    {
    }
}
