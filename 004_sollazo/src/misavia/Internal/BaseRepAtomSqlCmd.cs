#region Using directives

using System;

using DalteRia;

using misavia.BusinessObjets;

#endregion

namespace misavia.Internal
{
	/// <summary>
	/// Represent an app SQL command, i.e all metadata describing an SQL command : behaviour, perimeter, description...
	/// </summary>
	/// <remarks><b>Primary Key : </b> <br/><b>[1] APPSYSTNAME</b>, string : <b>[2] APPLNAME</b>, string <br/><b>Foreign Key : </b> <br/><b>[1] APPSYSTNAME</b>, string : <b>[2] SECTFULLPATH</b>, string : <b>[3] MODNAME</b>, string
	/// </remarks>
	/// <example>
	/// The following code show you how to retrieve an SQl command :
	/// <code>
	/// using System;
	/// using misavia;
	/// using sdprotec2;
	///
	/// public class Test
	/// {
	///     public static void Main (string[] args)
	///     {
	///         // Connect to the Repository
	///         StudioApp app = new StudioApp();
	///         
	///         if (app.LogonWithParams(440,"TEST", "PUREDATA"))
	///		{
	///             string sPK = "00" + "#" + "SQL00000";
	///             
	///             RepAtomSqlCmd atom = (RepAtomSqlCmd)(app.RepositoryConnector.GetByPrimaryKey(sPK, true));
	///
	///             if (atom != null)
	///             {
	///                 Console.WriteLine("Name : " + atom.Name);
	///                 Console.WriteLine("Description : " + atom.Description);
	///                 Console.WriteLine("Module : " + atom.ModName); 
	///             }
	///         } 
	///     } 
	/// }
	/// </code> 
	/// </example>
	/// <nomodifiable></nomodifiable>

	[TypedInstanceClass ("SQL", 100)]
	public abstract class BaseRepAtomSqlCmd: StudioTypedRowsetTreeBase
	{
		public BaseRepAtomSqlCmd (IntPtr pobj): base (pobj){}

		#region helpers members
		/// <summary>
		/// Return an instance of RepAtomSqlCmd object according to the parameters
		/// </summary>
		/// <param name="app">An application</param>
		/// <returns> Instance of <c>RepAtomSqlCmd</c> created</returns>
		public static RepAtomSqlCmd Create ( Application app)
		{
			// The as cast yields null if the factory builds a type for SQL that is not a
			// RepAtomSqlCmd.
			return (app.RowsetTreeDefs["SQL"].RowsetTrees.Add () as RepAtomSqlCmd);
		}
		/// <summary>
		/// Return an instance of RepAtomSqlCmd object according to the parameters
		/// </summary>
		/// <param name="app">An application</param>
		/// <param name="type">The class type (must derived from RepAtomSqlCmd)/></param>
		/// <returns> Instance of <c>RepAtomSqlCmd</c> created</returns>
		protected static RepAtomSqlCmd Create ( Application app, Type type)
		{
			// Temporarily maps the SQL definition to the given type so that Add builds an instance
			// of it.
			RowsetTree	tree;
			RowsetTreeDef def = app.RowsetTreeDefs["SQL"];

			TypedInstanceFactory factory = app.GetObjFactory (typeof(RowsetTree)) as TypedInstanceFactory;
			
			Type old = factory.GetTypeAssociateWithRowsetTreeDef (def);
			
			factory.AddRowsetTreeDef (def, type);

			try
			{
				tree = def.RowsetTrees.Add ();
			}
			finally
			{
				// Restored in finally so that a failed Add cannot leave the factory mapped to the
				// temporary type.
				factory.AddRowsetTreeDef (def, old);
			}

			return (tree as RepAtomSqlCmd);
		}

		#endregion
		#region Rowsets
		/// <summary>
		/// Retrieve the rowset handling the SQL parameters
		/// </summary>
		public RCAtomSqlCmd rsAtomSqlCmd
		{
			// Null when the root rowset is not an RCAtomSqlCmd.
			get { return this.RootRowset as RCAtomSqlCmd; }
		}
		#endregion
	}
}
