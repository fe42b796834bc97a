/*
 * Shows the naming clashes found for generated typed-instance code as a read-only log, one entry
 * per clash. The constructor that takes a clash object first loads the XAML controls, then
 * translates their texts from a newline-separated resource, then fills the log. Each entry joins
 * two translated fragments: where the clash arises and what it collides with. Both fragments are
 * formatted with the clashing object's name. OK sets DialogResult to true, which closes a window
 * opened with ShowDialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DalteRia.Wizard;
using Project = EnvDTE.Project;
using DalteRia.Wizard.UI.Steps;
using DalteRia.Toolkit.CodeGen;
using DalteRia.Toolkit.WPF;

namespace DalteRia.Wizard.UI.Steps
{
    /// <summary>
    /// Interaction logic for DisplayClashDlg.xaml
    /// </summary>
    public partial class DisplayClashDlg : Window
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used; BuildErrorLog reads its ErrorList
        /// without a check, so it must be set first.
        /// </summary>
        private TypedInstanceNameClash m_typedInstanceClash = null;
		/// <summary>
		/// Created only in the parameterized constructor; every GetItemText lookup below depends on
		/// it.
		/// </summary>
		private WpfControlTextTranslator m_translator;

		/// <summary>
		/// Loads the XAML only; the control texts are not translated and the log is not filled.
		/// </summary>
		public DisplayClashDlg()
        {
            InitializeComponent();
        }

        public DisplayClashDlg(TypedInstanceNameClash typedInstanceClash)
            : this()
        {
            m_typedInstanceClash = typedInstanceClash;

			// Must come before BuildErrorLog, because the log templates are looked up through this
			// translator.
			m_translator = new WpfControlTextTranslator(GetDefaultTranslation());
			m_translator.TranslateControl(this);

			BuildErrorLog();
        }

		protected string[] GetDefaultTranslation()
		{
			// Turning CRLF into LF before splitting on '\n' gives one entry per line for either
			// line-ending style; for example, "a\r\nb" becomes ["a", "b"] instead of keeping a
			// trailing '\r' on "a".
			return Translations.Clash_Controls.Replace("\r\n", "\n").Split('\n');
		}
		
		/// <summary>
		/// Picks the translated template for the kind of generated member that clashes. A
		/// SourceType value not listed here throws, which aborts construction of the dialog.
		/// </summary>
		private string GetClashTypeInstanceSequence(TypedInstanceNameClash.ErrorInfo errInfo)
		{
			string errorSequence = string.Empty;

			switch (errInfo.SourceType)
			{
				case TypedInstanceNameClash.SourceType.TIRowsetClass:
					errorSequence = m_translator.GetItemText("clashTIRSClass");
					break;

				case TypedInstanceNameClash.SourceType.TIRowsetTreeClass:
					errorSequence = m_translator.GetItemText("clashTIRSTClass");
					break;

				case TypedInstanceNameClash.SourceType.TIRowsetProperty:
					errorSequence = m_translator.GetItemText("clashTIRSProp");
					break;

				case TypedInstanceNameClash.SourceType.TIFieldProperty:
					errorSequence = m_translator.GetItemText("clashTIFldProp");
					break;

				case TypedInstanceNameClash.SourceType.TIRowsetDefProperty:
					errorSequence = m_translator.GetItemText("clashTIRSDefProp");
					break;

				case TypedInstanceNameClash.SourceType.TIRowsetTreeDefProperty:
					errorSequence = m_translator.GetItemText("clashTIRSTDefProp");
					break;

				case TypedInstanceNameClash.SourceType.PocoRowsetProperty:
					errorSequence = m_translator.GetItemText("clashPOCORSProp");
					break;

				case TypedInstanceNameClash.SourceType.PocoRowsetClass:
					errorSequence = m_translator.GetItemText("clashPOCORSClass");
					break;

				case TypedInstanceNameClash.SourceType.PocoRowsetTreeClass:
					errorSequence = m_translator.GetItemText("clashPOCORSTClass");
					break;

				case TypedInstanceNameClash.SourceType.PocoFieldProperty:
					errorSequence = m_translator.GetItemText("clashPOCOFldProp");
					break;

				case TypedInstanceNameClash.SourceType.PocoFieldStateProperty:
					errorSequence = m_translator.GetItemText("clashPOCOFldStateProp");
					break;

				default:
					throw new Exception("Invalid clash typed instance object found!");
			}

			// The template's {0} receives the clashing name; a template without a placeholder is
			// returned unchanged, since String.Format ignores unused arguments.
			errorSequence = String.Format(errorSequence, errInfo.ClashObjectName);

			return errorSequence;
		}

		/// <summary>
		/// Picks the template for the kind of existing member, keyword or type that the name
		/// collides with. It inserts the same ClashObjectName as the source-type fragment.
		/// </summary>
		private string GetClashObjectTypeSequence(TypedInstanceNameClash.ErrorInfo errInfo)
		{
			string errorSequence = string.Empty;

			switch (errInfo.ClashObjectType)
			{
				case ClassNameClash.ClashObjectType.BaseUnknow:
					errorSequence = m_translator.GetItemText("clashUnknow");
					break;

				case ClassNameClash.ClashObjectType.BaseField:
					errorSequence = m_translator.GetItemText("clashBaseField");
					break;

				case ClassNameClash.ClashObjectType.BaseProp:
					errorSequence = m_translator.GetItemText("clashBaseProp");
					break;

				case ClassNameClash.ClashObjectType.BaseMethod:
					errorSequence = m_translator.GetItemText("clashBaseMethod");
					break;

				case ClassNameClash.ClashObjectType.BaseCtor:
					errorSequence = m_translator.GetItemText("clashBaseCtor");
					break;

				case ClassNameClash.ClashObjectType.BaseEvent:
					errorSequence = m_translator.GetItemText("clashBaseEvent");
					break;

				case ClassNameClash.ClashObjectType.Rowset_Def:
					errorSequence = m_translator.GetItemText("clashRowsetDef");
					break;

				case ClassNameClash.ClashObjectType.Rowset:
					errorSequence = m_translator.GetItemText("clashRowset");
					break;

				case ClassNameClash.ClashObjectType.RowsetLines:
					errorSequence = m_translator.GetItemText("clashRowsetLines");
					break;

				case ClassNameClash.ClashObjectType.RowsetLine:
					errorSequence = m_translator.GetItemText("clashRowsetLine");
					break;

				case ClassNameClash.ClashObjectType.RowsetTree_Def:
					errorSequence = m_translator.GetItemText("clashRowsetTreeDef");
					break;

				case ClassNameClash.ClashObjectType.RowsetTree:
					errorSequence = m_translator.GetItemText("clashRowsetTree");
					break;

				case ClassNameClash.ClashObjectType.RowsetTreeDefNode:
					errorSequence = m_translator.GetItemText("clashRowsetTreeDefNode");
					break;

				case ClassNameClash.ClashObjectType.Field:
					errorSequence = m_translator.GetItemText("clashField");
					break;

				case ClassNameClash.ClashObjectType.Keyword:
					errorSequence = m_translator.GetItemText("clashKeyword");
					break;

				case ClassNameClash.ClashObjectType.InnerType:
					errorSequence = m_translator.GetItemText("clashInnerType");
					break;

				case ClassNameClash.ClashObjectType.NestedType:
					errorSequence = m_translator.GetItemText("clashNestedType");
					break;

				default:
					throw new Exception("Invalid clash oject type found!");
			}

			errorSequence = String.Format(errorSequence, errInfo.ClashObjectName);

			return errorSequence;
		}

		private void BuildErrorLog()
		{
			// Read once before the loop; {0} receives the source-type fragment and {1} the
			// object-type fragment.
			string inLoopSeq = m_translator.GetItemText("clashSequence");

            foreach (TypedInstanceNameClash.ErrorInfo errInfo in m_typedInstanceClash.ErrorList)
            {
				// Appends with no separator of its own, so line breaks between entries must come
				// from the clashSequence template. An empty ErrorList leaves the log unchanged.
				this.txtLog.Text += string.Format(inLoopSeq, GetClashTypeInstanceSequence(errInfo), GetClashObjectTypeSequence(errInfo));
            }

            // Gives the OK button keyboard focus once the log is filled.
            this.btnOK.Focus();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // No other result is set here, so closing the window another way leaves DialogResult
            // at its default.
            DialogResult = true;
        }
    }
}
