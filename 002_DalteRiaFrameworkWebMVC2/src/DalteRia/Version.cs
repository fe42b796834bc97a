/*
 * Holds one public, mutable static integer version number, SDVERNUM.
 */
namespace DalteRia
{
    class Version
    {
        public Version() { }

        public static int SDVERNUM = 800;
    }
}
