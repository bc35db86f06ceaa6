/*
 * Central text and colour values for the program. Constants serve compile-time use, and the UI_
 * properties return the same text through an instance, where a constant cannot be read as a
 * property. The status labels supply the display side of ApplicationData's table. The DB_STATUS
 * codes are the wire values sent to the service and parsed back by GetStatusEnum, so changing a
 * code changes both directions at once.
 */
namespace AlbeRex.Base
{
    public class CommonStrings
    {
        #region CONST

        /// <summary>
        /// GetVersionString appends this name to the base directory, so the version it reports
        /// comes from the file with this name.
        /// </summary>
        public const string EXE_NAME = "AlbeRex.Desktop.exe";

        public const string APP_TITLE = "AlbeRex";

        public const string STRING_WARNING = "WARNING";
        public const string STRING_OK = "OK";
        public const string STRING_CANCEL = "Cancel";
        public const string STRING_CHOOSESITE = "Choose Site:";
        public const string STRING_LOGIN = "Log In";
        public const string STRING_SETSTATUS = "Set Status:";
        public const string STRING_HOME = "Home";
        public const string STRING_STARTWITH = "Start With";
        /// <summary>
        /// Complete inline HTML documents that carry their own styling, with no external resources.
        /// </summary>
        public const string HTML_LOADINGPAGE = "<html><body style=\"font-size:30px;font-family:calibri;font-weight:bold\">LOADING...</body></html>";
        public const string HTML_STARTINGPAGE = "<html><body style=\"font-size:30px;font-family:calibri;font-weight:bold\">PLEASE LOG IN</body></html>";
        public const string STRING_LOGINWARNING = "No matching e-mail/password combination.";

        /// <summary>
        /// Display labels, which ApplicationData stores as StatusUI. DoNotDisturb and AppearOffline
        /// include spaces here, unlike their service codes.
        /// </summary>
        public const string STRING_STATUS_ONLINE = "Online";
        public const string STRING_STATUS_OFFLINE = "Offline";
        public const string STRING_STATUS_AWAY = "Away";
        public const string STRING_STATUS_BUSY = "Busy";
        public const string STRING_STATUS_DONOTDISTURB = "Do Not Disturb";
        public const string STRING_STATUS_APPEAROFFLINE ="Appear Offline";


        /// <summary>
        /// These are the values sent to and matched from the web service; GetStatusEnum matches
        /// replies against them.
        /// </summary>
        public const string DB_STATUS_ONLINE = "ONLINE";
        /// <summary>
        /// Also the starting value of StatusCurrent and StatusUser in a new SuiteSetting, and the
        /// code whose enum GetStatusEnum falls back to.
        /// </summary>
        public const string DB_STATUS_OFFLINE = "OFFLINE";
        public const string DB_STATUS_AWAY = "AWAY";
        public const string DB_STATUS_BUSY = "BUSY";
        public const string DB_STATUS_DONOTDISTURB = "DONOTDISTURB";
        public const string DB_STATUS_APPEAROFFLINE = "APPEAROFFLINE";

        /// <summary>
        /// Hex RGB strings that ApplicationData assigns per status, with red and grey each used by
        /// two statuses.
        /// </summary>
        public const string COLOR_STATUS_GREEN = "#5CD254";
        public const string COLOR_STATUS_GREY = "#B5CFD8";
        public const string COLOR_STATUS_YELLOW = "#FFD200";
        public const string COLOR_STATUS_RED = "#E57978";


        public const string URL_COB = "https://cob.corpdashboard.example/dashboard";
        public const string URL_NERV = "http://nerv.corpportal.example/";
        public const string URL_TELRETIA = "http://www.engineeringgroup.example/";

        #endregion

        #region UI

        /// <summary>
        /// Instance getters that return the constants above, so they can only be read through a
        /// CommonStrings object.
        /// </summary>
        public string UI_LOGINWARNING
        {
            get { return STRING_LOGINWARNING; }
        }


        /// <summary>
        /// Some UI properties return literals with no matching constant, so their text exists only
        /// in these getters.
        /// </summary>
        public string UI_USERLIST
        {
            get { return "Company Users"; }
        }

        public string UI_LOGIN
        {
            get { return STRING_LOGIN; }
        }

        public string UI_SUITELOGIN
        {
            get { return "Log in to AlbeRex:"; }
        }

        public string UI_EMAIL
        {
            get { return "E-mail"; }
        }

        public string UI_PASSWORD
        {
            get { return "Password"; }
        }

        public string UI_CANCEL
        {
            get { return STRING_CANCEL; }
        }

        public string UI_RUNATSTARTUP
        {
            get { return "Run on Startup"; }
        }

        public string UI_STATUS_ONLINE
        {
            get { return STRING_STATUS_ONLINE; }
        }

        public string UI_STATUS_OFFLINE
        {
            get { return STRING_STATUS_OFFLINE; }
        }

        public string UI_STATUS_AWAY
        {
            get { return STRING_STATUS_AWAY; }
        }

        public string UI_STATUS_BUSY
        {
            get { return STRING_STATUS_BUSY; }
        }

        public string UI_STATUS_DONOTDISTURB
        {
            get { return STRING_STATUS_DONOTDISTURB; }
        }

        public string UI_STATUS_APPEAROFFLINE
        {
            get { return STRING_STATUS_APPEAROFFLINE; }
        }

        /// <summary>
        /// The only colour exposed as an instance property; the other colours are reachable only as
        /// constants.
        /// </summary>
        public string UI_COLOR_STATUS_RED
        {
            get { return COLOR_STATUS_RED; }
        }

        #endregion
    }
}
