/*
 * A checkbox tree dialog for choosing sections. It builds a tree from the all-sections rowset and
 * checks the nodes whose system name and full path appear in the selected-sections rowset. It
 * keeps check marks consistent: checking a node auto-checks its unchecked children, and a checked
 * child cannot be unchecked while its parent is checked. On OK, it rebuilds a list of the topmost
 * checked nodes into a temporary rowset. It then edits the caller's selected rowset in place,
 * deleting lines that are no longer checked, adding new ones and restoring deleted lines that were
 * checked again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;

namespace sollazo
{
	/// <summary>
	/// Summary description for frmUDAListAddRemove.
	/// </summary>
	public class frmUDAListAddRemove : System.Windows.Forms.Form
	{
		private DalteRia.Application m_app;
		/// <summary>
		/// This rowset belongs to the caller and is changed in place by OnOkClicked; the form never
		/// disposes it or the all-sections rowset.
		/// </summary>
		private Rowset m_rowsetSelSect = null;
		private Rowset m_rowsetAllSect = null;
		private System.Windows.Forms.TreeView tvSections;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOk;
		private DalteRiaInfo dalteRiaInfo;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ImageList images;

		public frmUDAListAddRemove()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public frmUDAListAddRemove(DalteRia.Application app, Rowset rowsetSel, Rowset rowsetAll)
		{
			InitializeComponent();

			m_app = app;
			m_rowsetSelSect = rowsetSel;
			m_rowsetAllSect = rowsetAll;
			// Setting Checked in code raises the tree's check events, which enable butOk, so butOk
			// is disabled only after the tree is filled.
			FillTreeViewv();

			butOk.Enabled = false;
			this.Text = app.GetAtomText("TITLE_FORM_ADD_REMOVE", AtomType.Message);

		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}




		/// <summary>
		/// Child lines must directly follow their parent in the rowset, in depth-first order. Only
		/// lines with an empty FATHERSECT and the name $ROOT start a tree.
		/// </summary>
		private void FillTreeViewv()
		{
			FieldDef fldSystName = m_rowsetAllSect.RowsetDef.FieldDefs["APPSYSTNAME"];
			FieldDef fldSectName = m_rowsetAllSect.RowsetDef.FieldDefs["SECTNAME"];
			FieldDef fldFather = m_rowsetAllSect.RowsetDef.FieldDefs["FATHERSECT"];
			FieldDef fldSectFullPath = m_rowsetAllSect.RowsetDef.FieldDefs["SECTFULLPATH"];


			for(int index=0; index < m_rowsetAllSect.LineCount; )
			{
				m_rowsetAllSect.SelectLine(index, false, false);
				// The index is advanced before the test and passed by ref, so lines consumed by
				// the recursive fill are skipped by this loop.
				index++;
				if(fldFather.Value == String.Empty && fldSectName.Value == "$ROOT")
				{
					string strSystName = fldSystName.Value;
					string strSectFullPath = fldSectFullPath.Value;
					TreeNode nodeRoot = new TreeNode(fldSectName.Value);
					tvSections.Nodes.Add(nodeRoot);
					FillSectNodeChildv(nodeRoot, strSystName, ref index);
					CheckNodev(nodeRoot, strSystName, strSectFullPath);
					// The system name prefix is added only after the children are filled, because
					// FillSectNodeChildv matches FATHERSECT against the parent node's bare text.
					nodeRoot.Text = strSystName + "." + nodeRoot.Text;
				}
			}
		}

		private void FillSectNodeChildv(TreeNode nodeFather,
			string strSystName, ref int iIndex)
		{
			FieldDef fldSystName, fldSectName, fldFather, fldSectFullPath;

			fldSystName = m_rowsetAllSect.RowsetDef.FieldDefs["APPSYSTNAME"];
			fldSectName = m_rowsetAllSect.RowsetDef.FieldDefs["SECTNAME"];
			fldFather = m_rowsetAllSect.RowsetDef.FieldDefs["FATHERSECT"];
			fldSectFullPath = m_rowsetAllSect.RowsetDef.FieldDefs["SECTFULLPATH"];


			bool bExit = false;
			// The loop stops at the first line from another system or with a different father. The
			// recursion then returns to the caller, which checks that line as a sibling of its own
			// node.
			while(iIndex < m_rowsetAllSect.LineCount && bExit == false)
			{
				m_rowsetAllSect.SelectLine(iIndex, false, false);
				if(fldSystName.Value != strSystName ||
					fldFather.Value != nodeFather.Text)
				{
					bExit = true;
				}
				else
				{
					iIndex ++;
					string strSectFullPath = fldSectFullPath.Value;
					TreeNode node = new TreeNode(fldSectName.Value);
					nodeFather.Nodes.Add(node);
					FillSectNodeChildv(node, strSystName, ref iIndex);
					// CheckNodev runs after the recursion, so children are checked before their
					// parent; checking the parent later cannot be blocked by
					// OnTreeViewBeforeCheck.
					CheckNodev(node, strSystName, strSectFullPath);
				}
			}
		}

		private void CheckNodev( TreeNode node, string strSystName,
			string strSectFullPath)
		{
			int iIndexFound;
			object[] arrBoundCols = new object[4];

			arrBoundCols[0] = "APPSYSTNAME";
			arrBoundCols[1] = strSystName;
			arrBoundCols[2] = "SECTFULLPATH";
			arrBoundCols[3] = strSectFullPath;

			// The code treats a return of 0 as a match and then reads the LineState of the current
			// line, so a match whose line is marked deleted counts as unselected.
			iIndexFound = m_rowsetSelSect.FindValue(false, arrBoundCols);
			if(iIndexFound == 0 &&
				m_rowsetSelSect.LineState != LineState.LineStateDeleted)
			{
				node.Checked = true;
				TreeNode parentNode = node.Parent;
				// Every ancestor is expanded so the checked node is visible when the form opens.
				while(parentNode != null)
				{
					parentNode.Expand();
					parentNode = parentNode.Parent;
				}
			}
			else if(node.Checked == true)
			{
				node.Checked = false;
			}


		}

		private void OnOkClicked(object sender, System.EventArgs e)
		{
			Rowset rowsetSectChecked = null;

			try
			{
				// builds rowset with checked nodes treeview nodes
				rowsetSectChecked = m_rowsetAllSect.RowsetDef.
					Rowsets.Create(RowsetType.Default);
				BuildRowsetSectFromTreev(tvSections.Nodes, rowsetSectChecked);

				FieldDefs fldDefsSel, fldDefsChecked;
				object[] arrBoundCols = new object[4];
				arrBoundCols[0] = "APPSYSTNAME";
				arrBoundCols[2] = "SECTFULLPATH";

				fldDefsSel = m_rowsetSelSect.RowsetDef.FieldDefs;
				fldDefsChecked = rowsetSectChecked.RowsetDef.FieldDefs;

				for(int index=0; index < m_rowsetSelSect.LineCount; index++)
				{
					m_rowsetSelSect.SelectLine(index, false, false);
					// Lines already marked deleted are skipped, and any other line whose system
					// and path are not among the checked sections is deleted.
					if(m_rowsetSelSect.LineState != LineState.LineStateDeleted)
					{
						arrBoundCols[1] = fldDefsSel["APPSYSTNAME"].Value;
						arrBoundCols[3] = fldDefsSel["SECTFULLPATH"].Value;

						// if section by selrowset not found in chesked rowset ->
						// delete this section from selrowset
						if(rowsetSectChecked.FindValue(false, arrBoundCols) != 0)
						{
							// For a line in insert state the index is stepped back after
							// DeleteLine, so the line now at this position is not skipped.
							if(m_rowsetSelSect.LineState == LineState.LineState_Insert)
							{
								index--;
							}
							m_rowsetSelSect.DeleteLine();
						}
					}
				}
				// Checked sections missing from the selection are added as blank lines with the
				// two key fields filled in; a match that is marked deleted is set back to normal
				// instead of being added again.
				for(int index=0; index < rowsetSectChecked.LineCount; index++)
				{
					rowsetSectChecked.SelectLine(index, false, false);
					arrBoundCols[1] = fldDefsChecked["APPSYSTNAME"].Value;
					arrBoundCols[3] = fldDefsChecked["SECTFULLPATH"].Value;
					// if checked section not found in sel rowset -> add it
					if(m_rowsetSelSect.FindValue(false, arrBoundCols) != 0)
					{
						m_rowsetSelSect.AddBlankLine();
						fldDefsSel["APPSYSTNAME"].Value = arrBoundCols[1].ToString();
						fldDefsSel["SECTFULLPATH"].Value = arrBoundCols[3].ToString();
					}
					// if this section has been deleted from sel rowset -> deletion cancel
					else if(m_rowsetSelSect.LineState == LineState.LineStateDeleted)
						m_rowsetSelSect.LineState = LineState.LineStateNormal;
				}
			}
			finally
			{
				// The temporary rowset is deleted even when an exception leaves the loops early.
				if(rowsetSectChecked != null)
					rowsetSectChecked.Delete(RowsetDelFlag.RowsetDelFlagNormal);
			}

		}

		/// <summary>
		/// A checked node adds one line and its subtree is not visited, because its children are
		/// checked along with it. An unchecked node is searched for checked descendants. For
		/// example, FullPath SYS.$ROOT\A\B gives the system SYS and the path $ROOT.A.B. with a
		/// trailing dot.
		/// </summary>
		private void BuildRowsetSectFromTreev(
			TreeNodeCollection nodes, Rowset rowset)
		{
			FieldDef fldSystName, fldSectFullPath;

			fldSystName = rowset.RowsetDef.FieldDefs["APPSYSTNAME"];
			fldSectFullPath = rowset.RowsetDef.FieldDefs["SECTFULLPATH"];

			foreach(TreeNode node in nodes)
			{
				if(node.Checked == true)
				{
					rowset.AddBlankLine(true);

					int index = node.FullPath.IndexOf(".");
					fldSystName.Value =  node.FullPath.Substring(0, index);
					string strSectFullPath = node.FullPath.Substring(index+1);
					strSectFullPath = strSectFullPath.Replace("\\", ".")+".";
					fldSectFullPath.Value = strSectFullPath;
				}
				else
				{
					BuildRowsetSectFromTreev(node.Nodes, rowset);
				}

			}
		}


		private void OnTreeViewBeforeCheck(object sender,
			System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Root nodes have no parent and can always change. A checked child whose parent is
			// checked cannot be unchecked, while an unchecked child may still become checked.
			if(e.Node.Parent != null)
			{
				if(e.Node.Parent.Checked == true && e.Node.Checked == true)
				{
					e.Cancel=true;
				}
			}
		}

		private void OnTreeViewAfterCheck(object sender,
			System.Windows.Forms.TreeViewEventArgs e)
		{
			butOk.Enabled = true;

			// An empty Tag marks a node whose check state the user set, and Auto marks one checked
			// by its parent.
			e.Node.Tag = "";
			e.Node.ForeColor = SystemColors.WindowText;
			e.Node.EnsureVisible();

			foreach(TreeNode nodeChild in e.Node.Nodes)
			{
				if(e.Node.Checked == true)
				{
					if(nodeChild.Checked == false)
					{
						// Setting Checked raises this handler again for the child, which resets
						// its Tag and color and cascades to grandchildren, so Auto and gray are
						// set only after that nested call.
						nodeChild.Checked = true;
						nodeChild.Tag = "Auto";
						nodeChild.ForeColor = SystemColors.GrayText;
					}
				}
				else
				{
					if(nodeChild.Checked == true)
					{
						// Only children that were auto-checked are cleared, so a child the user
						// checked on its own stays checked when its parent is unchecked.
						if((string)nodeChild.Tag == "Auto")
						{
							nodeChild.Checked = false;
							nodeChild.Tag = "";
							nodeChild.ForeColor = SystemColors.WindowText;
						}
					}
				}
			}

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUDAListAddRemove));
			this.butOk = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.tvSections = new System.Windows.Forms.TreeView();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.images = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// butOk
			// 
			this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOk.Enabled = false;
			this.butOk.Location = new System.Drawing.Point(329, 356);
			this.butOk.Name = "butOk";
			this.butOk.Size = new System.Drawing.Size(80, 24);
			this.butOk.TabIndex = 0;
			this.butOk.Text = "OK";
			this.butOk.Click += new System.EventHandler(this.OnOkClicked);
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(417, 356);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(80, 24);
			this.butCancel.TabIndex = 1;
			this.butCancel.Text = "Cancel";
			// 
			// tvSections
			// 
			this.tvSections.CheckBoxes = true;
			this.tvSections.ImageIndex = 0;
			this.tvSections.ImageList = this.images;
			this.tvSections.Location = new System.Drawing.Point(12, 12);
			this.tvSections.Name = "tvSections";
			this.tvSections.SelectedImageIndex = 0;
			this.tvSections.Size = new System.Drawing.Size(485, 336);
			this.tvSections.TabIndex = 3;
			this.tvSections.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeViewAfterCheck);
			this.tvSections.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnTreeViewBeforeCheck);
			// 
			// images
			// 
			this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.TransparentColor = System.Drawing.Color.Fuchsia;
			this.images.Images.SetKeyName(0, "section16x16_t.bmp");
			// 
			// frmUDAListAddRemove
			// 
			this.AcceptButton = this.butOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(510, 388);
			this.Controls.Add(this.tvSections);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUDAListAddRemove";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion

	}
}
