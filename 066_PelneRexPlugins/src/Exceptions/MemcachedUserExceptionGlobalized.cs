using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions
{
    public partial class MemcachedUserException
    {
    }
}
