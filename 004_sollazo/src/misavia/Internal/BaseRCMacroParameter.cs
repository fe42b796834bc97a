using System;
using System.Diagnostics.CodeAnalysis;
using DalteRia;

// When CS_NOCODE is defined, ignore this file

// The typed card prevents direct access to the rowset, nevertheless this cannot prevent a conversion
// of the associated typed card instance to another type. When this occurs, it is still possible to
// manipulate the rowset in a non type-safe manner (like traditional rowset). It is always better
// to restains card instances as input to this class.
// 
// Do not modify this file -- any changes will be lost during next code generation.

namespace misavia.Internal
{
#if !CS_NOCODE
	/// <summary>Typed datacard corresponding to the "APPMACROQUEST" rowset card.</summary>
	/// <remarks>
	/// <para>
	/// This class extends the basic Rowset and provided direct access
	/// to the following Fields:
	/// <list type="bullet">
	///		<item>fldQUNAME</item>
	///		<item>fldQUINDEX</item>
	///		<item>fldQUDESC</item>
	///		<item>fldQUDEFANS</item>
	///		<item>fldQUSUBST</item>
	///		<item>fldQUSTATE_MACRO_ARG</item>
	/// </list>
	/// </para>
	/// </remarks>
	[TypedInstanceClassAttribute("APPMACROQUEST", 100)]
    public abstract class BaseRCMacroParameter : DalteRia.TypedRowsetBase
	{
		/// <summary>
		/// You should not have to use this constructor directly, it is called by the TypedInstanceFactory (see class definition)..
		/// </summary>
		public BaseRCMacroParameter(IntPtr pobj) : base(pobj, new string[] {
  "QUNAME",
  "QUINDEX",
  "QUDESC",
  "QUDEFANS",
  "QUSUBST",
  "QUSTATE_MACRO_ARG" })
		{
		}
		
		/// <summary>Creates and returns a typed instance of the rowset.</summary>
		/// <remarks>DataCardFactory.Create is generally preferred over this function.</remarks>
		/// <param name="app">The ReportPro Application object that will own the card.</param>
		[SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
		public static RCMacroParameter Create(DalteRia.Application app)
		{
			return app.RowsetDefs["APPMACROQUEST"].Rowsets.Create(DalteRia.RowsetType.Exception) as RCMacroParameter;
		}

		/// <summary>Creates and returns a typed instance of the rowset.</summary>
		/// <remarks>
		/// <para>This creation routine temporarily replace the class used for the rowset type. The usual routine
		///  _Create(DalteRia.Application app)_ is generally prefered over this one.</para>
		/// </remarks>
		/// <param name="app">The ReportPro Application object that will own the card.</param>
		/// <param name="type">The class type used.</param>
		protected static RCMacroParameter Create(DalteRia.Application app, Type type)
		{
			DalteRia.Rowset row;
			
			// retrieve the rowset type and the current type associated
			DalteRia.RowsetDef card = app.RowsetDefs["APPMACROQUEST"];
			Type oldType;
			TypedInstanceFactory factory = app.GetObjFactory(typeof(DalteRia.Rowset)) as TypedInstanceFactory;
			oldType = factory.GetTypeAssociateWithRowsetDef(card);

			// change the rowsettype
			factory.AddRowsetDef(card, type);
			try
			{
				// create the card
				row = card.Rowsets.Create(DalteRia.RowsetType.Exception);
			}
			finally
			{
				// restore the rowset type
				factory.AddRowsetDef(card, oldType);
			}
			
			return row as RCMacroParameter;
		}

		/// <summary>Designates the corresponding Field.</summary>
		/// <remarks>For each field of the rowset there is a corresponding Field object that is accessible as an attribute 
		/// through this class. Once the current instance is set to a given Record, you can read the value of a specific
		/// Field object to know the value of the current record.
		/// </remarks>
		public DalteRia.FieldString fldQUNAME {
			get { return this.Fields["QUNAME"] as DalteRia.FieldString; }
		}

		/// <summary>Designates the corresponding Field.</summary>
		/// <remarks>For each field of the rowset there is a corresponding Field object that is accessible as an attribute 
		/// through this class. Once the current instance is set to a given Record, you can read the value of a specific
		/// Field object to know the value of the current record.
		/// </remarks>
		public DalteRia.FieldInt fldQUINDEX {
			get { return this.Fields["QUINDEX"] as DalteRia.FieldInt; }
		}

		/// <summary>Designates the corresponding Field.</summary>
		/// <remarks>For each field of the rowset there is a corresponding Field object that is accessible as an attribute 
		/// through this class. Once the current instance is set to a given Record, you can read the value of a specific
		/// Field object to know the value of the current record.
		/// </remarks>
		public DalteRia.FieldString fldQUDESC {
			get { return this.Fields["QUDESC"] as DalteRia.FieldString; }
		}

		/// <summary>Designates the corresponding Field.</summary>
		/// <remarks>For each field of the rowset there is a corresponding Field object that is accessible as an attribute 
		/// through this class. Once the current instance is set to a given Record, you can read the value of a specific
		/// Field object to know the value of the current record.
		/// </remarks>
		public DalteRia.FieldString fldQUDEFANS {
			get { return this.Fields["QUDEFANS"] as DalteRia.FieldString; }
		}

		/// <summary>Designates the corresponding Field.</summary>
		/// <remarks>For each field of the rowset there is a corresponding Field object that is accessible as an attribute 
		/// through this class. Once the current instance is set to a given Record, you can read the value of a specific
		/// Field object to know the value of the current record.
		/// </remarks>
		public DalteRia.FieldString fldQUSUBST {
			get { return this.Fields["QUSUBST"] as DalteRia.FieldString; }
		}

		/// <summary>Designates the corresponding Field.</summary>
		/// <remarks>For each field of the rowset there is a corresponding Field object that is accessible as an attribute 
		/// through this class. Once the current instance is set to a given Record, you can read the value of a specific
		/// Field object to know the value of the current record.
		/// </remarks>
		public DalteRia.FieldInt fldQUSTATE_MACRO_ARG {
			get { return this.Fields["QUSTATE_MACRO_ARG"] as DalteRia.FieldInt; }
		}
	}
#endif
}
