using Welvatro.Data;

namespace Welvatro.Tests.Data
{
    /// <summary>
    /// Puts the static state where the program starts: US units, default preferences and the
    /// shape catalogue, no file loading.
    /// </summary>
    public static class DataState
    {
        public static void Reset(EUnit units = EUnit.US)
        {
            CommonDataStatic.Units = units;
            CommonDataStatic.LoadingFileInProgress = false;
            CommonDataStatic.BeamToColumnType = EJointConfiguration.BraceToColumn;
            CommonDataStatic.DetailDataDict = null;
            CommonDataStatic.Preferences = new Preferences();
            new LoadDataFromXML().LoadShapes(ESteelCode.AISC16);
        }
    }
}
