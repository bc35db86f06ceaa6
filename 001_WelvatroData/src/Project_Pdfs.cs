/*
 * Plain PDF record: identity key, file name, display name and timestamp.
 */
using System;

namespace Welvatro.Data
{
    public class Project_Pdfs
    {
        public int PK_ID; //Identity
        public string FileName { get; set; }
        public string Name { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
