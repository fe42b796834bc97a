//  Code automatically created by dravoBex
namespace sollazo.Internal
{
	using System;
	using DalteRia;
	using sollazo;

	/// <summary>
	/// Ties this abstract base to the SYSTQUEST rowset definition; RCField binds the same
	/// definition with the value 200.
	/// </summary>
	[TypedInstanceClass("SYSTQUEST", 100)]
	public abstract class BaseRCField : TypedRowsetBase
	{
	/// <summary>
	///		Constructor for "BaseRCField" class. Calls the
	///		RepoWorks "TypedRowsetBase(IntPtr,string[])" constructor (base class).
	/// </summary>
	/// <param name="pobj">
	///		Address of a RepoWorks object..
	/// </param>
		public BaseRCField(IntPtr pobj)
			: base(pobj,
				new string[] {"APPSYSTNAME",
								"SECTFULLPATH",
								"QUNAME",
								"QUNAMECASE",
								"QUSDESC",
								"COLNAME",
								"QUTYPE",
								"CTLTYPE",
								"ANSMINCHR",
								"ANSMAXCHR",
								"ANSNUMDEC",
								"ANSMINVALUE",
								"ANSMAXVALUE",
								"DISPFLG",
								"INPMASK",
								"OUTMASK",
								"COLTYPE",
								"ATTRSVAL",
								"COLMAXSIZE",
								"DEFINEDLANGLIST",
								"COLNUMDEC",
								"QUNOTES",
								"CDNCMD",
								"LISTSQLNAME",
								"PROPNAME"})
		{
		}

	/// <summary>
	///		This static method returns the StudioRepoWorks Rowset Definition.
	///		The passed RepoWorks Application object is used to reference the
	///		RepoWorks "RowsetDefs" collection.
	/// </summary>
	/// <param name="app">
	///		A sollazo object.
	/// </param>
	/// <returns>
	///		The StudioRepoWorks Rowset Definition.
	/// </returns>
		public static RowsetDef GetDefinition(Application app)
		{
			// Looks the definition up by name on every call; nothing is cached on this class.
			return app.RowsetDefs["SYSTQUEST"];
		}

	/// <summary>
	///		This static method is used to create an instance of the
	///		RCField sub-class of this base class.
	///		This method is declared "new" since the "Rowset.Create"
	///		method is overridden from a base class.
	/// </summary>
	/// <param name="app">
	///		A sollazo object.
	/// </param>
	/// <returns>
	///		A RCField object.
	/// </returns>
		public new static RCField Create(Application app)
		{
		// Gives an RCField only when the factory maps SYSTQUEST to that class or a subclass;
		// otherwise the "as" cast yields null.
		return app.RowsetDefs["SYSTQUEST"].Rowsets.Create() as RCField;
		}

	/// <summary>
	///		This static method is used to create an instance of the this
	///     base class (BaseRCField) or a class derived from the
	///		this base class.
	///		This method is declared "new" since the "Rowset.Create"
	///		method is overridden from a base class.
	/// </summary>
	/// <param name="app">
	///		A sollazo object.
	/// </param>
	/// <returns>
	///		A BaseRCField object or an object dervied from BaseRCField.
	/// </returns>
		protected static RCField Create(Application app, Type type)
		{
			// Creates a rowset of the given type by pointing the shared factory at that type for
			// one Create call, then putting back the previous mapping. The factory is shared
			// through the application, so the swap is visible to any other Create on SYSTQUEST
			// made while it lasts.
			Rowset rowset;
			RowsetDef rowsetDef =  app.RowsetDefs["SYSTQUEST"];
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// Keep the current mapping so it can be restored afterwards.
			Type oldType = factory.GetTypeAssociateWithRowsetDef(rowsetDef);

			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				rowset = rowsetDef.Rowsets.Create();
			}
			finally
			{
				factory.AddRowsetDef(rowsetDef, oldType);
			}

			// Null when the given type does not derive from RCField.
			return rowset as RCField;
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, APPSYSTNAME.
	/// </summary>
		public FieldString fldAPPSYSTNAME
		{
			get{ return Fields["APPSYSTNAME"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, SECTFULLPATH.
	/// </summary>
		public FieldString fldSECTFULLPATH
		{
			get{ return Fields["SECTFULLPATH"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, QUNAME.
	/// </summary>
		public FieldString fldQUNAME
		{
			get{ return Fields["QUNAME"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, QUNAMECASE.
	/// </summary>
		public FieldString fldQUNAMECASE
		{
			get{ return Fields["QUNAMECASE"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, QUSDESC.
	/// </summary>
		public FieldString fldQUSDESC
		{
			get{ return Fields["QUSDESC"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, COLNAME.
	/// </summary>
		public FieldString fldCOLNAME
		{
			get{ return Fields["COLNAME"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, QUTYPE.
	/// </summary>
		public FieldInt fldQUTYPE
		{
			get{ return Fields["QUTYPE"] as FieldInt;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, CTLTYPE.
	/// </summary>
		public FieldInt fldCTLTYPE
		{
			get{ return Fields["CTLTYPE"] as FieldInt;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, ANSMINCHR.
	/// </summary>
		public FieldInt fldANSMINCHR
		{
			get{ return Fields["ANSMINCHR"] as FieldInt;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, ANSMAXCHR.
	/// </summary>
		public FieldInt fldANSMAXCHR
		{
			get{ return Fields["ANSMAXCHR"] as FieldInt;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, ANSNUMDEC.
	/// </summary>
		public FieldInt fldANSNUMDEC
		{
			get{ return Fields["ANSNUMDEC"] as FieldInt;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, ANSMINVALUE.
	/// </summary>
		public FieldDecimal fldANSMINVALUE
		{
			get{ return Fields["ANSMINVALUE"] as FieldDecimal;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, ANSMAXVALUE.
	/// </summary>
		public FieldDecimal fldANSMAXVALUE
		{
			get{ return Fields["ANSMAXVALUE"] as FieldDecimal;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, DISPFLG.
	/// </summary>
		public FieldInt fldDISPFLG
		{
			get{ return Fields["DISPFLG"] as FieldInt;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, INPMASK.
	/// </summary>
		public FieldString fldINPMASK
		{
			get{ return Fields["INPMASK"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, OUTMASK.
	/// </summary>
		public FieldString fldOUTMASK
		{
			get{ return Fields["OUTMASK"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, COLTYPE.
	/// </summary>
		public FieldInt fldCOLTYPE
		{
			get{ return Fields["COLTYPE"] as FieldInt;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, ATTRSVAL.
	/// </summary>
		public FieldString fldATTRSVAL
		{
			get{ return Fields["ATTRSVAL"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, COLMAXSIZE.
	/// </summary>
		public FieldInt fldCOLMAXSIZE
		{
			get{ return Fields["COLMAXSIZE"] as FieldInt;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, DEFINEDLANGLIST.
	/// </summary>
		public FieldString fldDEFINEDLANGLIST
		{
			get{ return Fields["DEFINEDLANGLIST"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, COLNUMDEC.
	/// </summary>
		public FieldInt fldCOLNUMDEC
		{
			get{ return Fields["COLNUMDEC"] as FieldInt;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, QUNOTES.
	/// </summary>
		public FieldString fldQUNOTES
		{
			get{ return Fields["QUNOTES"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, CDNCMD.
	/// </summary>
		public FieldString fldCDNCMD
		{
			get{ return Fields["CDNCMD"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, LISTSQLNAME.
	/// </summary>
		public FieldString fldLISTSQLNAME
		{
			get{ return Fields["LISTSQLNAME"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUEST field name, PROPNAME.
	/// </summary>
		public FieldString fldPROPNAME
		{
			get{ return Fields["PROPNAME"] as FieldString;}
		}

  }
}
