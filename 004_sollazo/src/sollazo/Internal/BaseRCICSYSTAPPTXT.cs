/*
 * Wraps ICSYSTAPPTXT rows, which expose a single integer field, LANGUE_RAW, and builds new rowsets
 * from the matching definition in the application.
 */
using System;
using DalteRia;
namespace sollazo.Internal
{
	[TypedInstanceClass("ICSYSTAPPTXT", (int) 100)]
	public abstract class BaseRCICSYSTAPPTXT : TypedRowsetBase
	{
		public BaseRCICSYSTAPPTXT(IntPtr pobj): base(pobj, new string[]{"LANGUE_RAW"})
		{
		}

		public static RCICSYSTAPPTXT Create(Application app)
		{
			return app.RowsetDefs["ICSYSTAPPTXT"].Rowsets.Create(RowsetType.Default) as RCICSYSTAPPTXT;
		}

		/// <summary>
		/// Binds type to the definition, creates one rowset, and puts the earlier binding back in
		/// finally whether or not creation succeeds.
		/// </summary>
		protected static RCICSYSTAPPTXT Create(Application app, Type type)
		{
			RowsetDef _rs_def = app.RowsetDefs["ICSYSTAPPTXT"];
			TypedInstanceFactory _factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			Type _def = _factory.GetTypeAssociateWithRowsetDef(_rs_def);
			_factory.AddRowsetDef(_rs_def, type);
			try
			{
				return _rs_def.Rowsets.Create(RowsetType.Default) as RCICSYSTAPPTXT;
			}
			finally
			{
				_factory.AddRowsetDef(_rs_def, _def);
			}
		}
		public FieldInt fldLANGUE_RAW
		{
		  get { return this.Fields["LANGUE_RAW"] as FieldInt; }
		}
	}
}
