/*
 * Checks that user I-shapes from the legacy text file join the shape catalogue, that the text file
 * is then removed, and that the shape is still there and flagged as a user shape after the
 * catalogue is reloaded from XML.
 */
using System.IO;
using Welvatro.Data;
using Welvatro.UI.DataAccess;
using Xunit;

namespace Welvatro.Tests.UI
{
    public class LegacyConversionTests
    {
        [Fact]
        public void LegacyUserShapesJoinTheCatalogueAndAreKept()
        {
            Joint.Open();
            // The file holds one quoted name and then comma-separated values. The test reads the
            // third value as the depth d (10.2) and the last as zx (51.3).
            File.WriteAllText("User I-Shapes.txt", "\"MY-W10\",x,9.5,10.2,0.3,5.8,0.45,0.9,1.1,0.7,7.5,x,x,45.2,51.3\n");
            try
            {
                new LegacyConversion().LoadUserIShapes();

                Assert.False(File.Exists("User I-Shapes.txt"));
                Assert.Equal(10.2, CommonDataStatic.AllShapes["MY-W10"].d, 4);
                // Reloading the catalogue shows that the converted shape was written to the user
                // shape file, which the finally block deletes.
                new LoadDataFromXML().LoadShapes(ESteelCode.AISC16);
                Assert.True(CommonDataStatic.AllShapes["MY-W10"].User);
                Assert.Equal(51.3, CommonDataStatic.AllShapes["MY-W10"].zx, 4);
            }
            finally
            {
                File.Delete(ConstString.FILE_USER_SHAPES);
            }
        }
    }
}
