/*
 * Collects a description of Windows Forms controls (name, parent, type, property values as CodeDOM
 * expressions, event handlers) and renders it through a CodeDomProvider as an InitializeComponent
 * method of a generated class, plus its field declarations. Callers first register controls with
 * the Add methods, then attach properties and event sinks to names already registered, then call
 * GenerateCode, which fills the output properties. The unit is rendered once plainly and once with
 * marker comments, and the marked text is sliced between markers to get separate declaration,
 * creation and property-setting snippets. For parent names that are not registered controls, a
 * further stripped-down rendering yields their Controls.Add statements, read back through
 * AddToParentCode. The m_bAddTagComment field is the shared switch telling the Gen methods whether
 * to emit markers, so it is set before each unit is built.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;
using System.Collections.Generic;
using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.Generator
{
    /// <summary>
    /// Registrations accumulate for the life of the instance; each GenerateCode call recomputes
    /// every output from the current registrations.
    /// </summary>
    public class WFCodeGenerator
	{

        /// <summary>
        /// Marker pairs written as comments into the tagged rendering; ExtractBetweenTagComment
        /// looks for them verbatim and uses the first occurrence.
        /// </summary>
        private const string m_strVarDeclStartTag = "<<<Var!Declaration>>>";
        private const string m_strVarDeclEndTag = "<<</Var!Declaration>>>";

        private const string m_strCtlCreationStartTag = "<<<Control!Creation>>>";
        private const string m_strCtlCreationEndTag = "<<</Control!Creation>>>";

        private const string m_strCtlPropSettingStartTag = "<<<Setting!Control!Properties>>>";
        private const string m_strCtlPropSettingEndTag = "<<</Setting!Control!Properties>>>";

        private const string m_strAddToParentStartTag = "<<<Add!To!Parent>>>";
        private const string m_strAddToParentEndTag = "<<</Add!To!Parent>>>";

        /// <summary>
        /// Both collections hold the same FormControl objects: the dictionary gives
        /// case-insensitive lookup by name and rejects duplicates, while the list keeps
        /// registration order, which fixes the order of fields, constructor calls and property
        /// blocks.
        /// </summary>
        Dictionary<string, FormControl> m_dictControls;
        List<FormControl> m_lstControls;

        /// <summary>
        /// Set by the private GenerateCode before each build; when true, the Gen methods wrap their
        /// sections in marker comments instead of the designer region.
        /// </summary>
        bool m_bAddTagComment;
        /// <summary>
        /// Maps a parent name that is not itself a registered control to the rendered statements
        /// adding its children; rebuilt by each public GenerateCode call.
        /// </summary>
        Dictionary<string, string> m_dictAddClose;

		public WFCodeGenerator()
		{
            // Capacities are only initial sizes; names compare ignoring case, so "btnOk" and
            // "BTNOK" are the same control.
            m_dictControls = new Dictionary<string, FormControl>(64, StringComparer.OrdinalIgnoreCase);
            m_lstControls = new List<FormControl>(64);
            m_dictAddClose = new Dictionary<string, string>(16, StringComparer.OrdinalIgnoreCase);
            m_bAddTagComment = false;
            // Outputs hold empty strings rather than null until GenerateCode runs.
            GeneratedCode = "";
            ControlCreationCode = "";
            VariableDeclarationCode = "";
            ControlPropSettingCode = "";
		}

        #region Output Properties

        /// <summary>
        /// The final generated code
        /// This code can used at the beginning of StartEntityUIClass or DefineCustomizedUIClass
        /// </summary>
        public string GeneratedCode { get; private set; }
        /// <summary>
        /// The control creation code (assignement) comprised with region headers
        /// This code can be used in DefineCustomized
        /// </summary>
        public string ControlCreationCode { get; private set; }
        /// <summary>
        /// The variable declaration of the controls.
        /// This code can be inserted at the beginning of StartEntityUIClass or DefineCustomizedUIClass.
        /// </summary>
        public string VariableDeclarationCode { get; private set; }
        /// <summary>
        /// This code handles the assignement of control properties and the generated
        /// event sink used in the DefineCustomized.
        /// </summary>
        public string ControlPropSettingCode { get; private set; }
        /// <summary>
        /// This method return the corresponding <<<AddToParent>>>... tag
        /// </summary>
        /// <param name="strControlName"></param>
        /// <returns></returns>
        public string AddToParentCode(string strControlName)
        {
            // Returns an empty string, not null, when there is no entry, as for the form itself,
            // for a parent that is a registered control, or before GenerateCode has run; the
            // lookup ignores case.
            string strRetVal;
            if (!m_dictAddClose.TryGetValue(strControlName, out strRetVal))
                strRetVal = "";
            return strRetVal;
        }
        #endregion

        #region Controls methods

        /// <summary>
        /// Case-insensitive, and also true for controls registered through
        /// AddStaticControlToParent.
        /// </summary>
        public bool IsControlCreated(string strCtlName)
        {
            return m_dictControls.ContainsKey(strCtlName);
        }
        // A control encapsulates a declared variable or not.
        // strParentName can be null, ie, the form itself
        public void AddControl(string strParentName, string strCtlName, string strCtlType)
        {
            // A second registration with the same name, in any letter case, throws
            // ArgumentException before anything is stored.
            if (m_dictControls.ContainsKey(strCtlName))
                throw (new ArgumentException("The control " + strCtlName + " already exist"));
            // TypeName is written out verbatim both as the field type and in the constructor call.
            FormControl frmCtl = new FormControl();
            frmCtl.Name = strCtlName;
            frmCtl.ParentName = strParentName;
            frmCtl.TypeName = strCtlType;
            m_dictControls.Add(strCtlName, frmCtl);
            // Registration order in the list decides output order.
            m_lstControls.Add(frmCtl);
        }

        public void AddControl(string strParentName, string strCtlName, string strCtlType,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex)
        {
            // Registers the control and then four standard properties; since each property name
            // can be set once per control, later calls cannot set Location, Name, Size or TabIndex
            // again.
            AddControl(strParentName, strCtlName, strCtlType);
            // Point (22, 33) renders as new System.Drawing.Point(22, 33).
            AddPropertyWithNew(strCtlName, "Location",
                "System.Drawing.Point", ptLocation.X, ptLocation.Y);
            // The control's own name is also assigned to its Name property as a string literal.
            AddProperty(strCtlName, "Name", strCtlName);
            AddPropertyWithNew(strCtlName, "Size",
                "System.Drawing.Size", size.Width, size.Height);
            AddProperty(strCtlName, "TabIndex", iTabIndex);
        }

        public void AddTextControl(string strParentName, string strCtlName, string strCtlType,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex,
            string strText)
        {
            AddControl(strParentName, strCtlName, strCtlType, ptLocation, size, iTabIndex);
            // Text is stored as a string literal; a null strText renders as null.
            AddProperty(strCtlName, "Text", strText);
        }

        public void AddFieldControl(string strParentName, string strCtlName, string strCtlType,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex,
            string strRowsetName, string strFieldName)
        {
            AddControl(strParentName, strCtlName, strCtlType, ptLocation, size, iTabIndex);
            // Binds the control to a data field through a constructor call built from the rowset
            // and field names, e.g. new DalteRia.Toolkit.UI.FldFullName("Rowset", "Field").
            AddPropertyWithNew(strCtlName, "FieldFullName",
                "DalteRia.Toolkit.UI.FldFullName", strRowsetName, strFieldName);
        }

        public void AddFieldLabelControl(string strParentName, string strCtlName,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex,
            string strRowsetName, string strFieldName, bool bAutoSize)
        {
            // Fixes the control type; the shorter overload below passes true for AutoSize.
            AddFieldControl(strParentName, strCtlName, "DalteRia.Toolkit.WF.FldLabel", ptLocation, size, iTabIndex,
                strRowsetName, strFieldName);
            AddProperty(strCtlName, "AutoSize", bAutoSize);
        }

        public void AddFieldLabelControl(string strParentName, string strCtlName,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex,
            string strRowsetName, string strFieldName)
        {
            AddFieldLabelControl(strParentName, strCtlName, ptLocation, size, iTabIndex,
                strRowsetName, strFieldName, true);
        }

        public void AddFieldComboBoxControl(string strParentName, string strCtlName,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex,
            string strRowsetName, string strFieldName, bool bAddEmptyItem)
        {
            // FormattingEnabled is always set to true here; the shorter overload passes false for
            // LocalAddEmptyItem.
            AddFieldControl(strParentName, strCtlName, "DalteRia.Toolkit.WF.FldComboBox", ptLocation, size, iTabIndex,
                strRowsetName, strFieldName);
            AddProperty(strCtlName, "FormattingEnabled", true);
            AddProperty(strCtlName, "LocalAddEmptyItem", bAddEmptyItem);
        }

        public void AddFieldComboBoxControl(string strParentName, string strCtlName,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex,
            string strRowsetName, string strFieldName)
        {
            AddFieldComboBoxControl(strParentName, strCtlName, ptLocation, size, iTabIndex,
                strRowsetName, strFieldName, false);
        }

        public void AddFieldTextBoxControl(string strParentName, string strCtlName,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex,
            string strRowsetName, string strFieldName)
        {
            AddFieldControl(strParentName, strCtlName, "DalteRia.Toolkit.WF.FldTextBox", ptLocation, size, iTabIndex,
                strRowsetName, strFieldName);
        }

        public void AddFieldGenericControl(string strParentName, string strCtlName,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex,
            string strRowsetName, string strFieldName)
        {
            AddFieldControl(strParentName, strCtlName, "DalteRia.Toolkit.WF.FldGeneric", ptLocation, size, iTabIndex,
                strRowsetName, strFieldName);
        }

        public void AddFieldCheckBoxControl(string strParentName, string strCtlName,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex,
            string strRowsetName, string strFieldName, int iChoiceIndex)
        {
            // Field binding plus a ChoiceIndex written as an int literal; the radio-button variant
            // below follows the same pattern.
            AddFieldControl(strParentName, strCtlName, "DalteRia.Toolkit.WF.FldCheckBox", ptLocation, size, iTabIndex,
                strRowsetName, strFieldName);
            AddProperty(strCtlName, "ChoiceIndex", iChoiceIndex);
        }

        public void AddFieldRadioButtonControl(string strParentName, string strCtlName,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex,
            string strRowsetName, string strFieldName, int iChoiceIndex)
        {
            AddFieldControl(strParentName, strCtlName, "DalteRia.Toolkit.WF.FldRadioButton", ptLocation, size, iTabIndex,
                strRowsetName, strFieldName);
            AddProperty(strCtlName, "ChoiceIndex", iChoiceIndex);
        }

        public void AddFieldMultiCheckBoxControl(string strParentName, string strCtlName,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex,
            string strRowsetName, string strFieldName, System.Windows.Forms.Orientation eOrientation)
        {
            AddFieldControl(strParentName, strCtlName, "DalteRia.Toolkit.WF.FldMultiCheckButton", ptLocation, size, iTabIndex,
                strRowsetName, strFieldName);
            // Orientation is an enum, so AddProperty routes it through BuildEnumExpression and it
            // renders as System.Windows.Forms.Orientation.Horizontal or Vertical.
            AddProperty(strCtlName, "Orientation", eOrientation);
        }

        public void AddFieldMultiRadioButtonControl(string strParentName, string strCtlName,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex,
            string strRowsetName, string strFieldName, System.Windows.Forms.Orientation eOrientation)
        {
            AddFieldControl(strParentName, strCtlName, "DalteRia.Toolkit.WF.FldMultiRadioButton", ptLocation, size, iTabIndex,
                strRowsetName, strFieldName);
            AddProperty(strCtlName, "Orientation", eOrientation);
        }

        public void AddFieldListBoxControl(string strParentName, string strCtlName,
            System.Drawing.Point ptLocation, System.Drawing.Size size, int iTabIndex,
            string strRowsetName, string strFieldName)
        {
            AddFieldControl(strParentName, strCtlName, "DalteRia.Toolkit.WF.FldListBox", ptLocation, size, iTabIndex,
                strRowsetName, strFieldName);
        }

        private ControlProperty CreateProperty(string strCtlName, string strPropName, string strTypeName)
        {
            // The dictionary indexer throws KeyNotFoundException for an unregistered name, so
            // properties can only be added after AddControl or AddStaticControlToParent.
            FormControl frmCtl = m_dictControls[strCtlName];
            // Throws ArgumentException when this property name, ignoring case, is already set on
            // the control.
            ControlProperty ctlProp = frmCtl.AddProperty(strPropName);
            ctlProp.TypeName = strTypeName;
            return ctlProp;
        }

        private CodeExpression BuildEnumExpression(string strEnumType, string strEnumValue)
        {
            CodeExpression exprReturned;

            CodeTypeReferenceExpression exprTypeRef = new CodeTypeReferenceExpression(strEnumType);
            // Splits on commas, the separator Enum.ToString uses when a value lists several names.
            string[] arrValues = strEnumValue.Split(',');

            // A single name becomes a plain field reference: ("System.Windows.Forms.Orientation",
            // "Vertical") gives System.Windows.Forms.Orientation.Vertical.
            if (arrValues.Length == 1)
            {
                exprReturned = new CodeFieldReferenceExpression(exprTypeRef, strEnumValue);
                return exprReturned;
            }
            CodeExpression[] arrExp = new CodeExpression[arrValues.Length];
            for (int iCpt = 0; iCpt < arrValues.Length; iCpt++)
                arrExp[iCpt] = new CodeFieldReferenceExpression(exprTypeRef, arrValues[iCpt]);
            // Folds the references left to right with bitwise OR; values "A,B,C" of type T build
            // ((T.A | T.B) | T.C).
            exprReturned = arrExp[0];
            for (int iCpt = 1; iCpt < arrValues.Length; iCpt++)
                exprReturned = new CodeBinaryOperatorExpression(exprReturned, CodeBinaryOperatorType.BitwiseOr, arrExp[iCpt]);
            // The combined expression is wrapped in a cast to the enum type.
            exprReturned = new CodeCastExpression(strEnumType, exprReturned);
            return exprReturned;
        }

        // Generically build the code expression for an Enum value
        private CodeExpression BuildEnumExpression(object val)
        {
            // Null has no runtime type to name; AddProperty never passes null here, because null
            // fails its "is Enum" test.
            if (val == null)
                throw (new ArgumentNullException("val"));

            // Uses the runtime type's full name and the value's text form, so a value whose text
            // lists several names takes the multi-name path above.
            return BuildEnumExpression(val.GetType().FullName, val.ToString());
        }


        // Adds a call to a public parameterless or parameterized constructor to return an object
        // with the provided type. For example:
        /*
            new System.Drawing.Point(22,33)
         */
        public void AddPropertyWithNew(string strCtlName, string strPropName, string strTypeName, params object[] arrParam)
        {
            ControlProperty cp;
            // Each argument is emitted as a literal, in order, as the constructor's argument list.
            CodeExpression[] arrExp = new CodeExpression[arrParam.Length];
            for (int iCpt = 0; iCpt < arrParam.Length; iCpt++)
                arrExp[iCpt] = new CodePrimitiveExpression(arrParam[iCpt]);

            // The declared type of the property is the type being constructed.
            cp = CreateProperty(strCtlName, strPropName, strTypeName);
            cp.Expression = new CodeObjectCreateExpression(strTypeName, arrExp);
        }

        // Adds a property type call that set its value to a type-parameterized
        // code primitive expression. For example:
        /*
            int XXX = 1
         */
        public void AddProperty<T>(string strCtlName, string strPropName, T val)
        {
            // The declared type comes from the compile-time T, while the enum test looks at the
            // runtime value: AddProperty(name, "TabIndex", 3) records System.Int32 and emits the
            // literal 3.
            ControlProperty cp = CreateProperty(strCtlName, strPropName, typeof(T).FullName);
            // Enum values take the typed field-reference path; everything else is written as a
            // literal.
            if (val is Enum)
                cp.Expression = BuildEnumExpression(val);
            else
                cp.Expression = new CodePrimitiveExpression(val);
        }

        // Adds a property type call that set its value to an enum. For example:
        /*
            globalLabelControl.TextAlign = global::System.Drawing.ContentAlignment.Left;
            global::System.Drawing.ContentAlignment.Left
         */
        public void AddEnumProperty(string strCtlName, string strPropName, string strEnumType, string strEnumValue)
        {
            // Unlike AddProperty, the enum is given as name strings, so the enum type need not be
            // loaded here; strEnumValue may list several names separated by commas.
            ControlProperty cp = CreateProperty(strCtlName, strPropName, strEnumType);
            cp.Expression = BuildEnumExpression(strEnumType, strEnumValue);
        }

        /*
	    this.globalCancelButton.Click += new System.EventHandler(this.globalCancelButton_Click);
         */
        public void AddEventSink(string strCtlName, string strEventName, string strEventType, string strMethodName)
        {
            // Throws KeyNotFoundException for an unregistered control; the sink is later written
            // in the control's property block as this.Ctl.Event += new EventType(this.Method).
            FormControl frmCtl = m_dictControls[strCtlName];
            // Each event name can be attached once per control; a repeat throws ArgumentException.
            frmCtl.AddEventSink(strEventName, strEventType, strMethodName);
        }

        // The pre-declared control can be used to place controls within a standard UI.
        public void AddStaticControlToParent(string strParentName, string strDeclaredCtlName)
        {
            // Shares the name space with AddControl, so a static control cannot reuse the name of
            // any registered control.
            if (m_dictControls.ContainsKey(strDeclaredCtlName))
                throw (new ArgumentException("The  declared control " + strDeclaredCtlName + " already exist"));
            FormControl frmCtl = new FormControl();
            frmCtl.Name = strDeclaredCtlName;
            frmCtl.ParentName = strParentName;
            // With no type and IsAlreadyDeclared set, the control gets no field and no constructor
            // call, but it still gets a property block, is added to its parent's Controls, and has
            // its own children added inside its block.
            frmCtl.TypeName = null;
            frmCtl.IsAlreadyDeclared = true;
            m_dictControls.Add(strDeclaredCtlName, frmCtl);
            m_lstControls.Add(frmCtl);
        }
        #endregion

        #region Code Generation (from CodeDOM)

        private void GenVarDecl(CodeTypeDeclaration typeDecl)
        {
            CodeMemberField memField;
            // Only the first generated field carries the start marker; the matching end marker
            // sits on the InitializeComponent method, so the extraction expects the provider to
            // write fields ahead of methods. With no fields there is no start marker and the
            // declaration snippet comes out empty.
            bool bCmtAdded = m_bAddTagComment;
            // Create all the declared variables in class
            foreach (FormControl frmCtl in m_lstControls)
                if (!frmCtl.IsAlreadyDeclared)
                {
                    memField = new CodeMemberField(frmCtl.TypeName, frmCtl.Name);
                    // Fields take the control's member attributes, which FormControl initialises
                    // to Private.
                    memField.Attributes = frmCtl.Attributes;
                    if (bCmtAdded)
                    {
                        bCmtAdded = false;
                        memField.Comments.Add(new CodeCommentStatement(m_strVarDeclStartTag));
                    }
                    typeDecl.Members.Add(memField);
                }
        }

        /// <summary>
        /// Emits this.Name = new TypeName(); for each control declared here, in registration order,
        /// so every instance exists before any property block or Add call uses it.
        /// </summary>
        private void GenCtlCtor(CodeMemberMethod method)
        {
            if (m_bAddTagComment)
                method.Statements.Add(new CodeCommentStatement(m_strCtlCreationStartTag));
            // Create all the control ctor calls
            CodeAssignStatement assStat;
            CodeFieldReferenceExpression exprCtlCre;
            foreach (FormControl frmCtl in m_lstControls)
                if (!frmCtl.IsAlreadyDeclared)
                {
                    exprCtlCre =
                        new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), frmCtl.Name);
                    assStat = new CodeAssignStatement(exprCtlCre,
                        new CodeObjectCreateExpression(frmCtl.TypeName));
                    method.Statements.Add(assStat);
                }
            if (m_bAddTagComment)
                method.Statements.Add(new CodeCommentStatement(m_strCtlCreationEndTag));
        }

        /// <summary>
        /// Emits this.Parent.Controls.Add(this.Child) for each control whose ParentName matches
        /// strParentName ignoring case; a null strParentName selects controls with no parent, which
        /// are added to this.Controls.
        /// </summary>
        private void GenAddControls(CodeMemberMethod method, string strParentName, bool bAddTagComment)
        {
            if (bAddTagComment)
                method.Statements.Add(new CodeCommentStatement(m_strAddToParentStartTag));
            CodeExpression targetExp;
            CodeExpression controlVarRef;
            // Iterates the dictionary rather than the list, so these statements follow the
            // dictionary's enumeration order.
            foreach (FormControl frmCtl in m_dictControls.Values)
            {
                // A control matches when both names are null or when they are equal ignoring case.
                if ((frmCtl.ParentName == null && strParentName == null) ||
                    string.Compare(frmCtl.ParentName, strParentName, true) == 0)
                {
                    targetExp = new CodeThisReferenceExpression();
                    // A null or empty parent name targets the form itself; otherwise the target is
                    // the parent's field, this.Parent.
                    if (!string.IsNullOrEmpty(frmCtl.ParentName))	// by ref
                        targetExp = new CodeFieldReferenceExpression(targetExp, frmCtl.ParentName);
                    controlVarRef = new CodeFieldReferenceExpression(
                        new CodeThisReferenceExpression(), frmCtl.Name);

                    // The member reference renders as this.Parent.Controls, and the invoke appends
                    // .Add(this.Child).
                    targetExp = new CodeMethodReferenceExpression(targetExp, "Controls");
                    targetExp = new CodeMethodInvokeExpression(targetExp, "Add", controlVarRef);
                    method.Statements.Add(new CodeExpressionStatement(targetExp));
                }
            }
            if (bAddTagComment)
                method.Statements.Add(new CodeCommentStatement(m_strAddToParentEndTag));
        }

        private void GenControlProp(CodeMemberMethod method, FormControl frmCtl)
        {
            // This is the comment introduction of the control property block.
            method.Statements.Add(new CodeCommentStatement(""));
            method.Statements.Add(new CodeCommentStatement(" " + frmCtl.Name));
            method.Statements.Add(new CodeCommentStatement(""));

            CodeAssignStatement assStat;
            CodeFieldReferenceExpression exprCtlCre;
            // Each property becomes this.Ctl.Prop = expression, using the expression stored when
            // the property was added.
            foreach (ControlProperty ctlProp in frmCtl.PropertiesDictionary.Values)
            {
                exprCtlCre =
                    new CodeFieldReferenceExpression(
                        new CodeFieldReferenceExpression(new CodeThisReferenceExpression(),
                            frmCtl.Name),
                        ctlProp.Name);
                assStat = new CodeAssignStatement(exprCtlCre, ctlProp.Expression);
                method.Statements.Add(assStat);
            }
            // Reading EventSinksDictionary creates an empty dictionary when none exists, so this
            // loop needs no null check.
            foreach (ControlEventSink ev in frmCtl.EventSinksDictionary.Values)
            {
                CodeDelegateCreateExpression delegEventSink = new CodeDelegateCreateExpression(
                    new CodeTypeReference(ev.EventType),
                    new CodeThisReferenceExpression(),
                    ev.MethodName);
                CodeAttachEventStatement evAdd = new CodeAttachEventStatement(
                    new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), frmCtl.Name),
                    ev.EventName,
                    delegEventSink);

                // Each attachment is preceded by a "Ctl = name" comment line.
                method.Statements.Add(new CodeCommentStatement("Ctl = " + frmCtl.Name));
                method.Statements.Add(evAdd);
            }

            // In case this control has been added after others,
            // see if need to add retro-actively to parent
            GenAddControls(method, frmCtl.Name, false);
        }

        private void GenAllProp(CodeMemberMethod method)
        {
            if (m_bAddTagComment)
                method.Statements.Add(new CodeCommentStatement(m_strCtlPropSettingStartTag));

            // One block per control in registration order, static controls included.
            foreach (FormControl frmCtl in m_lstControls)
                GenControlProp(method, frmCtl);

            if (m_bAddTagComment)
                method.Statements.Add(new CodeCommentStatement(m_strCtlPropSettingEndTag));
        }

        /// <summary>
        /// With bEmpty set, the unit holds only an InitializeComponent whose body is the
        /// Controls.Add statements for strParent, marked when tags are on; imports, doc lines,
        /// construction, properties and fields are left out.
        /// </summary>
        private CodeCompileUnit GenerateCompilationUnit(bool bEmpty, string strParent)
        {
            CodeCompileUnit ccuCompileUnit = new CodeCompileUnit();
            // The namespace and class names show up only in GeneratedCode; the extracted snippets
            // all come from inside the class.
            CodeNamespace cnsNamespace = new CodeNamespace("DalteRia.Generation");
            ccuCompileUnit.Namespaces.Add(cnsNamespace);

            if (!bEmpty)
            {
                cnsNamespace.Imports.Add(new CodeNamespaceImport("System"));
                cnsNamespace.Imports.Add(new CodeNamespaceImport("System.Collections.Generic"));
            }
            // Declare a new type called GeneratedClass.
            CodeTypeDeclaration ctdType = new CodeTypeDeclaration("GeneratedClass");

            CodeMemberMethod miAdd = new CodeMemberMethod();
            miAdd.Name = "InitializeComponent";
            miAdd.Attributes = MemberAttributes.Private;

            if (!bEmpty)
            {
                // These are the first comments in method
                if (m_bAddTagComment)
                    miAdd.Comments.Add(new CodeCommentStatement(m_strVarDeclEndTag));
                else
                    miAdd.StartDirectives.Add(new CodeRegionDirective(CodeRegionMode.Start,
                        "Component Designer generated code"));

                // These doc-style lines, written with ///, open the method body in both the plain
                // and the tagged rendering.
                miAdd.Statements.Add(new CodeCommentStatement("<summary>", true));
                miAdd.Statements.Add(new CodeCommentStatement(
                    "Required method for Designer support - do not modify", true));
                miAdd.Statements.Add(new CodeCommentStatement(
                    "the contents of this method with the code editor.", true));
                miAdd.Statements.Add(new CodeCommentStatement("</summary>", true));

                // Construction comes before property setting because the property statements
                // dereference the fields that the constructor calls assign.
                GenCtlCtor(miAdd);
                GenAllProp(miAdd);

            }
            // Runs even with bEmpty set, since that mode exists to capture these statements;
            // strParent is null in the main renderings, which gives the top-level
            // this.Controls.Add calls.
            GenAddControls(miAdd, strParent, m_bAddTagComment);	// top-level

            // Closes the region opened above; both conditions mirror the ones that opened it.
            if (!bEmpty && !m_bAddTagComment)
                miAdd.EndDirectives.Add(new CodeRegionDirective(CodeRegionMode.End, ""));
            ctdType.Members.Add(miAdd);

            // Fields are added after the method in Members; where they appear in the text depends
            // on how the provider orders members.
            if (!bEmpty)
                GenVarDecl(ctdType);


            // Add the new type to the namespace type collection.
            cnsNamespace.Types.Add(ctdType);
            return ccuCompileUnit;
        }

        private string GenerateCode(CodeDomProvider provider, string strParent,
            bool bAddTagComment, bool bEmpty)
        {
            // Must be set before the unit is built, since the Gen methods read this field rather
            // than a parameter; it stays set after the call returns.
            m_bAddTagComment = bAddTagComment;
            CodeCompileUnit ccuCompileUnit = GenerateCompilationUnit(bEmpty, strParent);
            // The sections are cut at "\r\n" line breaks, on every platform.
            StringWriter stringWriter = new StringWriter() { NewLine = "\r\n" };
            // Indentation is four spaces, and extracted snippets keep it.
            IndentedTextWriter tw = new IndentedTextWriter(stringWriter, "    ");
            // Generate source code using the code provider.
            provider.GenerateCodeFromCompileUnit(ccuCompileUnit, tw,
                new CodeGeneratorOptions());
            // Closing flushes the indented writer; the StringWriter still returns its text after
            // being closed.
            tw.Close();
            return stringWriter.ToString();
        }
        #endregion

        #region misc
        /// <summary>
        /// Languages offered by GetProvider; only CSharp and VBasic can be reached through the
        /// Language overload of GenerateCode.
        /// </summary>
        public enum TargetLanguage
        {
            CSharp,
            VBasic,
            JScript,
            Cpp
        };

        static CodeDomProvider GetProvider(TargetLanguage eTarget)
        {
            // Maps to the language names understood by CodeDomProvider.CreateProvider; any other
            // value yields null, and GenerateCode(CodeDomProvider) then leaves every output empty.
            switch (eTarget)
            {
                case TargetLanguage.CSharp:
                    return CodeDomProvider.CreateProvider("CSharp");
                case TargetLanguage.VBasic:
                    return CodeDomProvider.CreateProvider("VisualBasic");
                case TargetLanguage.JScript:
                    return CodeDomProvider.CreateProvider("JScript");
                case TargetLanguage.Cpp:
                    return CodeDomProvider.CreateProvider("Cpp");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the lines strictly between the line holding strStartTag and the line holding
        /// strEndTag, or an empty string when the start marker, the line break after it, or the end
        /// marker is missing.
        /// </summary>
        string ExtractBetweenTagComment(string strText, string strStartTag, string strEndTag)
        {
            string strRetVal = "";
            int iPos0 = strText.IndexOf(strStartTag);
            if (iPos0 != -1)
            {
                // Skips the rest of the start marker's line.
                iPos0 = strText.IndexOf("\r\n", iPos0);
                if (iPos0 != -1)
                {
                    iPos0 += "\r\n".Length;

                    // The end marker is searched only after the start, so an end marker earlier in
                    // the text is ignored.
                    int iPos1 = strText.IndexOf(strEndTag, iPos0);
                    if (iPos1 != -1)
                    {
                        strRetVal = strText.Substring(iPos0, iPos1 - iPos0);
                        // Drops the partial last line, which holds only the indentation and
                        // comment prefix before the end marker: "    x;\r\n    // " becomes "
                        // x;". If the slice holds no line break, it is returned whole.
                        iPos1 = strRetVal.LastIndexOf("\r\n");
                        if (iPos1 != -1)
                            strRetVal = strRetVal.Substring(0, iPos1);
                    }
                }
            }
            return strRetVal;
        }

        public void GenerateCode(CodeDomProvider provider)
        {
            // Outputs and the add-to-parent map are reset first, so a null provider leaves them
            // all empty instead of keeping results from an earlier run.
            GeneratedCode = "";
            VariableDeclarationCode = "";
            ControlCreationCode = "";
            ControlPropSettingCode = "";
            m_dictAddClose.Clear();
            if (provider != null)
            {
                // Plain rendering: region-wrapped and without markers.
                GeneratedCode = GenerateCode(provider, null, false, false);

                // Second rendering with markers, used only for slicing out the sections below.
                string strCodeWithTag = GenerateCode(provider, null, true, false);
                // Var decl
                string strTaggedCode = ExtractBetweenTagComment(strCodeWithTag,
                    m_strVarDeclStartTag, m_strVarDeclEndTag);
                // Splits on CR, strips LF and drops blank lines, such as those between members,
                // then rejoins the declarations with CRLF, one per line.
                string[] arrLines = strTaggedCode.Split('\r');
                List<string> lst = new List<string>(arrLines.Length);
                string strLine;
                foreach (string strCur in arrLines)
                {
                    strLine = strCur.Replace("\n", "");
                    if (strLine.Trim().Length != 0)
                        lst.Add(strLine);
                }
                VariableDeclarationCode = string.Join("\r\n", lst.ToArray());

                // Ctl Creation
                ControlCreationCode = ExtractBetweenTagComment(strCodeWithTag,
                    m_strCtlCreationStartTag, m_strCtlCreationEndTag);

                // Ctl Prop
                ControlPropSettingCode = ExtractBetweenTagComment(strCodeWithTag,
                    m_strCtlPropSettingStartTag, m_strCtlPropSettingEndTag);

                // Find add to control code
                string strParent;
                // Each distinct parent name that is neither the form nor a registered control gets
                // one stripped-down rendering; two controls under an unregistered "panelHost"
                // produce a single entry whose text adds both.
                foreach (FormControl frmCtl in m_lstControls)
                {
                    strParent = frmCtl.ParentName;
                    if (strParent == null)		// the form itself
                        continue;
                    if (m_dictControls.ContainsKey(strParent))		// already exists?
                        continue;
                    // Skips parents already captured, which also keeps Add from throwing on a
                    // duplicate key.
                    if (m_dictAddClose.ContainsKey(strParent))
                        continue;
                    // bEmpty set to true limits the unit to the Add statements for this parent.
                    strCodeWithTag = GenerateCode(provider, strParent, true, true);
                    strTaggedCode = ExtractBetweenTagComment(strCodeWithTag,
                        m_strAddToParentStartTag, m_strAddToParentEndTag);
                    m_dictAddClose.Add(strParent, strTaggedCode);
                }
            }
        }

        public void GenerateCode(TargetLanguage eTarget)
        {
            // A null provider from GetProvider results in empty outputs.
            CodeDomProvider provider = GetProvider(eTarget);
            GenerateCode(provider);
        }

        public void GenerateCode(Language eTarget)
        {
            TargetLanguage eLang;
            // Only CSharp and VBasic are accepted; any other Language value throws
            // ArgumentException before any output is reset, so earlier results remain.
            switch (eTarget)
            {
                case Language.CSharp:
                    eLang = TargetLanguage.CSharp;
                    break;
                case Language.VBasic:
                    eLang = TargetLanguage.VBasic;
                    break;
                default:
                    throw (new ArgumentException("Invalid language: " + eTarget.ToString()));
            }
            GenerateCode(eLang);
        }

        #endregion

        #region Inner Definition
        /// <summary>
        /// Name is the member assigned on the control, Expression is the right-hand side written in
        /// the property block, and TypeName records the declared type given when the property was
        /// added.
        /// </summary>
        private class ControlProperty
        {
            public string Name { get; set; }
            public string TypeName { get; set; }
            public CodeExpression Expression { get; set; }
        }

        /// <summary>
        /// Describes one control.Event += new EventType(this.Method) attachment.
        /// </summary>
        private class ControlEventSink
        {
            public string EventName { get; set; }
            public string EventType { get; set; }
            public string MethodName { get; set; }
        }

        /// <summary>
        /// ParentName null means the form itself; IsAlreadyDeclared marks controls whose field
        /// exists elsewhere, so they get no declaration or construction.
        /// </summary>
        private class FormControl
        {
            public FormControl()
            {
                // Property names are unique per control, ignoring case; the event-sink dictionary
                // is created only when first read.
                m_dictProp = new Dictionary<string, ControlProperty>(16, StringComparer.OrdinalIgnoreCase);
                m_dictEventSink = null;
                Attributes = MemberAttributes.Private;
                IsAlreadyDeclared = false;
            }
            public string ParentName { get; set; }
            public string Name { get; set; }
            public string TypeName { get; set; }
            public MemberAttributes Attributes { get; set; }
            public bool IsAlreadyDeclared { get; set; }

            public Dictionary<string, ControlProperty> PropertiesDictionary { get { return m_dictProp; } }
            public Dictionary<string, ControlEventSink> EventSinksDictionary
            {
                get
                {
                    if (m_dictEventSink == null)
                        m_dictEventSink = new Dictionary<string, ControlEventSink>(4,
                            StringComparer.OrdinalIgnoreCase);
                    return m_dictEventSink;
                }
            }

            public ControlProperty AddProperty(string strPropName)
            {
                // Duplicate names throw instead of overwriting, so each property is assigned once
                // in the output.
                if (m_dictProp.ContainsKey(strPropName))
                    throw (new ArgumentException("Property " + strPropName + " already defined"));
                ControlProperty ctlProp = new ControlProperty();
                ctlProp.Name = strPropName;
                m_dictProp.Add(strPropName, ctlProp);
                return ctlProp;
            }

            public ControlEventSink AddEventSink(string strEventName, string strEventType, string strMethodName)
            {
                // Going through the property creates the dictionary on first use.
                Dictionary<string, ControlEventSink> dictEventSink = EventSinksDictionary;

                if (dictEventSink.ContainsKey(strEventName))
                    throw (new ArgumentException("Event Sink " + strEventName + " already defined"));

                ControlEventSink ev = new ControlEventSink();

                ev.EventName = strEventName;
                ev.EventType = strEventType;
                ev.MethodName = strMethodName;
                dictEventSink.Add(strEventName, ev);
                return ev;

            }

            /// <summary>
            /// m_dictEventSink stays null until EventSinksDictionary is read.
            /// </summary>
            Dictionary<string, ControlProperty> m_dictProp;
            Dictionary<string, ControlEventSink> m_dictEventSink;
        }
        #endregion
    }
}
