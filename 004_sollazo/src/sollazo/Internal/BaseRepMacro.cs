/*
 * Wraps the Macro rowset tree definition, with a Macro root node and MacroLang and MacroParameter
 * nodes. The static members look up the definition and its three nodes, and Create(app, type)
 * swaps the factory's type mapping for one creation. The instance properties give the root rowset
 * as RCMacro and the current rowset of each child node. Each child node is looked up by name on
 * every access, so the result is whatever the tree reports as current at the time of the call.
 */
using System;
using DalteRia ;

namespace sollazo.Internal
{
    [ DalteRia.TypedInstanceClassAttribute ( "Macro" , 100 ) ]
    public abstract class BaseRepMacro : sollazo.BusinessObjets.StudioTypedRowsetTreeBase
    {
        public BaseRepMacro ( System.IntPtr pobj ) : base ( pobj )
        {
        }

        public static DalteRia.RowsetTreeDef GetDefinition ( DalteRia.Application app )
        {
            return ( DalteRia.RowsetTreeDef ) app.RowsetTreeDefs [ "Macro" ] ;
        }

        public static RepMacro Create ( DalteRia.Application app )
        {
            return app.RowsetTreeDefs [ "Macro" ].RowsetTrees.Create ( ) as RepMacro ;
        }

  		/// <summary>
  		/// The prior type is restored in finally even if creation throws. The result is null if
  		/// type does not derive from RepMacro.
  		/// </summary>
  		protected static RepMacro Create( DalteRia.Application app , System.Type type )
		{
            DalteRia.RowsetTree l_rowsetTree ;
          
            DalteRia.RowsetTreeDef l_rowsetTreeDef = ( DalteRia.RowsetTreeDef ) app.RowsetTreeDefs [ "Macro" ] ;
            System.Type l_currentType ;

            DalteRia.TypedInstanceFactory l_currentFactory = ( app.GetObjFactory ( typeof ( DalteRia.RowsetTree ) ) as DalteRia.TypedInstanceFactory );
            l_currentType = l_currentFactory.GetTypeAssociateWithRowsetTreeDef ( l_rowsetTreeDef ) ;
            l_currentFactory.AddRowsetTreeDef ( l_rowsetTreeDef , type ) ;

            try
            {
                l_rowsetTree = l_rowsetTreeDef.RowsetTrees.Create ( ) ;
            }
            finally                
            {
                l_currentFactory.AddRowsetTreeDef ( l_rowsetTreeDef , l_currentType ) ;
            }

            return l_rowsetTree as RepMacro ;
        }

        /// <summary>
        /// Each node lookup returns null when the Macro definition itself is missing; otherwise
        /// FindNode's result for the name is passed through unchanged.
        /// </summary>
        public static DalteRia.RowsetTreeDefNode GetMacroNodeDefinition ( DalteRia.Application app )
        {
            DalteRia.RowsetTreeDef def = GetDefinition ( app ) ;
            return def == null ? null : def.FindNode ( "Macro" ) ;
        }

        public RCMacro rsMacro
        {
            get
            {
                return this.RootRowset as RCMacro ;
            }
        }

        public static DalteRia.RowsetTreeDefNode GetMacroLangNodeDefinition ( DalteRia.Application app )
        {
            DalteRia.RowsetTreeDef def = GetDefinition ( app ) ;
            return def == null ? null : def.FindNode ( "MacroLang" ) ;
        }

        public RCMacroLang rsMacroLang
        {
            get
            {
                // The node is found through this instance's own RowsetTreeDef rather than the
                // static lookups, so no Application argument is needed.
                return this.GetCurrentRowset ( this.RowsetTreeDef.FindNode ( "MacroLang" ) ) as RCMacroLang ;
            }
        }

        public static DalteRia.RowsetTreeDefNode GetMacroParameterNodeDefinition ( DalteRia.Application app )
        {
            DalteRia.RowsetTreeDef def = GetDefinition ( app ) ;
            return def == null ? null : def.FindNode ( "MacroParameter" ) ;
        }

        public RCMacroParameter rsMacroParameter
        {
            get
            {
                return this.GetCurrentRowset ( this.RowsetTreeDef.FindNode ( "MacroParameter" ) ) as RCMacroParameter ;
            }
        }
    }
}
