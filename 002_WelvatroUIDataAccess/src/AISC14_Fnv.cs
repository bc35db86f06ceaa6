using Welvatro.Data;

namespace Welvatro.UI.DataAccess
{
    internal class AISC14_Fnv
    {
        //Note: https://www.aisc.org/globalassets/modern-steel/technical-articles/2016/03/howto_0316.pdf
        //Table 3-4 is Vn (not fn).
        internal double GetFnv(CommonData data, Bolt bolt, double Fu)
        {
            double fnv;

            switch (bolt.ASTMType)
            {
                case EBoltASTM.A325:

                    //0.470Fnub in AISC 360-10 is 0.450Fnub in AISC 360-16
                    if (bolt.BoltType == EBoltType.N || bolt.BoltType == EBoltType.SC)
                    {
                        fnv = (data.Units == EUnit.US) ? 54 : 372;
                    }
                    else
                    {
                        //0.622Fnub in AISC 360-10 is 0.563Fnub in AISC 360-16
                        fnv = (data.Units == EUnit.US) ? 68 : 457;
                    }
                    break;

                case EBoltASTM.A490:
                    // The Group B bearing value equals the Group A value for other bolt types (68
                    // or 457).
                    if (bolt.BoltType == EBoltType.N || bolt.BoltType == EBoltType.SC)
                    {
                        fnv = (data.Units == EUnit.US) ? 68 : 457;
                    }
                    else
                    {
                        //0.700Fnub in AISC 360-10 is 0.700Fnub in AISC 360-16
                        fnv = (data.Units == EUnit.US) ? 84 : 579;
                    }
                    break;

                default:
                    if (bolt.BoltType == EBoltType.N || bolt.BoltType == EBoltType.SC)
                    {
                        //0.470Fnub in AISC 360-10 is 0.450Fnub in AISC 360-16
                        fnv = 0.45 * Fu;
                    }
                    else
                    {
                        //0.622Fnub in AISC 360-10 is 0.563Fnub in AISC 360-16
                        fnv = 0.563 * Fu;
                    }
                    break;
            }
            return fnv;
        }
    }
}
