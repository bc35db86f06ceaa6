using Welvatro.Data;

namespace Welvatro.UI.DataAccess
{
    internal class AISC14_ShearedEdge
    {
        /// <summary>
        /// For this edition, sheared edges take the same distance as rolled edges.
        /// </summary>
        internal double GetShearedEdge(CommonData data, Bolt bolt)
        {
            //Eq. 9.1 in WINCONNECT SOFTWARE AND SIMPLE CONNECTION DESIGN MANUAL - REVISED 7.1
            return CommonMethods.RolledEdge(data, bolt);
        }
    }
}
