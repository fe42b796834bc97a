namespace sollazo.Internal {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Base class for operations on Rowsets of type 'RCChainingMenuLanguage.'</para>
	/// </summary>
	[TypedInstanceClass("SYSTMENULISTTXT", 100)]
	public abstract class BaseRCChainingMenuLanguage : TypedRowsetBase {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public BaseRCChainingMenuLanguage(IntPtr pobj) : base(pobj,
		new string[] { "LANGUE", "MENUDESC" }) {
		}

	    /// <summary>
	    /// <para>Retrieves the RowsetDef for RCChainingMenuLanguage objects.</para>
        /// </summary>
        public static RowsetDef GetDefinition(Application app) {
			// The key must match the name in this class's TypedInstanceClass attribute, or the
			// definition fetched will not be the one these typed fields describe.
			return app.RowsetDefs[ "SYSTMENULISTTXT" ];
		}

		/// <summary>
		/// <para>Creates a(n) RCChainingMenuLanguage Rowset object.</para>
		///</summary>

		public static RCChainingMenuLanguage Create(Application app) {
			// The factory picks the concrete class. The "as" cast yields null, not an exception,
			// when the created rowset is not an RCChainingMenuLanguage.
			return app.RowsetDefs[ "SYSTMENULISTTXT" ].Rowsets.Create() as RCChainingMenuLanguage;
		}
		/// <summary>
		/// Lets a subclass get rowsets of its own type without changing the mapping that other
		/// callers see afterwards.
		/// </summary>
		protected static RCChainingMenuLanguage Create(Application app, Type type) {
			RowsetDef rowsetDef = app.RowsetDefs[ "SYSTMENULISTTXT" ];
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// The current mapping is saved first so it can be put back exactly, whatever it was.
			Type priorType = factory.GetTypeAssociateWithRowsetDef(rowsetDef);

			// From here until the finally block, every rowset created for this definition is built
			// as the given type.
			factory.AddRowsetDef(rowsetDef, type);
			Rowset rowset;
			try {
				rowset = rowsetDef.Rowsets.Create();
			}
			finally {
				// This runs even if creation throws, so a failed call never leaves the definition
				// mapped to the given type.
				factory.AddRowsetDef(rowsetDef, priorType);
			}
			// The result is null if the given type does not derive from RCChainingMenuLanguage.
			return rowset as RCChainingMenuLanguage;
		}
		/// <summary>
		/// <para>Returns the FieldInt object for the LANGUE field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Language - Numeric code (Internal numbering)
		/// </pre></para>
		///</summary>
		public FieldInt fldLANGUE { get { return this.Fields[ "LANGUE" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldString object for the MENUDESC field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 30 byte(s)
		/// Description : Summary string of language
		/// </pre></para>
		///</summary>
		public FieldString fldMENUDESC { get { return this.Fields[ "MENUDESC" ] as FieldString; } }
	} // End of BaseRCChainingMenuLanguage Class
}
