/*
 * Runs the AlbeRex.Base client through one session. It needs the e-mail and password as the first
 * two arguments and takes an optional start-up site as the third. It checks the login and writes
 * the settings, then reads the settings and the company's users back, each as JSON that it
 * deserializes into SuiteSetting.
 */
using System;
using AlbeRex.Base;
using Newtonsoft.Json;

namespace AlbeRex.Example
{
    /// <summary>
    /// AlbeRex.Base's example: logs in with the e-mail and password given, sets the status and the
    /// start-up site, reads the settings back and lists the colleagues.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var client = new SQLInterface();
            var setting = new SuiteSetting { UserEmail = args[0], UserPassword = args[1] };
            // Only the exact reply "1" counts as logged in; any other reply exits with 1.
            if (client.LoginCheck(setting) != "1")
            {
                Console.WriteLine(CommonStrings.STRING_LOGINWARNING);
                return 1;
            }

            // Both the chosen status and the current status are set online before the settings are
            // written.
            setting.StatusUser = setting.StatusCurrent = CommonStrings.DB_STATUS_ONLINE;
            // Without a third argument, the site keeps SuiteSetting's default.
            setting.StartupSite = args.Length > 2 ? args[2] : setting.StartupSite;
            client.SetSuiteSetting(setting);

            SuiteSetting read = JsonConvert.DeserializeObject<SuiteSetting>(client.GetSuiteSetting(setting));
            Console.WriteLine(read.UserEmail_UI + " " + read.StatusUserUI + ", starts with " + read.StartupSite);
            foreach (var website in read.WebsiteList)
            {
                Console.WriteLine("  " + website.Key + ": " + website.Value);
            }

            Console.WriteLine("Company Users:");
            foreach (CompanyUserInfo colleague in JsonConvert.DeserializeObject<SuiteSetting>(client.GetCompanyUsers(setting)).CompanyUserList)
            {
                Console.WriteLine("  " + colleague.MenuDisplay + " " + colleague.StatusCurrent);
            }
            return 0;
        }
    }
}
