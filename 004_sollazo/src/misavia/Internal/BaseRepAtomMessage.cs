#region Using directives

using System;

using DalteRia;

using misavia.BusinessObjets;

#endregion

namespace misavia.Internal
{
    /// <summary>
    /// Represent an app message, i.g. an application message (string / atom).
    /// </summary>
    /// <remarks><b>Primary Key : </b> <br/><b>[1] APPSYSTNAME</b>, string : <b>[2] STRNAME</b>, string <br/><b>Foreign Key : </b> <br/><b>[1] APPSYSTNAME</b>, string : <b>[2] SECTFULLPATH</b>, string : <b>[3] MODNAME</b>, string
    /// </remarks>
    /// <example>
    /// The following code show you how to retrieve an Atom :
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
    ///		    {
    ///             string sPK = "00" + "#" + "MES00000";
    ///             
    ///             RepAtomMessage atom = (RepAtomMessage)(app.RepositoryConnector.GetByPrimaryKey(sPK, true));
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
    [TypedInstanceClass("MESSAGE", 100)]
    public abstract class BaseRepAtomMessage : StudioTypedRowsetTreeBase
    {
        public BaseRepAtomMessage(IntPtr pobj)
            : base(pobj)
        {
        }

        #region helpers members
        /// <summary>
        /// Return an instance of RepAtomMessage object according to the parameters
        /// </summary>
        /// <param name="app">An application</param>
        /// <returns> Instance of <c>RepAtomMessage</c> created</returns>
        public static RepAtomMessage Create(Application app)
        {
            // The as cast yields null if the factory builds a type for MESSAGE that is not a
            // RepAtomMessage.
            return (app.RowsetTreeDefs["MESSAGE"].RowsetTrees.Add() as RepAtomMessage);
        }
        /// <summary>
        /// Return an instance of RepAtomMessage object according to the parameters
        /// </summary>
        /// <param name="app">An application</param>
        /// <param name="type">The class type (must derived from RepAtomMessage)/></param>
        /// <returns> Instance of <c>RepAtomMessage</c> created</returns>
        protected static RepAtomMessage Create(Application app, Type type)
        {
            // Temporarily maps the MESSAGE definition to the given type so that Add builds an
            // instance of it.
            RowsetTree tree;

            RowsetTreeDef def = app.RowsetTreeDefs["MESSAGE"];

            TypedInstanceFactory factory = app.GetObjFactory(typeof(RowsetTree)) as TypedInstanceFactory;

            Type old = factory.GetTypeAssociateWithRowsetTreeDef(def);

            factory.AddRowsetTreeDef(def, type);

            try
            {
                tree = def.RowsetTrees.Add();
            }
            finally
            {
                // Restored in finally so that a failed Add cannot leave the factory mapped to the
                // temporary type.
                factory.AddRowsetTreeDef(def, old);
            }

            return (tree as RepAtomMessage);
        }
        #endregion
        #region Rowsets

        /// <summary>
        /// Retrieve the rowset handling the message.
        /// </summary>
        public RCAtomMessage rsAtomMessage
        {
            // Null when the root rowset is not an RCAtomMessage.
            get { return this.RootRowset as RCAtomMessage; }
        }
        /// <summary>
        /// Retrieve the rowset handling the message translation (label  is displayed in a language)
        /// </summary>
        public RCAtomMessageLanguage rsAtomMessageLanguage
        {
            // Null when the current rowset of the APPSTRLANG node is not an RCAtomMessageLanguage.
            get { return GetCurrentRowset(RowsetTreeDef.FindNode("APPSTRLANG")) as RCAtomMessageLanguage; }
        }
            
        #endregion
    }
}
