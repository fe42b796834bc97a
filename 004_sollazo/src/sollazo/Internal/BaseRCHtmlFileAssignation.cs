namespace sollazo.Internal {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Base class for operations on Rowsets of type 'RCHtmlFileAssignation.'</para>
	/// </summary>
	[TypedInstanceClass("HTMLFILEASSIGN", 100)]
	public abstract class BaseRCHtmlFileAssignation : TypedRowsetBase {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public BaseRCHtmlFileAssignation(IntPtr pobj) : base(pobj,
		new string[] { "HTMLFORMNAME", "HTMLCTLNAME", "GRPNAME", "FLDNAME", "ASSIGNTYPE" }) {
		}

	    /// <summary>
	    /// <para>Retrieves the RowsetDef for RCHtmlFileAssignation objects.</para>
        /// </summary>
        public static RowsetDef GetDefinition(Application app) {
			// The key must equal the TypedInstanceClass name on this class.
			return app.RowsetDefs[ "HTMLFILEASSIGN" ];
		}

		/// <summary>
		/// <para>Creates a(n) RCHtmlFileAssignation Rowset object.</para>
		///</summary>

		public static RCHtmlFileAssignation Create(Application app) {
			// The "as" cast gives null, not an exception, if the factory produced a type other
			// than RCHtmlFileAssignation.
			return app.RowsetDefs[ "HTMLFILEASSIGN" ].Rowsets.Create() as RCHtmlFileAssignation;
		}
		/// <summary>
		/// Creates a rowset of a given type and then restores the factory mapping that was there
		/// before.
		/// </summary>
		protected static RCHtmlFileAssignation Create(Application app, Type type) {
			RowsetDef rowsetDef = app.RowsetDefs[ "HTMLFILEASSIGN" ];
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// The prior mapping is kept so it can be reinstated unchanged.
			Type priorType = factory.GetTypeAssociateWithRowsetDef(rowsetDef);

			// The temporary mapping covers only the Create call below.
			factory.AddRowsetDef(rowsetDef, type);
			Rowset rowset;
			try {
				rowset = rowsetDef.Rowsets.Create();
			}
			finally {
				// The restore is in finally, so a throwing Create still leaves the factory as it
				// was found.
				factory.AddRowsetDef(rowsetDef, priorType);
			}
			// The result is null when the given type is not an RCHtmlFileAssignation.
			return rowset as RCHtmlFileAssignation;
		}
		/// <summary>
		/// <para>Returns the FieldString object for the HTMLFORMNAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 20 byte(s)
		/// Description : OUTDATED - Nom du formulaire GENIO asso-cie
		/// </pre></para>
		///</summary>
		public FieldString fldHTMLFORMNAME { get { return this.Fields[ "HTMLFORMNAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the HTMLCTLNAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 20 byte(s)
		/// Description : OUTDATED - Nom du control associe-
		/// </pre></para>
		///</summary>
		public FieldString fldHTMLCTLNAME { get { return this.Fields[ "HTMLCTLNAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the GRPNAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 20 byte(s)
		/// Description : Group of fields name   Groupe de rubriques associe- a-  la variable  HTML
		/// </pre></para>
		///</summary>
		public FieldString fldGRPNAME { get { return this.Fields[ "GRPNAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the FLDNAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 20 byte(s)
		/// Description : Field name Rubrique associe-e a` la  variable HTML
		/// </pre></para>
		///</summary>
		public FieldString fldFLDNAME { get { return this.Fields[ "FLDNAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the ASSIGNTYPE field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : OBSOLETE - L'assignation porte sur des {-champs- ou des zones}   Type associe-  de l'assignation
		/// </pre></para>
		///</summary>
		public FieldInt fldASSIGNTYPE { get { return this.Fields[ "ASSIGNTYPE" ] as FieldInt; } }
	} // End of BaseRCHtmlFileAssignation Class
}
