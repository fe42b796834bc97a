/*
 * Enumerations of the generation options: architecture, tier, language, property typing, login
 * style, project kind, MVC version, generation scope, report style, replace policy and
 * typed-instance location. Several carry explicit hexadecimal values. In GenerationType these are
 * consecutive integers from zero to six, so each member is a single choice and cannot be combined
 * with another as a bit flag. Enums without explicit values number from zero in declaration order.
 * None, where present, is always the first member, so a default-initialized field reads as None.
 */
using EnvDTE;

namespace DalteRia.Wizard.Generator.Info
{
   public enum TIArchitectureType
   {
      Inheritance = 0x0000,
      Composition = 0x0001
   }

   public enum TITier
   {
      Presentation = 0x0000,
      Shared = 0x0001,
      Business = 0x0002
   }

   public enum Language
   {
      None = 0x0000,
      CSharp = 0x0001,
      VBasic = 0x0002,
   }

   public enum PocoPropertyType
   {
      AllTypeAsString = 0x0000,
      SpecificType = 0x0001,
   }

   public enum LoginType
   {
      None,
      Popup,
      Navigate,
      Both
   }

   public enum TIProjectType
   {
      None,
      WF,
      WPF,
      MVC,
      WCF,
      SPA
   }

   public enum MVCVersion
   {
      MVC2 = 0x0000,
      MVC4 = 0x0001,
      MVC5 = 0x0002
   }

   public enum GenerationType
   {
      None = 0x00000000,
      AllInOne = 0x00000001,
      Presentation = 0x00000002,
      Shared = 0x00000003,
      Business = 0x00000004,
      NoBusiness = 0x00000005,
      NoPresentation = 0x00000006
   }

   public enum ReportStyle
   {
      Corporate,
      Forest,
      Generic,
      Mahogany,
      Ocean,
      Slate
   }

   public enum ReplacingMode
   {
      AskBeforeReplace,
      ReplaceWithoutPrompt,
      NoReplace
   }

   public enum SharedModelLocation
   {
      TypedInstancesInSameAssembly,
      TypedInstancesInSeparateAssembly,
      NoTypedInstances
   }
}
