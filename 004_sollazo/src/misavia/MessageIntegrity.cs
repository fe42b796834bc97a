#region Using directives

using System;
using DalteRia;
using DalteRia.Toolkit;

#endregion

namespace misavia
{
	public class MessageIntegrity : CheckIntegrity
	{
		#region Member variables and Properties

		private string m_strMessageName;

		#endregion

		public MessageIntegrity( Connection connection,string strMessageName ):base( connection )
		{
			m_strMessageName = strMessageName;
		}

		protected override string BuildReferencedBySqlCmd( Rowset rs,string strTableName,string[] arrPKColList, FieldDef[] arrPKFldList, string[] arrRetColList )
		{
			string strcmd = base.BuildReferencedBySqlCmd( rs,strTableName,arrPKColList,arrPKFldList,arrRetColList );
			// The name is upper-cased like ANSCHOICE, and single quotes are doubled so the name
			// stays inside the SQL literal: it's becomes IT''S. A null name gives an empty literal.
			string strEscapedName = ( m_strMessageName ?? string.Empty ).ToUpperInvariant().Replace( "'","''" );
			// String.Replace leaves the command unchanged if the base command does not contain
			// this exact text.
			strcmd = strcmd.Replace( "ANSCHOICE=:APPSTR.STRNAME",String.Format( "SD_UPPER(ANSCHOICE)='@{0}'",strEscapedName ) );
			return strcmd;
		}
	}
}
