/*
 * Four operations, Get through Delete, pinned to explicit values 0 to 3.
 */
namespace PelneRex.Plugins.Enums
{
    public enum Method
    {
        Get = 0,
        Post = 1,
        Put = 2,
        Delete = 3
    }
}
