namespace sollazo.Internal {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Base class for operations on Rowsets of type 'RCMenuItem.'</para>
	/// </summary>
	[TypedInstanceClass("SYSTMENUITEM", 100)]
	public abstract class BaseRCMenuItem : TypedRowsetBase {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public BaseRCMenuItem(IntPtr pobj) : base(pobj,
		new string[] { "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "MITEMNAME", "MITEMTYPE", "MITEMSDESC", "ACTIONNAME", "MITEMFATHER", "MITEMPOS", "MITEMACCEL", "MITEMALIVE", "MITEMATTR", "MITEMNOTES", "DEFINEDLANGLIST" }) {
		}

	    /// <summary>
	    /// <para>Retrieves the RowsetDef for RCMenuItem objects.</para>
        /// </summary>
        public static RowsetDef GetDefinition(Application app) {
			// The key must equal the TypedInstanceClass name. MITEMFATHER holds a parent item's
			// name, while MITEMPOS, MITEMACCEL, MITEMALIVE and MITEMATTR are FieldInt values.
			return app.RowsetDefs[ "SYSTMENUITEM" ];
		}

		/// <summary>
		/// <para>Creates a(n) RCMenuItem Rowset object.</para>
		///</summary>

		public static RCMenuItem Create(Application app) {
			// The "as" cast returns null, not an exception, if the factory produced a type other
			// than RCMenuItem.
			return app.RowsetDefs[ "SYSTMENUITEM" ].Rowsets.Create() as RCMenuItem;
		}
		/// <summary>
		/// Creates a rowset of a given type and leaves the factory mapping as it was for other
		/// callers.
		/// </summary>
		protected static RCMenuItem Create(Application app, Type type) {
			RowsetDef rowsetDef = app.RowsetDefs[ "SYSTMENUITEM" ];
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// The prior mapping is recorded before it is overridden.
			Type priorType = factory.GetTypeAssociateWithRowsetDef(rowsetDef);

			// Any rowset created for this definition is built as the given type until the finally
			// block restores the mapping.
			factory.AddRowsetDef(rowsetDef, type);
			Rowset rowset;
			try {
				rowset = rowsetDef.Rowsets.Create();
			}
			finally {
				// The restore runs in finally, so a failed Create does not leave the definition
				// bound to the given type.
				factory.AddRowsetDef(rowsetDef, priorType);
			}
			// The result is null when the given type is not an RCMenuItem.
			return rowset as RCMenuItem;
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
		/// <para>Returns the FieldString object for the MITEMNAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 20 byte(s)
		/// Description : Menu item name
		/// </pre></para>
		///</summary>
		public FieldString fldMITEMNAME { get { return this.Fields[ "MITEMNAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the MITEMTYPE field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Item type
		/// </pre></para>
		///</summary>
		public FieldInt fldMITEMTYPE { get { return this.Fields[ "MITEMTYPE" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldString object for the MITEMSDESC field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 30 byte(s)
		/// Description : Item short description
		/// </pre></para>
		///</summary>
		public FieldString fldMITEMSDESC { get { return this.Fields[ "MITEMSDESC" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the ACTIONNAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 20 byte(s)
		/// Description : Action name
		/// </pre></para>
		///</summary>
		public FieldString fldACTIONNAME { get { return this.Fields[ "ACTIONNAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the MITEMFATHER field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 20 byte(s)
		/// Description : Father item name
		/// </pre></para>
		///</summary>
		public FieldString fldMITEMFATHER { get { return this.Fields[ "MITEMFATHER" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the MITEMPOS field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Item position
		/// </pre></para>
		///</summary>
		public FieldInt fldMITEMPOS { get { return this.Fields[ "MITEMPOS" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the MITEMACCEL field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Menu item accelerator key
		/// </pre></para>
		///</summary>
		public FieldInt fldMITEMACCEL { get { return this.Fields[ "MITEMACCEL" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the MITEMALIVE field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Access mode
		/// </pre></para>
		///</summary>
		public FieldInt fldMITEMALIVE { get { return this.Fields[ "MITEMALIVE" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the MITEMATTR field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Item attribut
		/// </pre></para>
		///</summary>
		public FieldInt fldMITEMATTR { get { return this.Fields[ "MITEMATTR" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldString object for the MITEMNOTES field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 30 byte(s)
		/// Description : Notes
		/// </pre></para>
		///</summary>
		public FieldString fldMITEMNOTES { get { return this.Fields[ "MITEMNOTES" ] as FieldString; } }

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
	} // End of BaseRCMenuItem Class
}
