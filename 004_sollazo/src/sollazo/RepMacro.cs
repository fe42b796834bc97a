/*
 * Adds macro validation to the Macro rowset tree. Saving first runs ValidateLangInfo. It then
 * selects each MacroLang line and checks the parameter rows: modified or inserted lines must
 * validate, and undeleted lines must have distinct QUNAME values. Each check stops at the first
 * bad line and leaves it selected. Deletion is never refused here.
 */
using DalteRia ;

namespace sollazo
{
    /// <summary>
    /// Macros are used to extend misaVia.
    /// They are stored into the framework database in three tables:
    /// MACRO,MACROLANG,MACROPARAMETER
    /// </summary>
    [ DalteRia.TypedInstanceClassAttribute ( "Macro" , 200 ) ]
    public class RepMacro : sollazo.Internal.BaseRepMacro
    {
        public RepMacro ( System.IntPtr pobj )
            : base ( pobj )
        {
        }

        public enum MacroTypeE
        {
            /// <summary>
            /// Values run from 0 to 5 and then jump to 7; no member has the value 6.
            /// </summary>
            Empty = 0,
            SelectionComplex,
            Modification,
            Destruction,
            Interrogation,
            SelectionSimple,
            Insertion = 7
        }	

        /// <summary>
        /// Useful to be able to call in macro design...
        /// </summary>
        public void InitSqlCmds ( )
        {
            this.RowsetTreeDef.FindNode ( "MacroParameter" ).SetSelectSqlOrderBy ( "ORDER BY QUINDEX" ) ;
        }

        public override bool ValidateBeforeDelete ( )
        {
            return true ;
        }

        private bool EnsureUniqueFieldNames ( )
        {
            System.Collections.Hashtable l_unquenames = new System.Collections.Hashtable ( ) ;
            string l_name ;
            string l_error ;
            bool l_ret = true ;

            // Only undeleted lines count: i indexes undeleted lines, and LineFromUndelLine maps it
            // to a real line. The Hashtable compares string keys case-sensitively, so names
            // differing only in case pass. Example: names P1, P2, P1 fail at the third undeleted
            // line, whose real line is then selected.
            int l_linenbr = this.rsMacroParameter.UndelLineCount ;
            int l_line ;

            for ( int i = 0 ; i < l_linenbr ; ++ i )
            {
                l_line = this.rsMacroParameter.LineFromUndelLine ( i ) ;

                l_name = this.rsMacroParameter.fldQUNAME.GetValue ( l_line , true ) ;
                if ( l_unquenames.Contains ( l_name ) )
                {
                    // The ERR_FIELD_USED text is formatted with the duplicate name as argument 0.
                    l_error = this.Application.GetAtomText ( "ERR_FIELD_USED" , DalteRia.AtomType.ErrorMessage ) ;
                    l_error = string.Format ( l_error , l_name ) ;
                   
                    this.Application.Errors.Add ( 
                        0 ,
                        DalteRia.ErrorLevel.EL_VALIDATION_ERROR ,
                        l_error ,
                        this.RowsetTreeDef.Name ) ;

                    this.rsMacroParameter.SelectLine ( l_line , false , true ) ;
                    l_ret = false ;
                    break ;
                }                    
                    
                l_unquenames.Add ( l_name , null) ;
            }

            return l_ret ;
        }

        private bool ValidateParameters ( )
        {
            bool l_ret = true ;
            // Unlike the name check, this scans every line, including deleted ones, but validates
            // only modified or inserted lines. Each is selected first because ValidActiveLine
            // checks the active line.
            int l_linenbr = this.rsMacroParameter.LineCount ;

            DalteRia.LineState l_state ;

            for ( int l_line = 0 ; l_line < l_linenbr ; ++ l_line )
            {
                l_state = this.rsMacroParameter.ThisLineState ( l_line ) ;
                if ( l_state == DalteRia.LineState.LS_Modified || l_state == DalteRia.LineState.LineState_Insert )
                {
                    this.rsMacroParameter.SelectLine ( l_line ) ;
                    if ( this.rsMacroParameter.ValidActiveLine ( ) != 0 )
                    {
                        l_ret = false ;
                        break ;
                    }
                }
            }

               return l_ret ;      
        }

        public override bool ValidateBeforeSave ( )
        {

            // Parameters are checked only once ValidateLangInfo passes.
            bool l_ret = this.ValidateLangInfo ( ) ;

            if ( l_ret )
            {
                this.rsMacroLang.SaveLinePos ( ) ;

                for ( int i = 0 ; i < this.rsMacroLang.LineCount && l_ret != false ; i ++ )
                {
                    // Each language line is selected in turn before both parameter checks run, and
                    // the loop ends at the first failure.
                    this.rsMacroLang.SelectLine ( i , true , true ) ;
                    l_ret = this.ValidateParameters ( ) ;

                    if ( l_ret )
                    {
                        l_ret = this.EnsureUniqueFieldNames ( ) ;
                    }
                }

                // The saved position is restored only on success, so a failed save leaves the
                // language line and parameter line it stopped on selected.
                if ( l_ret )
                {
                    this.rsMacroLang.RestoreLinePos ( true ) ;
                }
            }
				
            return l_ret ;
        }
    }
}
