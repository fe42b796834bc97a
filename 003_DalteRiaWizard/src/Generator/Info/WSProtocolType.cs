/*
 * Picks the web service protocol style: POCO or Generic.
 */
using EnvDTE;

namespace DalteRia.Wizard.Generator.Info
{
   public enum WSProtocolType
   {
      POCO,
      Generic
   }
}
