using System;




namespace DalteRia
{
    class Version
    {
        /// <summary>
        /// SDVERNUM is the services first version number. It will change only on version changes which might also incur breaking interfaces.
        /// </summary>
        static public int SDVERNUM = 800;
        /// <summary>
        ///  PATCHNUM is the patch number under services version SDVERNUM. A new version of SDVERNUM should be second to PATCHNUM.
        ///   - All services are based on SDVERNUM version (like 800R2.2)
        ///   - Patches for 64 bit and added features will recieve a new patch number (like 800.6, 800.7 etc).
        ///   - When a new product version is created (like 900) a 900 version number will recieve a new version number SDVERNUM (first number increased by 1) and setting PATCHNUM to 1.
        /// </summary>
        static public int PATCHNUM = 6;
    }
}
