/*
 * Supplies numeric design factors picked from the unit system and calculation mode in the shared
 * CommonData, plus the static FEMA flag in CommonDataStatic. Nothing is cached, so a change to
 * Units, CalcMode or IsFema shows on the next read. CommonStrings holds the printed form of most
 * of these factors, and each pair must follow the same branches.
 */
using Welvatro.Data;

namespace Welvatro.UI.DataAccess
{
    public class CommonNumbers
    {
        #region Fields

        /// <summary>
        /// Read through on every property access, so it and its Preferences must be set before any
        /// getter runs.
        /// </summary>
        CommonData _data;

        #endregion

        #region Constructor
        
        public CommonNumbers( CommonData data )
        {
            _data = data;
        }

        #endregion

        #region Properties

        #region WELD_CONVERSION

        /// <summary>
        /// In both unit systems the ASD value is two thirds of the other: 6.85625 × 2/3 = 4.5708…,
        /// and 1 × 2/3 = 0.6667. Unlike the FIOMEGA properties, this one ignores IsFema.
        /// </summary>
        public double WELD_CONVERSION
        {
            get
            {
                if (_data.Units == EUnit.Metric)
                {
                    if (_data.Preferences.CalcMode == ECalcMode.ASD)
                    {
                        return 4.570833333333333;
                    }

                    return 6.85625;
                }

                if (_data.Preferences.CalcMode == ECalcMode.ASD)
                {
                    return 0.66666666666666663;
                }

                return 1;
            }
        }
        #endregion

        #region SC_FACTOR

        public double SC_FACTOR
        {
            get
            {
                // Every steel code offered is an AISC edition. FEMA mode drops to the 1/0.9 factor
                // even under AISC; CommonStrings.SC_FACTOR must show the same choice.
                if (!CommonDataStatic.IsFema)
                {
                    return 1.25;
                }
                return 1.1111111111111112;
            }
        }
        #endregion

        #region FIOMEGA0_9N_INVERTED

        /// <summary>
        /// Reciprocal of FIOMEGA0_9 in each branch: 1.67 pairs with 1/1.67 = 0.5988 under ASD, and
        /// 1/0.9 pairs with 0.9 otherwise.
        /// </summary>
        public double FIOMEGA0_9N_INVERTED
        {
            get
            {
                if ((_data.Preferences.CalcMode == ECalcMode.ASD) && (!CommonDataStatic.IsFema))
                {
                    return 1.67;
                }
                return 1.1111111111111112;
            }
        }
        #endregion

        #region FIOMEGA0_9

        public double FIOMEGA0_9
        {
            get
            {
                // FEMA mode keeps the 0.9 value even under ASD, as do the other FIOMEGA properties
                // below.
                if ((_data.Preferences.CalcMode == ECalcMode.ASD) && (!CommonDataStatic.IsFema))
                {
                    return 0.5988023952095809;
                }
                return 0.9;
            }
        }
        #endregion

        #region FIOMEGA0_75 

        public double FIOMEGA0_75 
        {
            get
            {
                if ((_data.Preferences.CalcMode == ECalcMode.ASD) && (!CommonDataStatic.IsFema))
                {
                    return 0.5;
                }
                return 0.75;
            }
        }

        #endregion

        #region FIOMEGA1_0

        public double FIOMEGA1_0
        {
            get { return (_data.Preferences.CalcMode == ECalcMode.ASD && (!CommonDataStatic.IsFema) ? 0.66666666666666663 : 1d); }
        }
        #endregion

        #region FIOMEGA0_95

        public double FIOMEGA0_95
        {
            // 1/1.58 = 0.6329, the number CommonStrings prints as "(1 / 1.58)".
            get { return (_data.Preferences.CalcMode == ECalcMode.ASD && (!CommonDataStatic.IsFema) ? 0.63291139240506333 : 0.95); }
        }
        #endregion

        #endregion
    }
}
