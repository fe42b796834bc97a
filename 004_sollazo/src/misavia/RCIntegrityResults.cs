using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using DalteRia;
using misavia.Internal;
using misavia.IntegrityTool;

// When CS_NOCODE is defined (during the code generation), ignore this file

// The typed card prevents direct access to the rowset, nevertheless this cannot prevent a conversion
// of the associated typed card instance to another type. When this occurs, it is still possible to
// manipulate the rowset in a non type-safe manner (like traditional rowset). It is always better
// to restains card instances as input to this class.

namespace misavia
{
#if !CS_NOCODE
	/// <summary>Typed datacard corresponding to the "IntegrityResults" rowset card.</summary>
	/// <remarks>
	/// <para>
	/// This class extends the basic Rowset and provided direct access
	/// to the following Fields:
	/// <list type="bullet">
	///		<item>fldIntegrityErrorNumber</item>
	///		<item>fldIntegrityErrorID</item>
	///		<item>fldIntegritySeverity</item>
	///		<item>fldIntegrityComponent</item>
	///		<item>fldIntegrityCategory</item>
	///		<item>fldIntegrityPK</item>
	///		<item>fldIntegrityParams</item>
	///		<item>fldIntegrityMessage</item>
	///		<item>fldIntegrityLocation</item>
	///		<item>fldIntegrityResolution</item>
	///		<item>fldIntegrityComponentName</item>
	/// </list>
	/// </para>
	/// </remarks>
	[TypedInstanceClassAttribute("IntegrityResults", 200)]
    public class RCIntegrityResults : BaseRCIntegrityResults
	{
        private const char SEPARATOR = ',';

        public class UserLineSelectedArgs : EventArgs
        {
            private int m_iUserLineSelected;

            public UserLineSelectedArgs(int iIndexLine)
            {
                m_iUserLineSelected = iIndexLine;
            }

            public int UserLineSelected
            {
                get { return m_iUserLineSelected; }
            }
        }

        public delegate void UserLineSelectedHandler(object sender, UserLineSelectedArgs e);
        
        public event UserLineSelectedHandler UserLineSelected ;

        // When the user selected the Next error button and all errors are
        // fixed, the window should automatically close!
        // To do that, we need to know if the error displayed is the last one.
        // To be able to retrieve the position of the last error later, we save it
        // in a buffer when the user selected the Next error button.
        private string m_strErrorNbrSaved;

        // Used to get the long description of the atom rowsets
        private ChoiceList m_chLstAtomType;

        // To have easy access to the message and to the error component of each error,
        // we load them in a global Array of IntegrityError.
        private IntegrityCheckEngine.IntegrityError[] m_arrErrors;

        // To have access to the resolution guide, we load it in a Dictionary of SolutionGuide
        private Dictionary<IntegrityCheckEngine.IntegrityErrorIdE, string> m_dictSolutions;

        private string m_strAtomDictName;

        private bool m_bUserSelEventActivate;

        public RCIntegrityResults(IntPtr pobj)
            : base(pobj)
        {
            m_bUserSelEventActivate = true;
            m_strErrorNbrSaved = string.Empty;
            m_strAtomDictName = string.Empty;
            // Create a choicelist
            m_chLstAtomType = this.Application.CreateChoiceList(ChoiceType.Enumeration, Application.GetAtomText("chLstAtom", AtomType.Rowsets));
            m_arrErrors = IntegrityCheckEngine.BuildErrorList(Application.GetAtomText("IntegrityErrorList", AtomType.AppDataDictionary) );
            m_dictSolutions = new Dictionary<IntegrityCheckEngine.IntegrityErrorIdE, string>();
        }

        protected override void Dispose(bool bDispose)
        {
            if (bDispose)
            {
                if (m_chLstAtomType != null) { m_chLstAtomType.Dispose(); m_chLstAtomType = null; }
            }

            base.Dispose(bDispose);
        }

        /// <summary>Gets the system name associated with the first line (without opening the rowset).</summary>
        public string SystemName
        {
            get
            {
                string[] arrParams;
                string strSystemName = string.Empty;

                if (LineCount > 0)
                {
                    arrParams = GetArrayPK(0);
                    strSystemName = arrParams[0];
                }

                return strSystemName;
            }
        }

        // Property to get and set the atom which references the dictionary of the resolution guide
        public string DictionaryAtomName
        {
            get { return m_strAtomDictName; }
            set
            {
                LoadResolutionGuide(value);
            }
        }

        // Property to get the unique occurrence for the currentLine
        public string UniqueOccurrence
        {
            get
            {
                return GetUniqueOccurrence(CurrentLine);
            }
        }

        // Property to get the message for the currentLine
        public string ErrorMessage
        {
            get
            {
                return GetErrorMessage(CurrentLine, false);
            }
        }

        public bool UserSelectedEventActivation
        {
            get { return m_bUserSelEventActivate; }
            set { m_bUserSelEventActivate = value; }
        }

        // Property to check if the current error is editable or not
        public bool IsEditable
        {
            get{ return m_arrErrors[fldIntegrityErrorID.ValueAsInt].Editable; }
        }

        /// <summary>Creates and returns a typed instance of the rowset.</summary>
        /// <remarks>See DalteRia.Rowsets.Create for details.</remarks>
        /// <param name="app">The ReportPro Application object that will own the card.</param>
        /// <param name="bFlag">Defines some mutually exclusive creation behavior.</param>
        public static new RCIntegrityResults Create(DalteRia.Application app, DalteRia.RowsetFlag bFlag)
        {
            return app.RowsetDefs["IntegrityResults"].Rowsets.Create(DalteRia.RowsetType.Exception, bFlag) as RCIntegrityResults;
        }

        #region move cursor to line
        /// <summary>
        /// Select the first error
        /// </summary>
        /// <returns>
        /// Return -1, if there are no errors
        /// Return 0, if the first result row is selected
        /// </returns>
        public int SelectFirstResult()
        {
            int iRetVal = -1;

            if (LineCount != 0)
            {
                iRetVal = this.SelectLine(0);
            }

            return iRetVal;
        }

        /// <summary>
        /// Select the last error 
        /// </summary>
        /// <returns>
        /// Return -1, if there are no errors
        /// Return RowsPos, if the last result row is selected
        /// </returns>
        public int SelectLastResult()
        {
            int iRetVal = -1;

            if (LineCount != 0)
            {
                iRetVal = this.SelectLine(LineCount - 1);
            }

            return iRetVal;
        }
                
        /// <summary>
        /// Used to raise the UserSelectLine !
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnUserLineSelected(UserLineSelectedArgs e)
        {
            if (m_bUserSelEventActivate)
            {
                if (UserLineSelected != null)
                    UserLineSelected(this, e);
            }
        }

        /// <summary>
        /// Move one error back
        /// </summary>
        /// <returns>
        /// Return -1, if there are no errors
        /// Return 1, if there are only one error or if the first error is selected
        /// In other case, the RowsPos is return
        /// </returns>
        public override int PreviousLine()
        {
            int iRetVal = base.PreviousLine();
            OnUserLineSelected(new UserLineSelectedArgs(CurrentLine));
            return iRetVal;
        }

        /// <summary>
        /// Select the next error
        /// </summary>
        /// <returns>
        /// Return -1, if there are no errors
        /// Return 1, if there are only one error or if the las error is selected
        /// In other case, the RowsPos is return
        /// </returns>
        public override int NextLine()
        {
            int iRetVal = base.NextLine();
            OnUserLineSelected(new UserLineSelectedArgs(CurrentLine));
            return iRetVal;
        }

        /// <summary>
        /// Move to a specified line.
        /// </summary>
        /// <returns>
        /// Returns the new record line (greater or equal to zero) if successful or a negative ReportPP error value.
        /// Returns -1, if there are no errors
        /// </returns>
        public override int SelectLine(int iLinePos)
        {
            int iRetVal = base.SelectLine(iLinePos);

            OnUserLineSelected(new UserLineSelectedArgs(iLinePos));
            return iRetVal;
        }

        /// <summary>
        /// Move to a specified line.
        /// </summary>
        /// <returns>
        /// Returns the new record line (greater or equal to zero) if successful or a negative ReportPP error value.
        /// </returns>
        public override int SelectLine(int iLinePos, bool bSelectChild, bool bDisplayLine)
        {
            int iRetVal = base.SelectLine(iLinePos, bSelectChild, bDisplayLine);

            OnUserLineSelected(new UserLineSelectedArgs(iLinePos));

            return iRetVal;
        }

        /// <summary>
        /// Delete the error at the line postion.
        /// </summary>
        /// <returns>
        /// Returns -1 if there is no error to deleted
        /// Returns the new CurrentLine if the delete has been successfull, if the last error is deleted return -1
        /// Otherwise, return a negative value
        /// Returns -1, if there are no errors
        /// </returns>
        public int DeleteLineAt(int iLinePos)
        {
            base.SelectLine(iLinePos, false, false);
            return this.DeleteLine();
        }
        #endregion

        /// <summary>
        /// Save the error position for future retrieval
        /// </summary>
        /// <returns>
        /// return false if no positionned line
        /// </returns>
        public bool SaveErrorPosition()
        {
            bool br = false;
            if (LineCount != 0)
            {
                m_strErrorNbrSaved = fldIntegrityErrorNumber.Value;
                br = true;
            }

            return br;
        }

        /// <summary>
        /// Retrieve the error position
        /// </summary>
        /// <returns>
        /// return false if no error position has been saved
        /// </returns>
        public bool RetrieveErrorPosition()
        {
            bool br = false;

            if (LineCount != 0)
            {
                if (m_strErrorNbrSaved != string.Empty)
                {
                    string[] arrParams = { fldIntegrityErrorNumber.FieldDef.Name, m_strErrorNbrSaved};
                    if (FindValue(false, arrParams) == 0)
                    {
                        OnUserLineSelected(new UserLineSelectedArgs(CurrentLine));
                        br = true;
                    }
                }
            }

            return br;
        }
	
        /// <summary>
        /// Is used to Add a new error in the results/TODO list 
        /// </summary>
        /// <param name="iErrorNb">
        /// unique number of the error, used to keep the chronological order
        /// </param>
        /// <param name="eErrorID">
        /// Error ID, from the IntegrityCheckEngine.IntegrityErrorIdE enum
        /// </param>
        /// <param name="eSeverity">
        /// Severity of the error, from the IntegrityCheckEngine.SeverityE enum
        /// </param>
        /// <param name="eComponent">
        /// Component of the error, form the IntegrityCheckEngine.IntegrityComponentTypeE enum
        /// </param>
        /// <param name="eCategory">
        /// Categorie of the error, from the IntegrityCheckEngine.CategoryE enum
        /// </param>
        /// <param name="arrPK">
        /// composite primary key of the error, use this to add a list of keys like {"MySysName", "MySectName", ... , "MyError"}
        /// </param>
        /// <param name="arrParams">
        /// Parameters of the error, use this to add a list of optional parameters like {"Param1","Param2", ... , "ParamN"}
        /// </param>
        /// <param name="strErrorMessage">
        /// Error message, if this parameter is precised, the formater of error won't be used
        /// </param>
        public void AddError(int iErrorNb, IntegrityCheckEngine.IntegrityErrorIdE eErrorID, IntegrityCheckEngine.SeverityE eSeverity,
                                            IntegrityCheckEngine.IntegrityComponentTypeE eComponent, IntegrityCheckEngine.CategoryE eCategory, string[] arrPK,
                                            string[] arrParams, string strErrorMessage)
        {
            AddBlankLine();
            fldIntegrityErrorNumber.ValueAsInt = iErrorNb;
            fldIntegrityErrorID.ValueAsInt = (int)eErrorID;
            fldIntegritySeverity.ValueAsInt = (int)eSeverity;
            fldIntegrityComponent.ValueAsInt = (int)eComponent;
            fldIntegrityCategory.ValueAsInt = (int)eCategory;
            fldIntegrityPK.Value = (arrPK == null) ? string.Empty : string.Join(SEPARATOR.ToString(), arrPK);
            fldIntegrityParams.Value = (arrParams == null) ? string.Empty : string.Join(SEPARATOR.ToString(), arrParams);
            fldIntegrityMessage.Value = strErrorMessage;
            fldIntegrityLocation.Value = GetErrorLocation(CurrentLine, false);
            fldIntegrityComponentName.Value = (arrPK == null) ? string.Empty : arrPK[arrPK.Length - 1];
            LineState = LineState.Saved;
        }

        /// <summary>
        /// Is used to get the array of primary keys corresponding to the iLinePos
        /// </summary>
        public string[] GetArrayPK(int iLinePos)
        {
            string[] arrPK = null;
            if (LineCount != 0)
            {
                
                if (iLinePos < 0 || iLinePos >= LineCount)
                    throw new Exception("Invalid line position to get the array of primary keys !");

                arrPK = fldIntegrityPK.GetValue(iLinePos, false).Split(SEPARATOR);
            }
            return arrPK;
        }

        /// <summary>
        /// Used to get the unique occurrence of the current error
        /// </summary>
        /// <returns>
        /// Returns string.Empty is the rowset is empty
        /// Return the unique occurrence : "ErrorID,PK1,PK2{...},PKN|Param1{...}|ParamN" if not empty
        /// Exception if index out of range
        /// </returns>
        public string GetUniqueOccurrence(int iLinePos)
        {
            string strOccurence = string.Empty;
            if (LineCount != 0)
            {
                if (iLinePos < 0 || iLinePos >= LineCount)
                    throw new Exception("Invalid line position to get the unique occurrence !");
            
                strOccurence = string.Format("{0},{1}|{2}", fldIntegrityErrorID.GetValue(iLinePos, false), fldIntegrityPK.GetValue(iLinePos, false), fldIntegrityParams.GetValue(iLinePos, false));
            }
            return strOccurence;
        }

        /// <summary>
        /// Used to get error location on ReportPP format regarding the error component and the primary keys of the error
        /// Return Atom.System for system and section errors
        /// Return Atom.Section for table, column, field, program and module errors
        /// Return Atom.of the Module for rowsets errors
        /// Return Atom.Rowsets for atoms
        /// In other case exception
        /// Returns string.Empty is the rowset is empty
        /// </summary>
        public string GetErrorLocation(int iLinePos, bool bForce)
        {
            string[] arrPK;
            IntegrityCheckEngine.IntegrityComponentTypeE eErrorComponent;
            string strLocation = string.Empty;

            if (LineCount != 0)
            {
                if (iLinePos < 0 || iLinePos >= LineCount)
                    throw new Exception("Invalid line position to get the error location !");

                if (bForce || fldIntegrityLocation.IsNull(iLinePos))
                {
                    arrPK = GetArrayPK(iLinePos);
                    eErrorComponent = (IntegrityCheckEngine.IntegrityComponentTypeE)fldIntegrityComponent.GetValueAsInt(iLinePos);
                    switch (eErrorComponent)
                    {
                        case IntegrityCheckEngine.IntegrityComponentTypeE.System:
                        case IntegrityCheckEngine.IntegrityComponentTypeE.Section:
                            strLocation = string.Format(Application.GetAtomText("txtLocationSystem", AtomType.Rowsets), arrPK[0]);
                            break;
                        case IntegrityCheckEngine.IntegrityComponentTypeE.Table:
                        case IntegrityCheckEngine.IntegrityComponentTypeE.Column:
                        case IntegrityCheckEngine.IntegrityComponentTypeE.Field:
                        case IntegrityCheckEngine.IntegrityComponentTypeE.Program:
                        case IntegrityCheckEngine.IntegrityComponentTypeE.Module:
                            strLocation = string.Format(Application.GetAtomText("txtLocationSection", AtomType.Rowsets), arrPK);
                            break;
                        case IntegrityCheckEngine.IntegrityComponentTypeE.Rowset:
                        case IntegrityCheckEngine.IntegrityComponentTypeE.RowsetTree:
                            strLocation = string.Format(Application.GetAtomText("txtLocationModule", AtomType.Rowsets), arrPK);
                            break;
                        case IntegrityCheckEngine.IntegrityComponentTypeE.Atom:
                            // The fourth line pos contains the atom types as an int
                            int iLine = m_chLstAtomType.FindValue(arrPK[3]);

                            strLocation = string.Format(Application.GetAtomText("txtLocationAtom", AtomType.Rowsets), arrPK[0], arrPK[1], arrPK[2], (iLine == -1) ? arrPK[3] : m_chLstAtomType.GetCode(iLine));
                            break;
                        default:
                            throw new Exception("Unknown component type for error at position : " + iLinePos.ToString());
                    }
                    fldIntegrityLocation.SetValue(iLinePos, false, strLocation);
                }
                else
                {
                    strLocation = fldIntegrityLocation.GetValue(iLinePos, false);
                }
            }

            return strLocation;
        }

        /// <summary>
        /// Used to get formatted error message for the error line position
        /// Returns string.Empty is the rowset is empty
        /// </summary>
        public string GetErrorMessage(int iLinePos, bool bForce)
        {
            string[] arrPK, arrParams;
            string strMessage = string.Empty;

            if (LineCount != 0)
            {
                if (iLinePos < 0 || iLinePos >= LineCount)
                    throw new Exception("Invalid line position to get the error message !");

                if (bForce || fldIntegrityMessage.IsNull(iLinePos) )
                {
                    arrPK = fldIntegrityPK.GetValue(iLinePos, false).Split(SEPARATOR);
                    arrParams = (fldIntegrityParams.IsNull(iLinePos) == true) ? null : fldIntegrityParams.GetValue(iLinePos, false).Split(SEPARATOR);
                    int iErrorId = fldIntegrityErrorID.GetValueAsInt(iLinePos);
                    strMessage = m_arrErrors[iErrorId].GetFormattedMessage(arrPK, arrParams);
                    fldIntegrityMessage.SetValue(iLinePos, false, strMessage);
                }
                else
                {
                    strMessage = fldIntegrityMessage.GetValue(iLinePos, false);
                }
            }
            return strMessage;
        }

        /// <summary>
        /// Used to get the resolution guide for the error line position
        /// </summary>
        public string GetErrorResolution(int iLinePos, bool bForce)
        {
            string strResolution = string.Empty;

            if (LineCount != 0)
            {
                if (iLinePos < 0 || iLinePos >= LineCount)
                    throw new Exception("Invalid line position to get the error resolution !");

                if (bForce || fldIntegrityResolution.IsNull(iLinePos) )
                {
                    IntegrityCheckEngine.IntegrityErrorIdE eErrorId = (IntegrityCheckEngine.IntegrityErrorIdE)fldIntegrityErrorID.GetValueAsInt(iLinePos);

                    if (m_dictSolutions.TryGetValue(eErrorId, out strResolution) == false)
                    {
                        strResolution = Application.GetAtomText("txtResolutionGuideDefault", AtomType.Rowsets);
                    }

                    fldIntegrityResolution.SetValue(iLinePos, false, strResolution);
                }
                else
                {
                    strResolution = fldIntegrityResolution.GetValue(iLinePos, false);
                }
            }
            return strResolution;
        }

        /// <summary>
        /// Used to Load the resolution guide of the IntegrityResults by ATOM
        /// </summary>
        /// <param name="strResolutionGuideAtom">
        /// The ATOM name containing the resolution guide
        /// </param>
        public void LoadResolutionGuide(string strResolutionGuideAtom)
        {
            if(m_strAtomDictName != strResolutionGuideAtom)
            {
                m_strAtomDictName = strResolutionGuideAtom;
                
                // Check if atom exist!
                if (Application.IsAtomExist(strResolutionGuideAtom, AtomType.Rowsets))
                {
                    // Clear the previous solutions
                    m_dictSolutions.Clear();

                    IntegrityCheckEngine.IntegrityErrorIdE eKey;
                    string[] arrSols, arrKeyValue;
                    string strSols = HierarchyTranslator.ReplaceTagByDescription(Application.GetAtomText(strResolutionGuideAtom, AtomType.Rowsets), frmMain.UseOldHierarchy);

                    arrSols = strSols.Split('\r');

                    foreach(string strSol in arrSols)
                    {
                        int iPos = strSol.IndexOf('=');
                        if (iPos != -1)
                        {
                            string strKey = strSol.Substring(0, iPos);
                            eKey = (IntegrityCheckEngine.IntegrityErrorIdE)Enum.Parse(typeof(IntegrityCheckEngine.IntegrityErrorIdE), strKey);
                            m_dictSolutions.Add(eKey, strSol.Substring(iPos + 1));
                        }
                    }
                }
                else
                {
                    throw new Exception("Unable to load the dictionary of the resolution guide !");
                }
            }
        }

        /// <summary>
        /// Force each result line to recompute the error message, location and resolution
        /// This is used for set the IntegrityResults card into a EshellData
        /// </summary>
        public void ForceFillResults()
        {
            if (LineCount != 0)
            {
                // First save the line position
                SaveLinePos();

                for (int i = 0; i < LineCount; i++)
                {
                    // Select the line
                    SelectLine(i, false, false);

                    // Force the recomputation of the nessecary fields
                    GetErrorLocation(i, true);
                    GetErrorMessage(i, true);
                    GetErrorResolution(i, true);

                    // Force the software to take a nap little bit...
                    // this is mandatory to allow GetObjFactory.GetCard() to exit by timeout and
                    // launch the aware card...
                    System.Threading.Thread.Sleep(50);
                }

                // Finally restore the line position
                RestoreLinePos(false);
            }
        }

        /// <summary>
        /// Used to save the IntegrityResults in XML format
        /// </summary>
        /// <param name="strFilename">
        /// Name of the file to save the IntegrityResults in XML format
        /// </param>
        /// <returns>
        /// Return true if the save is successfull
        /// </returns>
        public bool Save(string strFilename)
        {
            string strXmlBuf;
            System.Xml.XmlDocument xmlBuf;
            System.Xml.XmlNode xmlNode;
            bool br = false;

            if (SaveXMLToBuf(false, false, out strXmlBuf) == 0)
            {
                xmlBuf = new System.Xml.XmlDocument();

                // Insert the language in the XML
                xmlBuf.LoadXml(strXmlBuf);
                xmlNode = xmlBuf.LastChild.Attributes.Append(xmlBuf.CreateAttribute("IntegrityLanguage"));
                xmlNode.InnerXml = ((int)Application.LanguageCode).ToString();

                xmlBuf.Save(strFilename);

                br = true;
            }

            return br;
        }

        /// <summary>
        /// Used to load the IntegrityResults XML file
        /// It also load the language converted
        /// </summary>
        /// <param name="strFilename">
        /// Path of the XML file
        /// </param>
        /// <param name="eLang">
        /// Return, the opened file language
        /// </param>
        /// <returns>
        /// Return true if the load was successfull
        /// </returns>
        public bool Load(string strFilename, out LanguageCode eLang)
        {
            System.Xml.XmlDocument xmlBuf;
            System.Xml.XmlNode xmlNode;
            int iValue;
            bool br = false;

            eLang = Application.LanguageCode;

            // Load the file in xml format
            xmlBuf = new System.Xml.XmlDocument();
            xmlBuf.XmlResolver = null;
            xmlBuf.Load(strFilename);

            // Load the integrityResultsCard from the XML 
            if (LoadXMLFromBuf(xmlBuf.InnerXml) == 0)
            {
                // Extract the language
                xmlNode = xmlBuf.LastChild.Attributes["IntegrityLanguage"];
                if (xmlNode != null)
                {
                    if (int.TryParse(xmlNode.InnerXml, out iValue))
                    {
                        if (iValue > 0 && iValue <= 5)
                        {
                            eLang = (LanguageCode)iValue;
                            br = true;
                        }
                    }
                }
            }

            return br;
        }
    }

#endif
}
