/*
 * Holds integrity check results as rows of a temporary rowset, one per error, and turns their
 * stored codes into readable text. AddError writes the number, id, severity, component, category
 * and the comma-joined PK and parameters. Location, message and resolution are derived from those
 * on demand and cached in their own fields, with bForce recomputing them. The message comes from
 * an error table built in the constructor; the resolution comes from a dictionary filled by
 * LoadResolutionGuide. Moves through the overridden navigation methods raise UserLineSelected
 * unless switched off, and Save and Load round-trip the rows through XML together with the atom
 * language.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalteRia;
using sollazo.Internal;
using System.IO;
using DalteRia.IntegrityCheckEngine;

namespace sollazo
{
	#region class RCIntegrityResults

	[TypedInstanceClass("IntegrityResults", 200)]
	public class RCIntegrityResults : BaseRCIntegrityResults
	{
		#region Fields

		/// <summary>
		/// Joins PK and parameter items into one field and splits them back, so an item that itself
		/// contains a comma comes back as two items.
		/// </summary>
		private const char SEPARATOR = ',';
		/// <summary>
		/// Error number, not line index, stored by SaveErrorPosition so RetrieveErrorPosition can
		/// find the same error by value; empty means nothing saved.
		/// </summary>
		private string m_strErrorNbrSaved;
		/// <summary>
		/// Used by GetErrorLocation to turn an atom type found in the PK into its code; released in
		/// Dispose.
		/// </summary>
		private ChoiceList m_chLstAtomType;
		/// <summary>
		/// Indexed directly by the integer error id stored on each line, as IsEditable and
		/// GetErrorMessage do.
		/// </summary>
		private IntegrityCheckEngine.IntegrityError[] m_arrErrors;
		/// <summary>
		/// Filled by LoadResolutionGuide; ids missing here get the default resolution text.
		/// </summary>
		private Dictionary<IntegrityCheckEngine.IntegrityErrorIdE, string> m_dictSolutions;
		private string m_strAtomDictName;
		private bool m_bUserSelEventActivate;
		#endregion
		#region Constructor

		public RCIntegrityResults(IntPtr pobj)
			: base(pobj)
		{
			m_bUserSelEventActivate = true;
			m_strErrorNbrSaved = string.Empty;
			m_strAtomDictName = string.Empty;
			m_chLstAtomType = this.Application.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, this.Application.GetAtomText("chLstAtom", AtomType.SQLCOMMAND));
			m_arrErrors = IntegrityCheckEngine.BuildErrorList(this.Application.GetAtomText("IntegrityErrorList", AtomType.Message), frmMain.UseOldHierarchy);
			m_dictSolutions = new Dictionary<IntegrityCheckEngine.IntegrityErrorIdE, string>();
		}
		protected override void Dispose(bool bDispose)
		{
			// Clearing the reference after disposing keeps a second Dispose call from disposing
			// the choice list again.
			if (bDispose && m_chLstAtomType != null)
			{
				m_chLstAtomType.Dispose();
				m_chLstAtomType = null;
			}
			base.Dispose(bDispose);
		}
		#endregion
		#region Properties

		/// <summary>
		/// Return the system name
		/// </summary>
		public string SystemName
		{
			get
			{
				string[] arrPk;
				string strTmp = string.Empty;

				if (LineCount > 0)
				{
					arrPk = GetArrayPK(0);
					strTmp = arrPk[0];
				}
				return strTmp;
			}
		}
		/// <summary>
		/// Get or set the atom name of the dictionary of the resolution guide
		/// </summary>
		public string DictionaryAtomName
		{
			get { return m_strAtomDictName; }
			// LoadResolutionGuide stores the name and reloads the dictionary only when the name
			// differs from the current one.
			set { LoadResolutionGuide(value); }
		}
		/// <summary>
		/// Get the unique occurrence of the current integrity error.
		/// Only the PK of the component, the params of error and the error id are used.
		/// This will compose a unique key to distinguish errors.
		/// </summary>
		public string UniqueOccurrence
		{
			get { return GetUniqueOccurrence(this.CurrentLine); }
		}
		/// <summary>
		/// Get the user message of the current integrity error
		/// </summary>
		public string ErrorMessage
		{
			get { return GetErrorMessage(this.CurrentLine, false); }
		}
		/// <summary>
		/// Get or set a boolean value to activate or not the event OnUserLineSelected
		/// </summary>
		public bool UserSelectedEventActivation
		{
			get { return m_bUserSelEventActivate; }
			set { m_bUserSelEventActivate = value; }
		}
		/// <summary>
		/// Return a boolean value that indicates if the current error is editable
		/// </summary>
		public bool IsEditable
		{
			get
			{
				// Uses the current line's error id as an index into the error definitions built in
				// the constructor.
				return m_arrErrors[fldIntegrityErrorID.ValueAsInt.Value].Editable;
			}
		}
		#endregion
		#region Events

		/// <summary>
		/// For SelectLine the index is the requested position; for PreviousLine and NextLine it is
		/// the line current after the move.
		/// </summary>
		public class UserLineSelectedArgs : EventArgs
		{
			private int m_iUserLineSelected;
			public UserLineSelectedArgs(int iIndexLine)
			{
				m_iUserLineSelected = iIndexLine;
			}
			public int UserLineSelected { get { return m_iUserLineSelected; } }
		}
		public delegate void UserLineSelectedHandler(object sender, UserLineSelectedArgs e);
		public event UserLineSelectedHandler UserLineSelected;
		#endregion
		#region Main methods

		public static RCIntegrityResults Create(Application app, RowsetFlag bFlag)
		{
			return app.RowsetDefs["IntegrityResults"].Rowsets.Create(RowsetType.Temporary, bFlag) as RCIntegrityResults;
		}
		public int SelectFirstResult()
		{
			// Returns -1 without selecting when there are no lines; otherwise returns the result
			// of SelectLine, which also raises UserLineSelected.
			int iRet = -1;

			if (LineCount != 0)
			{
				iRet = SelectLine(0);
			}
			return iRet;
		}
		public int SelectLastResult()
		{
			int iRet = -1;

			if (LineCount != 0)
			{
				iRet = SelectLine(LineCount - 1);
			}
			return iRet;
		}
		protected virtual void OnUserLineSelected(UserLineSelectedArgs e)
		{
			if (m_bUserSelEventActivate && UserLineSelected != null)
			{
				UserLineSelected(this, e);
			}
		}
		public override int PreviousLine()
		{
			int iRet = base.PreviousLine();
			OnUserLineSelected(new UserLineSelectedArgs(CurrentLine));
			return iRet;
		}
		public override int NextLine()
		{
			int iRet = base.NextLine();
			OnUserLineSelected(new UserLineSelectedArgs(CurrentLine));
			return iRet;
		}
		public override int SelectLine(int iLinePos)
		{
			int iRet = base.SelectLine(iLinePos);
			OnUserLineSelected(new UserLineSelectedArgs(iLinePos));
			return iRet;
		}
		public override int SelectLine(int iLinePos, bool bSelectChild, bool bDisplayLine)
		{
			int iRet = base.SelectLine(iLinePos, bSelectChild, bDisplayLine);
			OnUserLineSelected(new UserLineSelectedArgs(iLinePos));
			return iRet;
		}
		public int DeleteLineAt(int iLinePos)
		{
			// Goes through base.SelectLine, so positioning for the delete raises no
			// UserLineSelected event.
			base.SelectLine(iLinePos, false, false);
			return DeleteLine();
		}
		public bool SaveErrorPosition()
		{
			bool bRet = false;

			if (LineCount != 0)
			{
				// Only the error number is kept, so the same error can be found again by value
				// after lines move.
				m_strErrorNbrSaved = fldIntegrityErrorNumber.Value;
				bRet = true;
			}
			return bRet;
		}
		public bool RetrieveErrorPosition()
		{
			bool bRet = false;

			if (LineCount != 0 && m_strErrorNbrSaved != string.Empty)
			{
				// A FindValue result of 0 is treated as found; the event is then raised explicitly
				// with the line reached.
				if (FindValue(false, fldIntegrityErrorNumber.FieldDef.Name, m_strErrorNbrSaved) == 0)
				{
					OnUserLineSelected(new UserLineSelectedArgs(CurrentLine));
					bRet = true;
				}
			}
			return bRet;
		}
		public void AddError(int iErrorNb, IntegrityCheckEngine.IntegrityErrorIdE eErrorID, IntegrityCheckEngine.SeverityE eSeverity, IntegrityCheckEngine.IntegrityComponentTypeE eComponent,
			IntegrityCheckEngine.CategoryE eCategory, string[] arrPK, string[] arrParams, string strErrorMessage)
		{
			// AddBlankLine makes the new line current, so the setters below and the CurrentLine
			// passed to GetErrorLocation all target it.
			AddBlankLine();
			fldIntegrityErrorNumber.ValueAsInt = iErrorNb;
			fldIntegrityErrorID.ValueAsInt = (int)eErrorID;
			fldIntegritySeverity.ValueAsInt = (int)eSeverity;
			fldIntegrityComponent.ValueAsInt = (int)eComponent;
			fldIntegrityCategory.ValueAsInt = (int)eCategory;
			fldIntegrityPK.Value = arrPK == null ? string.Empty : string.Join(SEPARATOR.ToString(), arrPK);
			fldIntegrityParams.Value = arrParams == null ? string.Empty : string.Join(SEPARATOR.ToString(), arrParams);
			fldIntegrityMessage.Value = strErrorMessage;
			// Must come after the PK and component are set, since the location is derived from
			// them. The blank line has no location yet, so it is computed and cached.
			fldIntegrityLocation.Value = GetErrorLocation(CurrentLine, false);
			// The last item of the PK is the name of the component
			fldIntegrityComponentName.Value = arrPK == null ? string.Empty : arrPK[arrPK.Length - 1];
			LineState = DalteRia.LineState.LineState_Insert;
		}
		public string[] GetArrayPK(int iLinePos)
		{
			string[] arrRet = null;

			// No lines gives null rather than an exception; a position outside 0..LineCount-1
			// throws.
			if (LineCount != 0)
			{
				if (iLinePos < 0 || iLinePos >= LineCount)
				{
					throw new Exception("Invalid line position to get the array of primary keys !");
				}
				arrRet = fldIntegrityPK.GetValue(iLinePos, false).Split(new char[] { SEPARATOR });
			}
			return arrRet;
		}
		public string GetUniqueOccurrence(int iLinePos)
		{
			string strError = string.Empty;

			if (LineCount != 0)
			{
				if (iLinePos < 0 || iLinePos >= LineCount)
				{
					throw new Exception("Invalid line position to get the unique occurrence !");
				}
				// Example: id 7, PK "SYS,TAB" and params "A" give "7,SYS,TAB|A". Number, severity
				// and message are left out, so lines for the same error, component and parameters
				// yield the same key.
				strError = string.Format("{0},{1}|{2}", fldIntegrityErrorID.GetValue(iLinePos, false), fldIntegrityPK.GetValue(iLinePos, false), fldIntegrityParams.GetValue(iLinePos, false));
			}
			return strError;
		}
		/// <summary>
		/// Describes the location of the error with the name of the component
		/// </summary>
		public string GetErrorLocation(int iLinePos, bool bForce)
		{
			string strLocation = string.Empty;

			if (LineCount != 0)
			{
				if (iLinePos < 0 || iLinePos >= LineCount)
				{
					throw new Exception("Invalid line position to get the error location !");
				}
				// The cached location is reused unless bForce is set or the field is still null;
				// AddError relies on the null case to fill it.
				if (bForce || fldIntegrityLocation.IsNull(iLinePos))
				{
					string[] arrPK = GetArrayPK(iLinePos);
					IntegrityCheckEngine.IntegrityComponentTypeE eComponentType = (IntegrityCheckEngine.IntegrityComponentTypeE)fldIntegrityComponent.GetValueAsInt(iLinePos).Value;
					switch (eComponentType)
					{
						case IntegrityCheckEngine.IntegrityComponentTypeE.System:
						case IntegrityCheckEngine.IntegrityComponentTypeE.Section:
							strLocation = string.Format(this.Application.GetAtomText("txtLocationSystem", AtomType.SQLCOMMAND), arrPK[0]);
							break;
						case IntegrityCheckEngine.IntegrityComponentTypeE.Table:
						case IntegrityCheckEngine.IntegrityComponentTypeE.Column:
						case IntegrityCheckEngine.IntegrityComponentTypeE.Field:
						case IntegrityCheckEngine.IntegrityComponentTypeE.Program:
						case IntegrityCheckEngine.IntegrityComponentTypeE.Module:
							// The whole PK array is passed as the format arguments, so each item
							// fills {0}, {1} and so on in order.
							strLocation = string.Format(this.Application.GetAtomText("txtLocationSection", AtomType.SQLCOMMAND), arrPK);
							break;
						case IntegrityCheckEngine.IntegrityComponentTypeE.RowSet:
						case IntegrityCheckEngine.IntegrityComponentTypeE.RowSetTreeDef:
							strLocation = string.Format(this.Application.GetAtomText("txtLocationModule", AtomType.SQLCOMMAND), arrPK);
							break;
						case IntegrityCheckEngine.IntegrityComponentTypeE.Atom:
							// The fourth PK item is looked up in the atom type choice list; when
							// it is not found (-1) the raw item is shown instead of its code.
							int iSel = m_chLstAtomType.FindValue(arrPK[3]);
							strLocation = string.Format(this.Application.GetAtomText("txtLocationAtom", AtomType.SQLCOMMAND), arrPK[0], arrPK[1], arrPK[2],
								(iSel == -1) ? arrPK[3] : m_chLstAtomType.GetCode(iSel));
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
		public string GetErrorMessage(int iLinePos, bool bForce)
		{
			string strMessage = string.Empty;

			if (LineCount != 0)
			{
				if (iLinePos < 0 || iLinePos >= LineCount)
				{
					throw new Exception("Invalid line position to get the error message !");
				}
				if (bForce || fldIntegrityMessage.IsNull(iLinePos))
				{
					string[] arrPK = fldIntegrityPK.GetValue(iLinePos, false).Split(new char[] { SEPARATOR });
					// A null parameters field gives null, not an empty array, to the message
					// formatter.
					string[] arrParams = fldIntegrityParams.IsNull(iLinePos) ? null : fldIntegrityParams.GetValue(iLinePos, false).Split(new char[] { SEPARATOR });
					int iRowError = fldIntegrityErrorID.GetValueAsInt(iLinePos).Value;

					// The integer error id indexes the definition table directly; the formatted
					// result is cached in the message field.
					strMessage = m_arrErrors[iRowError].GetFormattedMessage(arrPK, arrParams);
					fldIntegrityMessage.SetValue(iLinePos, false, strMessage);
				}
				else
				{
					strMessage = fldIntegrityMessage.GetValue(iLinePos, false);
				}
			}
			return strMessage;
		}
		public string GetErrorResolution(int iLinePos, bool bForce)
		{
			string strResolution = string.Empty;

			if (LineCount != 0)
			{
				if (iLinePos < 0 || iLinePos >= LineCount)
				{
					throw new Exception("Invalid line position to get the error resolution !");
				}
				if (bForce || fldIntegrityResolution.IsNull(iLinePos))
				{
					IntegrityCheckEngine.IntegrityErrorIdE eCode = (IntegrityCheckEngine.IntegrityErrorIdE)fldIntegrityErrorID.GetValueAsInt(iLinePos).Value;
					// Ids missing from the guide fall back to the default resolution text, which
					// is cached like any other.
					if (!m_dictSolutions.TryGetValue(eCode, out strResolution))
					{
						strResolution = this.Application.GetAtomText("txtResolutionGuideDefault", AtomType.SQLCOMMAND);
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
		public void LoadResolutionGuide(string strResolutionGuideAtom)
		{
			if (m_strAtomDictName != strResolutionGuideAtom)
			{
				m_strAtomDictName = strResolutionGuideAtom;
				if (this.Application.IsAtomExist(strResolutionGuideAtom, AtomType.SQLCOMMAND))
				{
					// The dictionary is cleared only once the new atom is known to exist.
					m_dictSolutions.Clear();
					string value = HierarchyTranslator.ReplaceTagByDescription(this.Application.GetAtomText(strResolutionGuideAtom, AtomType.SQLCOMMAND), frmMain.UseOldHierarchy);
					string[] arrKeyValues = value.Split(new char[] { '\r' });
					int iSepPos;
					string strCode;
					IntegrityCheckEngine.IntegrityErrorIdE eCode;
					foreach (string strKeyValue in arrKeyValues)
					{
						// Entries are separated by carriage returns. Only the first '=' splits, so
						// the text may itself contain '='; lines without '=' are ignored.
						iSepPos = strKeyValue.IndexOf('=');
						if (iSepPos != -1)
						{
							strCode = strKeyValue.Substring(0, iSepPos);
							// Enum.Parse throws when the code is not an IntegrityErrorIdE name or
							// number, and Add throws when the same code appears twice.
							eCode = (IntegrityCheckEngine.IntegrityErrorIdE)Enum.Parse(typeof(IntegrityCheckEngine.IntegrityErrorIdE), strCode);
							m_dictSolutions.Add(eCode, strKeyValue.Substring(iSepPos + 1));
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
		/// This method forces the rowset to compute the error location, message and resolution of every line.
		/// </summary>
		public void ForceFillResults()
		{
			if (LineCount != 0)
			{
				SaveLinePos();
				for (int iPos = 0; iPos < LineCount; iPos++)
				{
					// This is the overridden SelectLine, so each step raises UserLineSelected
					// unless that event is switched off.
					SelectLine(iPos, false, false);
					GetErrorLocation(iPos, true);
					GetErrorMessage(iPos, true);
					GetErrorResolution(iPos, true);
					// Pauses 50 ms per line: 200 lines take at least 10 seconds.
					System.Threading.Thread.Sleep(50);
				}
				RestoreLinePos(false);
			}
		}
		/// <summary>
		/// Save in a filename the results of integrity into a global xml document
		/// </summary>
		/// <param name="strFilename">filename</param>
		/// <returns>true if the save is successful</returns>
		public bool Save(string strFilename)
		{
			bool bRet = false;
			string strBuf;

			// A return of 0 is treated as success; otherwise nothing is written and false is
			// returned.
			if (SaveXMLToBuf(false, false, out strBuf) == 0)
			{
				// Add the language of integrity atom
				System.Xml.XmlDocument xmlInfo = new System.Xml.XmlDocument();
				xmlInfo.LoadXml(strBuf);
				// The language code is stored as an integer attribute on the document's last
				// top-level node, which Load reads back.
				System.Xml.XmlNode node = xmlInfo.LastChild.Attributes.Append(xmlInfo.CreateAttribute("IntegrityLanguage"));
				node.InnerXml = ((int)this.Application.LanguageCode).ToString();
				xmlInfo.Save(strFilename);
				bRet = true;
			}
			return bRet;
		}
		/// <summary>
		/// Load the results from a filename which contains all the errors of the system checked
		/// </summary>
		/// <param name="strFilename">filename</param>
		/// <param name="eLang">language code of the atom which was used to save the record</param>
		/// <returns>true if this load was successful</returns>
		public bool Load(string strFilename, out LanguageCode eLang)
		{
			bool bRet = false;
			int iLang;

			// Defaults to the application language, so eLang is set even when the file has no
			// valid language attribute.
			eLang = this.Application.LanguageCode;
			System.Xml.XmlDocument xmlInfo = new System.Xml.XmlDocument();
			xmlInfo.XmlResolver = null;
			xmlInfo.Load(strFilename);
			if (LoadXMLFromBuf(xmlInfo.InnerXml) == 0)
			{
				// Get the language
				System.Xml.XmlNode node = xmlInfo.LastChild.Attributes["IntegrityLanguage"];
				// Only values 1 to 5 are accepted. Example: "3" sets eLang and returns true; a
				// missing attribute or "0" returns false even though the rows were loaded.
				if (node != null && int.TryParse(node.InnerXml, out iLang) && iLang > 0 && iLang <= 5)
				{
					eLang = (LanguageCode)iLang;
					bRet = true;
				}
			}
			return bRet;
		}
		#endregion
	}

	#endregion
}
