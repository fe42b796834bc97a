using System;

using DalteRia;
using DalteRia.Toolkit;

namespace sollazo
{
	//
	// Summary:
	//     Provides Functions for the referential integrity on the Message Table.
	//
	public class MessageIntegrity : CheckIntegrity
	{
		private string m_strMessageName;

		//
		// Summary:
		//     Initializes a new instance of the sollazo.MessageIntegrity class with the
		//     specifed SQL connection and message name.
		//
		// Parameters:
		//   connection:
		//     The DalteRia.Connection to use.
		//
		//   strMessageName:
		//     The Message Name to check referential integrity.
		//
		public MessageIntegrity(DalteRia.Connection connection, string strMessageName) : base(connection)
		{
			m_strMessageName = strMessageName;
		}

		protected override string BuildReferencedBySqlCmd(DalteRia.Rowset rs, string strTableName, string[] arrPKColList, DalteRia.FieldDef[] arrPKFldList, string[] arrRetColList)
		{
			string strSQL = base.BuildReferencedBySqlCmd(rs, strTableName, arrPKColList, arrPKFldList, arrRetColList);

			// Compares ANSCHOICE, upper-cased, with the literal '@' plus the upper-cased message name instead
			// of the bound parameter. Quotes are doubled, so O'Brien gives '@O''BRIEN'; a null
			// name gives '@'.
			strSQL = strSQL.Replace("ANSCHOICE=:APPSTR.STRNAME", string.Format("SD_UPPER(ANSCHOICE)='@{0}'", (m_strMessageName ?? string.Empty).ToUpperInvariant().Replace("'", "''")));

			return strSQL;
		}
	}
}
