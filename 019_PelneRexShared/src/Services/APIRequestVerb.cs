/*
 * Lists the five HTTP request methods an API call can use.
 */
namespace PelneRex.Shared.Services
{
    public enum APIRequestVerb
    {
        Get,
        Post,
        Put,
        Delete,
        Head
    }
}
