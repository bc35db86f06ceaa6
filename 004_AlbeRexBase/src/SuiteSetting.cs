/*
 * Holds one user's session and preferences: login details, chosen status, startup options and the
 * lists the UI shows. SQLInterface posts its fields to the service. The status properties map the
 * StatusUser code through GetStatusEnum into ApplicationData's table to get a label and colour. A
 * new instance starts offline, not run at startup, with empty lists.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace AlbeRex.Base
{
    public class SuiteSetting
    {
        #region CONSTRUCTOS

        public SuiteSetting()
        {
            StatusCurrent = CommonStrings.DB_STATUS_OFFLINE;
            StatusUser = CommonStrings.DB_STATUS_OFFLINE;
            RunAtStartup = false;
            StartupSite = "COB";
            _applicationData = new ApplicationData();
            CompanyUserList = new ObservableCollection<CompanyUserInfo>();
            WebsiteList = new Dictionary<string, string>();
        }


        #endregion

        public int PK_SuiteSetting { get; set; }
        public int FK_SuiteSetting_UserLicense { get; set; }
        /// <summary>
        /// StatusCurrent and StatusUser are separate codes. Both are posted to the service, but
        /// only StatusUser drives the UI properties below.
        /// </summary>
        public string StatusCurrent { get; set; }
        public string StatusUser { get; set; }
        public string StartupSite { get; set; }
        public bool RunAtStartup { get; set; }
        /// <summary>
        /// The service's form encoding of the flag: true sends "1" and false sends "0".
        /// </summary>
        public string RunAtStartupString
        {
            get
            {
                if (!RunAtStartup)
                    return "0";
                return "1";
            }
        }

        public bool IsLoggedIn { get; set; }
        public string UserPassword { get; set; }
        public string UserEmail { get; set; }
        public string UserEmail_UI
        {
            get
            {
                // A null or empty email shows the login prompt, and any other value is wrapped in
                // brackets.
                if (string.IsNullOrEmpty(UserEmail))
                    return "(LOGIN REQUIRED)";
                return "(" + UserEmail + ")";
            }
        }


        public ObservableCollection<CompanyUserInfo> CompanyUserList { get; set; }
        public Dictionary<string, string> WebsiteList { get; set; }


        // Helpers used for UI elements
        // Initialized in constructors
        private ApplicationData _applicationData;
        /// <summary>
        /// An unknown or null StatusUser resolves to Offline, so these properties show the Offline
        /// label and grey instead of throwing.
        /// </summary>
        public string StatusUserUI
        {
            get { return _applicationData.StatusData[StatusUserEnum].StatusUI; }
        }
        public string StatusUserColor
        {
            get { return _applicationData.StatusData[StatusUserEnum].StatusColor; }
        }
        public EStatus StatusUserEnum
        {
            get { return CommonMethods.GetStatusEnum(StatusUser); }
        }




    }
}
