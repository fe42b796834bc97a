/*
 * Lets the user pick which rowset trees and rowsets get typed instances. On show, the step takes
 * the shared InfoTI and Application from the context, refills the InfoTI lists when a current
 * project is set, and rebuilds two sorted checkbox lists from the application. Previous choices
 * are then restored by name. Checking a rowset tree auto-includes its rowsets as disabled,
 * indeterminate items. The number of checked trees holding each rowset is kept in
 * m_hashAutocheckGroup. Commit saves every item that is not false, and the step is ready when
 * either list has one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;
using DalteRia.Wizard.UI.Engine;
using System.ComponentModel;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.Generator.Helper;

namespace DalteRia.Wizard.UI.Steps
{
	public partial class StepTypedInstanceSelect : StepBase
	{
		//////////////////////////////////////////////////////////////////////
		//
		//
		//
		private class CheckedListItem : INotifyPropertyChanged
		{
			private string				m_strName;
			/// <summary>
			/// The three states are true for a user check, false for unchecked, and null for a
			/// rowset auto-included by a checked tree.
			/// </summary>
			Nullable<bool>				m_bIsChecked;
			private bool				m_bIsEnabled;

			public event PropertyChangedEventHandler PropertyChanged;

			public string Name
			{
				get { return m_strName; }
				protected set { m_strName = value; }
			}

			public CheckedListItem(string strName)
			{
				Name = strName;
				m_bIsChecked = false;
				m_bIsEnabled = true;
			}
			
			public bool IsEnabled
			{
				get { return m_bIsEnabled; }
				set
				{
					if (value != m_bIsEnabled)
					{
						m_bIsEnabled = value;
						NotifyPropertyChanged("IsEnabled");
					}
				}
			}

			public Nullable<bool> IsChecked
			{
				get { return m_bIsChecked; }
				set
				{
					// Assigning the current value raises no event, so bound checkboxes are not
					// updated twice.
					if (value != m_bIsChecked)
					{
						m_bIsChecked = value;
						// Indeterminate (auto-checked) items are disabled
						IsEnabled = (value != null);
						NotifyPropertyChanged("IsChecked");
					}
				}
			}

			/// <summary>
			/// Bindings on the list items listen to this event to refresh the checkbox and its
			/// enabled state.
			/// </summary>
			private void NotifyPropertyChanged(String propertyName)
			{
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
				}
			}

			#region STATIC API

			//////////////////////////////////////////////////////////////////////
			//
			//
			//
			static internal CheckedListItem FindItem(ListBox lst, string strName)
			{
				// Returns the first item with a matching name, or null when none matches.
				CheckedListItem item = null;

				foreach (CheckedListItem x in lst.Items)
				{
					if (x.Name == strName)
					{
						item = x;
						break;
					}
				}

				return item;
			}

			//////////////////////////////////////////////////////////////////////
			//
			//
			//
			static internal void CheckItemByName(ListBox listBox, string strItemName)
			{
				// Restored names get true, the same state as a user check, so their boxes stay
				// enabled. Every item with that name is marked.
				foreach (CheckedListItem v in listBox.Items)
				{
					if (v.Name == strItemName)
						v.IsChecked = true;
				}
			}

			//////////////////////////////////////////////////////////////////////
			//
			//
			//
			static internal int CountCheckedIndices(ListBox lstBox)
			{
				int cnt = 0;
				foreach (CheckedListItem v in lstBox.Items)
				{
					// Counts both user-checked (true) and auto-included (null) items.
					if (v.IsChecked != false ) 
					{
						++cnt;
					}
				}

				return cnt;
			}

			#endregion
		};

		private Application				m_app;
		private InfoTI					m_tiInfo;
		/// <summary>
		/// Maps each rowset name to the number of checked trees that contain it. A new entry is
		/// stored as the string "1" and later as an int, which is why every read goes through
		/// ToString and Int32.Parse.
		/// </summary>
		private Hashtable				m_hashAutocheckGroup = new System.Collections.Hashtable();

		// Constructor
		public StepTypedInstanceSelect() : base("StepTypedInstanceSelectConfig")
		{
			InitializeComponent();
		}

		protected StepTypedInstanceSelect(Type typeConfig) : base(typeConfig)
		{
			InitializeComponent();
		}

		#region STEP

		#region STEP PROPERTIES

		public override string Header
		{
			get { return Translations.TISelect_Header; }
		}

		public override string Description
		{
			get { return Translations.TISelect_Description; }
		}

		public override string[] DefaultTranslation
		{
			get { return Translations.TISelect_Controls.Replace("\r\n", "\n").Split('\n'); }
		}


		public override bool IsReadyForNext
		{
			get
			{
				return (CheckedListItem.CountCheckedIndices(chkLstRowsetTrees) > 0
						|| CheckedListItem.CountCheckedIndices(chkLstRowsets) > 0);
			}
		}

		#endregion

		#region STEP DISPLAY
		

		//////////////////////////////////////////////////////////////////////
		//
		//	InitStep
		//
		private void InitStep()
		{
			// The lists below are rebuilt with every item unchecked, so earlier auto-check counts
			// would no longer match.
			this.m_hashAutocheckGroup.Clear();

			this.chkLstRowsetTrees.Items.Clear();
			List<string> strRowsetTreeNameList = Utility.GetRowsetTreeNameList(m_app).ToList();
			strRowsetTreeNameList.Sort();
			foreach (string x in strRowsetTreeNameList)
			{
				this.chkLstRowsetTrees.Items.Add(new CheckedListItem(x));
			}

			// The All and None buttons are enabled only when the list has at least one item.
			this.butAllRowsetTrees.IsEnabled = (this.chkLstRowsetTrees.Items.Count > 0);
			this.butNoneRowsetTrees.IsEnabled = butAllRowsetTrees.IsEnabled;

			this.chkLstRowsets.Items.Clear();
			List<string> strRowsetNameList = Utility.GetRowsetNameList(m_app).ToList();
			strRowsetNameList.Sort();
			foreach (string x in strRowsetNameList)
			{
				this.chkLstRowsets.Items.Add(new CheckedListItem(x));
			}

			this.butAllRowsets.IsEnabled = (this.chkLstRowsets.Items.Count > 0);
			this.butNoneRowsets.IsEnabled = butAllRowsets.IsEnabled;

			// Saved names come back as true. A rowset that was only auto-included when committed
			// therefore returns as a user check.
			foreach (string strItemName in m_tiInfo.RowsetTreeDefList)
			{
				CheckedListItem.CheckItemByName(this.chkLstRowsetTrees, strItemName);
			}

			foreach (string strItemName in m_tiInfo.RowsetDefList)
			{
				CheckedListItem.CheckItemByName(this.chkLstRowsets, strItemName);
			}

			this.chkGenTypedAllProjects.IsChecked = m_tiInfo.GenerateTIForAllProject;

			// Only Presentation generation lets the user change the all-projects option.
			if (m_tiInfo.GenerationType == GenerationType.Presentation)
			{
				this.chkGenTypedAllProjects.IsEnabled = true;
			}
			else
			{
				this.chkGenTypedAllProjects.IsEnabled = false;
			}

            this.chkGenTypeScript.IsChecked = m_tiInfo.GenerateTS;
		}

		//////////////////////////////////////////////////////////////////////
		//
		//	Init Info
		//
		private void InitInfo()
		{
			// Creates new
			if (m_dictContext.ContainsKey(ContextDicEntryName.TypedInstanceGenInfoEntry) == true)
			{
				m_tiInfo = m_dictContext[ContextDicEntryName.TypedInstanceGenInfoEntry] as InfoTI;
			}
			else
			{
				m_tiInfo = new InfoTI(null);
				m_dictContext.Add(ContextDicEntryName.TypedInstanceGenInfoEntry, m_tiInfo);
			}

			// ValidatePrerequesite requires this entry, so it is an Application when the step is
			// shown.
			m_app = m_dictContext[ContextDicEntryName.ApplicationEntry] as Application;

			{ // Filling according to selected project
				// ProjTICurrent is set when the generation-type step merges a source project.
				// Without it the InfoTI lists are used as they stand.
				if (m_tiInfo.ProjTICurrent != null)
				{
					m_tiInfo.FillList(m_app, m_tiInfo.ProjTICurrent);
				}
			}
		}

		//////////////////////////////////////////////////////////////////////
		//
		//	Shows the step.
		//
		public override void ShowStep(bool bFoward)
		{
			base.ShowStep(bFoward);

			InitInfo();
			InitStep();
		}

		//////////////////////////////////////////////////////////////////////
		//
		//	Validates the prerequsite.
		//
		public override bool ValidatePrerequesite(out string strError)
		{
			bool bReady = true;

			// Requires the context to hold ApplicationEntry as an Application before the step can
			// open.
			bReady = m_wizUIEngine.ValidatePrerequesite(new string[1] { ContextDicEntryName.ApplicationEntry }
				  , new Type[1] { typeof(Application) }
				  , out strError);

			return bReady;
		}
		
		//////////////////////////////////////////////////////////////////////
		//
		//	Commits selection.
		//
		public override bool CommitStep(bool bFoward)
		{
			///////////////////////////
			// Updates lists
			////////////////////////////////////////
			// Collections for RowsetTree item list
			m_tiInfo.RowsetTreeDefList.Clear();
			// The list is cleared and rebuilt, so items unchecked since the last commit drop out.
			// Auto-included rowsets (null) are saved like user checks.
			foreach (CheckedListItem x in chkLstRowsetTrees.Items)
			{
				if (x.IsChecked != false)
				{
					this.m_tiInfo.RowsetTreeDefList.Add(x.Name);
				}
			}

			////////////////////////////////////////
			// Collections Rowset item list
			m_tiInfo.RowsetDefList.Clear();
			foreach (CheckedListItem x in chkLstRowsets.Items)
			{
				if (x.IsChecked != false)
				{
					this.m_tiInfo.RowsetDefList.Add(x.Name);
				}
			}

			////////////////////////////////////////
			// Sets value
			{
				// Comparing with true turns an indeterminate or unset checkbox into false.
				m_tiInfo.GenerateTIForAllProject = chkGenTypedAllProjects.IsChecked == true;
				m_tiInfo.GenerateTS = chkGenTypeScript.IsChecked == true;
			}

			return IsReadyForNext;
		}

		private void UpdateControlState()
		{
			m_wizUIEngine.UpdateValidationState();
		}

		private void CheckAllListItems(ListBox chkLst, bool bCheck)
		{
			// Auto-included items (null) are skipped, so All and None never override a rowset held
			// by a checked tree.
			foreach (CheckedListItem x in chkLst.Items)
			{
				// Check item only if this was not disabled
				if (x.IsChecked.HasValue)
					x.IsChecked = bCheck;
			}
		}

		private void butAllRowsetTrees_Click(object sender, EventArgs e)
		{
			CheckAllListItems(chkLstRowsetTrees, true);
		}

		private void butNoneRowsetTrees_Click(object sender, RoutedEventArgs e)
		{
			CheckAllListItems(chkLstRowsetTrees, false);
		}
		
		private void butAllRowsets_Click(object sender, RoutedEventArgs e)
		{
			CheckAllListItems(chkLstRowsets, true);
		}

		private void butNoneRowsets_Click(object sender, RoutedEventArgs e)
		{
			CheckAllListItems(chkLstRowsets, false);
		}
		
		private void OnRowsetTreeItemCheck(object sender, RoutedEventArgs e)
		{
			string[] arrRowsetName = null;
			bool bCheck;
			string strRowsetTreeDefName;

			CheckBox item = (CheckBox)sender;
			
			// The sender is the tree's checkbox, and its Content is the tree name used to look up
			// its rowsets.
			bCheck = (bool)item.IsChecked;
			strRowsetTreeDefName = item.Content as string;
			arrRowsetName = Utility.GetRowsetNameList(m_app.RowsetTreeDefs[strRowsetTreeDefName]);

			// Finding any auto check group and reducing the number
			foreach (string strRowsetName in arrRowsetName)
			{
				CheckedListItem chkItem = CheckedListItem.FindItem(this.chkLstRowsets, strRowsetName);

				if (bCheck != true)
				{
					if (m_hashAutocheckGroup.Contains(strRowsetName))
					{
						// For example, trees A and B share rowset R. Checking A sets R to null
						// with count 1, and checking B raises the count to 2. Unchecking A lowers
						// it to 1 and R stays held. Unchecking B reaches 0, so the entry is
						// removed and R becomes unchecked and enabled again.
						int tmp = Int32.Parse(m_hashAutocheckGroup[strRowsetName].ToString()) - 1;
						if (tmp == 0)
						{
							m_hashAutocheckGroup.Remove(strRowsetName);

							chkItem.IsChecked = false;
						}
						else
						{
							m_hashAutocheckGroup[strRowsetName] = tmp;
						}
					}
				}
				else
				{	
					// Hashtable's indexer returns null for a missing key, so this detects the
					// first checked tree that holds the rowset.
					if (m_hashAutocheckGroup[strRowsetName] == null)
					{
						m_hashAutocheckGroup.Add(strRowsetName, "1");

						// Setting null also disables the item through the IsChecked setter.
						chkItem.IsChecked = null;
					}
					else
					{
						int tmp = Int32.Parse(m_hashAutocheckGroup[strRowsetName].ToString()) + 1;
						m_hashAutocheckGroup[strRowsetName] = tmp;
					}
				}
			};

			// Refreshes the engine's validation state, since checking or unchecking a tree can
			// change whether any item is included.
			UpdateControlState();
		}

		private void OnRowsetItemCheck(object sender, RoutedEventArgs e)
		{
			UpdateControlState();
		}

		#endregion

		#endregion
	}
}
