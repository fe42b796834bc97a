namespace sollazo.Internal {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Base class for operations on Rowsets of type 'RCMenuItemLanguage.'</para>
	/// </summary>
	[TypedInstanceClass("SYSTMENUITEMTXT", 100)]
	public abstract class BaseRCMenuItemLanguage : TypedRowsetBase {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public BaseRCMenuItemLanguage(IntPtr pobj) : base(pobj,
		new string[] { "LANGUE", "MITEMTEXT" }) {
		}

	    /// <summary>
	    /// <para>Retrieves the RowsetDef for RCMenuItemLanguage objects.</para>
        /// </summary>
        public static RowsetDef GetDefinition(Application app) {
			// The key must equal the TypedInstanceClass name, or the LANGUE and MITEMTEXT fields
			// exposed here will not match the definition.
			return app.RowsetDefs[ "SYSTMENUITEMTXT" ];
		}

		/// <summary>
		/// <para>Creates a(n) RCMenuItemLanguage Rowset object.</para>
		///</summary>

		public static RCMenuItemLanguage Create(Application app) {
			// The "as" cast yields null, not an exception, if the created rowset is not an
			// RCMenuItemLanguage.
			return app.RowsetDefs[ "SYSTMENUITEMTXT" ].Rowsets.Create() as RCMenuItemLanguage;
		}
		/// <summary>
		/// Creates a rowset as the given type, then puts back the mapping that was in force before
		/// the call.
		/// </summary>
		protected static RCMenuItemLanguage Create(Application app, Type type) {
			RowsetDef rowsetDef = app.RowsetDefs[ "SYSTMENUITEMTXT" ];
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// The original mapping is saved so it can be restored exactly.
			Type priorType = factory.GetTypeAssociateWithRowsetDef(rowsetDef);

			// The override lasts only until the finally block.
			factory.AddRowsetDef(rowsetDef, type);
			Rowset rowset;
			try {
				rowset = rowsetDef.Rowsets.Create();
			}
			finally {
				// The restore runs in finally, so the override is undone even when creation
				// throws.
				factory.AddRowsetDef(rowsetDef, priorType);
			}
			// The result is null when the given type does not derive from RCMenuItemLanguage.
			return rowset as RCMenuItemLanguage;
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
		/// <para>Returns the FieldString object for the MITEMTEXT field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 30 byte(s)
		/// Description : Menu item explanation
		/// </pre></para>
		///</summary>
		public FieldString fldMITEMTEXT { get { return this.Fields[ "MITEMTEXT" ] as FieldString; } }
	} // End of BaseRCMenuItemLanguage Class
}
