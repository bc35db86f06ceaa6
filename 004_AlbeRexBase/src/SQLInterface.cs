/*
 * Talks to the web service over HTTP. Each public method posts form fields with
 * WebClient.UploadValues to the service address plus an action name, decodes the UTF-8 reply and
 * returns it as text. Login and setting writes strip backslashes and double quotes from the reply.
 * The settings and user-list reads unescape a quoted JSON string and trim its outer quotes so that
 * callers can parse the JSON. No state is kept between calls, and each call opens and disposes its
 * own client.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace AlbeRex.Base
{
    public class SQLInterface
    {
        /// <summary>
        /// The web service's api address: the calling program's appSettings key
        /// "AlbeRexServiceAddress", or the hosted service when the key is absent.
        /// </summary>
        private static string ServiceAddress
        {
            // Action names are appended directly, so a configured value must end with a slash: one
            // ending in api/ yields api/LoginCheck.
            get { return ConfigurationManager.AppSettings["AlbeRexServiceAddress"] ?? "https://access.corpportal.example/api/"; }
        }

        public string LoginCheck(SuiteSetting suiteSetting)
        {
            using (var webClient = new WebClient())
            {
                var values = new NameValueCollection
                {
                    {"UserEmail", suiteSetting.UserEmail},
                    {"UserPassword", suiteSetting.UserPassword},
                };

                // UploadValues sends a form-encoded POST and throws WebException on a failed
                // request or error status. Nothing here catches it, so the exception reaches the
                // caller.
                var response = webClient.UploadValues(ServiceAddress + "LoginCheck", values);

                // Reply bytes for "\"abc\"" come back as abc, with every quote and backslash
                // removed.
                return ConvertHTMLReponseToString(response);
            }
        }


        public string SetSuiteSetting(SuiteSetting suiteSetting)
        {
            using (var webClient = new WebClient())
            {
                // RunAtStartup travels as "0" or "1" through RunAtStartupString.
                var values = new NameValueCollection
                {
                    {"UserEmail", suiteSetting.UserEmail},
                    {"StatusCurrent", suiteSetting.StatusCurrent},
                    {"StatusUser", suiteSetting.StatusUser},
                    {"StartupSite", suiteSetting.StartupSite},
                    {"RunAtStartup", suiteSetting.RunAtStartupString }
                };

                var response = webClient.UploadValues(ServiceAddress + "SetSuiteSetting", values);

                return ConvertHTMLReponseToString(response);
            }
        }
        /// <summary>
        /// Posts the same five fields as SetSuiteSetting, but the reply is returned as JSON text
        /// instead of being stripped.
        /// </summary>
        public string GetSuiteSetting(SuiteSetting suiteSetting)
        {
            using (var webClient = new WebClient())
            {
                var values = new NameValueCollection
                {
                    {"UserEmail", suiteSetting.UserEmail},
                    {"StatusCurrent", suiteSetting.StatusCurrent},
                    {"StatusUser", suiteSetting.StatusUser},
                    {"StartupSite", suiteSetting.StartupSite},
                    {"RunAtStartup", suiteSetting.RunAtStartupString }
                };

                var response = webClient.UploadValues(ServiceAddress + "GetSuiteSetting", values);

                return ConvertHTMLReponseToStringJSON(response);
            }
        }

        /// <summary>
        /// Posts the same fields again, with only the action name differing. The reply is JSON text
        /// for the caller to parse into users.
        /// </summary>
        public string GetCompanyUsers(SuiteSetting suiteSetting)
        {
            using (var webClient = new WebClient())
            {
                var values = new NameValueCollection
                {
                    {"UserEmail", suiteSetting.UserEmail},
                    {"StatusCurrent", suiteSetting.StatusCurrent},
                    {"StatusUser", suiteSetting.StatusUser},
                    {"StartupSite", suiteSetting.StartupSite},
                    {"RunAtStartup", suiteSetting.RunAtStartupString }
                };

                var response = webClient.UploadValues(ServiceAddress + "GetCompanyUsers", values);

                return ConvertHTMLReponseToStringJSON(response);
            }
        }

        #region HELPERS
        /// <summary>
        /// Removes every backslash and double quote anywhere in the text, not only at the ends.
        /// This suits plain-value replies, while JSON replies go through the helper below, which
        /// keeps inner quotes.
        /// </summary>
        private static string ConvertHTMLReponseToString(byte[] downloadedString)
        {
            // The reply is UTF-8, so names with accents come through intact.
            return Encoding.UTF8.GetString(downloadedString).Replace("\\", string.Empty).Replace("\"", string.Empty);
        }
        /// <summary>
        /// Regex.Unescape turns \" into " and \\ into \, and then the trims drop leading and
        /// trailing quotes. A reply of "{\"a\":1}" inside quotes becomes {"a":1}. TrimStart and
        /// TrimEnd remove whole runs of quotes, not just one at each end.
        /// </summary>
        private static string ConvertHTMLReponseToStringJSON(byte[] downloadedString)
        {
            // The service returns JSON serialised as a quoted string; undoing its escapes and
            // dropping the outer quotes leaves the raw JSON while keeping inner quotes.
            return Regex.Unescape(Encoding.UTF8.GetString(downloadedString)).TrimStart('"').TrimEnd('"');
        }

      

        #endregion
    }
}
