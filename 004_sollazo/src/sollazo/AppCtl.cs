using System;
using DalteRia;
using sollazo;

namespace sollazo
{
    #region Typed RCAppCtl Definition

    /// <summary>
    /// Priority 200 places this class above its 100-priority base for "APPCTL".
    /// </summary>
    [DalteRia.TypedInstanceClassAttribute("APPCTL", 200)]
    public class RCAppCtl : sollazo.Internal.BaseRCAppCtl
    {
        public RCAppCtl(System.IntPtr pobj) : 
                base(pobj)
        {
        }
    }
    #endregion
}

namespace sollazo.Internal
{
    #region Typed RCAppCtl Description

    [DalteRia.TypedInstanceClassAttribute("APPCTL", 100)]
    public abstract class BaseRCAppCtl : DalteRia.TypedRowsetBase
    {
        /// <summary>
        /// The names must match the accessor keys below exactly; a mismatch makes the accessor
        /// return null, not throw.
        /// </summary>
        public BaseRCAppCtl(System.IntPtr pobj) : 
                base(pobj, new string[] {
                "CTLUNIQUEID", 
                "QUNAME", 
                "CTLID", 
                "CTLTYPE_RAW", 
                "CTLCLASS", 
                "CTLCLASSNAME", 
                "CTLTEXT", 
                "CTLLOCK", 
                "CTLLINK", 
                "CTLREPLACEFLD", 
                "CTLPOSX", 
                "CTLPOSY", 
                "CTLEXTX", 
                "CTLEXTY", 
                "CTLFONTHEIGHT", 
                "CTLFONTSTYLE", 
                "CTLFONTCOLOR", 
                "CTLFONTNAME", 
                "CTLBACKCOLOR", 
                "CTLACCKEY", 
                "CTLBITMAP", 
                "CTLINDEX", 
                "CTLNAME"})
        {
        }

        public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetDefs["APPCTL"];
        }

        public static RCAppCtl Create(DalteRia.Application app)
        {
            return app.RowsetDefs["APPCTL"].Rowsets.Create() as RCAppCtl;
        }

        /// <summary>
        /// The given type is registered only while this one row is created; the previous mapping
        /// always comes back, even on failure.
        /// </summary>
        protected static RCAppCtl Create(DalteRia.Application app, Type type)
        {
            DalteRia.Rowset row;
            DalteRia.RowsetDef def = app.RowsetDefs["APPCTL"];
            Type defTypeOld;
            DalteRia.TypedInstanceFactory typedFactory = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;
            defTypeOld = typedFactory.GetTypeAssociateWithRowsetDef(def);
            typedFactory.AddRowsetDef(def, type);
            try
            {
                row = def.Rowsets.Create();
            }
            finally
            {
                typedFactory.AddRowsetDef(def, defTypeOld);
            }
            return row as RCAppCtl;
        }
        /// <summary>
        /// Identifiant unique de l'objet graphique (controle).
        /// </summary>
        public DalteRia.FieldDecimal fldCTLUNIQUEID
        { get { return this.Fields["CTLUNIQUEID"] as DalteRia.FieldDecimal; } }

        /// <summary>
        /// Nom de la query owner du controle.
        /// </summary>
        public DalteRia.FieldString fldQUNAME
        { get { return this.Fields["QUNAME"] as DalteRia.FieldString; } }

        /// <summary>
        /// Identifiant du controle (a la conception).
        /// </summary>
        public DalteRia.FieldDecimal fldCTLID
        { get { return this.Fields["CTLID"] as DalteRia.FieldDecimal; } }

        /// <summary>
        /// Type du controle.
        /// </summary>
        public DalteRia.FieldInt fldCTLTYPE_RAW
        { get { return this.Fields["CTLTYPE_RAW"] as DalteRia.FieldInt; } }

        /// <summary>
        /// Nom de la classe du controle.
        /// </summary>
        public DalteRia.FieldDecimal fldCTLCLASS
        { get { return this.Fields["CTLCLASS"] as DalteRia.FieldDecimal; } }

        /// <summary>
        /// Nom de la classe du controle.
        /// </summary>
        public DalteRia.FieldString fldCTLCLASSNAME
        { get { return this.Fields["CTLCLASSNAME"] as DalteRia.FieldString; } }

        /// <summary>
        /// texte du controle.
        /// </summary>
        public DalteRia.FieldString fldCTLTEXT
        { get { return this.Fields["CTLTEXT"] as DalteRia.FieldString; } }

        /// <summary>
        /// Coordonnees du controle 0 = libre, 1=hauteur fix, 2=largeur fixe, 
        /// 3=hauteur&largeur fix.
        /// </summary>
        public DalteRia.FieldInt fldCTLLOCK
        { get { return this.Fields["CTLLOCK"] as DalteRia.FieldInt; } }

        /// <summary>
        /// LINKAGE. This integer can have the values LINK ( = 2) or NOLINK ( = 0).
        /// </summary>
        public DalteRia.FieldInt fldCTLLINK
        { get { return this.Fields["CTLLINK"] as DalteRia.FieldInt; } }

        /// <summary>
        /// En assignation multi-langue, indique qu'on doit assigner l'objet graphique.
        /// </summary>
        public DalteRia.FieldInt fldCTLREPLACEFLD
        { get { return this.Fields["CTLREPLACEFLD"] as DalteRia.FieldInt; } }

        /// <summary>
        /// POSX du controle.
        /// </summary>
        public DalteRia.FieldDecimal fldCTLPOSX
        { get { return this.Fields["CTLPOSX"] as DalteRia.FieldDecimal; } }

        /// <summary>
        /// POSY du controle.
        /// </summary>
        public DalteRia.FieldDecimal fldCTLPOSY
        { get { return this.Fields["CTLPOSY"] as DalteRia.FieldDecimal; } }

        /// <summary>
        /// EXTX du controle.
        /// </summary>
        public DalteRia.FieldDecimal fldCTLEXTX
        { get { return this.Fields["CTLEXTX"] as DalteRia.FieldDecimal; } }

        /// <summary>
        /// EXTY du controle.
        /// </summary>
        public DalteRia.FieldDecimal fldCTLEXTY
        { get { return this.Fields["CTLEXTY"] as DalteRia.FieldDecimal; } }

        /// <summary>
        /// hauteur du caractere du controle.
        /// </summary>
        public DalteRia.FieldDecimal fldCTLFONTHEIGHT
        { get { return this.Fields["CTLFONTHEIGHT"] as DalteRia.FieldDecimal; } }

        /// <summary>
        /// style du caractere du controle.
        /// </summary>
        public DalteRia.FieldDecimal fldCTLFONTSTYLE
        { get { return this.Fields["CTLFONTSTYLE"] as DalteRia.FieldDecimal; } }

        /// <summary>
        /// couleur du texte du controle.
        /// </summary>
        public DalteRia.FieldDecimal fldCTLFONTCOLOR
        { get { return this.Fields["CTLFONTCOLOR"] as DalteRia.FieldDecimal; } }

        /// <summary>
        /// font du texte du controle.
        /// </summary>
        public DalteRia.FieldString fldCTLFONTNAME
        { get { return this.Fields["CTLFONTNAME"] as DalteRia.FieldString; } }

        /// <summary>
        /// couleur de fond du controle.
        /// </summary>
        public DalteRia.FieldDecimal fldCTLBACKCOLOR
        { get { return this.Fields["CTLBACKCOLOR"] as DalteRia.FieldDecimal; } }

        /// <summary>
        /// id de l'acckey du controle.
        /// </summary>
        public DalteRia.FieldDecimal fldCTLACCKEY
        { get { return this.Fields["CTLACCKEY"] as DalteRia.FieldDecimal; } }

        /// <summary>
        /// nom du fichier bitmap associe si le controle est un bitmap.
        /// </summary>
        public DalteRia.FieldString fldCTLBITMAP
        { get { return this.Fields["CTLBITMAP"] as DalteRia.FieldString; } }

        /// <summary>
        /// valeur de l'index du controle.
        /// </summary>
        public DalteRia.FieldDecimal fldCTLINDEX
        { get { return this.Fields["CTLINDEX"] as DalteRia.FieldDecimal; } }

        /// <summary>
        /// Nom pour la cable API.
        /// </summary>
        public DalteRia.FieldString fldCTLNAME
        { get { return this.Fields["CTLNAME"] as DalteRia.FieldString; } }

    }
    #endregion
}
