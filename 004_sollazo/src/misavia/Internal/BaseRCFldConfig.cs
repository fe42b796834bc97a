// ----------------------------------------------------------------------------
#region Using clauses

using System;
using DalteRia;

#endregion

namespace misavia.Internal
{
	/// <summary>
	/// Typed wrapper over the FldConfig definition, with four fields whose property names differ
	/// from the keys they read.
	/// </summary>
	[TypedInstanceClass("FldConfig", 100)]
	public abstract class BaseRCFldConfig : TypedRowsetBase
	{
		/// <summary>
		/// The keys passed here are the long FieldConfiguration names, and these are what the
		/// properties below look up.
		/// </summary>
		public BaseRCFldConfig(IntPtr pobj) : base(pobj, new string[] { "FieldConfigurationGroupName", "FieldConfigurationFieldName", "FieldConfigurationPrompt", "FieldConfigurationState" })
		{			
		}

		public static RCFldConfig Create(Application app)
		{
			return app.RowsetDefs["FldConfig"].Rowsets.Create(RowsetType.RowsetType_Standard) as RCFldConfig;
		}
		
		/// <summary>
		/// Creates the rowset under a temporary type mapping for FldConfig and restores the
		/// previous mapping in finally, even when creation throws.
		/// </summary>
		protected static RCFldConfig Create(Application app, Type type)
		{
			RowsetDef defRowset = app.RowsetDefs["FldConfig"];
			Type typeOld;
			TypedInstanceFactory fact = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			typeOld = fact.GetTypeAssociateWithRowsetDef(defRowset);
			fact.AddRowsetDef(defRowset, type);
			Rowset temp;
			try{ temp = defRowset.Rowsets.Create(RowsetType.RowsetType_Standard); }finally{ fact.AddRowsetDef(defRowset, typeOld); }
			return temp as RCFldConfig;
		}
		
		/// <summary>
		/// Exposes FieldConfigurationGroupName under the name fldRowsetName, so searching for the
		/// property name will not find the key.
		/// </summary>
		public FieldString fldRowsetName
		{
			get { return this.Fields["FieldConfigurationGroupName"] as FieldString; }
		}
		
		public FieldString fldFieldName
		{
			get { return this.Fields["FieldConfigurationFieldName"] as FieldString; }
		}
		
		public FieldString fldPrompt
		{
			get { return this.Fields["FieldConfigurationPrompt"] as FieldString; }
		}
		
		/// <summary>
		/// The state is an integer field, read through FieldInt.
		/// </summary>
		public FieldInt fldState
		{
			get { return this.Fields["FieldConfigurationState"] as FieldInt; }
		}
	}
}
