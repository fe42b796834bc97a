/*
 * Lists target framework versions, each with its own explicit code. Unknown is zero, so an unset
 * field reads as Unknown.
 */
using EnvDTE;

namespace DalteRia.Wizard.Generator.Info
{
   public enum TargetFrameworkVersion
   {
      Unknown = 0x00000000,
      V20 = 0x00020000,
      NETCORE21 = 0x00020001,
      V30 = 0x00030000,
      V35 = 0x00030005,
      V40 = 0x00040000,
      V45 = 0x00040005,
      V451 = 0x00040105,
      V452 = 0x00040205,
      V46 = 0x00040006,
      V461 = 0x00040106,
      V462 = 0x00040206,
      V472 = 0x00040207
   }
}
