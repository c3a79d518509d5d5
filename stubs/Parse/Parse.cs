// Stand-in for the Parse SDK and its cloud: objects are kept in one JSON file, whose path the
// PARSE_STORE environment variable gives (else a file in the user's local application data), so that
// two players on this machine (two data folders) share the cloud. Tasks complete at once; a save that
// can't be written fails its task, as the SDK's does when the cloud can't be reached.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace Parse
{
    public class ParseInitializeBehaviour : MonoBehaviour
    {
        public string applicationID;
        public string dotnetKey;

        void Awake()
        {
            ParseClient.Initialize(applicationID, dotnetKey);
        }
    }

    public static class ParseClient
    {
        public static string storePath = Environment.GetEnvironmentVariable("PARSE_STORE") ??
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CatsGoCloud", "parse.json");

        internal static bool initialized;

        public static void Initialize(string applicationId, string dotnetKey)
        {
            // Both arguments are ignored here; the Parse SDK uses them to reach the application's
            // server.
            initialized = true;
        }

        // class name -> objects, each a field -> JSON value map
        internal static T Use<T>(Func<Dictionary<string, List<Dictionary<string, JsonElement>>>, T> action, bool write)
        {
            if (!initialized)
                throw new InvalidOperationException("You must call Parse.ParseClient.Initialize() before using the Parse library.");
            using (var mutex = new Mutex(false, "CatsGoParseStore"))
            {
                mutex.WaitOne();
                try
                {
                    var data = File.Exists(storePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, List<Dictionary<string, JsonElement>>>>(File.ReadAllText(storePath))
                        : new Dictionary<string, List<Dictionary<string, JsonElement>>>();
                    T result = action(data);
                    if (write)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(storePath));
                        File.WriteAllText(storePath, JsonSerializer.Serialize(data));
                    }
                    return result;
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }
        }
    }

    public class ParseObject
    {
        private readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        public ParseObject(string className)
        {
            ClassName = className;
        }

        public string ClassName { get; }
        public string ObjectId { get; set; }

        public object this[string key]
        {
            // The indexer only has a setter, so fields cannot be read back, unlike the SDK's
            // ParseObject indexer.
            set { fields[key] = value; }
        }

        public static ParseQuery<ParseObject> GetQuery(string className)
        {
            return new ParseQuery<ParseObject>(className);
        }

        public Task SaveAsync()
        {
            // The id is made locally and only set on the object after the write succeeds, whereas
            // in the SDK the server assigns it.
            string id = ObjectId ?? Guid.NewGuid().ToString("N").Substring(0, 10);
            try
            {
                ParseClient.Use(data =>
                {
                    if (!data.TryGetValue(ClassName, out var objects))
                        data[ClassName] = objects = new List<Dictionary<string, JsonElement>>();
                    var saved = objects.FirstOrDefault(o => o["objectId"].GetString() == id);
                    if (saved == null)
                        objects.Add(saved = new Dictionary<string, JsonElement> { { "objectId", JsonSerializer.SerializeToElement(id) } });
                    foreach (var field in fields)
                        saved[field.Key] = JsonSerializer.SerializeToElement(field.Value);
                    return 0;
                }, true);
            }
            catch (IOException e)
            {
                return Task.FromException(e);
            }
            ObjectId = id;
            return Task.CompletedTask;
        }
    }

    public class ParseQuery<T> where T : ParseObject
    {
        private readonly string className;
        private readonly List<Func<Dictionary<string, JsonElement>, bool>> conditions = new List<Func<Dictionary<string, JsonElement>, bool>>();

        internal ParseQuery(string className)
        {
            this.className = className;
        }

        public ParseQuery<T> WhereEqualTo(string key, object value)
        {
            conditions.Add(o => Matches(o, key, value));
            return this;
        }

        public ParseQuery<T> WhereNotEqualTo(string key, object value)
        {
            conditions.Add(o => !Matches(o, key, value));
            return this;
        }

        private static bool Matches(Dictionary<string, JsonElement> obj, string key, object value)
        {
            return obj.TryGetValue(key, out var field) && field.GetRawText() == JsonSerializer.SerializeToElement(value).GetRawText();
        }

        public Task<int> CountAsync()
        {
            return Task.FromResult(ParseClient.Use(data =>
                data.TryGetValue(className, out var objects) ? objects.Count(o => conditions.All(c => c(o))) : 0, false));
        }
    }
}
