/*
 * Serves the web API over HttpListener. A background thread accepts requests and hands each one to
 * the thread pool. There, Answer reads the form-encoded POST body sent to /api/<Name>, Dispatch
 * builds a SuiteSetting from the fields and calls the SQLAlbeRex, SQLRead or SQLDataExport method
 * of that name, and the result goes back as JSON. Start must follow construction with the prefix.
 * Dispose closes the listener, which ends the accepting loop. A request that is not such a POST,
 * or whose call gives null, gets an empty 404.
 */
using AlbeRex.Base;
using Newtonsoft.Json;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Welvatro.WebAccess
{
    /// <summary>
    /// The web service: answers POST api/&lt;Name&gt; with the form fields as the clients send them,
    /// calling the SQL method of that name and replying with its result as JSON.
    /// </summary>
    class WebService : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        internal WebService(string address)
        {
            // The address must be a valid HttpListener prefix ending in '/'; HttpListener rejects
            // any other with an ArgumentException here.
            _listener.Prefixes.Add(address);
        }

        internal void Start()
        {
            _listener.Start();
            // The thread is a background one, so it does not keep the process alive; Main's
            // endless sleep does that.
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // GetContext blocks until a request arrives. Once the listener is closed it
                    // throws, and returning here ends the accepting thread.
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                // Each request is answered on a pool thread, so a slow call does not hold up
                // accepting the next one.
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        Answer(context);
                    }
                    catch (Exception exception)
                    {
                        // A call that fails, such as a POST without a body that the listener has
                        // already refused, ends that call and not the service.
                        Console.Error.WriteLine(exception.Message);
                    }
                });
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            using (HttpListenerResponse response = context.Response)
            {
                // Each call is one request; the connection is not kept for another.
                response.KeepAlive = false;
                string path = context.Request.Url.AbsolutePath;
                // "/api/" is matched anywhere in the path and in any case, so the service can sit
                // under a longer prefix. The +5 skips those five characters: "/svc/API/LoginCheck"
                // dispatches "LoginCheck".
                int api = path.IndexOf("/api/", StringComparison.OrdinalIgnoreCase);
                object reply = null;
                if (context.Request.HttpMethod == "POST" && api >= 0)
                {
                    // The body is read as UTF-8 whatever charset the request declares.
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    reply = Dispatch(path.Substring(api + 5), ParseForm(body));
                }

                // A GET, a path without /api/, an unknown name and a call that returns null all
                // end here as an empty 404.
                if (reply == null)
                {
                    response.StatusCode = 404;
                    return;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
                response.ContentType = "application/json; charset=utf-8";
                // The length counts the UTF-8 bytes, which differ from the JSON string's character
                // count whenever the text has non-ASCII characters.
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// The fields of a form-encoded body.
        /// </summary>
        private static NameValueCollection ParseForm(string body)
        {
            var form = new NameValueCollection();
            // Empty fields from "&&" or a trailing "&" are dropped. Splitting on '=' at most once
            // keeps any later '=' in the value, and a field without '=' gets an empty value.
            // UrlDecode also turns '+' into a space. For "a=1&b=x%3Dy&c", a is "1", b is "x=y" and
            // c is empty. A repeated name is read back by form[...] as its values joined with
            // commas.
            foreach (string field in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = field.Split(new[] { '=' }, 2);
                form.Add(WebUtility.UrlDecode(parts[0]), parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : string.Empty);
            }
            return form;
        }

        /// <summary>
        /// The result of the call named, or null for a name the service does not serve.
        /// </summary>
        internal static object Dispatch(string name, NameValueCollection form)
        {
            // Every call gets this SuiteSetting, even the calls that ignore it. The e-mail and
            // password are taken as given, null where absent. The status and site fields keep
            // SuiteSetting's defaults when missing. RunAtStartup is true only for exactly "1".
            var suiteSetting = new SuiteSetting { UserEmail = form["UserEmail"], UserPassword = form["UserPassword"] };
            suiteSetting.StatusCurrent = form["StatusCurrent"] ?? suiteSetting.StatusCurrent;
            suiteSetting.StatusUser = form["StatusUser"] ?? suiteSetting.StatusUser;
            suiteSetting.StartupSite = form["StartupSite"] ?? suiteSetting.StartupSite;
            suiteSetting.RunAtStartup = form["RunAtStartup"] == "1";

            switch (name)
            {
                case "LoginCheck":
                    return new SQLAlbeRex().LoginCheckSQL(suiteSetting);
                case "SetSuiteSetting":
                    return new SQLAlbeRex().SuiteSettingSQL(suiteSetting, false);
                case "GetSuiteSetting":
                    return new SQLAlbeRex().SuiteSettingSQL(suiteSetting, true);
                case "GetCompanyUsers":
                    return new SQLAlbeRex().GetCompanyUsers(suiteSetting);
                case "CheckAndUpdateComputerID":
                    // Passwords are stored in their encrypted form, which the licence check compares
                    // as given.
                    string password = new PassEncryption().EncryptPass(form["UserPassword"]);
                    // Without a Version field, the overload that takes no version is called.
                    return form["Version"] == null
                        ? new SQLRead().CheckAndUpdateComputerID(form["UserEmail"], password, form["ComputerID"])
                        : new SQLRead().CheckAndUpdateComputerID(form["UserEmail"], password, form["ComputerID"], form["Version"]);
                case "GetResetCode":
                    return new SQLRead().GetResetCode(form["UserEmail"]);
                case "TestDatabaseConnection":
                    return new SQLRead().TestDatabaseConnection();
                case "GetTrialLogData":
                    return new SQLDataExport().GetTrialLogData();
                case "GetNervData":
                    return new SQLDataExport().GetNervData();
                case "GetNervHTMLData":
                    return new SQLDataExport().GetNervHTMLData();
                case "GetLoginData":
                    return new SQLDataExport().GetLoginData();
                // Names are matched case-sensitively; this null becomes a 404 in Answer.
                default:
                    return null;
            }
        }
    }
}
