// Stand-in for bcParser.NET: the program names MathParser only to print this assembly's version in crash
// reports (UnhandledExceptionHandler), and imports the bcParser namespace without using anything from it.
namespace Bestcode.MathParser
{
    public class MathParser
    {
    }
}

namespace bcParser
{
    // Holds the namespace that Manager.cs imports; nothing in it is called.
    internal static class Namespace
    {
    }
}
