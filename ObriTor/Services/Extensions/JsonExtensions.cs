/*
 * Wraps Newtonsoft.Json: any object becomes a JSON string, and a string parses back into an Agent
 * or into a string value, which must itself be JSON-quoted, so the text "ok" with its quotes
 * yields ok.
 */
using Newtonsoft.Json;
using ObriTor.Models;

namespace ObriTor.Services.Extensions;

public static class JsonExtensions
{
    public static string Serialize(this object item)
    {
        return JsonConvert.SerializeObject(item);
    }

    public static Agent ToAgent(this string item)
    {
        return JsonConvert.DeserializeObject<Agent>(item);
    }

    public static string ToStringDeserialize(this string item)
    {
        return JsonConvert.DeserializeObject<string>(item);
    }
}
