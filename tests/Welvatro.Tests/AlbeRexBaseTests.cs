/*
 * Checks AlbeRex.Base's status handling, SuiteSetting's defaults and wire forms, and
 * GetVersionString. The status theory passes each wire string through GetStatusEnum, SuiteSetting
 * and CompanyUserInfo, so all three must agree on label and colour, with null counting as offline.
 * The version test creates and then removes a copy of an assembly at the executable's path, to see
 * both the empty result and the padded one.
 */
using System;
using System.IO;
using AlbeRex.Base;
using Xunit;

namespace Welvatro.Tests
{
    public class AlbeRexBaseTests
    {
        /// <summary>
        /// BUSY and DONOTDISTURB share a colour, as do APPEAROFFLINE, OFFLINE and null.
        /// </summary>
        [Theory]
        [InlineData("ONLINE", EStatus.Online, "Online", "#5CD254")]
        [InlineData("AWAY", EStatus.Away, "Away", "#FFD200")]
        [InlineData("BUSY", EStatus.Busy, "Busy", "#E57978")]
        [InlineData("DONOTDISTURB", EStatus.DoNotDisturb, "Do Not Disturb", "#E57978")]
        [InlineData("APPEAROFFLINE", EStatus.AppearOffline, "Appear Offline", "#B5CFD8")]
        [InlineData("OFFLINE", EStatus.Offline, "Offline", "#B5CFD8")]
        [InlineData(null, EStatus.Offline, "Offline", "#B5CFD8")]
        public void StatusStringGivesEnumLabelAndColour(string status, EStatus expected, string label, string colour)
        {
            Assert.Equal(expected, CommonMethods.GetStatusEnum(status));

            // StatusCurrent is fixed at ONLINE, so the label and colour checked must come from
            // StatusUser.
            var setting = new SuiteSetting { StatusUser = status, StatusCurrent = "ONLINE" };
            Assert.Equal(label, setting.StatusUserUI);
            Assert.Equal(colour, setting.StatusUserColor);

            var colleague = new CompanyUserInfo { StatusCurrent = status, FirstName = "Ann", LastName = "Lee", UserEmail = "ann@lee.test" };
            Assert.Equal(colour, colleague.StatusUserColor);
            Assert.Equal("Ann Lee (ann@lee.test)", colleague.MenuDisplay);
        }

        [Fact]
        public void SuiteSettingStartsLoggedOutAndSendsWireForms()
        {
            var setting = new SuiteSetting();
            Assert.Equal("OFFLINE", setting.StatusUser);
            Assert.Equal("OFFLINE", setting.StatusCurrent);
            Assert.Equal("COB", setting.StartupSite);
            // RunAtStartupString is the "0"/"1" form sent to the service, where Dispatch reads
            // only "1" as true.
            Assert.Equal("0", setting.RunAtStartupString);
            Assert.Equal("(LOGIN REQUIRED)", setting.UserEmail_UI);

            setting.RunAtStartup = true;
            setting.UserEmail = "ann@lee.test";
            Assert.Equal("1", setting.RunAtStartupString);
            Assert.Equal("(ann@lee.test)", setting.UserEmail_UI);
        }

        [Fact]
        public void VersionStringPadsTheDesktopExecutablesVersionAndIsEmptyWithoutIt()
        {
            // Where the code looks: under the test host the base directory may lack its trailing separator.
            var exe = AppDomain.CurrentDomain.BaseDirectory + CommonStrings.EXE_NAME;
            // Removing any leftover copy first keeps the empty result valid even after an earlier
            // failed run.
            if (File.Exists(exe))
                File.Delete(exe);
            Assert.Equal(string.Empty, CommonMethods.GetVersionString());

            // Any assembly with a four-part file version stands in for the desktop executable.
            File.Copy(typeof(CommonMethods).Assembly.Location, exe);
            try
            {
                Assert.Equal("1.0.0.000", CommonMethods.GetVersionString());
            }
            finally
            {
                // The copy is deleted in finally, so a failed assertion does not leave the file
                // behind for the next run.
                File.Delete(exe);
            }
        }
    }
}
