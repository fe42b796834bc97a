using System;
using DalteRia;
using sollazo;

namespace sollazo
{
    #region Typed RCAppQuest Definition

    /// <summary>
    /// Priority 200 places this class above its 100-priority base for "APPQUEST".
    /// </summary>
    [DalteRia.TypedInstanceClassAttribute("APPQUEST", 200)]
    public class RCAppQuest : sollazo.Internal.BaseRCAppQuest
    {
        public RCAppQuest(System.IntPtr pobj) : 
                base(pobj)
        {
        }
    }
    #endregion
}

namespace sollazo.Internal
{
    #region Typed RCAppQuest Description

    [DalteRia.TypedInstanceClassAttribute("APPQUEST", 100)]
    public abstract class BaseRCAppQuest : DalteRia.TypedRowsetBase
    {
        /// <summary>
        /// The names must match the accessor keys below; each accessor returns null when the field
        /// is missing or of another field type.
        /// </summary>
        public BaseRCAppQuest(System.IntPtr pobj) : 
                base(pobj, new string[] {
                "QUINDEX", 
                "QUNAME", 
                "TABLENAME", 
                "QUSTATE", 
                "DISPFLG", 
                "SQLNAME", 
                "LISTSQLNAME", 
                "INPMASK", 
                "OUTMASK", 
                "CDNCMD", 
                "ATTRSVAL"})
        {
        }

        public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetDefs["APPQUEST"];
        }

        public static RCAppQuest Create(DalteRia.Application app)
        {
            return app.RowsetDefs["APPQUEST"].Rowsets.Create() as RCAppQuest;
        }

        /// <summary>
        /// Swaps in the given type for a single creation, and the finally block always puts the
        /// previous mapping back.
        /// </summary>
        protected static RCAppQuest Create(DalteRia.Application app, Type type)
        {
            DalteRia.Rowset row;
            DalteRia.RowsetDef def = app.RowsetDefs["APPQUEST"];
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
            return row as RCAppQuest;
        }
        /// <summary>
        /// index of the query in the program.
        /// </summary>
        public DalteRia.FieldInt fldQUINDEX
        { get { return this.Fields["QUINDEX"] as DalteRia.FieldInt; } }

        /// <summary>
        /// query name B/F rowset name.
        /// </summary>
        public DalteRia.FieldString fldQUNAME
        { get { return this.Fields["QUNAME"] as DalteRia.FieldString; } }

        /// <summary>
        /// nom de la table physique que le groupe represente.
        /// </summary>
        public DalteRia.FieldString fldTABLENAME
        { get { return this.Fields["TABLENAME"] as DalteRia.FieldString; } }

        /// <summary>
        /// state of this queryobject for the program.
        /// </summary>
        public DalteRia.FieldInt fldQUSTATE
        { get { return this.Fields["QUSTATE"] as DalteRia.FieldInt; } }

        /// <summary>
        /// query flags : inbase, outbase, where sql..掞les LENUM_DISPQUERYON|LENUM_DISPUPDATEMASKon|LENUM_DISPVALUELISTON.
        /// </summary>
        public DalteRia.FieldInt fldDISPFLG
        { get { return this.Fields["DISPFLG"] as DalteRia.FieldInt; } }

        /// <summary>
        /// nom du fichier sql associe si le champ est un champ sql.
        /// </summary>
        public DalteRia.FieldString fldSQLNAME
        { get { return this.Fields["SQLNAME"] as DalteRia.FieldString; } }

        /// <summary>
        /// nom du fichier sql associe si le champ contient des valeurs a lister.
        /// </summary>
        public DalteRia.FieldString fldLISTSQLNAME
        { get { return this.Fields["LISTSQLNAME"] as DalteRia.FieldString; } }

        /// <summary>
        /// mask de saisie.
        /// </summary>
        public DalteRia.FieldString fldINPMASK
        { get { return this.Fields["INPMASK"] as DalteRia.FieldString; } }

        /// <summary>
        /// mask de d鳥lage.
        /// </summary>
        public DalteRia.FieldString fldOUTMASK
        { get { return this.Fields["OUTMASK"] as DalteRia.FieldString; } }

        /// <summary>
        /// condition d'ex馡ution.
        /// </summary>
        public DalteRia.FieldString fldCDNCMD
        { get { return this.Fields["CDNCMD"] as DalteRia.FieldString; } }

        /// <summary>
        /// valeur des attributs.
        /// </summary>
        public DalteRia.FieldString fldATTRSVAL
        { get { return this.Fields["ATTRSVAL"] as DalteRia.FieldString; } }

    }
    #endregion
}
