/*
 * Test helper that opens a joint from default preferences and gives members a catalogue shape,
 * which is what makes them active in the tests.
 */
using System.Collections.Generic;
using System.IO;
using Welvatro.Data;
using Welvatro.Tests.Data;
using Welvatro.UI.DataAccess;

namespace Welvatro.Tests.UI
{
    /// <summary>
    /// Starts the program as the UI does: fresh preferences loaded through LoadData, the
    /// catalogue, and a CommonData holding a joint with all seven members.
    /// </summary>
    public static class Joint
    {
        public static CommonData Open(EJointConfiguration configuration = EJointConfiguration.BeamToColumnFlange)
        {
            // Deleting both preference files makes LoadPreferences start from defaults, so a
            // previous run cannot leak settings.
            File.Delete(ConstString.FILE_PREFERENCES);
            File.Delete(ConstString.FILE_PREFERENCES_VERSION);
            DataState.Reset();
            var data = new CommonData();
            new LoadData().LoadPreferences(data);
            data.BeamToColumnType = configuration;
            // New DetailData objects are created for all seven members, so no member is active
            // until Member assigns a shape.
            data.DetailDataDict = new Dictionary<EMemberType, DetailData>();
            foreach (EMemberType memberType in new[] { EMemberType.PrimaryMember, EMemberType.RightBeam, EMemberType.LeftBeam, EMemberType.UpperRight, EMemberType.LowerRight, EMemberType.UpperLeft, EMemberType.LowerLeft })
            {
                data.DetailDataDict[memberType] = new DetailData(memberType);
            }
            // Tests that rely on the selected member get the right beam unless they change it.
            data.MemberType = EMemberType.RightBeam;
            return data;
        }

        public static DetailData Member(CommonData data, EMemberType memberType, string shape, EShapeType shapeType = EShapeType.WideFlange)
        {
            DetailData member = data.DetailDataDict[memberType];
            member.ShapeType = shapeType;
            // A copy is taken so that a test replacing or editing member.Shape does not alter the
            // shared catalogue entry.
            member.Shape = CommonDataStatic.AllShapes[shape].ShallowCopy();
            return member;
        }
    }
}
