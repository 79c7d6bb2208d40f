/*
 * Stores boolean settings as top-level properties of one JSON object kept in a file whose path is
 * fixed at construction. Each call reopens the file. Reads parse the whole text and return the
 * caller's default when the file or the property is missing. Writes parse the file, set one
 * property and rewrite the whole file, so other properties are kept.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;

namespace Dallerex.MvvmWizard.Services
{
    public class JsonFileConfigurationHelper : IConfigurationHelper
    {
        private readonly string filePath;
        public JsonFileConfigurationHelper(string path)
        {
            filePath = path;
        }

        public bool ReadBool(string path, bool defaultValue)
        {
            var result = defaultValue;

            if (File.Exists(filePath))
            {
                using (var reader = File.OpenText(filePath))
                {
                    dynamic jobject = JsonConvert.DeserializeObject(reader.ReadToEnd());
                    var value = jobject[path];
                    if (value != null)
                    {
                        // The token's text goes through Convert.ToBoolean, so JSON true or the
                        // string "false" both work in any case, while other text such as "yes"
                        // throws FormatException.
                        result = Convert.ToBoolean(value.ToString());
                    }
                }
            }

            return result;
        }

        public void WriteBool(string path, bool value)
        {
            JObject o;
            if (File.Exists(filePath))
            {
                using (var reader = File.OpenText(filePath))
                {
                    o = JObject.Parse(reader.ReadToEnd());
                }
            }
            else
            {
                o = new JObject();
            }

            o[path] = value;

            // CreateText truncates the existing file; the full object loaded above is written
            // back, so keys other than path are kept.
            using (var sw = File.CreateText(filePath))
            {
                var serializer = new JsonSerializer();
                serializer.Serialize(sw, o);
            }
        }
    }
}
