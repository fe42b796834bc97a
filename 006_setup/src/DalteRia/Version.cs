/*
 * Holds the product version and patch numbers as static integers.
 */
namespace DalteRia
{
    class Version
    {
        public static int SDVERNUM = 800;
        public static int PATCHNUM = 6;
    }
}
