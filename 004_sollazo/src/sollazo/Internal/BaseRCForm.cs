namespace sollazo.Internal {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Base class for operations on Rowsets of type 'RCForm.'</para>
	/// </summary>
	[TypedInstanceClass("MODGRP", 100)]
	public abstract class BaseRCForm : TypedRowsetBase {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public BaseRCForm(IntPtr pobj) : base(pobj,
		new string[] { "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "GRPNAME", "GRPNAMECASE", "TABLENAME", "ATTRSVAL", "GRPDESC", "DEFINEDLANGLIST" }) {
		}

	    /// <summary>
	    /// <para>Retrieves the RowsetDef for RCForm objects.</para>
        /// </summary>
        public static RowsetDef GetDefinition(Application app) {
			// The key must match the name in the TypedInstanceClass attribute. GRPNAMECASE is
			// computed as UPPER(GRPNAME), so it follows GRPNAME rather than being set on its own.
			return app.RowsetDefs[ "MODGRP" ];
		}

		/// <summary>
		/// <para>Creates a(n) RCForm Rowset object.</para>
		///</summary>

		public static RCForm Create(Application app) {
			// The "as" cast returns null, not an exception, if the factory maps this definition to
			// a type that is not an RCForm.
			return app.RowsetDefs[ "MODGRP" ].Rowsets.Create() as RCForm;
		}
		/// <summary>
		/// Creates a rowset of the given type while leaving the factory mapping as it was for later
		/// callers.
		/// </summary>
		protected static RCForm Create(Application app, Type type) {
			RowsetDef rowsetDef = app.RowsetDefs[ "MODGRP" ];
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// The prior mapping is captured before it is overwritten, so the restore puts back
			// exactly what was there.
			Type priorType = factory.GetTypeAssociateWithRowsetDef(rowsetDef);

			// The override is active only until the finally block, and applies to any creation for
			// this definition in that window.
			factory.AddRowsetDef(rowsetDef, type);
			Rowset rowset;
			try {
				rowset = rowsetDef.Rowsets.Create();
			}
			finally {
				// The restore runs on both success and failure, so an exception from Create cannot
				// leave the override in place.
				factory.AddRowsetDef(rowsetDef, priorType);
			}
			// The result is null when the given type is not an RCForm.
			return rowset as RCForm;
		}
		/// <summary>
		/// <para>Returns the FieldString object for the APPSYSTNAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 50 byte(s)
		/// Description : Application system name
		/// </pre></para>
		///</summary>
		public FieldString fldAPPSYSTNAME { get { return this.Fields[ "APPSYSTNAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the SECTFULLPATH field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 80 byte(s)
		/// Description : Section path
		/// </pre></para>
		///</summary>
		public FieldString fldSECTFULLPATH { get { return this.Fields[ "SECTFULLPATH" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the MODNAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 20 byte(s)
		/// Description : Module name
		/// </pre></para>
		///</summary>
		public FieldString fldMODNAME { get { return this.Fields[ "MODNAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the GRPNAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 20 byte(s)
		/// Description : Group of fields name
		/// </pre></para>
		///</summary>
		public FieldString fldGRPNAME { get { return this.Fields[ "GRPNAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the GRPNAMECASE field.</para>
		/// <para><pre>
		///
		/// Type         : String of characters
		/// Size         : 20 byte(s)
		/// Description  : Group of fields name (for 'Case' statement)
		/// Compute_expr : UPPER(GRPNAME)
		///
		/// </pre></para>
		///</summary>
		public FieldString fldGRPNAMECASE { get { return this.Fields[ "GRPNAMECASE" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the TABLENAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 20 byte(s)
		/// Description : Table name
		/// </pre></para>
		///</summary>
		public FieldString fldTABLENAME { get { return this.Fields[ "TABLENAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the ATTRSVAL field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 60 byte(s)
		/// Description : Attribute definition string
		/// </pre></para>
		///</summary>
		public FieldString fldATTRSVAL { get { return this.Fields[ "ATTRSVAL" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the GRPDESC field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 30 byte(s)
		/// Description : Description of field group
		/// </pre></para>
		///</summary>
		public FieldString fldGRPDESC { get { return this.Fields[ "GRPDESC" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the DEFINEDLANGLIST field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 40 byte(s)
		/// Description : Description of defined languages
		/// </pre></para>
		///</summary>
		public FieldString fldDEFINEDLANGLIST { get { return this.Fields[ "DEFINEDLANGLIST" ] as FieldString; } }
	} // End of BaseRCForm Class
}
