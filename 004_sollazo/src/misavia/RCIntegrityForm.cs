/*
 * Concrete "IntegrityForm" rowset class that adds a creator for a vertical-form rowset alongside
 * the inherited instance creators.
 */
using System;
using System.Data.OleDb;
using DalteRia;
using DalteRia.UI;
using DalteRia.Toolkit;
using DalteRia.Toolkit.WindowForms;
using misavia;

namespace misavia
{
	/// <summary>
	/// IntegrityForm Instance class
	/// </summary>

	[TypedInstanceClass("IntegrityForm", 200)]
	public class RCIntegrityForm : misavia.Internal.BaseRCIntegrityForm
	{
		public RCIntegrityForm(IntPtr pobj): base(pobj)
		{
		}

					#region Methods
		public static RCIntegrityForm CreateVertical(DalteRia.Application app)
		{
			// Same definition as Create, but built as RowsetType.VerticalForm; null if the result
			// is not an RCIntegrityForm.
			return app.RowsetDefs["IntegrityForm"].Rowsets.Create(RowsetType.VerticalForm) as RCIntegrityForm;
		}
						#endregion
	}
}
