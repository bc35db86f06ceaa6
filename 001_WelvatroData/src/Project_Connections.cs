/*
 * Plain connection record: integer keys for the supporting, right, left and four brace members,
 * plus position, angle, type text and node number.
 */
namespace Welvatro.Data
{
    public class Project_Connections
    {
        public int FK_SupportingMember;
        public int FK_RightMember;
        public int FK_LeftMember;
        public int FK_UpperLeftBrace;
        public int FK_LowerLeftBrace;
        public int FK_UpperRightBrace;
        public int FK_LowerRightBrace;
        public double Angle;
        public double X;
        public double Y;
        public double Z;
        public string Type;
        public int NodeID;
    }
}
