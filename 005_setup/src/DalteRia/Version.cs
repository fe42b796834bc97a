using System;

namespace DalteRia
{
    /// <summary>
    /// Holds the build's version numbers as mutable static fields, so any code can reassign them at
    /// run time.
    /// </summary>
    internal class Version
    {
        // SDK development version number.
        static public int SDVERNUM = 800;

        // Patch version number for SDVERNUM <produced/distributed build>.
        static public int PATCHNUM = 6;
    }
}
