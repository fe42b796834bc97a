/*
 * Typed wrapper over the "ICSYSTAPPTXT" rowset definition: it exposes the integer column
 * LANGUE_RAW as a typed field and creates instance rowsets. A rowset is built either as the
 * registered class or as a caller-chosen subclass, by briefly swapping the factory's type mapping.
 */
using System;
using System.Data.OleDb;
using DalteRia;
using DalteRia.UI;
using DalteRia.Toolkit;
using DalteRia.Toolkit.WindowForms;
using misavia;

namespace misavia.Internal
{
	/// <summary>
	/// ICSYSTAPPTXT Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTAPPTXT", 100)]
	public abstract class BaseRCICSYSTAPPTXT : TypedRowsetBase
	{
		/// <summary>
		/// The name array lists the columns handed to the base rowset along with the native
		/// pointer.
		/// </summary>
		public BaseRCICSYSTAPPTXT(IntPtr pobj): base(pobj, new string[] { "LANGUE_RAW"})
		{
		}

		
		#region Creator

				/// <summary>
				/// Create an instance of ICSYSTAPPTXT
				/// </summary>

		public static RCICSYSTAPPTXT Create(DalteRia.Application app)
		{
			return app.RowsetDefs["ICSYSTAPPTXT"].Rowsets.Create(RowsetType.Instance) as RCICSYSTAPPTXT;
		}
		protected static RCICSYSTAPPTXT Create(DalteRia.Application app, Type type)
		{
			Rowset rowset;
			RowsetDef rowsetDef = app.RowsetDefs["ICSYSTAPPTXT"];
			Type previousTypeForRowsetDef;
			TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
			previousTypeForRowsetDef = factory.GetTypeAssociateWithRowsetDef(rowsetDef);
			// Temporarily maps the definition to the requested type; the finally block restores
			// the earlier mapping even if creation throws.
			factory.AddRowsetDef(rowsetDef, type);
			try
			{
				rowset = rowsetDef.Rowsets.Create(RowsetType.Instance);
			}
			finally
			{
				factory.AddRowsetDef(rowsetDef, previousTypeForRowsetDef);
			}
			return rowset as RCICSYSTAPPTXT;
		}
		#endregion

		#region Properties

		public FieldInt fldLANGUE_RAW
		{
			get { return Fields["LANGUE_RAW"] as FieldInt; }
		}
		#endregion

	}
}
