/*
 * Declares the typed rowsets behind the LISTVIEWERROR and LISTVIEWMESSAGE definitions, which share
 * the same seven fields: five strings and two integers. For each, an abstract base passes the
 * field names to TypedRowsetBase and provides definition lookup, factory creation and typed
 * accessors. An empty concrete class is tagged with the same definition name and 200 rather than
 * 100. RepListviewError reads its root rowset as RCListviewError.
 */
using System;
namespace sollazo
{
	//--------------------------------------------------------------------------------------
	//Listview_Error Rowset
	//--------------------------------------------------------------------------------------
	//	Rowset Definition for Listview_Error Business Object
	namespace Internal
	{
		[DalteRia.TypedInstanceClass("LISTVIEWERROR", 100)]
		public abstract class BaseRCListviewError : DalteRia.TypedRowsetBase
		{
			public BaseRCListviewError(System.IntPtr pobj)
				: base(pobj,
				new string[] {
											"STRNAMECASE", 
											"APPSYSTNAME", 
											"SECTFULLPATH", 
											"MODNAME", 
											"STRNAME", 
											"STRTYPE", 
											"MODCODE" 
						}) 
			{
			}

			public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
			{
				return app.RowsetDefs["LISTVIEWERROR"];
			}

			/// <summary>
			/// Uses whatever type the factory currently maps to LISTVIEWERROR; the as cast makes
			/// the result null if that is not an RCListviewError.
			/// </summary>
			public static RCListviewError Create(DalteRia.Application app)
			{
				return app.RowsetDefs["LISTVIEWERROR"].Rowsets.Create() as RCListviewError;
			}

			/// <summary>
			/// For one creation, the factory maps LISTVIEWERROR to the given type. The old mapping
			/// is captured first and restored in finally, so a throwing Create still leaves the
			/// factory as it was.
			/// </summary>
			protected static RCListviewError Create(DalteRia.Application app, System.Type type)
			{
				DalteRia.RowsetDef objRowsetDef = app.RowsetDefs["LISTVIEWERROR"];

				DalteRia.TypedInstanceFactory objRowsetFactory = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;
				System.Type oldType = objRowsetFactory.GetTypeAssociateWithRowsetDef(objRowsetDef);
				objRowsetFactory.AddRowsetDef(objRowsetDef, type);

				DalteRia.Rowset objRowset;

				try
				{
					objRowset = objRowsetDef.Rowsets.Create();
				}
				finally
				{
					objRowsetFactory.AddRowsetDef(objRowsetDef, oldType);
				}

				return objRowset as RCListviewError;
			}
			/// <summary>
			/// Every accessor is a name lookup on each call, cast with as, so a field absent from
			/// the definition or of another field type gives null.
			/// </summary>
			public DalteRia.FieldString fldSTRNAMECASE { get { return this.Fields["STRNAMECASE"] as DalteRia.FieldString; } }
			public DalteRia.FieldString fldAPPSYSTNAME { get { return this.Fields["APPSYSTNAME"] as DalteRia.FieldString; } }
			public DalteRia.FieldString fldSECTFULLPATH { get { return this.Fields["SECTFULLPATH"] as DalteRia.FieldString; } }
			public DalteRia.FieldString fldMODNAME { get { return this.Fields["MODNAME"] as DalteRia.FieldString; } }
			public DalteRia.FieldString fldSTRNAME { get { return this.Fields["STRNAME"] as DalteRia.FieldString; } }
			/// <summary>
			/// STRTYPE and MODCODE are the two integer fields; the other five are strings.
			/// </summary>
			public DalteRia.FieldInt fldSTRTYPE { get { return this.Fields["STRTYPE"] as DalteRia.FieldInt; } }
			public DalteRia.FieldInt fldMODCODE { get { return this.Fields["MODCODE"] as DalteRia.FieldInt; } }
		}
	}
	[DalteRia.TypedInstanceClass("LISTVIEWERROR", 200)]
	public class RCListviewError:global::sollazo.Internal.BaseRCListviewError
	{
		public RCListviewError(System.IntPtr pobj) : base(pobj) { }
	}
	//-----------------------------------------------------------------------------
	//Listview_Message Rowset
	//-----------------------------------------------------------------------------

	//	Rowset Definition for Listview_Message Business Object
	namespace Internal
	{
		[DalteRia.TypedInstanceClass("LISTVIEWMESSAGE", 100)]
		public abstract class BaseRCListviewMessage:DalteRia.TypedRowsetBase
		{
			public BaseRCListviewMessage(System.IntPtr pobj) : base(pobj, 
															new string[] {
											"STRNAMECASE","APPSYSTNAME","SECTFULLPATH","MODNAME","STRNAME","STRTYPE","MODCODE" 
							}) {}
	
			public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)	
			{	
				return app.RowsetDefs["LISTVIEWMESSAGE"];	
			}	
	
			/// <summary>
			/// Same behaviour as the LISTVIEWERROR version, against the LISTVIEWMESSAGE definition.
			/// </summary>
			public static RCListviewMessage Create(DalteRia.Application app)
			{
				return app.RowsetDefs["LISTVIEWMESSAGE"].Rowsets.Create() as RCListviewMessage;
			}
	
			/// <summary>
			/// Same temporary remapping as above; the restore in finally must stay, or later
			/// creations of LISTVIEWMESSAGE would keep the passed type.
			/// </summary>
			protected static RCListviewMessage Create(DalteRia.Application app, System.Type type)
			{
				DalteRia.RowsetDef objRowsetDef = app.RowsetDefs["LISTVIEWMESSAGE"];
	
				DalteRia.TypedInstanceFactory objRowsetFactory = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;
				System.Type oldType = objRowsetFactory.GetTypeAssociateWithRowsetDef(objRowsetDef);
				objRowsetFactory.AddRowsetDef(objRowsetDef, type);
				
				DalteRia.Rowset objRowset;
				
				try
				{
					objRowset = objRowsetDef.Rowsets.Create();
				}
				finally
				{
					objRowsetFactory.AddRowsetDef(objRowsetDef, oldType);
				}
				
				return objRowset as RCListviewMessage;
			}
			/// <summary>
			/// The message rowset exposes the same names and field types as the error rowset, so
			/// code reading one can read the other the same way.
			/// </summary>
			public DalteRia.FieldString	fldSTRNAMECASE 	{ get {return this.Fields["STRNAMECASE"] as DalteRia.FieldString;}} 
			public DalteRia.FieldString	fldAPPSYSTNAME 	{ get {return this.Fields["APPSYSTNAME"] as DalteRia.FieldString;}} 
			public DalteRia.FieldString	fldSECTFULLPATH 	{ get {return this.Fields["SECTFULLPATH"] as DalteRia.FieldString;}} 
			public DalteRia.FieldString	fldMODNAME 	{ get {return this.Fields["MODNAME"] as DalteRia.FieldString;}} 
			public DalteRia.FieldString	fldSTRNAME 	{ get {return this.Fields["STRNAME"] as DalteRia.FieldString;}} 
			public DalteRia.FieldInt	fldSTRTYPE 	{ get {return this.Fields["STRTYPE"] as DalteRia.FieldInt;}} 
			public DalteRia.FieldInt	fldMODCODE 	{ get {return this.Fields["MODCODE"] as DalteRia.FieldInt;}} 
		}//End class
	}//End Namespace
	
	[DalteRia.TypedInstanceClass("LISTVIEWMESSAGE", 200)]
	public class RCListviewMessage : global::sollazo.Internal.BaseRCListviewMessage
	{
		public RCListviewMessage(System.IntPtr pobj) : base(pobj) { }
	}
}
