/*
 * Shared helpers that mostly read the global CommonDataStatic state. They check the current member
 * layout, such as braces on a side whose beam is inactive or an out-of-plane primary member.
 * Others read and format the executable's version, hash a file with MD5, test whether a moment
 * connection fits its girder, map between member types, and keep a shear clip angle's bolt stagger
 * in step with its row counts. The layout checks index CommonDataStatic.DetailDataDict directly,
 * so they need that dictionary to hold the beam and primary member keys they look up.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace Welvatro.Data
{
    public static class MiscMethods
    {
        /// <summary>
        /// A brace counts as being without a beam when the beam on its own side is inactive. For
        /// the BraceVToBeam and BraceToColumnBase configurations the check is skipped and false is
        /// returned, and non-brace members always give false.
        /// </summary>
        public static bool IsBraceWithoutBeam(DetailData member)
        {
            bool result = false;

            if (CommonDataStatic.BeamToColumnType != EJointConfiguration.BraceVToBeam && CommonDataStatic.BeamToColumnType != EJointConfiguration.BraceToColumnBase)
            {
                if (MiscMethods.IsRightBraceWithoutBeam(member) == true || MiscMethods.IsLeftBraceWithoutBeam(member) == true)
                    result = true;
            }

            return result;
        }

        private static bool IsRightBraceWithoutBeam(DetailData member)
        {
            bool result = false;

            if (member.MemberType == EMemberType.UpperRight || member.MemberType == EMemberType.LowerRight)
            {
                // Only RightBeam's IsActive is tested; the brace's own IsActive plays no part.
                if (CommonDataStatic.DetailDataDict[EMemberType.RightBeam].IsActive == false)
                    result = true;
            }

            return result;
        }

        private static bool IsLeftBraceWithoutBeam(DetailData member)
        {
            bool result = false;

            if (member.MemberType == EMemberType.UpperLeft || member.MemberType == EMemberType.LowerLeft)
            {
                if (CommonDataStatic.DetailDataDict[EMemberType.LeftBeam].IsActive == false)
                    result = true;
            }

            return result;
        }

        /// <summary>
        /// True only when the primary member's WebOrientation is OutOfPlane.
        /// </summary>
        public static bool IsPrimaryMemberOutOfPlane
        {
            get
            {
                if (CommonDataStatic.DetailDataDict[EMemberType.PrimaryMember].WebOrientation == EWebOrientation.OutOfPlane)
                    return true;
                else
                    return false;
            }
        }

        public static string GetVersionString()
        {
            try
            {
                string version = FileVersionInfo.GetVersionInfo(AppDomain.CurrentDomain.BaseDirectory + "Welvatro.exe").FileVersion;

                string[] parts = version.Split('.');
                if (parts.Length >= 4 && parts[3] == "0")
                {
                    version = parts[0] + "." + parts[1] + "." + parts[2];
                }
                else if (parts.Length >= 4 && parts[3] != "0")
                {
                    version = parts[0] + "." + parts[1] + "." + parts[2] + "." + parts[3].PadLeft(3, '0');
                }
                else if (parts.Length >= 3)
                {
                    version = parts[0] + "." + parts[1] + "." + parts[2];
                }

                return version;
            }
            catch
            {
                return string.Empty;
            }
        }

        //We need this one specfically for the dimension label on Specs and Project
        public static Version GetVersion()
        {
            try
            {
                FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(AppDomain.CurrentDomain.BaseDirectory + "Welvatro.exe");
                // Built from the numeric file version parts, so unlike GetVersionString the fourth
                // part stays a plain number without padding; on failure 0.0 is returned.
                return new Version(fileInfo.FileMajorPart, fileInfo.FileMinorPart, fileInfo.FileBuildPart, fileInfo.FilePrivatePart);
            }
            catch
            {
                return new Version(0, 0);
            }
        }

        /// <summary>
        /// Returns the 16-byte MD5 digest of the file's bytes; exceptions from opening or reading
        /// the file are not caught.
        /// </summary>
        public static byte[] GetHashOfFile(string path)
        {
            using (var md5 = MD5.Create())
            {
                using (var stream = File.OpenRead(path))
                {
                    return md5.ComputeHash(stream);
                }
            }
        }

        /// <summary>
        /// This methods determines if the moment connection is a valid combination
        /// </summary>
        public static bool IsMomentValidForGrider(DetailData girder, DetailData rightBeam, DetailData leftBeam, DetailData member)
        {
            bool returnVal;

            // Stage one compares DisplayDepth and applies only to non-primary members. A member at
            // least as deep as the girder passes. Otherwise it fails when its depth plus the
            // bottom flange plate thickness exceeds girder d minus kdet.
            if (member.MemberType != EMemberType.PrimaryMember)
            {
                if (member.Shape.DisplayDepth >= girder.Shape.DisplayDepth)
                {
                    returnVal = true;
                }
                else if (member.Shape.DisplayDepth + member.WinConnect.MomentFlangePlate.BottomThickness > girder.Shape.d - girder.Shape.kdet)
                {
                    returnVal = false;
                }
                else
                {
                    returnVal = true;
                }
            }
            else
            {
                returnVal = true;
            }


            // Stage two runs only if stage one passed. It requires both beams to be active, with
            // equal available top elevations, available bottom elevations within 0.2 of each
            // other, equal flange gage, and TopElValue zero on both; otherwise the result is
            // false.
            if (returnVal)
            {
                if (rightBeam.IsActive && leftBeam.IsActive)
                {
                    if (rightBeam.WinConnect.Beam.AvailableTopOfBeamElev == leftBeam.WinConnect.Beam.AvailableTopOfBeamElev &&
                        Math.Abs(leftBeam.WinConnect.Beam.AvailableBotOfBeamElev - rightBeam.WinConnect.Beam.AvailableBotOfBeamElev) <= .2 &&
                        rightBeam.GageOnFlange == leftBeam.GageOnFlange &&
                        rightBeam.WinConnect.Beam.TopElValue == 0 && leftBeam.WinConnect.Beam.TopElValue == 0)
                    {
                        // Uses d, not DisplayDepth. A member whose d lies strictly between girder
                        // d − kdet − ONE_INCH and girder d fails. If ONE_INCH is 1 and the girder
                        // has d 18 and kdet 1, a member with d 16.5 fails (16 < 16.5 < 18), while
                        // one with d 15.9 passes.
                        if (member.Shape.d > girder.Shape.d - girder.Shape.kdet - ConstNum.ONE_INCH && member.Shape.d < girder.Shape.d)
                        {
                            returnVal = false;
                        }
                        else
                        {
                            returnVal = true;
                        }
                    }
                    else
                    {
                        returnVal = false;
                    }
                }
                else
                {
                    returnVal = false;
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Steps back one place in the order PrimaryMember, RightBeam, LeftBeam, UpperRight,
        /// LowerRight, UpperLeft, LowerLeft. PrimaryMember and any other value not listed fall to
        /// the default and give UpperLeft.
        /// </summary>
        public static EMemberType ComponentMinusOne(EMemberType memberType)
        {
            switch (memberType)
            {
                case EMemberType.RightBeam:
                    return EMemberType.PrimaryMember;
                case EMemberType.LeftBeam:
                    return EMemberType.RightBeam;
                case EMemberType.UpperRight:
                    return EMemberType.LeftBeam;
                case EMemberType.LowerRight:
                    return EMemberType.UpperRight;
                case EMemberType.UpperLeft:
                    return EMemberType.LowerRight;
                case EMemberType.LowerLeft:
                    return EMemberType.UpperLeft;
                default:
                    return EMemberType.UpperLeft;
            }
        }

        /// <summary>
        /// Right-side braces map to RightBeam; every other value, including non-brace types, maps
        /// to LeftBeam.
        /// </summary>
        public static EMemberType BeamComponentFromBrace(EMemberType memberType)
        {
            if (memberType == EMemberType.LowerRight || memberType == EMemberType.UpperRight)
                return EMemberType.RightBeam;
            else
                return EMemberType.LeftBeam;
        }

        //NOTE: This code was being done more than once, so I am making it and Static in here.
        public static void FigureOutBoltStagger(WCShearClipAngle clipAngle)
        {
            // Lower bolts are enabled only when both sides have the same row count; this is set
            // before the stagger update and does not depend on it.
            clipAngle.IsBoltsLowerEnabled = (clipAngle.BoltWebOnBeam.NumberOfRows == clipAngle.BoltOslOnSupport.NumberOfRows);

            // When neither row count was set by the user, a OneLessRow stagger is reset to None.
            // When at least one was set by the user and the stagger is neither Beam nor Support,
            // it becomes OneLessRow if the counts differ by exactly one (for example 4 and 3) and
            // None otherwise. In all other cases the stagger is left as it is.
            if (!clipAngle.BoltOslOnSupport.NumberOfRows_User && !clipAngle.BoltWebOnBeam.NumberOfRows_User && clipAngle.BoltStagger == EBoltStagger.OneLessRow)
            {
                clipAngle.BoltStagger = EBoltStagger.None;
            }
            else if (clipAngle.BoltOslOnSupport.NumberOfRows_User || clipAngle.BoltWebOnBeam.NumberOfRows_User)
            {
                if (clipAngle.BoltStagger != EBoltStagger.Beam && clipAngle.BoltStagger != EBoltStagger.Support)
                {
                    if (clipAngle.BoltOslOnSupport.NumberOfRows == clipAngle.BoltWebOnBeam.NumberOfRows + 1 || clipAngle.BoltWebOnBeam.NumberOfRows == clipAngle.BoltOslOnSupport.NumberOfRows + 1)
                    {
                        clipAngle.BoltStagger = EBoltStagger.OneLessRow;
                    }
                    else
                    {
                        clipAngle.BoltStagger = EBoltStagger.None;
                    }
                }
            }

            // Both notifications are raised on every call, even when neither value changed.
            clipAngle.OnPropertyChanged("BoltStagger");
            clipAngle.OnPropertyChanged("IsBoltsLowerEnabled");
        }
    }
}
