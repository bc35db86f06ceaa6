/*
 * Returns the shear stress for the moment end plate bolts as a fraction of the primary member's
 * Fu, not the Fu of the member passed in.
 */
using Welvatro.Data;

namespace Welvatro.UI.DataAccess
{
    internal class AISC14_Fvv
    {
        internal double GetFvv(CommonData data, DetailData member)
        {
            double fvv;

            // Only bolt type N takes 0.45; SC and every other type take 0.563.
            if (member.WinConnect.MomentEndPlate.Bolt.BoltType == EBoltType.N)
            {
                fvv = 0.45 * data.DetailDataDict[EMemberType.PrimaryMember].Material.Fu;
            }
            else
            {
                //Note: https://www.aisc.org/globalassets/modern-steel/technical-articles/2016/03/howto_0316.pdf
                //Table 3-4 is Vn (not fn).
                fvv = 0.563 * data.DetailDataDict[EMemberType.PrimaryMember].Material.Fu;
            }
            return fvv;
        }
    }
}
