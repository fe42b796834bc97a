//  Code automatically created by dravoBex
namespace sollazo.Internal
{
	using System;
	using DalteRia;
	using sollazo;

	/// <summary>
	/// Ties this abstract base to the SYSTQUESTTXT rowset definition; RCFieldLanguage binds the
	/// same definition with the value 200.
	/// </summary>
	[TypedInstanceClass("SYSTQUESTTXT", 100)]
	public abstract class BaseRCFieldLanguage : TypedRowsetBase
	{
	/// <summary>
	///		Constructor for "BaseRCFieldLanguage" class. Calls the
	///		RepoWorks "TypedRowsetBase(IntPtr,string[])" constructor (base class).
	/// </summary>
	/// <param name="pobj">
	///		Address of a RepoWorks object..
	/// </param>
		public BaseRCFieldLanguage(IntPtr pobj)
			: base(pobj,
				new string[] {"LANGUE",
								"QUDESC",
								"COLDESC1",
								"COLDESC2",
								"ANSCHOICE",
								"QUHELP",
								"ANSDEFAULT"})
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
			return app.RowsetDefs["SYSTQUESTTXT"];
		}

	/// <summary>
	///		This static method is used to create an instance of the
	///		RCFieldLanguage sub-class of this base class.
	///		This method is declared "new" since the "Rowset.Create"
	///		method is overridden from a base class.
	/// </summary>
	/// <param name="app">
	///		A sollazo object.
	/// </param>
	/// <returns>
	///		A RCFieldLanguage object.
	/// </returns>
		public new static RCFieldLanguage Create(Application app)
		{
		// Gives an RCFieldLanguage only when the factory maps SYSTQUESTTXT to that class or a
		// subclass; otherwise the "as" cast yields null.
		return app.RowsetDefs["SYSTQUESTTXT"].Rowsets.Create() as RCFieldLanguage;
		}

	/// <summary>
	///		This static method is used to create an instance of the this
	///     base class (BaseRCFieldLanguage) or a class derived from the
	///		this base class.
	///		This method is declared "new" since the "Rowset.Create"
	///		method is overridden from a base class.
	/// </summary>
	/// <param name="app">
	///		A sollazo object.
	/// </param>
	/// <returns>
	///		A BaseRCFieldLanguage object or an object dervied from BaseRCFieldLanguage.
	/// </returns>
		protected static RCFieldLanguage Create(Application app, Type type)
		{
			// Creates a rowset of the given type by pointing the shared factory at that type for
			// one Create call, then putting back the previous mapping.
			Rowset rowset;
			RowsetDef rowsetDef =  app.RowsetDefs["SYSTQUESTTXT"];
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

			// Null when the given type does not derive from RCFieldLanguage.
			return rowset as RCFieldLanguage;
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUESTTXT field name, LANGUE.
	/// </summary>
		public FieldInt fldLANGUE
		{
			get{ return Fields["LANGUE"] as FieldInt;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUESTTXT field name, QUDESC.
	/// </summary>
		public FieldString fldQUDESC
		{
			get{ return Fields["QUDESC"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUESTTXT field name, COLDESC1.
	/// </summary>
		public FieldString fldCOLDESC1
		{
			get{ return Fields["COLDESC1"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUESTTXT field name, COLDESC2.
	/// </summary>
		public FieldString fldCOLDESC2
		{
			get{ return Fields["COLDESC2"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUESTTXT field name, ANSCHOICE.
	/// </summary>
		public FieldString fldANSCHOICE
		{
			get{ return Fields["ANSCHOICE"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUESTTXT field name, QUHELP.
	/// </summary>
		public FieldString fldQUHELP
		{
			get{ return Fields["QUHELP"] as FieldString;}
		}

	/// <summary>
	///		This property returns the Field Object associated with
	///		the SYSTQUESTTXT field name, ANSDEFAULT.
	/// </summary>
		public FieldString fldANSDEFAULT
		{
			get{ return Fields["ANSDEFAULT"] as FieldString;}
		}

  }
}
