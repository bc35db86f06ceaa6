/*
 * Plain container of public doubles for stiffener and doubler plate design: forces, plate
 * thicknesses, strength values and sizing terms, with no logic and every field starting at zero.
 */
namespace Welvatro.Data;
public class StiffenerDetail
{
    public double CompStiffForce;
    public double TenStiffForce;
    public double DoublerPlateTop;
    public double DoublerPlateBottom;
    public double ThicknessTop;
    public double ThicknessBottom;
    public double FiRnFlangeBending;
    public double FiRnWebYielding;
    public double FiRnWebCrippling;
    public double FiRnWebBuckling;
    public double BsMin;
    public double Pe;
    public double Bs;
    public double Am;
    public double N;
    public double Nd;
    public double Depth;
    public double Dblextension;
    public double Ry;
    public double Puf;
    public double tfcRequired;
}
