/*
 * Section rowset tree logic. It holds a save check that requires a full section name, and
 * SetVersion, which stores a compatibility level for a system and section path, then commits or
 * rolls back the data connection.
 */
using System;

using DalteRia;

using sdProtec;
using sollazo.Internal;

namespace sollazo
{
	[DalteRia.TypedInstanceClass("SECTION", 200)]
	public class RepSection : BaseRepSection
	{
		public RepSection(IntPtr pobj) : base(pobj)
		{
		}

		public RCSection rsSection
		{
			get
			{
				return this.RootRowset as RCSection;
			}
		}

		public override bool ValidateBeforeSave()
		{
			bool flag = true;
			// Previous validation messages are cleared so only this check's result remains.
			this.ErrValidationInfos.Clear();
			if (this.rsSection.fldSECTFULLNAME.IsNull())
			{
				string atomText = this.Application.GetAtomText("SECTFULLNAME_CANT_BE_NULL", AtomType.ErrorMessage);
				this.Application.Errors.Add(0, ErrorLevel.errLevelNormal, atomText, this.rsSection.fldSECTFULLNAME.FieldDef.Prompt, ObjType.objRowsetTree, this.rsSection.fldSECTFULLNAME.FieldDef);
				this.ErrValidationInfos.SetError(atomText, this.rsSection.fldSECTFULLNAME.FieldDef);
				flag = false;
			}
			return flag;
		}

		public bool SetVersion(Security security, string strSystemName, string strSectFullPath, CompatibilityLevelE eVersion, out string strError)
		{
			DalteRia.Application application = this.Application;
			bool flag = true;
			strError = string.Empty;
			string atomText = application.GetAtomText("InsertSectionVersion", AtomType.SQLCOMMAND);
			string atomText1 = application.GetAtomText("UpdateSectionVersion", AtomType.SQLCOMMAND);
			// Both statement templates take the escaped system name, the escaped section path and
			// the numeric level as their three arguments.
			atomText = string.Format(atomText, EscapeSqlLiteral(strSystemName), EscapeSqlLiteral(strSectFullPath), (int)eVersion);
			atomText1 = string.Format(atomText1, EscapeSqlLiteral(strSystemName), EscapeSqlLiteral(strSectFullPath), (int)eVersion);
			ErrorCode errCode = (ErrorCode)application.DataConnection.Execute(atomText);
			// The insert is tried first. Only when it returns geECREATOR is the update run; any
			// other nonzero code is a failure.
			if (errCode != ErrorCode.geECREATOR)
			{
				if (errCode != ErrorCode.errNoError)
				{
					flag = false;
				}
			}
			else
			{
				errCode = (ErrorCode)application.DataConnection.Execute(atomText1);
				if (errCode != ErrorCode.errNoError)
				{
					flag = false;
				}
			}
			// On failure the database error text is returned and the work rolled back. On success
			// the security date is stamped, profiles are refreshed and the work is committed.
			if (!flag)
			{
				strError = application.Tool.DBErrorMessage;
				application.DataConnection.Rollback();
			}
			else
			{
				application.SecurityProfiles.SetSecurityDate(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
				application.SecurityProfiles.Refresh();
				application.DataConnection.Commit();
			}
			return flag;
		}

		private static string EscapeSqlLiteral(string strValue)
		{
			// Doubles each single quote, so a'b becomes a''b; null passes through.
			return strValue == null ? null : strValue.Replace("'", "''");
		}
	}
}
