/*
 * Typed rowset for the IntegrityErrList definition, holding a message string and four integer
 * fields per line. When the concrete class is made through its Create overload with a
 * HierarchyTranslator, every external field value it returns has its tags replaced by
 * descriptions.
 */
using System;
namespace sollazo
{
	//	Rowset Definition for IntegrityErrList Business Object
	namespace Internal
	{
		[DalteRia.TypedInstanceClass("IntegrityErrList",100)]
		public abstract class BaseRCIntegrityErrorList:DalteRia.TypedRowsetBase
		{
			public BaseRCIntegrityErrorList(IntPtr pobj) : base(pobj, 
															new string[] {
											"IntegrityMessage","IntegrityErrorID","IntegritySeverity","IntegrityComponent","IntegrityCategory" 
							}) {}
	
			public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)	
			{	
				return app.RowsetDefs["IntegrityErrList"];	
			}	
	
			public static RCIntegrityErrorList Create(DalteRia.Application app)
			{
				return app.RowsetDefs["IntegrityErrList"].Rowsets.Create() as RCIntegrityErrorList;
			}
	
			protected static RCIntegrityErrorList Create(DalteRia.Application app, System.Type type)
			{
				DalteRia.RowsetDef objRowsetDef = app.RowsetDefs["IntegrityErrList"];
	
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
				
				return objRowset as RCIntegrityErrorList;
			}
			public DalteRia.FieldString	fldIntegrityMessage 	{ get {return this.Fields["IntegrityMessage"] as DalteRia.FieldString;}} 
			public DalteRia.FieldInt	fldIntegrityErrorID 	{ get {return this.Fields["IntegrityErrorID"] as DalteRia.FieldInt;}} 
			public DalteRia.FieldInt	fldIntegritySeverity 	{ get {return this.Fields["IntegritySeverity"] as DalteRia.FieldInt;}} 
			public DalteRia.FieldInt	fldIntegrityComponent 	{ get {return this.Fields["IntegrityComponent"] as DalteRia.FieldInt;}} 
			public DalteRia.FieldInt	fldIntegrityCategory 	{ get {return this.Fields["IntegrityCategory"] as DalteRia.FieldInt;}} 
		}//End class
	}//End Namespace
	
	[DalteRia.TypedInstanceClass("IntegrityErrList",200)]
	public class RCIntegrityErrorList:global::sollazo.Internal.BaseRCIntegrityErrorList
	{
		/// <summary>
		/// Null unless the rowset came from the Create overload taking a translator; rowsets from
		/// the inherited Create(app) return base values unchanged.
		/// </summary>
		HierarchyTranslator m_translator;
		public RCIntegrityErrorList(IntPtr pobj)	: base(pobj) { }

		/// <summary>
		/// The rowset is built by the base factory first, and the translator is attached
		/// afterwards.
		/// </summary>
		new public static RCIntegrityErrorList Create(DalteRia.Application app, HierarchyTranslator translator)
		{
			RCIntegrityErrorList rowset = Internal.BaseRCIntegrityErrorList.Create(app);
			rowset.m_translator = translator;
			return rowset;
		}

		/// <summary>
		/// With a translator and ExtValue true, the external value is fetched and passed through
		/// ReplaceTagByDescription. With ExtValue false or no translator, the base value is
		/// returned as is, so internal values are never rewritten.
		/// </summary>
		public override string GetFieldValue(DalteRia.FieldDef Field,int LineNb,bool ExtValue)
		{
			string val = (m_translator != null && ExtValue != false) ?
				m_translator.ReplaceTagByDescription(base.GetFieldValue(Field, LineNb, true)) :
				base.GetFieldValue(Field, LineNb, ExtValue);
			return val;
		}
	}//End Class definition
	
}//End Namespace
