/*
 * Selects the tier layout: two tiers, three tiers, or three tiers with EF.
 */
using EnvDTE;
namespace DalteRia.Wizard.Generator.Info
{
   public enum NTierArchitecture
   {
      TwoTiers,
      ThreeTiers,
      ThreeTiersEF
   }
}
