// Stand-in for the maker's My Number cloud service: a small HTTP service on 127.0.0.1 that signs in only the
// account of its settings file, refuses any other, and keeps the uploaded number records of that account in a
// file (each record gets a cloud id; numbers are given back by cloud id; records can be deleted).
// Requests are form-encoded (POST) and answers are form-encoded lines:
//   POST signin  userid, password        -> token, customer_id, access, edit   (403 for another account)
//   POST signout                          (header X-Token)
//   POST records name, name_kn, address, birth, mynumber_id, mynumber_id_cloud, deletedate, mynumber -> cloud_id
//   GET records/<cloud id>               -> mynumber, deletedate, name          (404 when unknown)
//   DELETE records/<cloud id>
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Serialization;

namespace MyNumberCloud
{
    /// <summary>The settings file of the stand-in.</summary>
    public class CloudSettings
    {
        public string UserID { get; set; } = "";
        public string Password { get; set; } = "";
        public string CustomerID { get; set; } = "";

        /// <summary>The port on 127.0.0.1; 0 takes any free port.</summary>
        public int Port { get; set; }

        /// <summary>The record file, relative to the settings file.</summary>
        public string StoreFile { get; set; } = "MyNumberCloudStore.xml";
    }

    public class CloudService
    {
        private static readonly string[] Fields = { "cloud_id", "customer_id", "name", "name_kn", "address", "birth", "mynumber_id", "deletedate", "mynumber" };
        private readonly CloudSettings settings;
        private readonly string storePath;
        private readonly DataTable records = new DataTable("record");
        private readonly HashSet<string> tokens = new HashSet<string>();
        private HttpListener listener;

        public CloudService(string settingsPath)
        {
            using (var stream = File.OpenRead(settingsPath))
            {
                settings = (CloudSettings)new XmlSerializer(typeof(CloudSettings)).Deserialize(stream);
            }
            storePath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(settingsPath)), settings.StoreFile);
            foreach (string field in Fields)
            {
                records.Columns.Add(field);
            }
            if (File.Exists(storePath)) records.ReadXml(storePath);
        }

        /// <summary>The address the service answers on, once started.</summary>
        public string Url { get; private set; }

        /// <summary>Starts answering on 127.0.0.1 and returns the address.</summary>
        public string Start()
        {
            int port = settings.Port;
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = string.Format("http://127.0.0.1:{0}/", port);
            listener = new HttpListener();
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            return Url;
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                lock (records)
                {
                    Answer(context);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            Dictionary<string, string> form;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                form = Decode(reader.ReadToEnd());
            }
            string path = request.Url.AbsolutePath.Trim('/');
            int status = 200;
            var answer = new Dictionary<string, string>();
            if (path == "signin" && request.HttpMethod == "POST")
            {
                if (Value(form, "userid") == settings.UserID && Value(form, "password") == settings.Password)
                {
                    string token = Guid.NewGuid().ToString("N");
                    tokens.Add(token);
                    answer["token"] = token;
                    answer["customer_id"] = settings.CustomerID;
                    answer["access"] = "1";
                    answer["edit"] = "1";
                }
                else
                {
                    status = 403;
                    answer["error"] = "ユーザーIDまたはパスワードが違います。";
                }
            }
            else if (!tokens.Contains(request.Headers["X-Token"] ?? ""))
            {
                status = 401;
                answer["error"] = "サインインしていません。";
            }
            else if (path == "signout" && request.HttpMethod == "POST")
            {
                tokens.Remove(request.Headers["X-Token"]);
            }
            else if (path == "records" && request.HttpMethod == "POST")
            {
                answer["cloud_id"] = Put(form);
            }
            else if (path.StartsWith("records/", StringComparison.Ordinal))
            {
                DataRow row = records.Select().FirstOrDefault(r => (string)r["cloud_id"] == path.Substring(8) && (string)r["customer_id"] == settings.CustomerID);
                if (row == null)
                {
                    status = 404;
                    answer["error"] = "記録がありません。";
                }
                else if (request.HttpMethod == "GET")
                {
                    answer["mynumber"] = (string)row["mynumber"];
                    answer["deletedate"] = (string)row["deletedate"];
                    answer["name"] = (string)row["name"];
                }
                else if (request.HttpMethod == "DELETE")
                {
                    records.Rows.Remove(row);
                    records.WriteXml(storePath, XmlWriteMode.WriteSchema);
                }
            }
            else
            {
                status = 404;
            }
            byte[] body = Encoding.UTF8.GetBytes(Encode(answer));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>Adds the record, or updates the one of its cloud id; an empty number keeps the stored one.</summary>
        private string Put(Dictionary<string, string> form)
        {
            string cloudId = Value(form, "mynumber_id_cloud");
            DataRow row = records.Select().FirstOrDefault(r => (string)r["cloud_id"] == cloudId && cloudId != "" && (string)r["customer_id"] == settings.CustomerID);
            if (row == null)
            {
                row = records.NewRow();
                row["cloud_id"] = Guid.NewGuid().ToString();
                row["customer_id"] = settings.CustomerID;
                row["mynumber"] = "";
                records.Rows.Add(row);
            }
            foreach (string field in Fields.Skip(2))
            {
                if (field == "mynumber" && Value(form, field) == "") continue;
                row[field] = Value(form, field);
            }
            records.WriteXml(storePath, XmlWriteMode.WriteSchema);
            return (string)row["cloud_id"];
        }

        private static string Value(Dictionary<string, string> form, string key)
        {
            string value;
            return form.TryGetValue(key, out value) ? value : "";
        }

        internal static Dictionary<string, string> Decode(string text)
        {
            var result = new Dictionary<string, string>();
            foreach (string pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                result[WebUtility.UrlDecode(key)] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
            }
            return result;
        }

        internal static string Encode(Dictionary<string, string> values)
        {
            return string.Join("&", values.Select(p => WebUtility.UrlEncode(p.Key) + "=" + WebUtility.UrlEncode(p.Value ?? "")));
        }
    }

    public static class Program
    {
        /// <summary>Runs the service with the settings file given (MyNumberCloud.xml beside the program by default) until stopped.</summary>
        public static void Main(string[] args)
        {
            string settings = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MyNumberCloud.xml");
            var service = new CloudService(settings);
            Console.WriteLine(service.Start());
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
