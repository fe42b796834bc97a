/*
 * Builds the property-grid contents for one rowset tree definition node as a list of labelled
 * entries grouped into three categories. The static Init must run first: it loads every translated
 * label, including those of the nested Options collection, and the constructor throws if it has
 * not run. The constructor makes sure the node's SQL exists, rewrites internal rowset names into
 * real ones for the node and all its ancestors, and then adds one CustomProperty per shown value.
 * The grid then reads these entries through ItemProperties.GetProperties, which wraps each one in
 * a CustomPropertyDescriptor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace sollazo.ShowRowsetTree
{
	[Editor(typeof(CustomCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
	internal class NodeDetails : ItemProperties
	{
		//translated strings
		private static string
			m_strCatDefinition;
		private static string
			m_strCatAdvance;
		private static string
			m_strCatSQLCommands;
		private static string
			m_strNodeDetailsNameName;
		private static string
			m_strNodeDetailsNameClassName;
		private static string
			m_strNodeDetailsNameType;
		private static string
			m_strNodeDetailsNameDelayReading;
		private static string
			m_strNodeDetailsNameBrokenPK;
		private static string
			m_strNodeDetailsNameSelUpdate;
		private static string
			m_strNodeDetailsNameSQLCmdOpt;
		private static string
			m_strNodeDetailsNameOptions;
		private static string
			m_strNodeDetailsNameDataCacheSize;
		private static string
			m_strNodeDetailsNameDelCacheSize;
		private static string
			m_strNodeDetailsNameAutoIncMode;
		private static string
			m_strNodeDetailsNameSeqTable;
		private static string
			m_strNodeSelectSQLCommand;
		private static string
			m_strNodeUpdateSQLCommand;
		private static string
			m_strNodeInsertSQLCommand;
		private static string
			m_strNodeDeleteSQLCommand;

		/// <summary>
		/// Looks up each label and category text from the translator by key, and those strings
		/// become the names and categories of the entries added by the constructors. Calling
		/// Options.Init here means this single call also prepares the nested collection.
		/// </summary>
		public static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
		{
			m_strCatDefinition = translator.GetItemText("CatDefinition", "Text");
			m_strCatAdvance = translator.GetItemText("CatAdvance", "Text");
			m_strCatSQLCommands = translator.GetItemText("CatSQLCommands", "Text");
			m_strNodeDetailsNameName = translator.GetItemText("CgrpDetailsNameName", "Text");
			m_strNodeDetailsNameClassName = translator.GetItemText("CgrpDetailsNameClassName", "Text");
			m_strNodeDetailsNameType = translator.GetItemText("CgrpDetailsNameType", "Text");
			m_strNodeDetailsNameDelayReading = translator.GetItemText("CgrpDetailsNameDelayReading", "Text");
			m_strNodeDetailsNameBrokenPK = translator.GetItemText("CgrpDetailsNameBrokenPK", "Text");
			m_strNodeDetailsNameSelUpdate = translator.GetItemText("CgrpDetailsNameSelUpdate", "Text");
			m_strNodeDetailsNameSQLCmdOpt = translator.GetItemText("CgrpDetailsNameSQLCmdOpt", "Text");
			m_strNodeDetailsNameOptions = translator.GetItemText("CgrpDetailsNameOptions", "Text");
			m_strNodeDetailsNameDataCacheSize = translator.GetItemText("CgrpDetailsNameDataCacheSize", "Text");
			m_strNodeDetailsNameDelCacheSize = translator.GetItemText("CgrpDetailsNameDelCacheSize", "Text");
			m_strNodeDetailsNameAutoIncMode = translator.GetItemText("CgrpDetailsNameAutoIncMode", "Text");
			m_strNodeDetailsNameSeqTable = translator.GetItemText("CgrpDetailsNameSeqTable", "Text");
			m_strNodeSelectSQLCommand = translator.GetItemText("CgrpSelectSQLCommand", "Text");
			m_strNodeUpdateSQLCommand = translator.GetItemText("CgrpUpdateSQLCommand", "Text");
			m_strNodeInsertSQLCommand = translator.GetItemText("CgrpInsertSQLCommand", "Text");
			m_strNodeDeleteSQLCommand = translator.GetItemText("CgrpDeleteSQLCommand", "Text");
			// This runs before m_bInit is set, so no NodeDetails, and therefore no Options, can be
			// built with null labels.
			Options.Init(translator);
			// The flag is set last, so if a lookup above throws, the flag stays false and the
			// constructor keeps refusing to run.
			m_bInit = true;
		}

		public NodeDetails(DalteRia.RowsetTreeDefNode node) : base()
		{
			// The label fields are static and stay null until Init runs, so building entries
			// without them is refused outright.
			if (!m_bInit)
				throw new Exception("Init not called!");
			// An empty select command makes the node's whole tree definition build its SQL before
			// the four command texts are read below.
			if (node.SelectSqlCommand == String.Empty)
				node.RowsetTreeDef.BuildSqlCommand();
			// Runs before the properties are filled, so the SQL shown in the grid already carries
			// the real table names; the node keeps its own text.
			string strSelect, strInsert, strUpdate, strDelete;
			AdjustRowsetNames(node, out strSelect, out strInsert, out strUpdate, out strDelete);

			// Name shows the real rowset name. ClassName shows that same real name when
			// AlternateName equals Name; otherwise it shows AlternateName, for example
			// "OrderAlias" when Name is "Orders".
			string strName = RepRowset.GetRealRowsetName(node.RowsetDef);
			this.Add(new CustomProperty(m_strNodeDetailsNameName, string.Empty, m_strCatDefinition, strName, true, true));
			this.Add(new CustomProperty(m_strNodeDetailsNameClassName, string.Empty, m_strCatDefinition, 
				node.AlternateName == node.Name ? strName : node.AlternateName, true, true));
			// Only SD_Horz shows as "Horizontal", and any other rowset type shows as "Vertical".
			// These two strings are not translated.
			this.Add(new CustomProperty(m_strNodeDetailsNameType, string.Empty, m_strCatDefinition, 
				node.RowsetType == DalteRia.RowsetType.SD_Horz ? "Horizontal" : "Vertical", true, true));
			this.Add(new CustomProperty(m_strNodeDetailsNameDelayReading, string.Empty, m_strCatDefinition, node.DelayReading, true, true));
			this.Add(new CustomProperty(m_strNodeDetailsNameBrokenPK, string.Empty, m_strCatDefinition, node.IsPrimaryKeyBroken, true, true));
			this.Add(new CustomProperty(m_strNodeDetailsNameSelUpdate, string.Empty, m_strCatDefinition, node.IsSelectiveUpdate, true, true));
			this.Add(new CustomProperty(m_strNodeDetailsNameSQLCmdOpt, string.Empty, m_strCatDefinition, node.SqlCacheOption, true, true));
			// An Options collection is the value here, so the node's flag bits appear as one
			// nested entry under the advanced category.
			this.Add(new CustomProperty(m_strNodeDetailsNameOptions, string.Empty, m_strCatAdvance, 
				new Options(node), true, true));
			this.Add(new CustomProperty(m_strNodeDetailsNameDataCacheSize, string.Empty, m_strCatAdvance, node.DataCacheSize, true, true));
			this.Add(new CustomProperty(m_strNodeDetailsNameDelCacheSize, string.Empty, m_strCatAdvance, node.DeleteCacheSize, true, true));
			this.Add(new CustomProperty(m_strNodeDetailsNameAutoIncMode, string.Empty, m_strCatAdvance, node.AutoIncrementMode, true, true));
			this.Add(new CustomProperty(m_strNodeDetailsNameSeqTable, string.Empty, m_strCatAdvance, node.AutoSequenceName, true, true));
			// The SQL entries take the name-adjusted local strings, not the node's own properties.
			// They are listed in the order select, update, insert, delete.
			this.Add(new CustomProperty(m_strNodeSelectSQLCommand, string.Empty, m_strCatSQLCommands, strSelect, true, true));
			this.Add(new CustomProperty(m_strNodeUpdateSQLCommand, string.Empty, m_strCatSQLCommands, strUpdate, true, true));
			this.Add(new CustomProperty(m_strNodeInsertSQLCommand, string.Empty, m_strCatSQLCommands, strInsert, true, true));
			this.Add(new CustomProperty(m_strNodeDeleteSQLCommand, string.Empty, m_strCatSQLCommands, strDelete, true, true));
		}

		/// <summary>
		/// Starts from the node's four command texts and walks up through each parent. At every
		/// level it replaces that level's internal rowset name with its real name in all four
		/// texts. For a node under a root, the first pass replaces the node's own name and the
		/// second replaces the root's name.
		/// </summary>
		private void AdjustRowsetNames(DalteRia.RowsetTreeDefNode node, out string strSelect, out string strInsert, out string strUpdate, out string strDelete)
		{
			strSelect = node.SelectSqlCommand;
			strInsert = node.InsertSqlCommand;
			strUpdate = node.UpdateSqlCommand;
			strDelete = node.DeleteSqlCommand;
			// A do-while is used so the node itself is always handled, even when it has no parent.
			DalteRia.RowsetTreeDefNode parent = node;
			do
			{
				string
					strRowsetName = parent.RowsetDef.Name,
					strRealRowsetName = RepRowset.GetRealRowsetName(parent.RowsetDef);

				// Only whole names are replaced, so an internal name that is part of a longer name
				// or other word is left as it is.
				strSelect = RepRowset.ReplaceRowsetName(strSelect, strRowsetName, strRealRowsetName);
				strInsert = RepRowset.ReplaceRowsetName(strInsert, strRowsetName, strRealRowsetName);
				strUpdate = RepRowset.ReplaceRowsetName(strUpdate, strRowsetName, strRealRowsetName);
				strDelete = RepRowset.ReplaceRowsetName(strDelete, strRowsetName, strRealRowsetName);
				// The loop ends when Parent is null. A parent that is not a RowsetTreeDefNode
				// would make this cast throw.
				parent = (DalteRia.RowsetTreeDefNode)parent.Parent;
			} while (parent != null);
		}

		/// <summary>
		/// This flag is shared by all instances and is set only by Init.
		/// </summary>
		private static bool m_bInit = false;

		/// <summary>
		/// This converter type is applied to the Options collection, which is shown as the value of
		/// the Options entry.
		/// </summary>
		[Editor(typeof(CustomCollectionEditor), typeof(System.Drawing.Design.UITypeEditor)), 
		TypeConverter(typeof(ExpandableNoNameObjectConverter))]
		protected class Options : ItemProperties
		{
			private static string
				m_strFldDetailsNameLineState,
				m_strFldDetailsNameDbFldValue,
				m_strFldDetailsNameMEMEvents,
				m_strFldDetailsNameDelLineVisible,
				m_strFldDetailsNameUndo;

			/// <summary>
			/// Called from NodeDetails.Init, so these labels are ready before any Options
			/// constructor reads them.
			/// </summary>
			internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
			{
				m_strFldDetailsNameLineState = translator.GetItemText("FldDetailsNameLineState", "Text");
				m_strFldDetailsNameDbFldValue = translator.GetItemText("FldDetailsNameDbFldValue", "Text");
				m_strFldDetailsNameMEMEvents = translator.GetItemText("FldDetailsNameMEMEvents", "Text");
				m_strFldDetailsNameDelLineVisible = translator.GetItemText("FldDetailsNameDelLineVisible", "Text");
				m_strFldDetailsNameUndo = translator.GetItemText("FldDetailsNameUndo", "Text");
			}
			/// <summary>
			/// Each entry is true exactly when its bit is set in node.RowsetFlag, and the category
			/// is left empty. For example, a flag value with only SD_NoUndo set yields false for
			/// the first four entries and true for the Undo entry.
			/// </summary>
			public Options(DalteRia.RowsetTreeDefNode node) : base()
			{
				Add(new CustomProperty(m_strFldDetailsNameLineState, string.Empty, string.Empty, 
					((node.RowsetFlag & DalteRia.CNSTBRowsetFlag.SD_NoLinState) != 0), true, true));
				Add(new CustomProperty(m_strFldDetailsNameDbFldValue, string.Empty, string.Empty,
					((node.RowsetFlag & DalteRia.CNSTBRowsetFlag.SD_NoDefValKwd) != 0), true, true));
				Add(new CustomProperty(m_strFldDetailsNameMEMEvents, string.Empty, string.Empty, 
					((node.RowsetFlag & DalteRia.CNSTBRowsetFlag.SD_NoMemEvents) != 0), true, true));
				Add(new CustomProperty(m_strFldDetailsNameDelLineVisible, string.Empty, string.Empty,
					((node.RowsetFlag & DalteRia.CNSTBRowsetFlag.SD_NoDelLineVis) != 0), true, true));
				Add(new CustomProperty(m_strFldDetailsNameUndo, string.Empty, string.Empty, 
					((node.RowsetFlag & DalteRia.CNSTBRowsetFlag.SD_NoUndo) != 0), true, true));
			}
		}
	}
}
