/*
 * Declares hooks that decide a field's enabled flag and a line's action state.
 */
using System.Web.Mvc;

namespace DalteRia.Toolkit.MVC2
{
	public interface IQueryState
	{
		bool GetFieldState(Field fld, bool bEnabled);
		ActionState GetActionState(ActionState actionStateOri, Rowset rowset, int iCurrentLine, string strPK);
	}
}
