/*
 * Represents one colleague in the company user list and derives a colour and a menu label from the
 * raw fields. StatusCurrent is parsed on every read of StatusUserColor, so a null or unrecognised
 * code shows Offline grey.
 */
namespace AlbeRex.Base
{
   public class CompanyUserInfo
   {
       private ApplicationData _applicationData;

       #region CONSTRUCTORS

       public CompanyUserInfo()
       {
           _applicationData = new ApplicationData();
       }

       #endregion


       public int PK_UserLicense { get; set; }
       public string UserEmail { get; set; }
       public string FirstName { get; set; }
       public string LastName { get; set; }
       public string StatusCurrent { get; set; }
       public string StatusUserColor
       {
           get { return _applicationData.StatusData[StatusUserEnum].StatusColor; }
       }

       public EStatus StatusUserEnum
       {
           get { return CommonMethods.GetStatusEnum(StatusCurrent); }
       }

       public string MenuDisplay
       {
           // A null part concatenates as empty text: FirstName "X", LastName null and UserEmail
           // "e" give "X  (e)".
           get { return FirstName + " " + LastName + " (" + UserEmail + ")"; }
       }



   }
}
