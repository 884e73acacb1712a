/*
 * Holds three double components as public fields, each set by the constructor.
 */
namespace Utils
{
    public class Vector3d
    {
        public double x;
        public double y;
        public double z;

        public Vector3d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
