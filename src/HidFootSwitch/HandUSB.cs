/*
 * Declares a one-method interface whose member takes a string and returns nothing.
 */
namespace HidFootSwitch
{
    public interface HandUSB
    {
        void getType(string type);
    }
}
