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
	/// <summary>Typed datacard corresponding to the "ListviewRowsetTree" rowset card.</summary>
	/// <remarks>
	/// <para>
	/// This class extends the basic Rowset and provided direct access
	/// to the following Fields:
	/// <list type="bullet">
	///		<item>fldCARDNAMECASE</item>
	///		<item>fldAPPSYSTNAME</item>
	///		<item>fldSECTFULLPATH</item>
	///		<item>fldMODNAME</item>
	///		<item>fldCARDNAME</item>
	///		<item>fldGRPNAME</item>
	/// </list>
	/// </para>
	/// </remarks>
	[TypedInstanceClassAttribute("LISTVIEWCARD", 100)]
    public abstract class BaseRCListviewRowsetTree : DalteRia.TypedRowsetBase
	{
		/// <summary>
		/// You should not have to use this constructor directly, it is called by the TypedInstanceFactory (see class definition)..
		/// </summary>
		public BaseRCListviewRowsetTree(IntPtr pobj) : base(pobj, new string[] {
  "CARDNAMECASE",
  "APPSYSTNAME",
  "SECTFULLPATH",
  "MODNAME",
  "CARDNAME",
  "GRPNAME" })
		{
		}
		
		/// <summary>Creates and returns a typed instance of the rowset.</summary>
		/// <remarks>DataCardFactory.Create is generally preferred over this function.</remarks>
		/// <param name="app">The ReportPro Application object that will own the card.</param>
		[SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
		public static RCListviewRowsetTree Create(DalteRia.Application app)
		{
			return app.RowsetDefs["LISTVIEWCARD"].Rowsets.Create(DalteRia.RowsetType.Exception) as RCListviewRowsetTree;
		}

		/// <summary>Creates and returns a typed instance of the rowset.</summary>
		/// <remarks>
		/// <para>This creation routine temporarily replace the class used for the rowset type. The usual routine
		///  _Create(DalteRia.Application app)_ is generally prefered over this one.</para>
		/// </remarks>
		/// <param name="app">The ReportPro Application object that will own the card.</param>
		/// <param name="type">The class type used.</param>
		protected static RCListviewRowsetTree Create(DalteRia.Application app, Type type)
		{
			DalteRia.Rowset row;
			
			// retrieve the rowset type and the current type associated
			DalteRia.RowsetDef card = app.RowsetDefs["LISTVIEWCARD"];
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
			
			return row as RCListviewRowsetTree;
		}

		/// <summary>Designates the corresponding Field.</summary>
		/// <remarks>For each field of the rowset there is a corresponding Field object that is accessible as an attribute 
		/// through this class. Once the current instance is set to a given Record, you can read the value of a specific
		/// Field object to know the value of the current record.
		/// </remarks>
		public DalteRia.FieldString fldCARDNAMECASE {
			get { return this.Fields["CARDNAMECASE"] as DalteRia.FieldString; }
		}

		/// <summary>Designates the corresponding Field.</summary>
		/// <remarks>For each field of the rowset there is a corresponding Field object that is accessible as an attribute 
		/// through this class. Once the current instance is set to a given Record, you can read the value of a specific
		/// Field object to know the value of the current record.
		/// </remarks>
		public DalteRia.FieldString fldAPPSYSTNAME {
			get { return this.Fields["APPSYSTNAME"] as DalteRia.FieldString; }
		}

		/// <summary>Designates the corresponding Field.</summary>
		/// <remarks>For each field of the rowset there is a corresponding Field object that is accessible as an attribute 
		/// through this class. Once the current instance is set to a given Record, you can read the value of a specific
		/// Field object to know the value of the current record.
		/// </remarks>
		public DalteRia.FieldString fldSECTFULLPATH {
			get { return this.Fields["SECTFULLPATH"] as DalteRia.FieldString; }
		}

		/// <summary>Designates the corresponding Field.</summary>
		/// <remarks>For each field of the rowset there is a corresponding Field object that is accessible as an attribute 
		/// through this class. Once the current instance is set to a given Record, you can read the value of a specific
		/// Field object to know the value of the current record.
		/// </remarks>
		public DalteRia.FieldString fldMODNAME {
			get { return this.Fields["MODNAME"] as DalteRia.FieldString; }
		}

		/// <summary>Designates the corresponding Field.</summary>
		/// <remarks>For each field of the rowset there is a corresponding Field object that is accessible as an attribute 
		/// through this class. Once the current instance is set to a given Record, you can read the value of a specific
		/// Field object to know the value of the current record.
		/// </remarks>
		public DalteRia.FieldString fldCARDNAME {
			get { return this.Fields["CARDNAME"] as DalteRia.FieldString; }
		}

		/// <summary>Designates the corresponding Field.</summary>
		/// <remarks>For each field of the rowset there is a corresponding Field object that is accessible as an attribute 
		/// through this class. Once the current instance is set to a given Record, you can read the value of a specific
		/// Field object to know the value of the current record.
		/// </remarks>
		public DalteRia.FieldString fldGRPNAME {
			get { return this.Fields["GRPNAME"] as DalteRia.FieldString; }
		}
	}
#endif
}
