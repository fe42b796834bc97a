using System;

using DalteRia;
using DalteRia.Framework.Web.MVC2;
using DalteRia.Toolkit.MVC2;

namespace DalteRia.Example.Controllers
{
    /// <summary>
    /// Orders and their lines: the rowset tree ORDERS (ORDERS > LINES) listed through the selection
    /// buffer tree ORDERS_SB.
    /// </summary>
    public class OrdersController : TransactionController
    {
        public OrdersController()
            : base("ORDERS", "ORDERS_SB")
        {
        }

        /// <summary>
        /// A line's total follows its quantity and price, as the field postback and the save set them.
        /// </summary>
        public override void OnAfterFieldValueChange(EventArgs e)
        {
            Rowset rs = ((FieldCancelEventArgs)e).Field.Rowset;

            if (rs.RowsetDef.Name == "LINES" && !rs.Fields["QTY"].IsNull() && !rs.Fields["PRICE"].IsNull())
            {
                rs.Fields["TOTAL"].ExtValue = (decimal.Parse(rs.Fields["QTY"].Value) * decimal.Parse(rs.Fields["PRICE"].Value)).ToString();
            }
            base.OnAfterFieldValueChange(e);
        }

        /// <summary>
        /// The action TOUPPER writes the customer's name in capitals.
        /// </summary>
        public override void OnActionAjaxPostBack(string strActionId)
        {
            if (strActionId == "TOUPPER")
            {
                Field fld = TransactionRowsetTree.RootRowset.Fields["CUSTNAME"];
                fld.ExtValue = fld.ExtValue.ToUpper();
            }
        }

        /// <summary>
        /// A closed order cannot be deleted, in the list as in the order itself.
        /// </summary>
        public override ActionState GetActionState(ActionState actionStateOri, Rowset rowset, int iCurrentLine, string strPK)
        {
            Field fldStatus = rowset.Fields["STATUS"];
            ActionState actionState = actionStateOri;

            if (fldStatus != null && iCurrentLine >= 0 && iCurrentLine < rowset.LineCount && fldStatus.GetValue(iCurrentLine, false) == "C")
            {
                actionState = new ActionState() { IsCreateAllowed = actionStateOri.IsCreateAllowed, IsEditAllowed = actionStateOri.IsEditAllowed, IsDeleteAllowed = false };
            }
            return actionState;
        }
    }
}
