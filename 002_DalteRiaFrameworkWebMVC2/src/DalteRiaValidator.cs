/*
 * Produces client-side validation rules for MVC model metadata whose model is a Field, built from
 * the Field's FieldDef, while server-side Validate adds no results. Error texts come from
 * GetAtomError, which prefers an application error-message atom and otherwise falls back to a
 * French or English default by application language. Each rule's message starts with the field's
 * prompt and a colon. The four message getters are virtual, so a subclass can change the texts
 * while GetClientValidationRules still builds the rules.
 */
extern alias mvc;
namespace DalteRia.Framework.Web.MVC2 
{ 
using System; 
using System.Collections.Generic; 
using System.Linq; 
using System.Web; 
using System.Web.Mvc; 
 
using DalteRia; 
 
public class DalteRiaValidator : ModelValidator 
{ 
    internal DalteRiaValidator(ModelMetadata metadata, ControllerContext context)
        : base(metadata, context) 
    {
    } 
 
    /// <summary>
    /// The atom is looked up by name as an ErrorMessage type. For example, with no "Err_Bound" atom
    /// in a French application, the French default is returned, and any other language gets the
    /// English one.
    /// </summary>
    private static string GetAtomError(Application app, string strAtomName, string strFrDefault, string strDefault) 
    { 
        if (app.IsAtomExist (strAtomName, AtomType.ErrorMessage)) 
            return app.GetAtomText (strAtomName, AtomType.ErrorMessage); 
        else 
            return app.LanguageCode == LanguageCode.LANGUAGE_FRENCH?strFrDefault:strDefault; 
    } 
 
    public virtual string GetRequiredAnswerError(FieldDef fldDef) 
    { 
        return GetAtomError(fldDef.Application, "$ANSRE", 
                             "Réponse nécessaire", 
                             "Required Answer"); 
    } 
 
    public virtual string GetValueOutOfRangeError(FieldDef fldDef) 
    { 
        return GetAtomError(fldDef.Application, "Err_Bound", 
                             "Valeur hors limite", 
                             "Value out of range"); 
    } 
 
    public virtual string GetIncorrectFormatError(FieldDef fldDef) 
    { 
        return GetAtomError(fldDef.Application, "Err_Format", 
                             "La valeur doit être une chaîne formatée valide", 
                             "The value must be a valid formated string"); 
    } 
 
    public virtual string GetSizeOutOfRangeError(FieldDef fldDef) 
    { 
        return GetAtomError(fldDef.Application, "Err_Size", 
                                 "Longueur hors limites", 
                                 "Size out of range"); 
    } 
 
    public override IEnumerable<ModelValidationResult> Validate(object container) 
    { 
        return Enumerable.Empty<ModelValidationResult>(); 
    } 
 
    public override IEnumerable<mvc::System.Web.Mvc.ModelClientValidationRule> GetClientValidationRules() 
    { 
        // Models that are not a Field yield no rules. For a Field, the string-length rule at the
        // end is always yielded, after the optional required, range and regex rules.
        if (Metadata.Model is Field) 
        { 
            FieldDef fldDef = (Metadata.Model as Field).FieldDef; 
 
            if (fldDef.IsRequired) 
            { 
                yield return new mvc::System.Web.Mvc.ModelClientValidationRequiredRule(fldDef.Prompt + ": " + GetRequiredAnswerError(fldDef)); 
            } 
 
            if (!string.IsNullOrEmpty(fldDef.MinValue) || !string.IsNullOrEmpty(fldDef.MaxValue)) 
            { 
                // A missing bound is widened to the int limit so a one-sided range still works:
                // MinValue "5" with no MaxValue gives the range 5 to int.MaxValue. A bound that is
                // present is passed on as its string.
                object objMin = string.IsNullOrEmpty(fldDef.MinValue)?(object)int.MinValue:fldDef.MinValue; 
                object objMax = string.IsNullOrEmpty(fldDef.MaxValue)?(object)int.MaxValue:fldDef.MaxValue; 
                yield return new mvc::System.Web.Mvc.ModelClientValidationRangeRule(fldDef.Prompt + ": " + GetValueOutOfRangeError(fldDef), objMin, objMax); 
            } 
 
            // Multiple-checkbox fields never get a regex rule, even when they carry an input mask.
            if (!string.IsNullOrEmpty(fldDef.InputMask) && fldDef.Type != FieldType.MultipleCheckboxes) 
            { 
                yield return new mvc::System.Web.Mvc.ModelClientValidationRegexRule(fldDef.Prompt + ": " + GetIncorrectFormatError(fldDef), fldDef.InputMask); 
            } 
 
            Attributes attrs = fldDef.Attributes; 
            int iMinSize; 
            // A "MinSize" or "MaxSize" attribute whose value parses as an int overrides the
            // FieldDef size. A missing attribute or a non-integer value falls back to
            // FieldDef.MinSize or FieldDef.MaxSize.
            DalteRia.Attribute atr = attrs.Find ("MinSize"); 
            if (atr == null || !int.TryParse(atr.Value, out iMinSize)) 
                iMinSize = fldDef.MinSize; 
            atr = attrs.Find ("MaxSize"); 
            int iMaxSize; 
            if (atr == null || !int.TryParse(atr.Value, out iMaxSize)) 
                iMaxSize = fldDef.MaxSize; 
            yield return new mvc::System.Web.Mvc.ModelClientValidationStringLengthRule(fldDef.Prompt + ": " + GetSizeOutOfRangeError(fldDef), iMinSize, iMaxSize); 
        } 
    } 
} 
 
} 
