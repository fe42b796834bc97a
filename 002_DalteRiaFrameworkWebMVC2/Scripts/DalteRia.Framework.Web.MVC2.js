// Client side of DalteRia.Framework.Web.MVC2 (needs DalteRia.Toolkit.MVC2.js): the data a
// TransactionController sends back (DalteRia_Mvc_SetData), unsaved changes, navigation, Ajax posts
// of fields and actions, and the filter and search pop-up windows.

var DalteRia_Mvc_Data = null;
var DalteRia_Mvc_IsDirty = false;
var DalteRia_Mvc_UpdateUrl = null;    // where the page's line takes its changes (GetClientData): UpdateExisting or UpdateNew

function DalteRia_Mvc_Form() {
    return document.forms.length > 0 ? document.forms[0] : null;
}

function DalteRia_Mvc_SetDirty(bDirty) {
    DalteRia_Mvc_IsDirty = bDirty;
    var items = document.querySelectorAll("[registerforisdirty]");
    for (var i = 0; i < items.length; i++) {
        if (bDirty) items[i].className = items[i].className.replace(/\s*Disabled/g, "");
    }
}

document.addEventListener("change", function (e) {
    if (e.target && e.target.form) DalteRia_Mvc_SetDirty(true);
});

// Shows the field errors: in the element "<id>_Error" when the page has one, else all in
// "DalteRia_Messages", else in an alert.
function DalteRia_Mvc_ProcessAjaxCallResults(data) {
    var errors = (data && data.FieldErrors) || [];
    var lines = [];
    for (var i = 0; i < errors.length; i++) {
        var el = document.getElementById(errors[i].Key + "_Error");
        if (el) el.innerHTML = errors[i].Value;
        else lines.push(errors[i].Value);
    }
    var box = document.getElementById("DalteRia_Messages");
    if (box) box.innerText = lines.join("\n");
    else if (lines.length > 0) alert(lines.join("\n"));
}

// Puts the field values and states of the server's line into the page's controls.
function DalteRia_Mvc_SetData(data) {
    DalteRia_Mvc_Data = data;
    var fields = data.Fields || {}, states = data.States || {};
    for (var strId in fields) {
        var els = document.getElementsByName(strId);
        for (var i = 0; i < els.length; i++) {
            var el = els[i];
            if (el.type == "checkbox" || el.type == "radio")
                el.checked = ("," + fields[strId] + ",").indexOf("," + el.value + ",") != -1;
            else if (el.type != "hidden" || el.id == strId)
                el.value = fields[strId];
            if (strId in states && !states[strId]) el.disabled = true;    // a control the page disabled (a stored line's key) stays so
        }
    }
    if (data.IsServerDirty) DalteRia_Mvc_SetDirty(true);
    if (data.FieldErrors) DalteRia_Mvc_ProcessAjaxCallResults(data);    // the page's own data (GetClientData) leaves its messages
}

// Answers of OnFieldAjaxPostBack and the like are a JSON string holding the script to run.
function DalteRia_Mvc_RunJsonScript(strText) {
    var data = JSON.parse(strText);
    if (typeof data == "string") eval(data);
}

function DalteRia_Mvc_AjaxPostToAction(sender, strUrl) {
    var strId = typeof sender == "string" ? sender : sender.id;
    var strBody = DalteRia_Mvc_SerializeForm(DalteRia_Mvc_Form()) + "&strSenderId=" + encodeURIComponent(strId);
    DalteRia_Mvc_Request("POST", strUrl, strBody, DalteRia_Mvc_RunJsonScript);
}

// Posts the page's unsaved changes to the update URL before the page is left.
function DalteRia_Mvc_EnsureChangesAreSaved(strUrl) {
    if (DalteRia_Mvc_IsDirty) {
        DalteRia_Mvc_Request("POST", strUrl, DalteRia_Mvc_SerializeForm(DalteRia_Mvc_Form()), DalteRia_Mvc_RunJsonScript, true);
        DalteRia_Mvc_SetDirty(false);
    }
    return true;
}

function DalteRia_Mvc_Navigate(strUrl, bAutoSubmitChanges, bCheckIsDirty) {
    if (!strUrl) return;
    var form = DalteRia_Mvc_Form();
    if (DalteRia_Mvc_IsDirty && bAutoSubmitChanges && form)
        DalteRia_Mvc_EnsureChangesAreSaved(DalteRia_Mvc_UpdateUrl);
    else if (DalteRia_Mvc_IsDirty && bCheckIsDirty && !confirm("Unsaved changes will be lost. Continue?"))
        return;
    window.location.href = strUrl;
}

function DalteRia_Popup_OpenWindow(strUrl) {
    window.open(strUrl, "DalteRiaPopup", "width=640,height=480,resizable=yes,scrollbars=yes");
}

// Reloads the selection list into its panel.
function DalteRia_Filter_RefreshSB(strUrl, strPanelId) {
    DalteRia_Mvc_AjaxCall(strUrl, { httpMethod: "GET", updateTargetId: strPanelId });
}

function DalteRia_Filter_RefreshSB_In_Opener() {
    if (window.opener && window.opener.DalteRia_Filter_Call_RefreshSB)
        window.opener.DalteRia_Filter_Call_RefreshSB();
    else if (window.DalteRia_Filter_Call_RefreshSB)
        DalteRia_Filter_Call_RefreshSB();
}

function DalteRia_Filter_Exit() {
    if (window.opener) window.close();
}
