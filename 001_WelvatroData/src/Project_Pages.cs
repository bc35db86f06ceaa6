namespace Welvatro.Data
{
    /* Keeping track of SnapSheet PDFList is no longer necessary with the new
     * Welvatro File Structure initiated as of Welvatro MVC 7.5
     */
    public class Project_Pages
    {
        public int FK_Pdf; //PK_ID
        /// <summary>
        /// Together with FK_Pdf, this identifies one page of that PDF.
        /// </summary>
        public int Page;
    }
}
