/*
 * Gives typed access to the "APPSTRSQL" record. Static helpers find its rowset definition and
 * create rowsets through the application's definitions, and each instance exposes the nine record
 * columns as typed field properties. Create(app, type) lets a derived class get an instance of its
 * own type by briefly re-registering that type with the typed-instance factory.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
    [TypedInstanceClassAttribute(recordName, 100)]
    public abstract class BaseRCAtomSqlCmd : DalteRia.TypedRowsetBase
    {
		#region static members
        private const string recordName = "APPSTRSQL";
        /// <summary>
        /// Passed to the base constructor for every instance; the properties below look fields up
        /// by these same strings.
        /// </summary>
        private static string[] fieldsName = new string[] {
				"APPSYSTNAME",
				"SECTFULLPATH",
				"MODNAME",
				"LANGUE",
				"STRNAME",
				"STRNAMECASE",
				"STRTYPE",
				"STRDESC",
				"MODCODE" 
		};

		public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
		{
			return app.RowsetDefs[recordName];
		}
		public static RCAtomSqlCmd Create(DalteRia.Application app)
		{
			// Yields null when the created rowset is not an RCAtomSqlCmd.
			return app.RowsetDefs[recordName].Rowsets.Create() as RCAtomSqlCmd;
		}
        protected static RCAtomSqlCmd Create(DalteRia.Application app, Type type)
        {
            DalteRia.RowsetDef def = app.RowsetDefs[recordName];
            DalteRia.TypedInstanceFactory fact = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;
            // The current association is remembered so the finally block can put it back, which
            // limits the override to this one creation.
            Type oldType = fact.GetTypeAssociateWithRowsetDef(def) ;

            fact.AddRowsetDef(def, type); 
            try
            {
                return def.Rowsets.Create() as RCAtomSqlCmd;
            }
            finally
            {
                // Runs even when Create throws, so the factory never stays bound to the caller's
                // type.
                fact.AddRowsetDef(def, oldType);
            }
        }
		#endregion

		public BaseRCAtomSqlCmd(IntPtr pobj) : base(pobj, fieldsName)
		{
		}

		public DalteRia.FieldString fldAPPSYSTNAME
		{
			// The "as" cast returns null when the field is missing or is not a string field;
			// LANGUE, STRTYPE and MODCODE are the integer columns.
			get { return Fields["APPSYSTNAME"] as DalteRia.FieldString; }
		}
		public DalteRia.FieldString fldSECTFULLPATH
		{
			get { return Fields["SECTFULLPATH"] as DalteRia.FieldString; }
		}
		public DalteRia.FieldString fldMODNAME
		{
			get { return Fields["MODNAME"] as DalteRia.FieldString; }
		}
		public DalteRia.FieldInt fldLANGUE
		{
			get { return Fields["LANGUE"] as DalteRia.FieldInt; }
		}
		public DalteRia.FieldString fldSTRNAME
		{
			get { return Fields["STRNAME"] as DalteRia.FieldString; }
		}
		public DalteRia.FieldString fldSTRNAMECASE
		{
			get { return Fields["STRNAMECASE"] as DalteRia.FieldString; }
		}
		public DalteRia.FieldInt fldSTRTYPE
		{
			get { return Fields["STRTYPE"] as DalteRia.FieldInt; }
		}
		public DalteRia.FieldString fldSTRDESC
		{
			get { return Fields["STRDESC"] as DalteRia.FieldString; }
		}
		public DalteRia.FieldInt fldMODCODE
		{
			get { return Fields["MODCODE"] as DalteRia.FieldInt; }
		}
    }
}
