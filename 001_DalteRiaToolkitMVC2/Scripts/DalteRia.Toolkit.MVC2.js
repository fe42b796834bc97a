// Client side of the DalteRia.Toolkit.MVC2 helpers: Ajax calls of the pager drop-down and of
// GetCallBackUrlScript, the Sys.Mvc options and links that AjaxOptions.ToJavascriptString and
// AjaxHelper write (the insertion modes, Function.createDelegate, AsyncHyperlink/AsyncForm), and the
// jQuery plugins the input helpers' attributes ask for, where the page loads them.

var Sys = window.Sys || {};
Sys.Mvc = Sys.Mvc || {};
Sys.Mvc.InsertionMode = Sys.Mvc.InsertionMode || { replace: 0, insertBefore: 1, insertAfter: 2 };
Sys.UI = Sys.UI || {};
Sys.UI.DomEvent = Sys.UI.DomEvent || function (e) {
    this.rawEvent = e;
    this.preventDefault = function () { if (e && e.preventDefault) e.preventDefault(); else if (e) e.returnValue = false; };
};
Function.createDelegate = Function.createDelegate || function (obj, fn) {
    return function () { return fn.apply(obj, arguments); };
};

// Sends a request and calls fnDone(text, contentType) with the answer.
function DalteRia_Mvc_Request(strMethod, strUrl, strBody, fnDone, bSync) {
    var xhr = new XMLHttpRequest();
    xhr.open(strMethod, strUrl, !bSync);
    xhr.setRequestHeader("X-Requested-With", "XMLHttpRequest");
    if (strBody != null)
        xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
    xhr.onreadystatechange = function () {
        if (xhr.readyState == 4 && fnDone)
            fnDone(xhr.responseText, xhr.getResponseHeader("Content-Type") || "", xhr.status);
    };
    xhr.send(strBody);
}

// Applies an answer the way the options ask: into the target element, or run as script.
function DalteRia_Mvc_ApplyResponse(strText, strContentType, options) {
    options = options || {};
    if (strContentType.indexOf("javascript") != -1) {
        eval(strText);
    } else if (strContentType.indexOf("json") != -1) {
        var data = JSON.parse(strText);
        if (typeof data == "string") eval(data);
    } else if (options.updateTargetId) {
        var target = document.getElementById(options.updateTargetId);
        if (target) {
            if (options.insertionMode == Sys.Mvc.InsertionMode.insertBefore) target.innerHTML = strText + target.innerHTML;
            else if (options.insertionMode == Sys.Mvc.InsertionMode.insertAfter) target.innerHTML = target.innerHTML + strText;
            else target.innerHTML = strText;
        }
    }
    if (options.onSuccess) options.onSuccess(strText);
}

function DalteRia_Mvc_AjaxCall(strUrl, options, strBody) {
    options = options || {};
    if (options.confirm && !confirm(options.confirm)) return;
    if (options.onBegin) options.onBegin();
    DalteRia_Mvc_Request(options.httpMethod || (strBody != null ? "POST" : "GET"), options.url || strUrl, strBody,
        function (strText, strContentType, iStatus) {
            if (iStatus >= 400) { if (options.onFailure) options.onFailure(strText); }
            else DalteRia_Mvc_ApplyResponse(strText, strContentType, options);
            if (options.onComplete) options.onComplete(strText);
        });
}

// Pager drop-down of DalteRiaAjaxExtensions.DropDownList: "_value_" stands for the chosen page.
function DalteRia_Mvc_AjaxDropDownChange(select, strUrl, options) {
    DalteRia_Mvc_AjaxCall(strUrl.replace("_value_", encodeURIComponent(select.value)), options);
}

Sys.Mvc.AsyncHyperlink = Sys.Mvc.AsyncHyperlink || {
    handleClick: function (anchor, evt, options) {
        evt.preventDefault();
        DalteRia_Mvc_AjaxCall(anchor.href, options);
    }
};

Sys.Mvc.AsyncForm = Sys.Mvc.AsyncForm || {
    handleClick: function (form, evt) { },
    handleSubmit: function (form, evt, options) {
        evt.preventDefault();
        options = options || {};
        options.httpMethod = options.httpMethod || form.method || "POST";
        DalteRia_Mvc_AjaxCall(form.action, options, DalteRia_Mvc_SerializeForm(form));
    }
};

// The form's successful controls as "name=value&..." (checkboxes and radios only when checked, but a
// check box of two choices posts its other choice, uncheckedvalue, as the form's own submit does below).
function DalteRia_Mvc_SerializeForm(form) {
    var parts = [];
    for (var i = 0; form && i < form.elements.length; i++) {
        var el = form.elements[i];
        if (!el.name || el.disabled) continue;
        if ((el.type == "checkbox" || el.type == "radio") && !el.checked) {
            if (el.hasAttribute("uncheckedvalue")) parts.push(encodeURIComponent(el.name) + "=" + encodeURIComponent(el.getAttribute("uncheckedvalue")));
            continue;
        }
        if (el.type == "submit" || el.type == "button") continue;
        if (el.type == "select-multiple") {
            for (var j = 0; j < el.options.length; j++)
                if (el.options[j].selected) parts.push(encodeURIComponent(el.name) + "=" + encodeURIComponent(el.options[j].value));
            continue;
        }
        parts.push(encodeURIComponent(el.name) + "=" + encodeURIComponent(el.value));
    }
    return parts.join("&");
}

document.addEventListener("formdata", function (e) {
    var boxes = e.target.querySelectorAll("input[uncheckedvalue]");
    for (var i = 0; i < boxes.length; i++)
        if (!boxes[i].checked && !boxes[i].disabled) e.formData.append(boxes[i].name, boxes[i].getAttribute("uncheckedvalue"));
});

// Callback of GetCallBackUrlScript: each $$name$$ becomes the value of the element of that id.
function DalteRia_MVC_MakeCall(strUrl) {
    strUrl = strUrl.replace(/\$\$([^$]+)\$\$/g, function (m, strName) {
        var el = document.getElementById(strName);
        return el ? encodeURIComponent(el.value) : "";
    });
    DalteRia_Mvc_AjaxCall(strUrl, { httpMethod: "GET" });
}

// The options of autoNumeric 1.9 from the "auto {mNum: 7, mDec: 2, aDec: '.', aSep: ',', aNeg: '-'}"
// class of the numeric helpers: their count of integer digits and sign become its vMax and vMin.
function DalteRia_Mvc_GetNumericOptions(strClass) {
    var options = {}, match, re = /(\w+)\s*:\s*(?:'([^']*)'|([^,}\s]+))/g;
    strClass = strClass.substring(strClass.indexOf("{"));
    while ((match = re.exec(strClass)) != null)
        options[match[1]] = match[2] != null ? match[2] : match[3];
    if (options.mNum) {
        options.vMax = new Array(+options.mNum + 1).join("9") + (+options.mDec > 0 ? "." + new Array(+options.mDec + 1).join("9") : "");
        options.vMin = options.aNeg ? "-" + options.vMax : "0";
    }
    return options;
}

// Input masks (input_mask, with the page's $.mask.definitions), number formats (the "auto" class), date
// pickers (date_format, in jQuery UI's tokens) and auto-complete boxes (AutoCompleteUrl: the choice's code goes to the hidden field that follows the box).
if (window.jQuery) jQuery(function ($) {
    if ($.fn.mask) $("input[input_mask]").each(function () {
        $(this).mask($(this).attr("input_mask"));
    });
    if ($.fn.autoNumeric) $("input.auto").each(function () {
        $(this).autoNumeric("init", DalteRia_Mvc_GetNumericOptions(this.className));
    });
    if ($.fn.datepicker) $("input[date_format]").each(function () {
        $(this).datepicker({ dateFormat: $(this).attr("date_format") });
    });
    if ($.fn.autocomplete) $("input[AutoCompleteUrl]").each(function () {
        var box = $(this), strUrl = box.attr("AutoCompleteUrl") + "?" + box.attr("AutoCompleteUrlParams");
        box.autocomplete({
            minLength: +box.attr("AutoCompleteMinLength") || 1,
            source: function (request, fnResponse) { $.getJSON(strUrl, { term: request.term }, fnResponse); },
            select: function (e, ui) { box.next("input[type=hidden]").val(ui.item.id).trigger("change"); }
        });
    });
});
