#region Using directives

using System;

using DalteRia;

using misavia.BusinessObjets;

#endregion

namespace misavia.Internal
{
	/// <summary>
	/// Represent an action/es menu and article/s
	/// </summary>
	/// <remarks><b>Primary Key : </b> <br/><b>[1] APPSYSTNAME</b>, string : <b>[2] ACTIONNAME</b>, string <br/><b>Foreign Key : </b> <br/><b>[1] APPSYSTNAME</b>, string : <b>[2] SECTFULLPATH</b>, string : <b>[3] MODNAME</b>, string
	/// </remarks>
	/// <example>
	/// The following code show you how to retrieve an Action :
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
	///             string sPK = "00" + "#" + "ACT0340";
	///             
	///             RepAction act = (RepAction)(app.RepositoryConnector.GetByPrimaryKey(sPK, true));
	///
	///             if (act != null)
	///             {
	///                 Console.WriteLine("Name : " + act.ActionName);
	///                 Console.WriteLine("Description : " + act.Description);
	///                 Console.WriteLine("Module : " + act.ModName); 
	///             }
	///         } 
	///     } 
	/// }
	/// </code> 
	/// </example>
	/// <nomodifiable></nomodifiable>
	[TypedInstanceClass ("ACTION", 100)]
	public abstract class BaseRepAction : StudioTypedRowsetTreeBase
	{
		public BaseRepAction(IntPtr pobj) : base(pobj)
		{
		}

		#region Helper method

		/// <summary>
		/// Return an instance of RepAction object according to the parameters
		/// </summary>
		/// <param name="app">An application</param>
		/// <returns> Instance of <c>RepAction</c> created</returns>
		public static RepAction Create(Application app)
		{
			// The as cast yields null if the factory builds a type for ACTION that is not a
			// RepAction.
			return (app.RowsetTreeDefs["ACTION"].RowsetTrees.Add() as RepAction);
		}
		/// <summary>
		/// Return an instance of RepAction object according to the parameters
		/// </summary>
		/// <param name="app">An application</param>
		/// <param name="type">The class type (must derived from RepAction)/></param>
		/// <returns> Instance of <c>RepAction</c> created</returns>
		protected static RepAction Create(Application app, Type type)
		{
			// Temporarily maps the ACTION definition to the given type so that Add builds an
			// instance of it. The finally block restores the previous mapping even if Add throws.
			RowsetTree	tree;
			RowsetTreeDef def = app.RowsetTreeDefs["ACTION"];

			TypedInstanceFactory	factory = app.GetObjFactory (typeof(RowsetTree)) as TypedInstanceFactory;
			
			Type old = factory.GetTypeAssociateWithRowsetTreeDef (def);
			
			factory.AddRowsetTreeDef (def, type);

			try
			{
				tree = def.RowsetTrees.Add();
			}
			finally
			{
				// Restored in finally so that a failure cannot leave later Create calls building
				// the wrong type.
				factory.AddRowsetTreeDef (def, old);
			}

			return (tree as RepAction);
		}
		#endregion

		#region Rowsets

		/// <summary>
		/// Retrieve the rowset handling the action
		/// </summary>
		public RCAction rsAction
		{
			// Null when the root rowset is not an RCAction.
			get {return this.RootRowset as RCAction;}
		}
        /// <summary>
        /// Retrieve the rowset handling the action's language version 
        /// </summary>
        public RCActionLanguage rsActionLanguage
        {
           // Null when the current rowset of the SYSTACTIONTXT node is not an RCActionLanguage.
           get {return GetCurrentRowset(RowsetTreeDef.FindNode("SYSTACTIONTXT")) as RCActionLanguage;}
        }
		#endregion
	}
}
