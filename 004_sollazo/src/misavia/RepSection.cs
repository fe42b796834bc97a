/*
 * Typed wrapper for the SECTION row tree: validation before save requires a non-null full name,
 * and SetVersion stores a compatibility level for a system and section path. SetVersion first runs
 * an insert SQL text and falls back to an update SQL text when the insert hits a primary-key
 * violation. On success it refreshes the security profiles and commits; on failure it rolls back
 * and returns the database error text.
 */
using System;
using DalteRia;

using misavia.BusinessObjets;

namespace misavia
{
	/// <summary>
	/// DalteRia typed row tree class 'SECTION' (200).<para/>

	/// section file<para/>

	/// File catalog
	/// </summary>
	[TypedInstanceClass("SECTION", 200)]
	public class RepSection : misavia.Internal.BaseRepSection
	{
		/// <summary>
		/// Create a <see cref="RepSection"/>
		/// </summary>
		public RepSection(IntPtr pobj) : base(pobj)
		{
		}

		/// <summary>
		/// Strongly typed document root rowset (Type is <see cref="RCSection"/>)
		/// </summary>
		public new RCSection rsSection
		{
			get
			{
				return RootRowset as RCSection;
			}
		}
		public override bool ValidateBeforeSave()
		{
			bool ves = true;
			string sError;

			// Cleared first so errors from an earlier save attempt do not remain; only the
			// full-name check below can record a new one.
			ErrValidationInfos.Clear();

			if (rsSection.fldSECTFULLNAME.IsNull())
			{
				sError = Application.GetAtomText("SECTFULLNAME_CANT_BE_NULL", AtomType.atText);
				Application.Errors.Add(0, ErrorLevel.Error, sError, rsSection.fldSECTFULLNAME.FieldDef.Prompt, ObjType.typField, rsSection.fldSECTFULLNAME.FieldDef);
				ErrValidationInfos.SetError(sError, rsSection.fldSECTFULLNAME.FieldDef);
				ves = false;
			}

			return ves;
		}

		private static string EscapeSqlLiteral(string value)
		{
			// Doubles single quotes, so a'b becomes a''b and stays one SQL string literal; null
			// stays null.
			return value == null ? null : value.Replace("'", "''");
		}

		public bool SetVersion(sdProtec.Security security, string strSystemName, string strSectFullPath, sdProtec.CompatibilityLevelE eVersion, out string strError)
		{
			DalteRia.Application app = this.Application;
			string strAddVer = app.GetAtomText("InsertSectionVersion", AtomType.atSQL);
			string strUpdVer = app.GetAtomText("UpdateSectionVersion", AtomType.atSQL);

			DalteRia.ErrorCode iRetVal = DalteRia.ErrorCode.erSuccess;

			bool bret = true;
			strError = string.Empty;

			// Both SQL texts are formatted with the same three arguments, and the version is
			// passed as its integer value.
			strAddVer = string.Format(strAddVer, EscapeSqlLiteral(strSystemName), EscapeSqlLiteral(strSectFullPath), (int)eVersion);
			strUpdVer = string.Format(strUpdVer, EscapeSqlLiteral(strSystemName), EscapeSqlLiteral(strSectFullPath), (int)eVersion);

			iRetVal = (DalteRia.ErrorCode)app.DataConnection.Execute(strAddVer);

			// A primary-key violation runs the update text instead. Any other failure returns
			// false without trying the update.
			if (iRetVal == DalteRia.ErrorCode.erDBExecPKViolation)
			{
				iRetVal = (DalteRia.ErrorCode)app.DataConnection.Execute(strUpdVer);
				if (iRetVal != DalteRia.ErrorCode.erSuccess)
				{
					bret = false;
				}
			}
			else if (DalteRia.ErrorCode.erSuccess != iRetVal)
			{
				bret = false;
			}

			if (bret)
			{
				// Force la lecture des versions, depuis la DB
				app.SecurityProfiles.SetSecurityDate(System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
				app.SecurityProfiles.Refresh();
				app.DataConnection.Commit();
			}
			else
			{
				strError = app.Tool.DBErrorMessage;
				app.DataConnection.Rollback();
			}

			return bret;
		}
	}
}
