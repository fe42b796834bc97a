/*
 * Bundles the transaction rowset, the selection-buffer rowset and optional search methods into one
 * object. IExtensionFactory's SB grid methods take it in this form. The generic class constrains
 * both parts to Rowset subtypes, and the non-generic subclass fixes both to Rowset with
 * constructors that only forward to the base.
 */
namespace DalteRia.Framework.Web.MVC2
{
    public class TransactionModel<T1, T2>
        where T1 : Rowset
        where T2 : Rowset
    {
        public TransactionModel(T1 rsTrans, T2 rsSB)
        {
            Transaction = rsTrans;
            SelectionBuffer = rsSB;
            // Stays null when no search methods are given, so readers must check for null before
            // iterating.
            SearchMethods = null;
        }
        public TransactionModel(T1 rsTrans, T2 rsSB, DalteRia.Toolkit.ISBSearchMethod[] arrSearchMethods)
        {
            Transaction = rsTrans;
            SelectionBuffer = rsSB;
            SearchMethods = arrSearchMethods;
        }
        public T1 Transaction {get;set;}
        public T2 SelectionBuffer { get; set; }
        public DalteRia.Toolkit.ISBSearchMethod[] SearchMethods { get; set; }
    }

    public class TransactionModel : TransactionModel<Rowset, Rowset>
    {
        public TransactionModel(Rowset rsTrans, Rowset rsSB) 
            : base(rsTrans, rsSB)
        {
        }

        public TransactionModel(Rowset rsTrans, Rowset rsSB, DalteRia.Toolkit.ISBSearchMethod[] arrSearchMethods)
            : base(rsTrans, rsSB, arrSearchMethods)
        {
        }
    }
}
