/*
 * Holds the program's version as one compile-time string constant.
 */
namespace Lusy
{
    public static class LusyVersionInformation
    {
        public const string VERSION = "1.0";
    }
}
