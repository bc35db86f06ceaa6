/*
 * Holds the status and site records and builds the table that maps each EStatus value to its
 * service code, display label and colour. ApplicationData fills this table in its constructor, so
 * a new instance starts with the full set. CompanyUserInfo and SuiteSetting each create their own
 * instance, then index the table with the enum that CommonMethods.GetStatusEnum returns.
 */
using System.Collections.Generic;


namespace AlbeRex.Base
{
    public sealed class StatusData
    {
        public string StatusUI { get; set; }
        public string StatusDB { get; set; }
        public string StatusColor { get; set; }
    }

    public sealed class SiteData
    {
        public string SiteDB { get; set; }
        public string SiteName { get; set; }
        public string SiteURL { get; set; }

    }


    public class ApplicationData
    {
        #region CONSTUCTORS

        public ApplicationData()
        {
            CreateStatusData();
        }


        #endregion

        /// <summary>
        /// Keyed by EStatus. Once built it holds all six enum values, so any result of
        /// GetStatusEnum finds an entry unless a caller replaces or edits the dictionary through
        /// the public setter.
        /// </summary>
        public Dictionary<EStatus, StatusData> StatusData { get; set; }
        

        #region HELPERS


        private void CreateStatusData()
        {
            StatusData = new Dictionary<EStatus, StatusData>();

            // Dictionary.Add throws on a repeated key, so each enum value may be added only once.
            // Busy and DoNotDisturb share red, and AppearOffline and Offline share grey.
            StatusData.Add(EStatus.Online, new StatusData { StatusDB = CommonStrings.DB_STATUS_ONLINE, StatusUI = CommonStrings.STRING_STATUS_ONLINE, StatusColor = CommonStrings.COLOR_STATUS_GREEN });
            StatusData.Add(EStatus.Away, new StatusData { StatusDB = CommonStrings.DB_STATUS_AWAY, StatusUI = CommonStrings.STRING_STATUS_AWAY, StatusColor = CommonStrings.COLOR_STATUS_YELLOW });
            StatusData.Add(EStatus.Busy, new StatusData { StatusDB = CommonStrings.DB_STATUS_BUSY, StatusUI = CommonStrings.STRING_STATUS_BUSY, StatusColor = CommonStrings.COLOR_STATUS_RED });
            StatusData.Add(EStatus.DoNotDisturb, new StatusData { StatusDB = CommonStrings.DB_STATUS_DONOTDISTURB, StatusUI = CommonStrings.STRING_STATUS_DONOTDISTURB, StatusColor = CommonStrings.COLOR_STATUS_RED });
            StatusData.Add(EStatus.AppearOffline, new StatusData { StatusDB = CommonStrings.DB_STATUS_APPEAROFFLINE, StatusUI = CommonStrings.STRING_STATUS_APPEAROFFLINE, StatusColor = CommonStrings.COLOR_STATUS_GREY });
            StatusData.Add(EStatus.Offline, new StatusData { StatusDB = CommonStrings.DB_STATUS_OFFLINE, StatusUI = CommonStrings.STRING_STATUS_OFFLINE, StatusColor = CommonStrings.COLOR_STATUS_GREY });

        }

        #endregion
    }



}
