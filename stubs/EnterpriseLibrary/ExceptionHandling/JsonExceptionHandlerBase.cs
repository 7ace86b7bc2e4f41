// Stand-in for the enterprise library (no registry serves it): base of the handlers that log an
// exception as JSON. It turns the exception into a JObject (its public properties, a "Data" object
// that is always there, and the inner exception) and passes the exception on unchanged.
using System.Collections;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

public abstract class JsonExceptionHandlerBase : IExceptionHandler
{
    public Exception HandleException(Exception exception, Guid handlingInstanceId)
    {
        HandleExceptionImplementation(exception, handlingInstanceId);
        return exception;
    }

    protected abstract void HandleExceptionImplementation(Exception exception, Guid handlingInstanceId);

    protected JObject GetJObjectFromException(Exception exception)
    {
        var json = new JObject { ["ClassName"] = exception.GetType().FullName };

        foreach (var property in exception.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (property.GetIndexParameters().Length > 0 ||
                property.Name is nameof(Exception.Data) or nameof(Exception.InnerException) or nameof(Exception.TargetSite))
            {
                continue;
            }

            json[property.Name] = ToToken(() => property.GetValue(exception));
        }

        var data = new JObject();
        foreach (DictionaryEntry entry in exception.Data)
        {
            data[Convert.ToString(entry.Key) ?? string.Empty] = ToToken(() => entry.Value);
        }

        json["Data"] = data;

        if (exception.InnerException != null)
        {
            json["InnerException"] = GetJObjectFromException(exception.InnerException);
        }

        return json;
    }

    /// <summary>
    /// A value that cannot be written as JSON (a property that throws, a stream, a loop) is written
    /// as its text, or as null when even that fails.
    /// </summary>
    private static JToken ToToken(Func<object> read)
    {
        object value = null;
        try
        {
            value = read();
            return value == null ? JValue.CreateNull() : JToken.FromObject(value);
        }
        catch (Exception)
        {
            try
            {
                return value == null ? JValue.CreateNull() : new JValue(value.ToString());
            }
            catch (Exception)
            {
                return JValue.CreateNull();
            }
        }
    }
}
