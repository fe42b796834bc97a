/*
 * COM interop declarations for querying and configuring WCF service references. A reference
 * manager factory gives a manager for a project hierarchy, and the manager gives the reference
 * group collection. Reference groups expose options and add references from a discovery session
 * and a URL. Each interface is imported by its GUID as an IUnknown-based interface, so the order
 * of methods must match the native vtable order. TypeIdentifier lets these local declarations
 * stand in for the native types with the same GUID.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.WCFReference.Interop
{
   #region COM enum/ structure / interfaces definitions
   [ComImport, Guid( "003135F6-15D0-49FB-BA81-6D8AD25FA127" ), InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
   [TypeIdentifier]
   public interface IVsWCFObject
   {
      string GetId();
      string GetName();
      /// <summary>
      /// The name crosses to native code as a null-terminated UTF-16 string.
      /// </summary>
      void SetName( [In, MarshalAs( UnmanagedType.LPWStr )] string pszName );
      string GetNameSpace();
   }

   [ComImport, Guid( "806CFC9A-2476-4D28-A5B2-C9EBC617B24E" ), InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
   [TypeIdentifier]
   public interface IVsWCFReferenceGroup : IVsWCFObject
   {
      [return: MarshalAs( UnmanagedType.Interface )]
      IVsWCFReferenceGroupOptions GetOptions();
      void SetOptions( [In, MarshalAs( UnmanagedType.Interface )] IVsWCFReferenceGroupOptions pOptions );
      /// <summary>
      /// Takes the discovery session together with the service URL to add.
      /// </summary>
      void AddReference( [In, MarshalAs( UnmanagedType.Interface )] IDiscoverySession pDiscoverySession,
                          [In, MarshalAs( UnmanagedType.LPWStr )] string pszUrl );
   }

   [ComImport, Guid( "3CFCB0C9-5A1C-451A-9CCF-CAE41C3A5344" ), InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
   [TypeIdentifier]
   public interface IVsWCFReferenceGroupOptions
   {
      /// <summary>
      /// Uses an int in place of a bool on both the getter and the setter.
      /// </summary>
      int GetReferenceAllAssemblies();
      void SetReferenceAllAssemblies( [In] int bReferenceAllAssemblies );
      /// <summary>
      /// SizeParamIndex 0 tells the marshaller to read the array length from cItems, so cItems must
      /// equal the array length.
      /// </summary>
      void SetReferencedAssemblies( [In] int cItems,
                                    [In, MarshalAs( UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 0 )] string[] lpstrReferencedAssemblies );
   }

   [ComImport, Guid( "2FE19F72-EDD1-4FA4-9F36-A90A52ED166A" ), InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
   [TypeIdentifier]
   public interface IVsWCFReferenceManagerFactory
   {
      [return: MarshalAs( UnmanagedType.Interface )]
      IVsWCFReferenceManager GetReferenceManager( [In, MarshalAs( UnmanagedType.Interface )] IVsHierarchy pHierProject );
   }

   [ComImport, Guid( "2349F2F8-D2D5-4268-898C-35F1F013426D" ), InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
   [TypeIdentifier]
   public interface IVsWCFReferenceManager
   {
      [return: MarshalAs( UnmanagedType.Interface )]
      IVsWCFReferenceGroupCollection GetReferenceGroupCollection();
   }
   #endregion
}
