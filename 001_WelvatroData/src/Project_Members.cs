/*
 * Plain member record: identity key, PDF and page keys, start and end coordinates, and type and
 * shape text.
 */
namespace Welvatro.Data
{
    public class Project_Members
    {
        public int PK_ID; //Identity
        public int FK_Pdf;
        public int FK_Page;
        public double StartX;
        public double StartY;
        public double StartZ;
        public double EndX;
        public double EndY;
        public double EndZ;
        public string Type;
        public string Shape;
    }
}
