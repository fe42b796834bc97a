using System;

using DalteRia;

using Internal = misavia.Internal;

namespace misavia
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
    [TypedInstanceClass ("MESSAGE", 200)]
    public class RepAtomMessage: Internal.BaseRepAtomMessage 
    {
        public RepAtomMessage(IntPtr pobj): base (pobj){ }

        #region rowsets
        /// <summary>
        /// Retrieve the rowset handling the message
        /// </summary>
        public new RCAtomMessage rsAtomMessage
        {
            // Hides the base property with identical behaviour.
            get { return this.RootRowset as RCAtomMessage; }
        }
        /// <summary>
        /// Retrieve the rowset handling the message translation (label  is displayed in a language)
        /// </summary>
        public new RCAtomMessageLanguage rsAtomMessageLanguage
        {
            get { return GetCurrentRowset(RowsetTreeDef.FindNode("APPSTRLANG")) as RCAtomMessageLanguage; }
        }
        #endregion

        #region utility static members
        /// <summary>
        /// Determines whether an atom defined.
        /// </summary>
        /// <param name="app">An app.</param>
        /// <param name="strAtom">The atom to test.</param>
        /// <param name="eLangCode">The language code.</param>
        /// <param name="strAnsChoice">The ans choice (in case atom defined).</param>
        /// <returns></returns>
        public static bool IsAtomDefined(Application app,string strAtom , LanguageCode eLangCode, out string strAnsChoice) 
        {
            bool bRet = false;
            string curCmd = null;
            SqlCommand sCmd = null;

            // Set before any query runs so the out value is empty whenever no row is found.
            strAnsChoice = string.Empty;

            curCmd = app.GetAtomText("GET_CHOICE_LIST", AtomType.SqlQuery);

            sCmd = app.DataConnection.SqlCommands.Open(curCmd, SqlOptimization.GROWS);

            SqlCursor result;

            using (sCmd)
            {
                sCmd.SetParameterValue("SATOMNAME", strAtom);
                // The language is passed as the numeric value of the enum.
                sCmd.SetParameterValue("ILang", ((int)eLangCode).ToString(), FieldType.Numeric);
                // A non-zero result aborts with the connection's own error text.
                if (sCmd.Execute(out result) != 0)
                {
                    throw new Exception(app.DataConnection.ErrorMessage);
                }
                using (result)
                {
                    // Only the first row is read. Its first column becomes the answer choice, and
                    // finding a row is what makes the atom count as defined.
                    if (result.Next() == ErrorCode.NoError)
                {
                        strAnsChoice = result.GetColumnValue(0);
                    bRet = true; ;
                }
            }
            }

            return bRet;
        }
        #endregion
        #region Integrity
        /// <summary>
        /// Validates integrity referenced
        /// </summary>
        /// <returns>Return true if the message is refrenced</returns>
        private bool ManageMessageIntegrity()
        {
            RCAtomMessage rs = this.rsAtomMessage;
            
            FieldDef fldMsgName = rs.fldSTRNAME.FieldDef;
            FieldDef fldSysName = rs.fldAPPSYSTNAME.FieldDef;
            FieldDef fldSecName = rs.fldSECTFULLPATH.FieldDef;

            using (frmIntegrityMessage dlg = new frmIntegrityMessage( this.Application, fldMsgName.Value))
            {
                // Searches SYSTQUESTTXT rows whose APPSYSTNAME and ANSCHOICE equal this message's
                // system and name, listing section, question and language for each hit.
                return dlg.IsRefencedBy(rs, "SYSTQUESTTXT", new string[] { "APPSYSTNAME", "ANSCHOICE" }, new FieldDef[] { fldSysName, fldMsgName }, new string[] { "SECTFULLPATH", "QUNAME", "LANGUE" }, this.Application.GetAtomText("txtIntegrityMessage", AtomType.Language), this.Application.GetAtomText("txtIntegrityMessageUsedByFields", AtomType.Language));
            }                                                                                                                                                                                                         
        }
        #endregion

        /// <summary>
        /// Validates <c>RepAtomMessage</c> can be deleted : before deleting this <c>RepAtomMessage</c>, users has to be asked to confirm its deletation and then verify that this <c>RepAtomMessage</c> is not referenced by elsewhere. This method performs this job.
        /// </summary>
        public override bool ValidateBeforeDelete()
        {
            // The result is passed through unchanged from the integrity dialog.
            return ManageMessageIntegrity();
        }

        public override bool ValidateBeforeSave()
        {
            ErrValidationInfos.Clear();
            // Earlier errors are cleared, then the translation lines are validated.
            return ValidateLangInfo();
        }
        /// <summary>
        /// Finds the atom in the app system, in its parents...
        /// </summary>
        /// <param name="app">An app.</param>
        /// <param name="strCurrentAppSystName">Name of the current app system.</param>
        /// <param name="strCurrentSectFullPath">The current section full path.</param>
        /// <param name="strCurrentModName">Name of the current module.</param>
        /// <param name="strAtomName">The atom to test name.</param>
        /// <param name="eAtomType">Atom type.</param>
        /// <param name="strRealAppSystName">True app system name .</param>
        /// <param name="strRealSectFullPath">True section full path .</param>
        /// <param name="strRealModName">True section.</param>
        /// <returns></returns>
        public static bool FindAtom(Application app,
                                    string strCurrentAppSystName,
                                    string strCurrentSectFullPath,
                                    string strCurrentModName,
                                    string strAtomName,
                                    AtomType eAtomType,
                                    out string strRealAppSystName,
                                    out string strRealSectFullPath,
                                    out string strRealModName)
        {

            // The atom name has its quotes doubled and the type is written as its integer value.
            // For a name A'B of type 2 the clause is " AND APPSTR.STRNAME = 'A''B' AND
            // APPSTR.STRTYPE='2' ".
            return SCUtil.FindComponent(app, strCurrentAppSystName,
                                            strCurrentSectFullPath,
                                            strCurrentModName,
                                            string.Format(" AND APPSTR.STRNAME = '{0}' AND APPSTR.STRTYPE='{1}' ",(strAtomName ?? string.Empty).Replace("'", "''") ,(int)eAtomType),
                                            "APPSTR", 
                                            out strRealAppSystName,
                                            out strRealSectFullPath,
                                            out strRealModName);
        }
    }
}
