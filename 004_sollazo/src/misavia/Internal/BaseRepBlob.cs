#region Using directives

using System;

using DalteRia;

using misavia.BusinessObjets;

#endregion

namespace misavia.Internal
{
    /// <summary>
    /// Represent an Blob object
    /// </summary>
    /// <remarks><b>Primary Key : </b> <br/><b>[1] APPSYSTNAME</b>, string : <b>[2] BLOBNAME</b>, string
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
    [TypedInstanceClass ("BLOB", 100)]
	public abstract class BaseRepBlob: StudioTypedRowsetTreeBase 
	{
		public BaseRepBlob(IntPtr pobj): base (pobj){}

		#region helper method
		/// <summary>
		/// Return an instance of RepBlob object according to the parameters
		/// </summary>
		/// <param name="app">An application</param>
		/// <returns> Instance of <c>RepBlob</c> created</returns>
		public static RepBlob Create(Application app)
		{
			// The as cast yields null if the factory builds a type for BLOB that is not a RepBlob.
			return (app.RowsetTreeDefs["BLOB"].RowsetTrees.Add () as RepBlob);
		}
		/// <summary>
		/// Return an instance of RepBlob object according to the parameters
		/// </summary>
		/// <param name="app">An application</param>
		/// <param name="type">The class type (must derived from RepBlob)/></param>
		/// <returns> Instance of <c>RepBlob</c> created</returns>
		protected static RepBlob Create(Application app, Type type)
		{
			// Temporarily maps the BLOB definition to the given type so that Add builds an
			// instance of it.
			RowsetTree	tree;
			RowsetTreeDef def = app.RowsetTreeDefs["BLOB"];

			TypedInstanceFactory	factory = app.GetObjFactory (typeof(RowsetTree)) as TypedInstanceFactory;
			
			Type old = factory.GetTypeAssociateWithRowsetTreeDef (def);
			
			factory.AddRowsetTreeDef (def, type);

			try
			{
				tree = def.RowsetTrees.Add();
			}
			finally
			{
				// Restored in finally so that a failed Add cannot leave the factory mapped to the
				// temporary type.
				factory.AddRowsetTreeDef (def, old);
			}

			return (tree as RepBlob);
		}
		#endregion

		#region Rowsets
		/// <summary>
		/// Retrieve the rowset handling the action
		/// </summary>
		public RCBlob rsBlob
		{
			// Null when the root rowset is not an RCBlob.
			get {return this.RootRowset as RCBlob;}
		}
		/// <summary>
		/// Null when the current rowset of the AppBlobDesc node is not an RCAppBlobDesc.
		/// </summary>
		public RCAppBlobDesc rsAppBlobDesc
		{
			get {return GetCurrentRowset (RowsetTreeDef.FindNode ("AppBlobDesc"))as RCAppBlobDesc;}
		}
		/// <summary>
		/// Null when the current rowset of the BlobData node is not an RCBlobData.
		/// </summary>
		public RCBlobData rsBlobData
		{
			get {return GetCurrentRowset (RowsetTreeDef.FindNode ("BlobData"))as RCBlobData;}
		}
		#endregion
	}
}
