using System;
using System.Collections.Generic;
using System.Linq;

using DalteRia;
using sollazo.Internal;

namespace sollazo
{
    /// <summary>
    /// Clase d'accès des relations entre une table et une liste de couples de champs.
    /// </summary>
    public class TableRelationshipHelper : IDisposable
    {
        /// <summary>
        /// L'application repository ou se trouve le programme MAINT
        /// </summary>
        DalteRia.Application m_app;
        /// <summary>
        /// Instance de la table transactionnelle
        /// </summary>
        RepTableByColumn m_rstTransTable;
        /// <summary>
        /// Le nom de la transactions
        /// </summary>
        String m_strTransTable;
        /// <summary>
        /// Le système en cours
        /// </summary>
        String m_strSystemName;
        /// <summary>
        /// Le chemin l'atterrissage en cours
        /// </summary>
        String m_strSectionName;

        /// <summary>
        /// Construire un objet pour l'accès aux relations entre tables et champs d'une transaction donnée
        /// </summary>
        /// <param name="app"> Application Repository contenant le programme MAINT </param>
        /// <param name="strTransTableName"> Nom de la table transactionnelle pour laquelle on demande les relations </param>
        /// <param name="strSystem"> Système dans lequel se trouve la table </param>
        /// <param name="strSection"> Atterrissage dans lequel se trouve la table </param>
        public TableRelationshipHelper(DalteRia.Application app, String strTransTableName, String strSystem, String strSection)
        {
            // The transaction table definition is read at once, and construction throws if it
            // cannot be read. The owner must dispose the helper to release that definition.
            m_app = app;
            if (String.IsNullOrEmpty(strTransTableName))
                throw new ArgumentException("The transaction table name could not be empty.", "strTransTableName");

            m_strTransTable = strTransTableName;

            if (String.IsNullOrEmpty(strSystem))
                throw new ArgumentException("The system could not be empty with the Sql Builder.", "strTransTableName");

            m_strSystemName = strSystem;

            if (String.IsNullOrEmpty(strSection))
                throw new ArgumentException("The section could not be empty with the Sql Builder.", "strTransTableName");

            m_strSectionName = strSection;

            m_rstTransTable = RepTableByColumn.Create(app);
            if (!ReadTransTableDefinition())
                throw new ApplicationException("Unable to get information on the defintion of the table transaction.");
        }

        public void Dispose()
        {
            if (m_rstTransTable != null)
            {
                m_rstTransTable.Dispose();
                m_rstTransTable = null;
            }
        }

        /// <summary>
        /// Lire la définition de la table
        /// </summary>
        /// <returns>Renvoi true si la définition a pu être lue sinon false</returns>
        private bool ReadTransTableDefinition()
        {
            bool bReturn = m_rstTransTable.ReadTableDefinition( m_strTransTable, 
                                                                m_strSystemName, 
                                                                m_strSectionName);
            return bReturn;
        }
        /// <summary>
        /// Renvoi les champs correspondants aux colonnes dans la table cible (strTableName)
        /// en fonction des champs non-db passés en paramètre.
        /// </summary>
        /// <param name="strTableName">Table dans laquelle on recherche les colonnes correspondantes</param>
        /// <param name="dicNonDbField">Liste des Field de travail à associer aux colonnes</param>
        /// <returns></returns>
        /// <example>
        /// INPUT : WKF_TEST_1-WKF_TEST_2 strWorkFieldName
        ///         CNOU_CNO-CPTG_TYPE strTableName
        /// OUTPUT : CNOU_CNO-WKF_TEST_1, CPTG_TYPE-WKF_TEST_2
        /// </example>
        private Dictionary<String, String> GetTableDestField(String strTableName, Dictionary<String, String> dicNonDbField)
        {
            RCTableByColumn rsTableByColumn;
            // Keeps only the pairs whose column really exists in the target table; pairs with an
            // empty column are skipped. Throws when the target table cannot be read.
            Dictionary<String, String> dicTableDestField = new Dictionary<string, string>(dicNonDbField.Count);
            String strColNameTmp;

            // On recherche la défintion de la table cible
            using (RepTableByColumn rstTmp = RepTableByColumn.Create(m_app))
            {
                if (rstTmp.ReadTableDefinition( strTableName,
                                                m_strSystemName,
                                                m_strSectionName))
                {
                    rsTableByColumn = rstTmp.rsTableByColumn;

                    // Pour chaque champ non-db
                    foreach (String strWorkFld in dicNonDbField.Keys)
                    {
                        strColNameTmp = dicNonDbField[strWorkFld];
                        if (String.IsNullOrEmpty(strColNameTmp))
                            continue;

                        // si une colonne associé à ce champ existe
                        if (rsTableByColumn.FindValue(false, rsTableByColumn.fldCOLNAME.FieldDef,
                            strColNameTmp, SearchMethod.fmATEQUAL ) == 0)
                        {
                            // Ajouter le couple dans le dictionnaire
                            dicTableDestField.Add(strWorkFld, strColNameTmp);
                        }
                    }
                }
                else
                    throw new ApplicationException("Unable to retreive the definition for the table: " + strTableName);
            }

            return dicTableDestField;
        }

        /// <summary>
        /// Construit la commande sql JOIN pour la table transactionnelle, le champ non-db,
        /// les tables où se trouve les colonnes d'après la liste de tables ( lstColTable ) 
        /// et les couples de champs ( dicNonDbField )
        /// </summary>
        /// <param name="dicJoinListByTable">En sortie, la liste des commandes sql</param>
        private void BuildFldJoinCmd(String strRowsetName, String strFieldName, String strFldColName,
            Dictionary<String, String> dicNonDbField, List<String> lstColTable, 
            Dictionary<String, String> dicJoinListByTable)
        {
            String strCmdSql = "";
            Dictionary<String, String> dicWorkFldColName;

            // A table with no matching work field gives no command. Example result: "SELECT
            // CNOU_CNO INTO :RS.WKF_TEST_1 FROM T WHERE COL = :RS.FLD".
            if (lstColTable.Count == 0)
                return;

            // pour chaque table dans laquelle la colonne strColumnName existe
            foreach (String strTableCol in lstColTable)
            {
                // Détermination des champs non-db et leurs associations avec les colonnes de la table cible
                dicWorkFldColName = GetTableDestField(strTableCol, dicNonDbField);

                // si il n'y a pas de champ voir la table suivante
                if (dicWorkFldColName.Count == 0)
                    continue;

                // Construction de la commande sql
                strCmdSql = "SELECT {0} INTO {1} FROM {2} WHERE {3} = :{4}.{5}";
                // Values and Keys of the same dictionary are enumerated in the same order, so each
                // column stays lined up with its INTO field.
                strCmdSql = String.Format(strCmdSql,
                                String.Join(", ", dicWorkFldColName.Values.ToArray<String>()),

                                String.Join(", ",
                                    dicWorkFldColName.Keys
                                    .Select(strDestField => ":" + strRowsetName + "." + strDestField)
                                    .ToArray()
                                    ),

                                strTableCol,
                                strFldColName,
                                strRowsetName,
                                strFieldName
                                );

                // Add throws if the same table comes twice in lstColTable.
                dicJoinListByTable.Add(strTableCol, strCmdSql);
            }
        }

        /// <summary>
        /// Construit la commande sql de type ChoiceList pour la table transactionnelle, la colonne ( strColName )
        /// les tables où se trouve la colonne d'après la liste de tables ( lstColTable )
        /// </summary>
        private void BuildChoiceListCmd(String strColName, List<String> lstColTable, 
            Dictionary<String, String> dicChoiceListByTable)
        {
            String strCmdSql = "";

            foreach (String strTableCol in lstColTable)
            {
                // The same column fills both the code and the description, and the list is sorted
                // on it.
                strCmdSql = "SELECT {0}.{1}, {0}.{1}\r\nINTO :$CODE, :$DESC\r\nFROM {0}\r\nORDER BY {0}.{1}";
                strCmdSql = String.Format(strCmdSql, strTableCol, strColName);

                dicChoiceListByTable.Add(strTableCol, strCmdSql);
            }
        }

        /// <summary>
        /// Renvoi les tables où la colonne donnée en paramètre se trouve contenu d'après 
        /// les relations de type clé-étrangère.
        /// </summary>
        /// <param name="strColumnName">Nom de la colonne à rechercher dans les relations de type clé-étrangère</param>
        /// <returns>Liste des tables</returns>
        private List<String> GetTableFromFK(String strColumnName)
        {
            RCTableForeignKey rStbForeignKey = m_rstTransTable.rsTableForeignKey;
            RCTableForeignKeyColumn rStbForeignKeyColumn;
            List<String> lstTableColumn = new List<string>();
            int nLine, nInnerLine;

            nLine = rStbForeignKey.LineCount;
            for (int i = 0; i < nLine; i++)
            {
                // Selecting the line switches the child key-column rowset to that foreign key's
                // columns.
                rStbForeignKey.SelectLine(i, true, false);

                rStbForeignKeyColumn = m_rstTransTable.rsTableForeignKeyColumn;
                nInnerLine = rStbForeignKeyColumn.LineCount;
                for (int j = 0; j < nInnerLine; j++)
                {
                    if ( String.Compare(rStbForeignKeyColumn.fldCOLNAME.GetValue(j, false), strColumnName, true ) == 0 )
                    {
                        // On n'ajoute pas de doublon
                        if (!lstTableColumn.Contains(rStbForeignKey.fldRELTABLENAME.Value))
                            lstTableColumn.Add(rStbForeignKey.fldRELTABLENAME.Value);
                        // Stopping at the first match adds a key's table only once per key; two
                        // keys pointing to the same table add it only once.
                        break;
                    }
                }
            }

            return lstTableColumn;
        }
        /// <summary>
        /// Renvoi la liste des tables où se recoupe le plus avec la table XREF pour ce qui est des relations
        /// entre tables et les couples de colonnes.
        /// </summary>
        /// <param name="strColumnName">Nom de la colonne dont on recherche la table la plus appropriée</param>
        /// <returns>La liste des tables</returns>
        private List<String> GetTableFromDef(String strColumnName)
        {
            String strWhereClause, strWhere;
            List<String> lstTableName = new List<string>();
            int lineCount;
            RepTableByColumn rst;
            RCTableByColumn rs;

            rst = RepTableByColumn.Create(m_app);
            try
            {
                rs = rst.rsTableByColumn;

                strWhereClause = SCUtil.GetWhereClauseForSection(m_app.DataConnection, m_strSectionName,
                                                                "SYSTTABLE", "TABLEBYCOLUMN.SECTFULLPATH");

                // The command is rebuilt before the WHERE clause below is set on the node.
                m_rstTransTable.RowsetTreeDef.BuildSqlCommand(true); 
                rs.AddBlankLine();
                rs.fldAPPSYSTNAME.Value = m_strSystemName;
                rs.fldSECTFULLPATH.Value = m_strSectionName;
                rs.fldCOLNAME.Value = strColumnName;
                // Exclure la table cible de la recherche on ne veut pas boucler sur une join de la table elle-même.
                rs.fldTABLENAME.Value = m_strTransTable;

                strWhere = "WHERE SYSTTABLE.APPSYSTNAME = :TABLEBYCOLUMN.APPSYSTNAME " +
                           "AND SYSTTABLE.TABLENAME <> :TABLEBYCOLUMN.TABLENAME " +
                           "AND SYSTTABLECOL.COLNAME = :TABLEBYCOLUMN.COLNAME AND " +
                            strWhereClause;

                rs.Node.SetSelectSqlWhere(strWhere);

                // Any read error gives an empty list instead of throwing.
                if (rst.ReadFromDb() == (int)ErrorCode.errNoError)
                {
                    rs = rst.rsTableByColumn;

                    lineCount = rs.LineCount;
                    for (int i = 0; i < lineCount; i++)
                    {
                        lstTableName.Add(rs.fldTABLENAME.GetValue(i, false));
                    }
                }
            }
            finally
            {
                rst.Dispose();
            }
            return lstTableName;
        }

        /// <summary>
        /// Renvoi le dictionnaire contenant pour chaque table le code SQL JOIN
        /// </summary>
        /// <param name="strRowsetName">Nom du rowset destination dans la commande JOIN</param>
        /// <param name="strFieldName">Nom du champ destination dans la commande JOIN</param>
        /// <param name="strColumnName">Colonne correspondance avec le champ de la commande</param>
        /// <param name="dicWorkFieldColumn">Liste de couples de champs et de colonnes</param>
        /// <param name="dicJoinSqlByTable">Dictionnaire des commandes JOIN</param>
        public void GetJoinCmdByTable(String strRowsetName, String strFieldName, String strColumnName, 
            Dictionary<String, String> dicWorkFieldColumn,
            out Dictionary<String, String> dicJoinSqlByTable )
        {
            dicJoinSqlByTable = new Dictionary<string, string>();

            if (!String.IsNullOrEmpty(strColumnName))
            {
                List<String> lstColTable = GetTableFromFK(strColumnName);

                // Foreign keys are preferred; the search by column name in the section's tables is
                // only used when no key matches.
                if (lstColTable.Count == 0)
                    lstColTable = GetTableFromDef(strColumnName);

                BuildFldJoinCmd(strRowsetName, strFieldName, strColumnName, dicWorkFieldColumn, lstColTable, dicJoinSqlByTable);
            }
        }

        public void GetChoiceListCmdByTable(String strColumnName,
            out Dictionary<String, String> dicChoiceListByTable)
        {
            dicChoiceListByTable = new Dictionary<string,string>();

            if (!String.IsNullOrEmpty(strColumnName))
            {
                List<String> lstColTable = GetTableFromFK(strColumnName);

                if (lstColTable.Count == 0)
                    lstColTable = GetTableFromDef(strColumnName);

                BuildChoiceListCmd(strColumnName, lstColTable, dicChoiceListByTable);
            }
        }

        /// <summary>
        /// Renvoi les relations qui existent entre la table Transactionnel et toutes les autres.
        /// </summary>
        /// <param name="lstDBField">La liste des colonnes dont on veut connaître la relation avec la 
        /// table transactionnelle</param>
        /// <param name="dicNonDbField">La liste des champs dont on veut connaître la relation avec la 
        /// table transactionnelle</param>
        /// <returns>Renvoi la liste des relations</returns>
        public List<JoinDefinition> GetTableJoinList(List<String> lstDBField, Dictionary<String, String> dicNonDbField)
        {
            List<String> rstTableForeignKey;
            List<JoinDefinition> rstJoinDef = new List<JoinDefinition>();
            Dictionary<String, String> dicTableDestField;
            JoinDefinition row;

            // Pour chaque colonne
            foreach (String strCol in lstDBField)
            {
                // Only foreign keys are searched here, with no fallback to column-name matching.
                // Each join is a left outer join on the same column name on both sides.
                rstTableForeignKey = GetTableFromFK(strCol);
                // pour chaque table correspondant à la colonne
                foreach (String strTbl in rstTableForeignKey)
                {
                    // Recherche la correspondance entre les colonnes de la table et les champs non_db
                    dicTableDestField = GetTableDestField(strTbl, dicNonDbField);

                    row = new JoinDefinition(m_strTransTable, strTbl);
                    row.JoinColumns.Add(new JoinColumns(strCol, strCol));
                    row.JoinType = JoinTypes.LeftOuter;

                    foreach (String strControl in dicTableDestField.Keys)
                    {
                        row.DestinationFields.Add(strControl);
                    }

                    rstJoinDef.Add(row);
                }

            }

            return rstJoinDef;
        }

    }
}
