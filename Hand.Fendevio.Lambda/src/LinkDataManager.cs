/*
 * Exchanges persons with the My Number cloud service over HTTP, sending form-encoded bodies and
 * reading form-encoded answers. Sign-in state lives on LinkDataManager, and the rows to send or
 * look up live in its MynumberT data set. SignIn has to run first, because it stores the token
 * that Call then sends as an X-Token header while it is set. Upload, Download and Delete all go
 * through Call and CheckStatus: any status other than 200 becomes a LambdaException, and a 401
 * also clears the local sign-in. Upload and Download write their results into a dictionary the
 * caller passes in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.MyNumberAPI
{
    /// <summary>The persons exchanged with the cloud service.</summary>
    public class MynumberT : DataSet
    {
        public MynumberT() : base("mynumberT")
        {
            // The ja-JP culture governs string comparison and sorting within this data set's
            // tables.
            Locale = new System.Globalization.CultureInfo("ja-JP");
            mynumber = Tables.Add("mynumber");
            // These seven text columns default to "", so new rows hold "" rather than DBNull, and
            // Upload sends "" for any field left unset.
            foreach (string name in new[] { "name", "name_kn", "address", "mynumber_id", "mynumber_id_cloud", "customer_id", "mynumber" })
            {
                mynumber.Columns.Add(name, typeof(string)).DefaultValue = "";
            }
            // The two date columns have no default and may hold DBNull, which Upload sends as ""
            // because only real DateTime values are formatted.
            mynumber.Columns.Add("birth", typeof(DateTime));
            mynumber.Columns.Add("deletedate", typeof(DateTime));
        }

        public DataTable mynumber { get; private set; }
    }

    /// <summary>
    /// The client of the My Number cloud service (its address: MynumberConfigSetting.CloudServiceUrl): sign-in
    /// state, the account's settings and the persons exchanged with it (mynumberT).
    /// </summary>
    public partial class LinkDataManager : Component
    {
        public MynumberT mynumberT { get; } = new MynumberT();

        public bool IsLogin { get; set; }

        /// <summary>The signed-in account's customer (set by the service at sign-in).</summary>
        public string CustomerID { get; set; } = "";

        public string CustomerIDLambda { get; set; } = "";

        public string DataID { get; set; } = "";

        public string Hash { get; set; } = "";

        /// <summary>"1" when the account may see the numbers (set at sign-in).</summary>
        public string IsAccessAuthority { get; set; } = "";

        /// <summary>"1" when the account may change the numbers (set at sign-in).</summary>
        public string IsEditAuthority { get; set; } = "";

        public bool IsGroupAuthority { get; set; }

        /// <summary>Whether the sign-in is offered from the menu.</summary>
        public bool IsMenuSignIn { get; set; }

        public bool IsUseProxyServer { get; set; }

        public string PaID { get; set; } = "";

        public string UserID { get; set; } = "";

        public string Password { get; set; } = "";

        public string ProxyUserName { get; set; }

        public string ProxyPassword { get; set; }

        /// <summary>The session key the service gave at sign-in.</summary>
        public string VerifyKey { get; set; } = "";

        /// <summary>Signs in with the account; false (and signed out) when the service refuses it.</summary>
        public bool SignIn(string userId, string password)
        {
            // The old session is cleared before the request, so no stale X-Token goes with the
            // sign-in and a refused sign-in leaves the manager signed out.
            SignOutLocal();
            int status;
            Dictionary<string, string> answer = Call("POST", "signin", new Dictionary<string, string> { { "userid", userId }, { "password", password } }, out status);
            // A 403 means the service refused the account, so the method returns false instead of
            // throwing; any other non-200 status throws in CheckStatus.
            if (status == 403) return false;
            CheckStatus(status, answer);
            UserID = userId;
            Password = password;
            // If the answer has no token, Value gives "", and later calls then send no X-Token
            // header.
            VerifyKey = Value(answer, "token");
            CustomerID = Value(answer, "customer_id");
            IsAccessAuthority = Value(answer, "access");
            IsEditAuthority = Value(answer, "edit");
            IsLogin = true;
            return true;
        }

        public void SignOut()
        {
            // The service is told only when a session exists, and the status of the sign-out
            // answer is not checked.
            if (IsLogin)
            {
                int status;
                Call("POST", "signout", new Dictionary<string, string>(), out status);
            }
            SignOutLocal();
        }

        /// <summary>Sends every person of mynumberT.mynumber; hash gets local ID → [cloud ID] for each.</summary>
        public void Upload(Dictionary<string, string[]> hash)
        {
            foreach (DataRow row in mynumberT.mynumber.Rows)
            {
                var form = new Dictionary<string, string>();
                foreach (DataColumn column in mynumberT.mynumber.Columns)
                {
                    // Dates go out as text in the yyyy年MM月dd日 pattern, and every other value goes
                    // out through ToString.
                    form[column.ColumnName] = row[column] is DateTime ? ((DateTime)row[column]).ToString("yyyy年MM月dd日") : row[column].ToString();
                }
                int status;
                Dictionary<string, string> answer = Call("POST", "records", form, out status);
                CheckStatus(status, answer);
                // Entries are keyed by the row's local mynumber_id, so rows sharing an ID
                // overwrite each other. If a later row fails, the earlier rows' entries stay in
                // hash.
                hash[row["mynumber_id"].ToString()] = new[] { Value(answer, "cloud_id") };
            }
        }

        /// <summary>Fetches the person of each cloud ID of mynumberT.mynumber; hash gets cloud ID → [number, delete date, name]. Unknown IDs are left out.</summary>
        public void Download(Dictionary<string, string[]> hash)
        {
            // Blank cloud IDs are skipped, and an ID that appears on several rows is fetched only
            // once.
            foreach (string cloudId in mynumberT.mynumber.Rows.Cast<DataRow>().Select(r => r["mynumber_id_cloud"].ToString()).Where(id => id != "").Distinct())
            {
                int status;
                Dictionary<string, string> answer = Call("GET", "records/" + Uri.EscapeDataString(cloudId), null, out status);
                // A 404 marks an ID the service does not know; such an ID is simply left out of
                // hash.
                if (status == 404) continue;
                CheckStatus(status, answer);
                hash[cloudId] = new[] { Value(answer, "mynumber"), Value(answer, "deletedate"), Value(answer, "name") };
            }
        }

        /// <summary>Deletes the person of the cloud ID from the service.</summary>
        public void Delete(string cloudId)
        {
            int status;
            Dictionary<string, string> answer = Call("DELETE", "records/" + Uri.EscapeDataString(cloudId), null, out status);
            // A 404 counts as already deleted, while any other non-200 status throws.
            if (status != 404) CheckStatus(status, answer);
        }

        private void SignOutLocal()
        {
            IsLogin = false;
            VerifyKey = "";
            CustomerID = "";
            IsAccessAuthority = "";
            IsEditAuthority = "";
        }

        private Dictionary<string, string> Call(string method, string path, Dictionary<string, string> form, out int status)
        {
            // Trailing slashes are trimmed from the configured address, so an address ending in
            // "/" does not produce a double slash before the path.
            string url = MynumberConfigManager.GetInstance().Setting.CloudServiceUrl.TrimEnd('/') + "/" + path;
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            // The timeout is in milliseconds, so 30000 means 30 seconds.
            request.Timeout = 30000;
            if (IsUseProxyServer)
            {
                // The system proxy is used, and credentials are set only when a proxy user name is
                // given.
                request.Proxy = WebRequest.GetSystemWebProxy();
                if (!string.IsNullOrEmpty(ProxyUserName)) request.Proxy.Credentials = new NetworkCredential(ProxyUserName, ProxyPassword);
            }
            else
            {
                // Setting the proxy to null bypasses any system proxy entirely.
                request.Proxy = null;
            }
            if (VerifyKey != "") request.Headers["X-Token"] = VerifyKey;
            try
            {
                // GET and DELETE pass a null form, so those requests carry no body.
                if (form != null)
                {
                    // Each key and value is URL-encoded and the pairs are joined with "&", with
                    // null values sent as "". For example, userid "a b" becomes "userid=a+b".
                    byte[] body = Encoding.UTF8.GetBytes(string.Join("&", form.Select(p => WebUtility.UrlEncode(p.Key) + "=" + WebUtility.UrlEncode(p.Value ?? ""))));
                    request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    status = (int)response.StatusCode;
                    return Read(response);
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                using (var response = (HttpWebResponse)ex.Response)
                {
                    status = (int)response.StatusCode;
                    return Read(response);
                }
            }
            catch (WebException ex)
            {
                throw new LambdaException("マイナンバーのクラウドに接続できません。", ex);
            }
        }

        private static Dictionary<string, string> Read(HttpWebResponse response)
        {
            var result = new Dictionary<string, string>();
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // The answer is parsed as key=value pairs separated by "&". For example, "a=1&b"
                // gives a → "1" and b → "", and when a key repeats, the later value wins.
                foreach (string pair in reader.ReadToEnd().Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = pair.IndexOf('=');
                    result[WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq))] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
                }
            }
            return result;
        }

        private void CheckStatus(int status, Dictionary<string, string> answer)
        {
            // The sign-in is cleared before throwing, so IsLogin is false after the service
            // rejects the token.
            if (status == 401) SignOutLocal();
            // The service's own "error" text is used when present; otherwise the message carries
            // the numeric status.
            if (status != 200) throw new LambdaException(Value(answer, "error") != "" ? Value(answer, "error") : "マイナンバーのクラウドがエラーを返しました (" + status + ")。");
        }

        private static string Value(Dictionary<string, string> answer, string key)
        {
            string value;
            // A missing key reads as "", so callers never receive null.
            return answer.TryGetValue(key, out value) ? value : "";
        }
    }
}
