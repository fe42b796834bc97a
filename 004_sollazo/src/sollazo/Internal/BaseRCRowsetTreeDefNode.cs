/*
 * Gives typed access to rows of the MODCARDGRP rowset definition, in the same shape as the MODCARD
 * wrapper. The constructor names seventeen fields, and each fld property fetches one of them by
 * name from Fields, cast to its field class. GetDefinition and Create(app) use the definition
 * registered under MODCARDGRP. Create(app, type) swaps the factory's type mapping for one creation
 * and restores it afterwards, and both Create methods cast their result to RCRowsetTreeDefNode.
 */
using System;
using DalteRia ;

namespace sollazo.Internal
{
    [DalteRia.TypedInstanceClassAttribute("MODCARDGRP", 100)]
    public abstract class BaseRCRowsetTreeDefNode : DalteRia.TypedRowsetBase
    {
        /// <summary>
        /// Every name in this array has a matching fld property below, so keep the two lists in
        /// step when a column is added or renamed.
        /// </summary>
        public BaseRCRowsetTreeDefNode(System.IntPtr pobj) : 
            base(
                pobj,
                new string[] { 
					"CARDGRPID",
					"GRPNAME",
					"FATHERCARDGRPID",
					"CARDGRPSDESC",
					"GRPTYPE",
					"GRPINSTOPT",
					"DELAYREADING",
					"SQLCACHEOPT",
					"DATACACHESIZE",
					"DELCACHESIZE",
					"ATTRSVAL",
					"ISPKBROKEN",
					"AUTOINCMODE",
					"SEQNAME",
					"CLASSNAME",
					"DMLCMD",
					"ISSELECTIVEUPDATE"} )
        {
        }

        public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
        {
            return (DalteRia.RowsetDef)app.RowsetDefs["MODCARDGRP"];
        }

        /// <summary>
        /// Yields null when the created rowset is not an RCRowsetTreeDefNode, because of the as
        /// cast.
        /// </summary>
        public static RCRowsetTreeDefNode Create(DalteRia.Application app)
        {
            return app.RowsetDefs["MODCARDGRP"].Rowsets.Create() as RCRowsetTreeDefNode;
        }

        protected static RCRowsetTreeDefNode Create(DalteRia.Application app, System.Type type)
        {
            DalteRia.Rowset l_rowset;

            DalteRia.RowsetDef l_rowsetDef = (DalteRia.RowsetDef)app.RowsetDefs["MODCARDGRP"];
            System.Type l_currentType;

            // The old mapping is saved before AddRowsetDef and restored in finally. Later
            // MODCARDGRP creations through this factory therefore get the previous type again,
            // even if Rowsets.Create throws. A type not derived from RCRowsetTreeDefNode makes the
            // result null.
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

			return l_rowset as RCRowsetTreeDefNode;
		}

        /// <summary>
        /// Getters return null when the field found is not of the named class. Nine fields use
        /// FieldInt, the two cache sizes use FieldDecimal, and the remaining six use FieldString.
        /// </summary>
        public DalteRia.FieldInt fldCARDGRPID
        {
            get
            {
                return this.Fields["CARDGRPID"] as DalteRia.FieldInt ;
            }
        }
        public DalteRia.FieldString fldGRPNAME
        {
            get
            {
                return this.Fields["GRPNAME"] as DalteRia.FieldString;
            }
        }
        public DalteRia.FieldInt fldFATHERCARDGRPID
        {
            get
            {
                return this.Fields["FATHERCARDGRPID"] as DalteRia.FieldInt;
            }
        }
        public DalteRia.FieldString fldCARDGRPSDESC
        {
            get
            {
                return this.Fields["CARDGRPSDESC"] as DalteRia.FieldString;
            }
        }
        public DalteRia.FieldInt fldGRPTYPE
        {
            get
            {
                return this.Fields["GRPTYPE"] as DalteRia.FieldInt;
            }
        }
        /// <summary>
        /// RCRowsetTreeDefNode reads this field's value as text and splits it on commas to find a
        /// whole 32 entry.
        /// </summary>
        public DalteRia.FieldInt fldGRPINSTOPT
        {
            get
            {
                return this.Fields["GRPINSTOPT"] as DalteRia.FieldInt;
            }
        }
        public DalteRia.FieldInt fldDELAYREADING
        {
            get
            {
                return this.Fields["DELAYREADING"] as DalteRia.FieldInt;
            }
        }
        public DalteRia.FieldInt fldSQLCACHEOPT
        {
            get
            {
                return this.Fields["SQLCACHEOPT"] as DalteRia.FieldInt;
            }
        }
        public DalteRia.FieldDecimal fldDATACACHESIZE
        {
            get
            {
                return this.Fields["DATACACHESIZE"] as DalteRia.FieldDecimal;
            }
        }
        public DalteRia.FieldDecimal fldDELCACHESIZE
        {
            get
            {
                return this.Fields["DELCACHESIZE"] as DalteRia.FieldDecimal;
            }
        }
        public DalteRia.FieldString fldATTRSVAL
        {
            get
            {
                return this.Fields["ATTRSVAL"] as DalteRia.FieldString;
            }
        }
        public DalteRia.FieldInt fldISPKBROKEN
        {
            get
            {
                return this.Fields["ISPKBROKEN"] as DalteRia.FieldInt;
            }
        }
        public DalteRia.FieldInt fldAUTOINCMODE
        {
            get
            {
                return this.Fields["AUTOINCMODE"] as DalteRia.FieldInt;
            }
        }
        public DalteRia.FieldString fldSEQNAME
        {
            get
            {
                return this.Fields["SEQNAME"] as DalteRia.FieldString;
            }
        }
        public DalteRia.FieldString fldCLASSNAME
        {
            get
            {
                return this.Fields["CLASSNAME"] as DalteRia.FieldString;
            }
        }
        /// <summary>
        /// This is the text that RCRowsetTreeDefNode's SpicingDefinition property loads as XML on
        /// get and overwrites with SaveToXml output on a non-null set.
        /// </summary>
        public DalteRia.FieldString fldDMLCMD
        {
            get
            {
                return this.Fields["DMLCMD"] as DalteRia.FieldString;
            }
        }
        /// <summary>
        /// SetIsSelectiveUpdateValue in RCRowsetTreeDefNode sets this field on each line from
        /// GRPINSTOPT. It gets 32 when that list holds a whole 32 entry and 0 otherwise.
        /// </summary>
        public DalteRia.FieldInt fldISSELECTIVEUPDATE
        {
            get
            {
                return this.Fields["ISSELECTIVEUPDATE"] as DalteRia.FieldInt;
            }
        }
    }
}
