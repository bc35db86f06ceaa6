/*
 * Plain holder for seismic beam values: three input properties for clear span, gravity load and
 * its distance, then public output fields that nothing here computes or reads.
 */
namespace Welvatro.Data
{
    public class SeismicSettingsDetail
    {
        public double ClearSpanOfBeam { get; set; }
        public double GravityLoad { get; set; }
        public double DistanceToGravityLoad { get; set; }
        #region Outputs
        public double a;
        public double b;
        public double c;
        public double Mf;
        public double Vu;
        public double sh;
        public double Mpr;
        public double ReducedSectionZ;
        public double HingeDistance;
        public double Radius;
        public double LambdaPW;
        public double LambdaPF;
        #endregion
    }
}
