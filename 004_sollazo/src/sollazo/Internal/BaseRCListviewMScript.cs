namespace sollazo.Internal {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Base class for operations on Rowsets of type 'RCListviewMScript.'</para>
	/// </summary>
	[TypedInstanceClass("LISTVIEWMSCRIPT", 100)]
	public abstract class BaseRCListviewMScript : TypedRowsetBase {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public BaseRCListviewMScript(IntPtr pobj) : base(pobj,
		new string[] { "STRNAMECASE", "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "STRNAME", "STRTYPE", "MODCODE" }) {
		}

	    /// <summary>
	    /// <para>Retrieves the RowsetDef for RCListviewMScript objects.</para>
        /// </summary>
        public static RowsetDef GetDefinition(Application app) {
			// The key must equal the TypedInstanceClass name. STRNAMECASE is computed as
			// UPPER(STRNAME), so it follows STRNAME. STRTYPE holds one of the codes listed in its
			// field description, for example 5 for select or 97 for SUMUPDATE.
			return app.RowsetDefs[ "LISTVIEWMSCRIPT" ];
		}

		/// <summary>
		/// <para>Creates a(n) RCListviewMScript Rowset object.</para>
		///</summary>

		public static RCListviewMScript Create(Application app) {
			// The "as" cast returns null, not an exception, if the factory maps this definition to
			// a type that is not an RCListviewMScript.
			return app.RowsetDefs[ "LISTVIEWMSCRIPT" ].Rowsets.Create() as RCListviewMScript;
		}
		/// <summary>
		/// Creates a rowset as the given type and then restores the earlier factory mapping.
		/// </summary>
		protected static RCListviewMScript Create(Application app, Type type) {
			RowsetDef rowsetDef = app.RowsetDefs[ "LISTVIEWMSCRIPT" ];
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// The prior mapping is saved before it is replaced.
			Type priorType = factory.GetTypeAssociateWithRowsetDef(rowsetDef);

			// The override affects every creation for this definition until the finally block
			// runs.
			factory.AddRowsetDef(rowsetDef, type);
			Rowset rowset;
			try {
				rowset = rowsetDef.Rowsets.Create();
			}
			finally {
				// The restore runs in finally, so an exception from Create cannot leave the
				// override active.
				factory.AddRowsetDef(rowsetDef, priorType);
			}
			// The result is null when the given type is not an RCListviewMScript.
			return rowset as RCListviewMScript;
		}
		/// <summary>
		/// <para>Returns the FieldString object for the STRNAMECASE field.</para>
		/// <para><pre>
		///
		/// Type         : String of characters
		/// Size         : 20 byte(s)
		/// Description  : Control name (used to calculate the index)
		/// Compute_expr : UPPER(STRNAME)
		///
		/// </pre></para>
		///</summary>
		public FieldString fldSTRNAMECASE { get { return this.Fields[ "STRNAMECASE" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the APPSYSTNAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 50 byte(s)
		/// Description : Nom logique du domaine (exemple : 'Clientele')
		/// </pre></para>
		///</summary>
		public FieldString fldAPPSYSTNAME { get { return this.Fields[ "APPSYSTNAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the SECTFULLPATH field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 80 byte(s)
		/// Description : Emplacement du cadre contenant le fichier
		/// </pre></para>
		///</summary>
		public FieldString fldSECTFULLPATH { get { return this.Fields[ "SECTFULLPATH" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the MODNAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 20 byte(s)
		/// Description : Nom du module
		/// </pre></para>
		///</summary>
		public FieldString fldMODNAME { get { return this.Fields[ "MODNAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the STRNAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 20 byte(s)
		/// Description : Nom de la structure associe-e
		/// </pre></para>
		///</summary>
		public FieldString fldSTRNAME { get { return this.Fields[ "STRNAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the STRTYPE field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : 1:Default - 2:offset - 3:back - 4:print - 5:select - 6:Create - 7:Update 48:MASK - 49: insert - 50: return - 51: enter - 52: exit - 53: destruction - 54: confirm - 55: newrow - 56: delrow - 57: modrow - 58: currrow 97 : SUMUPDATE - 98 : SUMENTER - 99 : SUMBACK
		/// </pre></para>
		///</summary>
		public FieldInt fldSTRTYPE { get { return this.Fields[ "STRTYPE" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the MODCODE field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Code du module de rattachement
		/// </pre></para>
		///</summary>
		public FieldInt fldMODCODE { get { return this.Fields[ "MODCODE" ] as FieldInt; } }
	} // End of BaseRCListviewMScript Class
}
