/*
 * Lets the user pick a template folder, then finds the XML template files in it and lists them by
 * title. The chosen template is written into the shared InfoTemplate taken from the step context.
 * ShowStep must run first: InitInfo sets m_templateInfo, which every other handler dereferences.
 * FillTemplateComboBox rebuilds the title-keyed cache that selection, preview and commit all read.
 * CommitStep saves the folder in the registry, relative to the install directory when it can be.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Xml;
using DalteRia.Wizard.Generator;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Toolkit;

namespace DalteRia.Wizard.UI.Steps
{
	public partial class StepChooseTemplate : StepBase
	{
		/// <summary>
		/// Registry value name under the wizard key. InitInfo reads it and CommitStep writes it.
		/// </summary>
		private const string REGKEY_TEMPLATEPATH = "Template path";

		/// <summary>
		/// Shared template info from the context dictionary. It is null until InitInfo runs.
		/// </summary>
		InfoTemplate m_templateInfo;
		/// <summary>
		/// Maps each template title to its header values. It is cleared and rebuilt on every fill,
		/// and the first file seen with a given title wins.
		/// </summary>
		Dictionary<string, CachedTemplateInfo> m_dictTemplateInfo;
		/// <summary>
		/// True while InitInfo sets the folder text, so the text-changed handler does not start a
		/// second fill. InitInfo then calls FillTemplateComboBox once itself.
		/// </summary>
		bool m_bFilling;

		public StepChooseTemplate() : base("StepChooseTemplateConfig")
		{
			InitStep();
			InitializeComponent();
			m_bFilling = false;
		}

		protected StepChooseTemplate(Type typeConfig) : base(typeConfig)
		{
			InitStep();
			InitializeComponent();
			m_bFilling = false;
		}

		private void InitStep()
		{
			m_dictTemplateInfo = new Dictionary<string, CachedTemplateInfo>(64);
		}

		/// <summary>
		/// Each '|'-separated piece becomes a "*" pattern; for example ".xml|.tpl" gives "*.xml"
		/// and "*.tpl". A file matching two patterns is listed twice, but its repeated title is
		/// later skipped.
		/// </summary>
		private String[] GetFiles(String strSourceFolder, String strFilter)
		{
			List <string> alResults = new List<String>();

			var aFilters = strFilter.Split('|');
			foreach (String sFilter in aFilters)
			{
				alResults.AddRange(Directory.GetFiles(strSourceFolder, "*" + sFilter));
			}

			return alResults.ToArray();
		}

		private void FillTemplateComboBox()
		{
			string [] arrFiles;
			XmlDocument xDoc = new XmlDocument();
			string strTemplateTitle;
			string strTemplatePreviewImage;
			string strTemplateGenerationType;
			bool bTemplateUIOptionsAllowed;
			InfoTemplate.EditorGenerationType? eTemplateGenerationType;

			string strSelectedTitle = null;
			// Remembers the title of the current template before the cache is cleared, so the same
			// entry can be reselected after the rescan.
			if (!string.IsNullOrEmpty(m_templateInfo.TemplateFileFullPath))
			{
				foreach (CachedTemplateInfo info in m_dictTemplateInfo.Values)
				{
					if (info.FileFullName == m_templateInfo.TemplateFileFullPath)
					{
						strSelectedTitle = info.Title;
					}
				}
			}

			cboTemplName.Items.Clear();
			m_dictTemplateInfo.Clear();
			
			String strFolder = this.txtTemplDir.Text;

			// A missing folder leaves the list empty, so the code falls through to the empty-list
			// branch, which clears the selected path.
			if (Directory.Exists(strFolder))
			{
				arrFiles = GetFiles(strFolder, m_templateInfo.TemplateExtension);

				foreach (string sFile in arrFiles)
				{
					bool loaded = true;
					try
					{
						// The same XmlDocument is reused, and each Load replaces its previous
						// content.
						xDoc.Load(sFile);
					}
					catch (Exception ex)
					{
						// A file that fails to load is logged and skipped, and the scan goes on
						// with the next file.
						string msg = string.Format(Translator.GetItemText("errUnableToOpen"), sFile);
						if (ex is XmlException)
							msg += "\r\n" + string.Format(Translator.GetItemText("errUnableToParseXml"), ((XmlException)ex).LineNumber, ((XmlException)ex).LinePosition);

						Logger.LogMessage(msg);
						loaded = false;
					}

					if (loaded)
					{
						//Read template file and finc Header node.
						XmlNode tmplNode = Utility.FindXmlNode(xDoc, null, "Template");
						XmlNode headerNode = Utility.FindXmlNode(xDoc, tmplNode, "Header");
						// Missing attributes come back as empty strings, so a file with no title
						// is listed under the empty title. An unparseable uioptionsallowed value
						// counts as false.
						strTemplateTitle = Utility.GetXmlNodeAttributeValue(headerNode, "title", "");
						strTemplatePreviewImage = Utility.GetXmlNodeAttributeValue(headerNode, "previewimage", "");
						strTemplateGenerationType = Utility.GetXmlNodeAttributeValue(headerNode, "generationtype", "");
						if (!bool.TryParse(Utility.GetXmlNodeAttributeValue(headerNode, "uioptionsallowed", bool.FalseString), out bTemplateUIOptionsAllowed))
							bTemplateUIOptionsAllowed = false;

						//Checking preview image path 
						if (strTemplatePreviewImage != String.Empty)
						{
							// A relative image path is resolved against the template folder:
							// folder C:\T with "img\p.png" gives C:\T\img\p.png. A rooted value is
							// kept as it is, because Path.Combine returns the rooted argument.
							strTemplatePreviewImage = Path.GetFullPath(Path.Combine(strFolder, strTemplatePreviewImage));
						}

						//Retrieving generator type for template 
						if (strTemplateGenerationType != String.Empty)
						{
							// The name is matched case-sensitively; a file whose name is not a
							// member of the enum is logged and skipped.
							InfoTemplate.EditorGenerationType eParsedType;
							// The skip is done with continue, so an unknown generation type also
							// keeps the file out of the cache and the list.
							if (!Enum.TryParse(strTemplateGenerationType, false, out eParsedType))
							{
								Logger.LogMessage(string.Format(Translator.GetItemText("errUnableToOpen"), sFile));
								continue;
							}
							eTemplateGenerationType = eParsedType;
						}
						else
						{
							eTemplateGenerationType = null;
						}

						//Add entry to cache and combo box. Handle multiple template with same title.
						if (!m_dictTemplateInfo.ContainsKey(strTemplateTitle))
						{
							m_dictTemplateInfo.Add(strTemplateTitle, new CachedTemplateInfo(sFile, strTemplateTitle, strTemplatePreviewImage, bTemplateUIOptionsAllowed, eTemplateGenerationType));
							this.cboTemplName.Items.Add(strTemplateTitle);
						}
					}
				}
			}

			//Select old item or combo box in new case
			if (!string.IsNullOrEmpty(strSelectedTitle) && this.cboTemplName.Items.Contains(strSelectedTitle))
			{
				// If the old title is gone from the new folder, the first item or the empty
				// list case below applies instead.
				this.cboTemplName.SelectedValue = strSelectedTitle;
			}
			else if (this.cboTemplName.Items.Count > 0)
			{
				this.cboTemplName.SelectedIndex = 0;
			}
			else
			{
				// With nothing to select, the handler is called directly. This resets the shared
				// template path and refreshes validation.
				OnTemplateSelectedIndexChanged(this.cboTemplName, EventArgs.Empty);
			}
		
		}

		private void InitInfo()
		{
			try
			{
				m_bFilling = true;
				// With as, an entry of the wrong type gives null. ValidatePrerequesite checks the
				// entry's presence and type beforehand.
				m_templateInfo = m_dictContext[ContextDicEntryName.TemplateInfoEntry] as InfoTemplate;
				
				// An empty value falls back to the default folder under the install directory. A
				// relative value is resolved against that directory and normalised.
				string strTemplatesPath = Utility.GetRegistryKeyValue("SOFTWARE\\Elvirio SQL\\Rep++studio\\08.00.000\\Wizard\\", REGKEY_TEMPLATEPATH);
				string strRepInstallDir = Util.GetRepInstallDir();

				if (String.IsNullOrEmpty(strTemplatesPath))
				{
					strTemplatesPath = Path.Combine(strRepInstallDir, "Wizards\\RootTemplates");
				}
				else
				{
					// Check if path is relative if, yes then construct full path
					if (!Path.IsPathRooted(strTemplatesPath))
					{
						strTemplatesPath = Path.Combine(strRepInstallDir, strTemplatesPath);
						strTemplatesPath = Path.GetFullPath(strTemplatesPath);
					}
				}

				txtTemplDir.Text = strTemplatesPath;

				FillTemplateComboBox();
			}
			finally
			{
				// The flag is cleared even if filling throws, so later edits to the folder text
				// still trigger a rescan.
				m_bFilling = false;
			}
		}

		#region Override Method / Prop

		public override string Header
		{
			get
			{
				return Translations.Templates_Header;
			}
		}

		public override string Description
		{
			get
			{
				return Translations.Templates_Description;
			}
		}

		public override string[] DefaultTranslation
		{
			get
			{
				// Line endings are normalised before splitting, so CRLF and LF text give the same
				// entries.
				return Translations.Templates_Controls.Replace("\r\n","\n").Split('\n');
			}
		}

		public override bool IsReadyForNext
		{
			get
			{
				bool bRet;
				String strFile = m_templateInfo.TemplateFileFullPath;
				// The step is ready only when a path is set and the file still exists on disk.
				bRet = (!String.IsNullOrEmpty(strFile) && File.Exists(strFile));
				return bRet;
			}
		}

		public override bool ValidatePrerequesite(out String strError)
		{
			bool bRet = true;
			// Asks the engine to confirm that the context holds the template entry, typed as
			// InfoTemplate.
			bRet = base.m_wizUIEngine.ValidatePrerequesite(new string[] {
						ContextDicEntryName.TemplateInfoEntry
			}, new Type[] {
							typeof(InfoTemplate)
			}, out strError);
			return bRet;
		}

		public override void ShowStep(bool bFoward)
		{
			base.ShowStep(bFoward);
			InitInfo();
		}

		public override bool CommitStep(bool bFoward)// Return true if it's ok to move on
		{
			bool bRet;

			if (m_dictTemplateInfo.Count > 0)
			{
				// Copies the selection into the shared info, like the selection handler does,
				// except for GenerationType.
				CachedTemplateInfo info = m_dictTemplateInfo[(this.cboTemplName.SelectedItem as string) ?? string.Empty];
				m_templateInfo.TemplateFileFullPath = info.FileFullName;
				m_templateInfo.UIOptionsAllowed = info.UIOptionsAllowed;
			}

			String strTempDir = this.txtTemplDir.Text;

			if (!String.IsNullOrEmpty(strTempDir))
			{
				String strDirRep = Util.GetRepInstallDir();

				// The trailing backslash makes Uri treat the install path as a directory. Without
				// it, "C:\Rep" and "C:\Rep\W" would yield "Rep/W" instead of "W".
				if (!strDirRep.EndsWith("\\"))
				{
					strDirRep = strDirRep + "\\";
				}

				String path;
				Uri repUri = new Uri(strDirRep, UriKind.Absolute);
				// Both Uri constructors need absolute paths, so the folder text must be a rooted
				// path here.
				Uri tempDirUri = new Uri(strTempDir, UriKind.Absolute);
				// The result is an unescaped relative path, e.g. install "C:\Rep\" and folder
				// "C:\Rep\Wizards\T" give "Wizards\T". A folder on another drive is stored as
				// its absolute path.
				Uri relUri = repUri.MakeRelativeUri(tempDirUri);
				path = relUri.IsAbsoluteUri ? strTempDir : Uri.UnescapeDataString(relUri.ToString()).Replace('/', '\\');

				Utility.SetRegistryKeyValue("SOFTWARE\\Elvirio SQL\\Rep++studio\\08.00.000\\Wizard\\", REGKEY_TEMPLATEPATH, path);
			}

			// Committing succeeds only when the chosen template file exists.
			bRet = this.IsReadyForNext;

			return bRet;
		}

		#endregion

		#region UI



		private void OnButTemplatesDirClick(object sender, EventArgs e)
		{
			// The folder text is replaced only when the user confirms the dialog.
			using (System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog())
			{
				folderBrowserDialog.SelectedPath = this.txtTemplDir.Text;
				folderBrowserDialog.ShowNewFolderButton = false;
				folderBrowserDialog.Description = "Select your folder containing your templates:";
				if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.txtTemplDir.Text = folderBrowserDialog.SelectedPath;
				}
			}
		}

		/// <summary>
		/// Every edit to the folder text rescans the folder, so a partly typed path that does not
		/// exist yet gives an empty list.
		/// </summary>
		private void OnTemplatesDirTextChanged(object sender, EventArgs e)
		{
			if (!m_bFilling)
				FillTemplateComboBox();
		}

		private void SetPreviewPicture()
		{
			String strPath = String.Empty;

			string strIndex = this.cboTemplName.SelectedItem as string;
			if (strIndex != null && this.m_dictTemplateInfo.Count > 0 && this.m_dictTemplateInfo.ContainsKey(strIndex))
			{
				strPath = m_dictTemplateInfo[strIndex].PreviewImageFullName;
			}

			// The preview is cleared when the template has no image or the image file is missing.
			this.picPreview.Source = (!String.IsNullOrEmpty(strPath) && File.Exists(strPath)) ? new BitmapImage(new Uri(strPath)) : null;
		}

		private void OnTemplateSelectedIndexChanged(object sender, EventArgs e)
		{
			CachedTemplateInfo info;
			string strTemplateName = cboTemplName.SelectedItem as string ?? string.Empty;

			SetPreviewPicture();

			// GenerationType is set only when an entry is found. On the other branch the path and
			// UI options are reset, but the previous generation type is left as it was.
			if (m_dictTemplateInfo.ContainsKey(strTemplateName))
			{
				info = m_dictTemplateInfo[strTemplateName];
				m_templateInfo.TemplateFileFullPath = info.FileFullName;
				m_templateInfo.UIOptionsAllowed = info.UIOptionsAllowed;
				m_templateInfo.GenerationType = info.GenerationType;
			}
			else
			{
				m_templateInfo.TemplateFileFullPath = String.Empty;
				m_templateInfo.UIOptionsAllowed = false;
			}

			// Makes the engine re-evaluate the step, so IsReadyForNext reflects the new path.
			m_wizUIEngine.UpdateValidationState();
		}

		#endregion
		#region private class
		/// <summary>
		/// Holds one template's header values as read during the scan, keyed by title in the cache.
		/// </summary>
		private class CachedTemplateInfo
		{
			private string m_strFileFullName;
			private string m_strTitle;
			private string m_strPreviewImage;
			private bool m_bUIOptionsAllowed;
			private InfoTemplate.EditorGenerationType? m_eGenerationType;

			public CachedTemplateInfo(string strFileFullName, string strTitle, string strPreviewImage, bool bUIOptionsAllowed, InfoTemplate.EditorGenerationType? eGenerationType)
			{
				m_strFileFullName = strFileFullName;
				m_strTitle = strTitle;
				m_strPreviewImage = strPreviewImage;
				m_bUIOptionsAllowed = bUIOptionsAllowed;
				m_eGenerationType = eGenerationType;
			}

			public string FileFullName
			{
				get { return m_strFileFullName; }
				set { m_strFileFullName = value; }
			}

			public string Title
			{
				get { return m_strTitle; }
				set { m_strTitle = value; }
			}

			public string PreviewImageFullName
			{
				get { return m_strPreviewImage; }
				set { m_strPreviewImage = value; }
			}

			public bool UIOptionsAllowed
			{
				get { return m_bUIOptionsAllowed; }
				set { m_bUIOptionsAllowed = value; }
			}

			public InfoTemplate.EditorGenerationType? GenerationType
			{
				get { return m_eGenerationType; }
				set { m_eGenerationType = value; }
			}
		}

		#endregion
	}
}
