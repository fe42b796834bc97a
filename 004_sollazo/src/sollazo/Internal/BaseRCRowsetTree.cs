/*
 * Gives typed access to rows of the MODCARD rowset definition. The constructor hands the base the
 * ten field names that the fld properties later look up by name in Fields. The static members find
 * the MODCARD definition through the application's RowsetDefs. Create(app) builds a rowset through
 * whatever type the factory has mapped, while Create(app, type) maps a chosen type for that one
 * creation. Both return the concrete RCRowsetTree class.
 */
using System;
using DalteRia ;

namespace sollazo.Internal
{
    [DalteRia.TypedInstanceClassAttribute("MODCARD", 100)]
    public abstract class BaseRCRowsetTree : DalteRia.TypedRowsetBase
    {
        /// <summary>
        /// Each name here is read back from Fields by one fld property below, so a renamed or added
        /// column must change both places.
        /// </summary>
        public BaseRCRowsetTree(System.IntPtr pobj) : 
            base(
                pobj,
                new string[] { 
					"APPSYSTNAME",
					"SECTFULLPATH",
					"MODNAME",
					"CARDNAME",
					"CARDNAMECASE",
					"CARDSDESC",
					"CARDOPT",
					"ATTRSVAL",
					"CARDDESC",
					"CLASSNAME"} )
        {
        }

        public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
        {
            return (DalteRia.RowsetDef)app.RowsetDefs["MODCARD"];
        }

        /// <summary>
        /// The result is null when the factory's type for MODCARD is not RCRowsetTree or a subclass
        /// of it, because of the as cast.
        /// </summary>
        public static RCRowsetTree Create(DalteRia.Application app)
        {
            return app.RowsetDefs["MODCARD"].Rowsets.Create() as RCRowsetTree;
        }

        protected static RCRowsetTree Create(DalteRia.Application app, System.Type type)
        {
            DalteRia.Rowset l_rowset;

            DalteRia.RowsetDef l_rowsetDef = (DalteRia.RowsetDef)app.RowsetDefs["MODCARD"];
            System.Type l_currentType;

            // The factory's current mapping for MODCARD is saved, replaced by type for one
            // creation, and put back in finally. The swap therefore lasts only for this call, even
            // when Rowsets.Create throws. If type does not derive from RCRowsetTree, the result is
            // null.
            DalteRia.TypedInstanceFactory l_currentFactory = (app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory);
            l_currentType = l_currentFactory.GetTypeAssociateWithRowsetDef(l_rowsetDef);
            l_currentFactory.AddRowsetDef(l_rowsetDef, type);

            try
            {
                l_rowset = l_rowsetDef.Rowsets.Create();
            }
            finally
			{
                l_currentFactory.AddRowsetDef(l_rowsetDef, l_currentType);
			}

			return l_rowset as RCRowsetTree;
		}

        /// <summary>
        /// Each getter looks its field up by name on every access and yields null if the field is
        /// not of the named field class. CARDOPT is the only FieldInt here; the other nine are
        /// FieldString.
        /// </summary>
        public DalteRia.FieldString fldAPPSYSTNAME
        {
            get
            {
                return this.Fields["APPSYSTNAME"] as DalteRia.FieldString ;
            }
        }
        public DalteRia.FieldString fldSECTFULLPATH
        {
            get
            {
                return this.Fields["SECTFULLPATH"] as DalteRia.FieldString;
            }
        }
        public DalteRia.FieldString fldMODNAME
        {
            get
            {
                return this.Fields["MODNAME"] as DalteRia.FieldString;
            }
        }
        public DalteRia.FieldString fldCARDNAME
        {
            get
            {
                return this.Fields["CARDNAME"] as DalteRia.FieldString;
            }
        }
        public DalteRia.FieldString fldCARDNAMECASE
        {
            get
            {
                return this.Fields["CARDNAMECASE"] as DalteRia.FieldString;
            }
        }
        public DalteRia.FieldString fldCARDSDESC
        {
            get
            {
                return this.Fields["CARDSDESC"] as DalteRia.FieldString;
            }
        }
        public DalteRia.FieldInt fldCARDOPT
        {
            get
            {
                return this.Fields["CARDOPT"] as DalteRia.FieldInt;
            }
        }
        public DalteRia.FieldString fldATTRSVAL
        {
            get
            {
                return this.Fields["ATTRSVAL"] as DalteRia.FieldString;
            }
        }
        public DalteRia.FieldString fldCARDDESC
        {
            get
            {
                return this.Fields["CARDDESC"] as DalteRia.FieldString;
            }
        }
        public DalteRia.FieldString fldCLASSNAME
        {
            get
            {
                return this.Fields["CLASSNAME"] as DalteRia.FieldString;
            }
        }
    }
}
