/*
 * Plugs studio subclasses into the DalteRia object model so that hierarchy tags in displayed texts
 * are replaced through HierarchyTranslator. The constructor installs the factory for Field and
 * keeps the factory it replaces. CreateObject builds studio rowset tree definitions, macros, field
 * definitions and choice lists, and it wraps integer choice fields. StudioChoiceList translates
 * codes and descriptions in one direction or the other, depending on the old-hierarchy flag.
 * StudioControlTextTranslator applies the same tag replacement to control texts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Ext;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

namespace sollazo
{
		/// <summary>
		/// Fabrique pour la traduction des hiérarchies dans l'IHM
		/// </summary>
		public class StudioFactory :  DalteRia.IObjFactory
		{
			HierarchyTranslator m_translator;
			/// <summary>
			/// The factory registered for Field before this one. Every field is first created
			/// through it.
			/// </summary>
			IObjFactory m_baseFieldFactory;
			bool m_bUseOldHierarchyName;

			public StudioFactory(DalteRia.Application app, HierarchyTranslator translator, bool bUseOldHierarchyName)
			{
				m_translator = translator;
				m_bUseOldHierarchyName = bUseOldHierarchyName;
				// The previous factory must be read before SetObjFactory replaces it. In the other
				// order this field would hold this factory, and the Field branch of CreateObject
				// would call itself without end.
				m_baseFieldFactory = app.GetObjFactory(typeof(DalteRia.Field)) as DalteRia.IObjFactory;
				app.SetObjFactory(typeof(DalteRia.Field), this);
			}

			/// <summary>
			/// Fabrique d'objets
			/// </summary>
			/// <param name="type">Type d'objet à créer</param>
			/// <param name="pobj">Pointer sur l'objet</param>
			/// <returns>Objet de type passé en paramètre</returns>
			public DalteRiaObject CreateObject(System.Type type, System.IntPtr pobj)
			{
				// Types are matched by reference identity. Any type not listed falls through to
				// the exception at the end.
				if (ReferenceEquals(type, typeof(DalteRia.RowsetTreeDef)))
				{
					return new StudioRowsetTreeDef(pobj);
				}
				else if (ReferenceEquals(type, typeof(DalteRia.Macro)))
				{
					return new StudioMacro(pobj, m_translator);
				}
				else if (ReferenceEquals(type, typeof(DalteRia.FieldDef)))
				{
					return new StudioField(pobj, m_translator, m_bUseOldHierarchyName);
				}
				else if (ReferenceEquals(type, typeof(DalteRia.ChoiceList)))
				{
					return new StudioChoiceList(pobj, m_bUseOldHierarchyName);
				}
				else if (ReferenceEquals(type, typeof(DalteRia.Field)))
				{
					DalteRia.Field objToReturn = this.m_baseFieldFactory.CreateObject(type, pobj) as DalteRia.Field;

					// An integer field whose definition is Pair or singleChoice is rebuilt over
					// the same pointer as a StudioFieldIntChoice, and the base-created object is
					// dropped. Every other field is returned as the base factory built it.
					if (objToReturn is DalteRia.FieldInt && ((objToReturn as DalteRia.FieldInt).FieldDef.Type == DalteRia.FieldType.Pair|| (objToReturn as DalteRia.FieldInt).FieldDef.Type == DalteRia.FieldType.singleChoice))
					{
						objToReturn = new StudioFieldIntChoice(pobj, m_translator);
					}

					return objToReturn;
				}
				else
				{
					throw new System.ApplicationException("Error: cannot create an object of type " + type.Name);
				}
			}

			#region Classes de création de l'IHM 
			/// <summary>
			/// Skips rebuilding the SQL command once it has been built successfully, but only when
			/// the definition carries RST_NEVERREBUILD.
			/// </summary>
			private class StudioRowsetTreeDef : DalteRia.RowsetTreeDef
			{
				bool m_bSqlCommandBuilt;
				bool m_bNeverRebuild;

				public StudioRowsetTreeDef(IntPtr pobj) : base(pobj)
				{
					m_bSqlCommandBuilt = false;

					bool bNvrRbld = false;
					DalteRia.Attribute attrNvrRbld = Attributes["RST_NEVERREBUILD"];
					if (attrNvrRbld != null)
					{
						// Only the exact value "1" turns the flag on. A missing attribute or any
						// other value keeps rebuilding enabled.
						bNvrRbld = attrNvrRbld.Value == "1";
					}
					m_bNeverRebuild = bNvrRbld;
				}

				private bool CanExecBuildSqlCmd()
				{
					// The build is skipped only when both conditions hold: a build has already
					// succeeded and never-rebuild is set. In every other case it runs.
					return m_bSqlCommandBuilt == false || m_bNeverRebuild == false;
				}

				public override ErrorResult BuildSqlCommand()
				{
					int iRetVal = 0;
					if(CanExecBuildSqlCmd())
					{
						// The built flag becomes true only when the result is 0, so a failed build
						// is retried on the next call. A skipped build returns 0.
						iRetVal = base.BuildSqlCommand();
						m_bSqlCommandBuilt = (iRetVal == 0);
					}
					return iRetVal;
				}

				public override ErrorResult BuildSqlCommand(bool PrefixCol)
				{
					int iRetVal = 0;
					if(CanExecBuildSqlCmd())
					{
						// This overload shares the built flag with the other one. With
						// never-rebuild set, a successful build through either overload blocks the
						// other as well.
						iRetVal = base.BuildSqlCommand(PrefixCol);
						m_bSqlCommandBuilt = (iRetVal == 0);
					}
					return iRetVal;
				}
			}

			/// <summary>
			/// The Name and Description getters return translated text, while the setters store the
			/// value unchanged.
			/// </summary>
			private class StudioMacro : DalteRia.Macro
			{
					HierarchyTranslator m_translator;
				
					public StudioMacro(System.IntPtr pobj) : base(pobj) {}
					public StudioMacro(System.IntPtr pobj, HierarchyTranslator translator) : base(pobj) { m_translator = translator;}

					public override string Name 
					{
						get 
						{
							return GetTranslation(base.Name);
						}
						set 
						{
							base.Name = value;
						}
					}

					public override string Description 
					{
						get 
						{
							return GetTranslation(base.Description);
						}
						set 
						{
							base.Description = value;
						}
					}

				private string GetTranslation(string strOriginalValue)
				{
					// Tags are replaced only when the translator is in old-hierarchy mode.
					// Otherwise the stored text is returned as is.
					string strRetVal = (m_translator.UseOldHierarchy) ? m_translator.ReplaceTagByDescription(strOriginalValue) : strOriginalValue;
					return strRetVal;
				}
			}

			/// <summary>
			/// The Prompt and HelpText getters translate when the field's ISTRANSLAACTIVE attribute
			/// is 1. ExtValue translates for choice fields whose list is active.
			/// </summary>
			private class StudioField : DalteRia.FieldDef
			{
				HierarchyTranslator m_translator;
				private bool m_bUseOldHierarchyName;

				public StudioField(System.IntPtr pobj) : base(pobj){}
				public StudioField(System.IntPtr pobj, HierarchyTranslator translator, bool bUseOldHierarchyName) : base(pobj)
				{
					m_translator = translator;
					// For these four choice types the choice list must be a StudioChoiceList,
					// otherwise the cast throws. The field copies its own activation to the list,
					// because the factory creates lists with translation off.
					if (Type == FieldType.FieldChoice ||
						Type == FieldType.comboChoice ||
						Type == FieldType.singleChoice ||
						Type == FieldType.Pair)
					{
						// Le champ est un champ à choix, il faut definir le mode de traduction pour la liste.
						StudioChoiceList choiceList = (StudioChoiceList)ChoiceList;
						choiceList.IsTranslationActive = IsTranslationActive;
					}
					m_bUseOldHierarchyName = bUseOldHierarchyName;
				}

				public override string Prompt
				{
					get 
					{
						string strRetVal;
						string strPromptTemp = base.Prompt;
						strRetVal = IsTranslationActive ? m_translator.ReplaceTagByDescription(strPromptTemp) : strPromptTemp;
						return strRetVal;
					}
					set
					{
						base.Prompt = value;
					}

				}

				public override string HelpText
				{
					get 
					{
						string strRetVal;
						string strHelpTextTemp = base.HelpText;

						strRetVal = IsTranslationActive ? m_translator.ReplaceTagByDescription(strHelpTextTemp) : strHelpTextTemp;
						return strRetVal;
					}
					set
					{
						base.HelpText = value;
					}
				}

				public override string ExtValue
				{
					get
					{
						string strExtValue = base.ExtValue;
						// A null value, or a field built without a translator, returns the base
						// value untouched.
						if (!IsNull && m_translator != null)
						{
							//
							// On ne gère que les champs contenant des listes (et disposant des bons attributs)
							StudioChoiceList choiceList = (StudioChoiceList)ChoiceList;
							if (choiceList.IsTranslationActive 
								&&(Type == FieldType.FieldChoice ||
								Type == FieldType.comboChoice ||
								Type == FieldType.singleChoice ||
								Type == FieldType.Pair))
							{
								strExtValue =  m_translator.ReplaceTagByDescription(strExtValue);
							}
						}
						return strExtValue;
					}
					set
					{
						base.ExtValue = value;
					}
				}

				/// <summary>
				/// The attribute is read anew on each access. "1" gives true, while "0",
				/// non-numeric text or a missing attribute give false.
				/// </summary>
				private bool IsTranslationActive
				{
					get 
					{
						bool bRetVal = false;
						DalteRia.Attribute attrTranlationActive = Attributes["ISTRANSLAACTIVE"];
						int retValue;
						if(attrTranlationActive != null && Int32.TryParse(attrTranlationActive.Value, out retValue))
						{
							bRetVal = (retValue == 1);
						}
						return bRetVal;
					}
				}
			}

			/// <summary>
			/// ChoiceList de l'IHM 
			/// </summary>
			public class StudioChoiceList : DalteRia.ChoiceList
			{
				/// <summary>
				/// Chooses the direction of translation: external to internal in old-hierarchy
				/// mode, internal to external otherwise.
				/// </summary>
				private bool m_bIsOldHierarchy;
				/// <summary>
				/// Gates every translation below. When it is false, each helper returns its input
				/// unchanged.
				/// </summary>
				private bool m_bIsActive;

				public StudioChoiceList(IntPtr pobj, bool bIsOldHierarchy) : base(pobj)
				{
					m_bIsActive = false;
					m_bIsOldHierarchy = bIsOldHierarchy;
				}

				public StudioChoiceList(IntPtr pobj, bool bIsOldHierarchy, bool bIsActive) : base(pobj)
				{
					m_bIsActive = bIsActive;
					m_bIsOldHierarchy = bIsOldHierarchy;
				}

				public bool IsTranslationActive
				{
					get
					{
						return m_bIsActive;
					}
					set
					{
						m_bIsActive = value;
					}
				}
				// Méthodes gérant les traductions internes/externes
				virtual protected string GetExtCodeFromInt(string strCode)
				{
					if (m_bIsActive) 
					{
						// Uses the code dictionary. The description helpers below use the
						// description dictionary.
						strCode = HierarchyTranslator.ReplaceTag(HierarchyTranslator.CodeDictionary, strCode, HierarchyTranslator.ReplaceModeE.IntToExt);
					}
					return strCode;
				}
				virtual protected string GetIntCodeFromExt(string strCode)
				{
					if (m_bIsActive)
					{
						strCode = HierarchyTranslator.ReplaceTag(HierarchyTranslator.CodeDictionary, strCode, HierarchyTranslator.ReplaceModeE.ExtToInt);
					}
					return strCode;
				}

				// Méthodes gérant les traductions internes/externes
				virtual protected string GetExtDescFromInt(string strDesc)
				{
					if (m_bIsActive)
					{
						strDesc = HierarchyTranslator.ReplaceTag(HierarchyTranslator.DescriptionDictionary, strDesc, HierarchyTranslator.ReplaceModeE.IntToExt);
					}
					return strDesc;
				}
				virtual public string GetIntDescFromExt(string strDesc)
				{
					if (m_bIsActive)
					{
						strDesc = HierarchyTranslator.ReplaceTag(HierarchyTranslator.DescriptionDictionary, strDesc, HierarchyTranslator.ReplaceModeE.ExtToInt);
					}
					return strDesc;
				}

				public override string ConvertCodeToValue(string Code)
				{
					// The incoming code is translated before the base lookup. ConvertValueToCode,
					// by contrast, translates the code the base returns.
					Code = m_bIsOldHierarchy ? GetIntCodeFromExt(Code) : GetExtCodeFromInt(Code);
					return base.ConvertCodeToValue(Code);
				}

				public override string ConvertValueToCode(string Value)
				{
					string strCode = base.ConvertValueToCode(Value);
					return m_bIsOldHierarchy ? GetIntCodeFromExt(strCode) : GetExtCodeFromInt(strCode);
				}

				public override int ExtractChoice(int Index, out string Value, out string Code, out string Desc)
				{
					int iErrCode = base.ExtractChoice(Index, out Value, out Code, out Desc);
					// The code and description are translated only when the base did not return
					// -1. On -1 they are passed back as the base set them.
					if (iErrCode != -1)
					{
						if (m_bIsOldHierarchy)
						{
							Code = GetIntCodeFromExt(Code);
							Desc = GetIntDescFromExt(Desc);
						}
						else
						{
							Code = GetExtCodeFromInt(Code);
							Desc = GetExtDescFromInt(Desc);
						}
					}
					return iErrCode;
				}

				public override int FindCode(string Code)
				{
					Code = m_bIsOldHierarchy ? GetIntCodeFromExt(Code) : GetExtCodeFromInt(Code);
					return base.FindCode (Code);
				}

				public override int FindDesc(string Desc)
				{
					Desc = (m_bIsOldHierarchy) ? GetIntDescFromExt(Desc) : GetExtDescFromInt(Desc);
					return base.FindDesc (Desc);
				}

				public override string GetCode(int Index)
				{
					return (m_bIsOldHierarchy) ? GetIntCodeFromExt(base.GetCode(Index)) : GetExtCodeFromInt(base.GetCode(Index));
				}

				public override string GetDesc(int Index)
				{
					return (m_bIsOldHierarchy) ? GetIntDescFromExt(base.GetDesc(Index)) : GetExtDescFromInt(base.GetDesc(Index));
				}

				public override string List
				{
					get
					{
						// The description dictionary is applied to the whole list string in one
						// call.
						string strList = (m_bIsOldHierarchy) ? GetIntDescFromExt(base.List) : GetExtDescFromInt(base.List);
						return strList;
					}
					set
					{
						base.List = value;
					}
				}
			}

			/// <summary>
			/// Wraps integer choice fields. It reads ISTRANSLAACTIVE from the field's definition
			/// rather than from the field itself.
			/// </summary>
			public class StudioFieldIntChoice : DalteRia.FieldInt
			{
				HierarchyTranslator m_translator;

				public StudioFieldIntChoice (System.IntPtr pobj, HierarchyTranslator translator) : base(pobj) 
				{
					m_translator = translator;
				}
	
				public override string ExtValue
				{
					get 
					{
						string strRetVal = base.ExtValue;

						// Tags are replaced only for a non-null value when the definition's
						// attribute is 1.
						if (!IsNull() && IsTranslationActive)
						{
							strRetVal = m_translator.ReplaceTagByDescription(strRetVal);
						}

						return strRetVal;
					}
					set 
					{
						base.ExtValue = value;
					}
				}

				private  bool IsTranslationActive
				{
					get 
					{
						bool bRetVal = false;
						DalteRia.Attribute attrTranlationActive = FieldDef.Attributes["ISTRANSLAACTIVE"];
						int retValue;
						if(attrTranlationActive != null && int.TryParse(attrTranlationActive.Value, out retValue))
						{
							bRetVal = (retValue == 1);
						}
						return bRetVal;
					}
				}

				public override string GetValue(int iIndex, bool bExtValue)
				{
					// Only external values are translated, and in that case the base is asked for
					// the external form. Internal values come from the base untouched.
					string strRetValue = (bExtValue &&IsTranslationActive) ? m_translator.ReplaceTagByDescription(base.GetValue(iIndex, true)) : base.GetValue(iIndex, bExtValue);
					return strRetValue;
				}
			}

			#endregion
		}

		/// <summary>
		/// A control text translator that replaces hierarchy tags in every item text the base
		/// translator returns.
		/// </summary>
		public class StudioControlTextTranslator : DalteRia.Toolkit.Window.Ext.BarControlTextTranslator
		{
			private HierarchyTranslator m_hierarchyTranslator;

			public StudioControlTextTranslator(DalteRia.Application app, string[] arrAtomName, ControlTextTranslator fatherTranslator, HierarchyTranslator hierarchyTranslator)
				:base(app, arrAtomName, fatherTranslator)
			{
				m_hierarchyTranslator = hierarchyTranslator;
			}
			public StudioControlTextTranslator(DalteRia.Application app, string[] arrAtomName, HierarchyTranslator hierarchyTranslator)
				:base(app, arrAtomName)
			{
				m_hierarchyTranslator = hierarchyTranslator;
			}

			public HierarchyTranslator HierarchyTranslator
			{
				get
				{
					return m_hierarchyTranslator;
				}
			}

			public override string GetItemText(string strItemName, string strAttrName)
			{
				// The base text is fetched first and then passed through ReplaceTagByDescription,
				// so this translator needs a non-null HierarchyTranslator.
				string strRetVal = m_hierarchyTranslator.ReplaceTagByDescription(base.GetItemText(strItemName, strAttrName));
				return strRetVal;
			}
		}
}
