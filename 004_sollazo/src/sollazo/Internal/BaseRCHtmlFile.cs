namespace sollazo.Internal {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Base class for operations on Rowsets of type 'RCHtmlFile.'</para>
	/// </summary>
	[TypedInstanceClass("HTMLFILE", 100)]
	public abstract class BaseRCHtmlFile : TypedRowsetBase {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public BaseRCHtmlFile(IntPtr pobj) : base(pobj,
		new string[] { "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "HTMLFILENAMEUC", "HTMLFILENAME", "HTMLOPTREPPROMPT", "HTMLOPTREPMAXSIZE", "HTMLOPTREPDEFVAL", "HTMLOPTREPCHOICE", "HTMLOPTREPRO", "HTMLOPTREPDISABLED", "HTMLOPTREPLOGPOS", "HTMLOPTREPVISIBILITY", "HTMLOPTREPPASSWORD", "HTMLOPTADDMAXSIZE", "HTMLOPTGENVALID", "HTMLOPTADDDEFVAL", "HTMLOPTADDLOGPOS", "HTMLOPT", "ISMULTILANGUAGE", "HTMLFILEDESC", "ATTRSVAL" }) {
		}

	    /// <summary>
	    /// <para>Retrieves the RowsetDef for RCHtmlFile objects.</para>
        /// </summary>
        public static RowsetDef GetDefinition(Application app) {
			// The key must equal the TypedInstanceClass name. HTMLFILENAMEUC is computed as
			// UPPER(HTMLFILENAME), so it tracks HTMLFILENAME. HTMLOPT is the only FieldDecimal
			// here; the other option fields are FieldInt, and a property returns null if the cast
			// to its declared field type fails.
			return app.RowsetDefs[ "HTMLFILE" ];
		}

		/// <summary>
		/// <para>Creates a(n) RCHtmlFile Rowset object.</para>
		///</summary>

		public static RCHtmlFile Create(Application app) {
			// The "as" cast yields null, not an exception, if the created rowset is not an
			// RCHtmlFile.
			return app.RowsetDefs[ "HTMLFILE" ].Rowsets.Create() as RCHtmlFile;
		}
		/// <summary>
		/// Lets a subclass obtain rowsets of its own type without permanently changing the factory
		/// mapping for this definition.
		/// </summary>
		protected static RCHtmlFile Create(Application app, Type type) {
			RowsetDef rowsetDef = app.RowsetDefs[ "HTMLFILE" ];
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			// The mapping in force before the call is recorded so it can be restored exactly.
			Type priorType = factory.GetTypeAssociateWithRowsetDef(rowsetDef);

			// Between this line and the finally block, any rowset created for this definition
			// comes out as the given type.
			factory.AddRowsetDef(rowsetDef, type);
			Rowset rowset;
			try {
				rowset = rowsetDef.Rowsets.Create();
			}
			finally {
				// The mapping is put back even if creation fails, so the temporary type never
				// leaks to later callers.
				factory.AddRowsetDef(rowsetDef, priorType);
			}
			// The result is null when the given type does not derive from RCHtmlFile.
			return rowset as RCHtmlFile;
		}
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
		/// <para>Returns the FieldString object for the HTMLFILENAMEUC field.</para>
		/// <para><pre>
		///
		/// Type         : String of characters
		/// Size         : 20 byte(s)
		/// Description  : Nom du fichier HTML (en majuscules)
		/// Compute_expr : UPPER(HTMLFILENAME)
		///
		/// </pre></para>
		///</summary>
		public FieldString fldHTMLFILENAMEUC { get { return this.Fields[ "HTMLFILENAMEUC" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the HTMLFILENAME field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 20 byte(s)
		/// Description : Nom du fichier HTML
		/// </pre></para>
		///</summary>
		public FieldString fldHTMLFILENAME { get { return this.Fields[ "HTMLFILENAME" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the HTMLOPTREPPROMPT field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : OBSOLETE - Mode de saisie / Libre* - Restreint / Liste valid.* - Case-o- cocher
		/// </pre></para>
		///</summary>
		public FieldInt fldHTMLOPTREPPROMPT { get { return this.Fields[ "HTMLOPTREPPROMPT" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the HTMLOPTREPMAXSIZE field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Longueur maxi en saisie / Relai
		/// </pre></para>
		///</summary>
		public FieldInt fldHTMLOPTREPMAXSIZE { get { return this.Fields[ "HTMLOPTREPMAXSIZE" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the HTMLOPTREPDEFVAL field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Valeur par de faut / Materialisation automatique
		/// </pre></para>
		///</summary>
		public FieldInt fldHTMLOPTREPDEFVAL { get { return this.Fields[ "HTMLOPTREPDEFVAL" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the HTMLOPTREPCHOICE field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Choix obligatoire / Avecpre-saisie
		/// </pre></para>
		///</summary>
		public FieldInt fldHTMLOPTREPCHOICE { get { return this.Fields[ "HTMLOPTREPCHOICE" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the HTMLOPTREPRO field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Lecture seule / Saisie forcee(C.N.Q.F.P)
		/// </pre></para>
		///</summary>
		public FieldInt fldHTMLOPTREPRO { get { return this.Fields[ "HTMLOPTREPRO" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the HTMLOPTREPDISABLED field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Inactif / Saisie forcee(C.N.Q.R.)
		/// </pre></para>
		///</summary>
		public FieldInt fldHTMLOPTREPDISABLED { get { return this.Fields[ "HTMLOPTREPDISABLED" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the HTMLOPTREPLOGPOS field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Position / Scrollable
		/// </pre></para>
		///</summary>
		public FieldInt fldHTMLOPTREPLOGPOS { get { return this.Fields[ "HTMLOPTREPLOGPOS" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the HTMLOPTREPVISIBILITY field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Visibilite forcee / Visibilite change*
		/// </pre></para>
		///</summary>
		public FieldInt fldHTMLOPTREPVISIBILITY { get { return this.Fields[ "HTMLOPTREPVISIBILITY" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the HTMLOPTREPPASSWORD field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Retouche possible / Mot de passe
		/// </pre></para>
		///</summary>
		public FieldInt fldHTMLOPTREPPASSWORD { get { return this.Fields[ "HTMLOPTREPPASSWORD" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the HTMLOPTADDMAXSIZE field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Longueur maxi en saisie / Relai
		/// </pre></para>
		///</summary>
		public FieldInt fldHTMLOPTADDMAXSIZE { get { return this.Fields[ "HTMLOPTADDMAXSIZE" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the HTMLOPTGENVALID field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Crit. validite RAS / RAZ
		/// </pre></para>
		///</summary>
		public FieldInt fldHTMLOPTGENVALID { get { return this.Fields[ "HTMLOPTGENVALID" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the HTMLOPTADDDEFVAL field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Valeur par de faut / Materialisation automatique
		/// </pre></para>
		///</summary>
		public FieldInt fldHTMLOPTADDDEFVAL { get { return this.Fields[ "HTMLOPTADDDEFVAL" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the HTMLOPTADDLOGPOS field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Position / Scrollable
		/// </pre></para>
		///</summary>
		public FieldInt fldHTMLOPTADDLOGPOS { get { return this.Fields[ "HTMLOPTADDLOGPOS" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldDecimal object for the HTMLOPT field.</para>
		/// <para><pre>
		///
		/// Type        : Decimal Number
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : OBSOLETE - Caracteristiques d'un fichier HTML
		/// </pre></para>
		///</summary>
		public FieldDecimal fldHTMLOPT { get { return this.Fields[ "HTMLOPT" ] as FieldDecimal; } }

		/// <summary>
		/// <para>Returns the FieldInt object for the ISMULTILANGUAGE field.</para>
		/// <para><pre>
		///
		/// Type        : Short Integer
		/// Size        : 4 byte(s)
		/// Decimals    : 0
		/// Description : Fichier HTML multilingue
		/// </pre></para>
		///</summary>
		public FieldInt fldISMULTILANGUAGE { get { return this.Fields[ "ISMULTILANGUAGE" ] as FieldInt; } }

		/// <summary>
		/// <para>Returns the FieldString object for the HTMLFILEDESC field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 30 byte(s)
		/// Description : Description du fichier HTML
		/// </pre></para>
		///</summary>
		public FieldString fldHTMLFILEDESC { get { return this.Fields[ "HTMLFILEDESC" ] as FieldString; } }

		/// <summary>
		/// <para>Returns the FieldString object for the ATTRSVAL field.</para>
		/// <para><pre>
		///
		/// Type        : String of characters
		/// Size        : 60 byte(s)
		/// Description : Chaine de definition des attributs
		/// </pre></para>
		///</summary>
		public FieldString fldATTRSVAL { get { return this.Fields[ "ATTRSVAL" ] as FieldString; } }
	} // End of BaseRCHtmlFile Class
}
