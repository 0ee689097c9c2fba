// Stand-in for the Boo runtime: Boo's + with a string joins both as text.
namespace Boo.Lang.Runtime;

public static class RuntimeServices
{
    public static string op_Addition(object a, object b) => string.Concat(a, b);
}
