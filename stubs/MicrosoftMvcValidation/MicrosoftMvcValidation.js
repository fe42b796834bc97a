// Stand-in for ASP.NET MVC 2's MicrosoftMvcValidation.js (no registry serves it): the browser side of
// Html.EnableClientValidation. window.mvcClientValidationMetadata holds per form (FormId) its Fields: the
// inputs' FieldName, the ValidationMessageId element that shows the message (its text replaced when
// ReplaceValidationMessageContents) and the ValidationRules ({ErrorMessage, ValidationType, ValidationParameters}).
// When the form is submitted, its enabled inputs are checked against the rules of type required, range
// (min, max), regex (pattern) and length (min, max); an empty answer fails only required. A failed rule
// stops the submit and shows its message. A regex pattern is the field's input mask: the characters the
// page's $.mask.definitions defines stand for their classes, the others for themselves.

// The answer of the form's enabled inputs of a name (a number without its format), null when none is.
function MvcValidation_GetValue(form, strName) {
    var strValue = null;
    for (var i = 0; i < form.elements.length; i++) {
        var el = form.elements[i];
        if (el.name != strName || el.disabled) continue;
        strValue = strValue || "";
        if ((el.type == "checkbox" || el.type == "radio") && !el.checked) continue;
        strValue += window.jQuery && jQuery(el).data("autoNumeric") ? jQuery(el).autoNumeric("get") : el.value;
    }
    return strValue;
}

function MvcValidation_IsValid(rule, strValue) {
    var p = rule.ValidationParameters, defs = window.jQuery && jQuery.mask ? jQuery.mask.definitions : {};
    if (rule.ValidationType == "required") return /\S/.test(strValue);
    if (strValue == "") return true;
    if (rule.ValidationType == "range") return +strValue >= +p.min && +strValue <= +p.max;
    if (rule.ValidationType == "length") return !(strValue.length < (p.min || 0) || strValue.length > p.max);
    if (rule.ValidationType == "regex")
        return new RegExp("^(?:" + p.pattern.replace(/./g, function (c) {
            return defs[c] || c.replace(/[\\^$.*+?()[\]{}|\/-]/g, "\\$&");
        }) + ")$").test(strValue);
    return true;
}

document.addEventListener("submit", function (e) {
    var form = e.target, arrForms = window.mvcClientValidationMetadata || [];
    for (var i = 0; i < arrForms.length; i++) {
        for (var j = 0; arrForms[i].FormId == form.id && j < arrForms[i].Fields.length; j++) {
            var field = arrForms[i].Fields[j], strValue = MvcValidation_GetValue(form, field.FieldName), strError = "";
            for (var k = 0; strValue != null && !strError && k < field.ValidationRules.length; k++)
                if (!MvcValidation_IsValid(field.ValidationRules[k], strValue)) strError = field.ValidationRules[k].ErrorMessage;
            var msg = document.getElementById(field.ValidationMessageId);
            if (msg) {
                msg.className = strError ? "field-validation-error" : "field-validation-valid";
                if (field.ReplaceValidationMessageContents) msg.innerText = strError;
            }
            for (var n = 0; n < form.elements.length; n++)
                if (form.elements[n].name == field.FieldName) form.elements[n].classList.toggle("input-validation-error", !!strError);
            if (strError) e.preventDefault();
        }
    }
});
