/*
 * Typed rowset tree for LISTVIEWERROR whose root rowset is read as RCListviewError. The concrete
 * tree depends on an attached VCSUtil instance: AttachVCS must be called before ReadFromDb, which
 * throws otherwise. ReadFromDb reads with a select statement built from the node's where clause
 * and its VCS form, then puts the node's original statement back. IsVCSDeleted checks the root
 * rowset's current system name and MODCODE through the same instance.
 */
using System;

namespace sollazo
{
	namespace Internal
	{
		[DalteRia.TypedInstanceClass("LISTVIEWERROR", 100)]
		public abstract class BaseRepListviewError : global::sollazo.BusinessObjets.StudioTypedRowsetTreeBase
		{
			public BaseRepListviewError(IntPtr pobj) : base(pobj) { }
	
			public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
			{
				return app.RowsetTreeDefs["LISTVIEWERROR"];
			}
	
			public static RepListviewError Create(DalteRia.Application app)
			{
				return app.RowsetTreeDefs["LISTVIEWERROR"].RowsetTrees.Create() as RepListviewError;
			}
	
			protected static RepListviewError Create(DalteRia.Application app, System.Type type)
			{
				DalteRia.RowsetTreeDef objRowsetTreeDef = app.RowsetTreeDefs["LISTVIEWERROR"];
	
				DalteRia.TypedInstanceFactory objRowsetTreeFactory = app.GetObjFactory(typeof(DalteRia.RowsetTree)) as DalteRia.TypedInstanceFactory;
				System.Type oldType = objRowsetTreeFactory.GetTypeAssociateWithRowsetTreeDef(objRowsetTreeDef);
				objRowsetTreeFactory.AddRowsetTreeDef(objRowsetTreeDef, type);
				
				DalteRia.RowsetTree objRowsetTree;
				
				try
				{
					objRowsetTree = objRowsetTreeDef.RowsetTrees.Create();
				}
				finally
				{
					objRowsetTreeFactory.AddRowsetTreeDef(objRowsetTreeDef, oldType);
				}
				
				return objRowsetTree as RepListviewError;
			}

			public static DalteRia.RowsetTreeDefNode GetListviewErrorNodeDefinition(DalteRia.Application app)
			{
				DalteRia.RowsetTreeDef rowsetTreeDef = GetDefinition(app);
				// A missing tree definition yields null instead of a failed node lookup.
				DalteRia.RowsetTreeDefNode nodeDef = rowsetTreeDef == null ? null : rowsetTreeDef.FindNode("LISTVIEWERROR");
				return nodeDef;
			}
	
			public RCListviewError rsListviewError { get { return this.RootRowset as RCListviewError; } }
		}
	}

	[DalteRia.TypedInstanceClass("LISTVIEWERROR", 200)]
	public class RepListviewError : global::sollazo.Internal.BaseRepListviewError, VCSUtil.IVCSSupport
	{
		/// <summary>
		/// Null until AttachVCS is called; while null, IsVCSDeleted reports false.
		/// </summary>
		private VCSUtil m_vcs;
		public RepListviewError(IntPtr pobj) : base(pobj) 
		{
			m_vcs = null;
		}
		/// <summary>
		/// Attach the active instance of VCSUtil to use with this Rowset
		/// </summary>
		/// <param name="vcs"> instance of VCSUtil class </param>
		public void AttachVCS(VCSUtil vcs)
		{
			m_vcs=vcs;
		}
		/// <summary>
		/// Mapping IsVCSDeleted to rowset
		/// </summary>
		public bool IsVCSDeleted
		{
			get
			{
				bool bret=false;
				if (m_vcs!=null )
				{
					// True only when the system name is under VCS control and MODCODE's value
					// equals the string "2".
					bret=m_vcs.IsVCSControlled(((DalteRia.Field)rsListviewError.fldAPPSYSTNAME).Value) &&
						((DalteRia.Field)rsListviewError.fldMODCODE).Value == "2";
				}
				return bret;
			}
		}
		/// <summary>
		/// Read data from DB applying a modified where clause to insure that rowset line corresponding to vcs
		/// created/deleted objects are read. 
		/// </summary>
		/// <returns>result of the read </returns>
		public override int ReadFromDb()
		{
			if (m_vcs==null) 
				throw new System.ApplicationException("VCS Object is not initialised. Unable to continue the transaction !");
			DalteRia.RowsetTreeDefNode rtdn=((DalteRia.Rowset)rsListviewError).Node;
			// The node's own statement is saved so the finally block can put it back; otherwise
			// later reads through this node would keep the replaced statement.
			string tmpSqlCmd=rtdn.SelectSqlCommand;
			try
			{
				string appWhere=rtdn.GetSelectSqlWhere();
				string vcsWhere=m_vcs.TransformWhereAppStrToVCS(appWhere);
				// The VcsSBSeletAtom text is a format string filled with the rowset definition
				// name as {0}, the VCS where clause as {1} and the application where clause as
				// {2}.
				String tmpStmt = String.Format(this.Application.GetAtomText("VcsSBSeletAtom", DalteRia.AtomType.SQLCOMMAND),
					((DalteRia.Rowset)rsListviewError).RowsetDef.Name,vcsWhere,appWhere);
				rtdn.SelectSqlCommand = tmpStmt;

				// call the standard ReadFromDB method to 
				// read data from DB.
				int iLinesRead = base.ReadFromDb();

				return iLinesRead;
			}
			finally
			{
				rtdn.SelectSqlCommand=tmpSqlCmd;
			}
		}
	}
}
