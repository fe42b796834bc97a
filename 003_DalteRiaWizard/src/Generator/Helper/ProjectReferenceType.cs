/*
 * Distinguishes three kinds of project reference: GAC, Local and Project.
 */
namespace DalteRia.Wizard.Generator.Helper
{
   public enum ProjectReferenceType
   {
      GAC,
      Local,
      Project
   }
}
