/*
 * Two plain mutable holders of double values: XYData starts all four coordinates at zero for
 * callers to fill in later, while GraphXY takes its pair at construction.
 */
namespace MFI_CS2
{
    class XYData
    {
        public double My_X { get; set; }
        public double My_Y { get; set; }
        public double My_Xa { get; set; }
        public double My_Ya { get; set; }

        public XYData()
        {
            My_X = 0.0;
            My_Y = 0.0;
            My_Xa = 0.0;
            My_Ya = 0.0;
        }
    }

    class GraphXY
    {
        public double My_Gx { get; set; }
        public double My_Gy { get; set; }

        public GraphXY(double x, double y)
        {
            My_Gx = x;
            My_Gy = y;
        }
    }


}
