/*
 * Serializable, sealed holder of thickness, length, extension and fillet weld values, each with a
 * matching boolean flag, exposed through IConnectWelvatro. Every member is a double or bool, and
 * callers use ShallowCopy to get a duplicate they can edit separately.
 */
using System;

namespace Welvatro.Data
{

    [Serializable]
    public sealed class WCMomentDirectlyWeldedDetail : IConnectWelvatro
    {
        public double g1;

        /// <summary>
        /// MemberwiseClone copies every field, and all of them are value types, so changes to the
        /// copy never reach this instance.
        /// </summary>
        public WCMomentDirectlyWeldedDetail ShallowCopy()
        {
            return (WCMomentDirectlyWeldedDetail)this.MemberwiseClone();

        }

        #region "Public Properties"

        public double StiffenerThickness { get; set; }

        public double ExtensionThickness { get; set; }

        public double FlangeThickness { get; set; }

        public double el { get; set; }

        public double et { get; set; }

        public double Length { get; set; }

        public double a { get; set; }

        public double b { get; set; }

        public double FilletWeldW1 { get; set; }

        public double FilletWeldW2 { get; set; }

        public double FilletWeldW3 { get; set; }

        /// <summary>
        /// These boolean flags pair by name with the numeric properties above and are stored beside
        /// them.
        /// </summary>
        public bool StiffenerThickness_User { get; set; }

        public bool ExtensionThickness_User { get; set; }

        public bool FlangeThickness_User { get; set; }

        public bool a_User { get; set; }
        public bool s_User { get; set; }

        public bool el_User { get; set; }

        public bool et_User { get; set; }

        public bool Length_User { get; set; }

        public bool b_User { get; set; }

        public bool FilletWeldW1_User { get; set; }

        public bool FilletWeldW2_User { get; set; }

        public bool FilletWeldW3_User { get; set; }

        #endregion

    }
}
