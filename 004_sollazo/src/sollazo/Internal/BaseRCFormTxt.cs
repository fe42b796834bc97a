namespace sollazo.Internal {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Base class for operations on Rowsets of type 'RCFormTxt.'</para>
	/// </summary>
	[TypedInstanceClass("MODGRPTXT", 100)]
	public abstract class BaseRCFormTxt : TypedRowsetBase {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public BaseRCFormTxt(IntPtr pobj) : base(pobj,
		new string[] { "LANGUE", "GRPHELP" }) {
		}

	    /// <summary>
	    /// <para>Retrieves the RowsetDef for RCFormTxt objects.</para>
        /// </summary>
        public static RowsetDef GetDefinition(Application app) {
			// The key must equal the TypedInstanceClass name, or the fields exposed here will not
			// match the definition.
			return app.RowsetDefs[ "MODGRPTXT" ];
		}

		/// <summary>
		/// <para>Creates a(n) RCFormTxt Rowset object.</para>
		///</summary>

		public static RCFormTxt Create(Application app) {
			// The "as" cast yields null, rather than throwing, if the created rowset is not an
			// RCFormTxt.
			return app.RowsetDefs[ "MODGRPTXT" ].Rowsets.Create() as RCFormTxt;
		}
		/// <summary>
		/// Builds a rowset as a caller-chosen type and then puts the factory mapping back.
		/// </summary>
		protected static RCFormTxt Create(Application app, Type type) {
			RowsetDef rowsetDef = app.RowsetDefs[ "MODGRPTXT" ];
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// The original mapping is saved so the finally block can put it back.
			Type priorType = factory.GetTypeAssociateWithRowsetDef(rowsetDef);

			// While this mapping is in force, rowsets for this definition are built as the given
			// type.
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
			// The result is null if the given type does not derive from RCFormTxt.
			return rowset as RCFormTxt;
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
		/// <para>Returns the FieldString object for the GRPHELP field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 30 byte(s)
		/// Description : Field group help
		/// </pre></para>
		///</summary>
		public FieldString fldGRPHELP { get { return this.Fields[ "GRPHELP" ] as FieldString; } }
	} // End of BaseRCFormTxt Class
}
