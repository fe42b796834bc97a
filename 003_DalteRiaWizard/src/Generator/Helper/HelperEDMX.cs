/*
 * Compares a POCO type against a rowset tree definition through an EDMX model setting. Also turns
 * a model stored as a resource in a built assembly into a serialized string. Both methods are
 * static; an instance only carries the template parser, and a clone shares that parser reference.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using DalteRia.Toolkit.CodeGen;
using DalteRia.Toolkit.Remoting.Edmx;
using DalteRia.Toolkit.Remoting;
using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.Generator.Helper
{
	public  class HelperEDMX : ITemplateHelper, ICloneable
	{
		public HelperEDMX()
		{
		}

		protected  HelperEDMX(HelperEDMX source)
		{
			this.TemplateParser = source.TemplateParser;
		}

		#region ICloneable methods
		public virtual object Clone()
		{
			HelperEDMX cloned = new HelperEDMX(this);
			return cloned;
		}
		#endregion

		#region Public properties
		public TemplateParserBase  TemplateParser{ get; set; }
		#endregion

		#region Public methods
		/// <summary>
		/// Returns an empty list when any input is null. For each matched node that has a POCO
		/// type, it walks the matched property/field pairs. Example: a node with pairs (a, F1),
		/// (null, F2), (c, null) gets three PropFields and raises iFldWithoutPropCount and
		/// iPropWithoutFldCount by one each.
		/// </summary>
		public static  List<InfoNodeEDMX>  GetDiffWithModel(Type typePoco, RowsetTreeDef rstDefTransaction, ModelSetting model, 
																out int iNodeWithoutPropCount, out int iPropWithoutFldCount, out int iFldWithoutPropCount)
		{
			List<InfoNodeEDMX> listEdmx;
			PocoMemberBinderEdmx enumBinder;
			iNodeWithoutPropCount = 0;
			iFldWithoutPropCount = 0;
			iPropWithoutFldCount = 0;

			listEdmx = new List<InfoNodeEDMX>(10);
			if (rstDefTransaction != null && model != null && typePoco != null)
			{
				List<RowsetTreeDefNode> listRstDefNode = new List<RowsetTreeDefNode>();
				List<Type> listTypePoco = new List<Type>();
				List<string> listFld = new List<string>();
				List<FieldDef> listFldDef = new List<FieldDef>();

				enumBinder = new PocoMemberBinderEdmx(model);
				// Matching starts at the tree's first node and fills the two lists at matching
				// indexes, which the loop below relies on; nodes with a null type are counted but
				// still added with no PropFields.
				enumBinder.GetNodeMatchingInfo(rstDefTransaction.Nodes[0], typePoco, listRstDefNode, listTypePoco);

				for (int iNode = 0; iNode < listRstDefNode.Count; iNode++)
				{
					var rstNode = listRstDefNode[iNode];

					InfoNodeEDMX nodeEdmx = new InfoNodeEDMX(rstNode);
					if (listTypePoco[iNode] == null)
						iNodeWithoutPropCount++;
					else
					{
						listFld.Clear();
						listFldDef.Clear();
						nodeEdmx.POCO = listTypePoco[iNode].FullName;

						enumBinder.GetPropMatchingInfo(listRstDefNode[iNode], listTypePoco[iNode], listFldDef, listFld);

						for (int iFld = 0; iFld < listFld.Count; iFld++)
						{
							string temp = listFld[iFld];
							FieldDef field = listFldDef[iFld];

							// The checks are exclusive, so when both entries are null only the
							// field-without-property count grows.
							if (temp == null)
								iFldWithoutPropCount++;
							else if (field == null)
								iPropWithoutFldCount++;

							nodeEdmx.PropFields.Add(new InfoNodeEDMX.PropField(temp, field == null ? null : field.Name));
						}
					}

					listEdmx.Add(nodeEdmx);
				}
			}

			return listEdmx;
		}


		/// <summary>
		/// Returns String.Empty when the assembly file does not exist or no model with that name is
		/// found. Before serializing, the names from the info are written onto the model, so the
		/// string carries them.
		/// </summary>
		public static  string  GetEDMXModelAdaptor(InfoEDMX infoEdmx)
		{
			string strExportCode = String.Empty;

			string strAssemblyFilePath = infoEdmx.AssemblyFileFullPath;
			if (File.Exists(strAssemblyFilePath))
			{
				// An assembly loaded this way stays loaded in the process for the rest of its
				// life.
				Assembly assemblyEdmx = Assembly.LoadFrom(strAssemblyFilePath);
				if (assemblyEdmx != null)
				{
					ModelSetting modelLoaded = ModelFinder.LoadModelSettingFromEdmxResource(assemblyEdmx, infoEdmx.ModelName);
					if (modelLoaded != null)
					{
						modelLoaded.TransactionRowsetTreeName = infoEdmx.TransRowsetTreeDefName;
						modelLoaded.AssemblyFilePath = strAssemblyFilePath;
						modelLoaded.ModelName = infoEdmx.ModelName;
						modelLoaded.PocoTypeFullName = infoEdmx.PocoTypeFullName;

						strExportCode = modelLoaded.Serialize();
					}
				}
			}

			return strExportCode;
		}
		#endregion

	}
}
