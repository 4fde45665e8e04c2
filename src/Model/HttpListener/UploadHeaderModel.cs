/*
 * Maps UploadToken to a hyphenated JSON key during Newtonsoft serialization.
 */
using Newtonsoft.Json;

namespace NOTE_MAIN.Model.HttpListener
{
    public class UploadHeaderModel
    {
        [JsonProperty(PropertyName = "selvavo-upload-token")]
        public string UploadToken { get; set; }
    }
}
