/*
 * Edge-distance step for the AISC14 path; calling it changes no data.
 */
using Welvatro.Data;

namespace Welvatro.UI.DataAccess
{
    internal class AISC14_EdgeDistance
    {
        internal void EdgeDistance(CommonData data, DetailData member, double evMinSheared)
        {
        }
    }
}
