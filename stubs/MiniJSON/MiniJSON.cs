// Stand-in for the MiniJSON class that ships with the ShareSDK Unity plug-in, written for this project:
// its only caller (CEtClientSocialAnalysis.ShareResultHandler) logs MiniJSON.jsonEncode(Hashtable).
// The encoding is handed on to System.Text.Json; like MiniJSON it answers null when the value can't be encoded.
using System.Text.Encodings.Web;
using System.Text.Json;

public class MiniJSON
{
    public static string jsonEncode(object json)
    {
        try
        {
            return JsonSerializer.Serialize(json, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
        }
        catch (System.Exception)
        {
            return null;
        }
    }
}
