/*
 * Holds base plate options: thickness, corner clip, extension, column edge distances, width and
 * material, each with a _User flag. Thickness, corner clip and extension start at preset inch
 * constants, and their flags restore those presets when switched off.
 */
using System;

namespace Welvatro.Data
{
    [Serializable]
    public class ConnectionOptionsBasePlate : IConnectWelvatro
    {
        private bool _cornerClipUser;
        private bool _extensionUser;
        private bool _thicknessUser;

        public ConnectionOptionsBasePlate()
        {
            Thickness = ConstNum.TWO_INCH;
            CornerClip = ConstNum.HALF_INCH;
            Extension = ConstNum.TWO_INCH;
            Material = CommonDataStatic.Preferences.DefaultMaterials.ConnectionPlate;
        }

        public double CornerClip { get; set; }


        public double Extension { get; set; }


        public double Thickness { get; set; }


        public double LeftEdgeToColumn { get; set; }


        public double RightEdgeToColumn { get; set; }

        public double Width { get; set; }

        /// <summary>
        /// Turning the flag from true to false resets CornerClip to HALF_INCH, the constructor
        /// default; setting it true, or false again, leaves the value alone. The notification names
        /// CornerClip, not the flag, so listeners of the value refresh.
        /// </summary>
        public bool CornerClip_User
        {
            get => _cornerClipUser;
            set
            {
                if (_cornerClipUser && !value)
                    CornerClip = ConstNum.HALF_INCH;
                _cornerClipUser = value;
                OnPropertyChanged(nameof(CornerClip));
            }
        }

        public bool Extension_User
        {
            get => _extensionUser;
            set
            {
                if (_extensionUser && !value)
                    Extension = ConstNum.TWO_INCH;
                _extensionUser = value;
                OnPropertyChanged(nameof(Extension));
            }
        }

        /// <summary>
        /// For example, with the flag on and Thickness at 1.5, clearing the flag sets Thickness
        /// back to TWO_INCH and raises a change for Thickness.
        /// </summary>
        public bool Thickness_User
        {
            get => _thicknessUser;
            set
            {
                if (_thicknessUser && !value)
                    Thickness = ConstNum.TWO_INCH;
                _thicknessUser = value;
                OnPropertyChanged(nameof(Thickness));
            }
        }

        public bool LeftEdgeToColumn_User { get; set; }

        public bool RightEdgeToColumn_User { get; set; }

        public bool Width_User { get; set; }
    }
}
