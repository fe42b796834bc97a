using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;

using DalteRia;
using DalteRia.Toolkit.MVC2;

using Util = DalteRia.Toolkit.MVC2.Util;

namespace DalteRia.Framework.Web.MVC2
{
    /// <summary>
    /// Base of the framework's controllers: opens the application of web.config for each request,
    /// keeps the session language and turns the framework errors into model errors or an error view.
    /// </summary>
    public class DalteRiaController : Controller
    {
        private const string m_strSessionLanguageKey = "DalteRia.LanguageCode";

        protected List<FWError> m_listErrors = new List<FWError>();

        /// <summary>
        /// Null outside a request.
        /// </summary>
        public Application Application { get; private set; }

        /// <summary>
        /// The language of this user's session; the LanguageCode setting of web.config until changed.
        /// </summary>
        public LanguageCode SessionLanguage
        {
            get
            {
                object oLanguage = (HttpContext == null || HttpContext.Session == null) ? null : HttpContext.Session[m_strSessionLanguageKey];
                return oLanguage == null ? 0 : (LanguageCode)oLanguage;
            }
            set
            {
                HttpContext.Session[m_strSessionLanguageKey] = value;
            }
        }

        /// <summary>
        /// The language link's action: the session turns to the other of the framework's two
        /// languages, French and English, and the page the link was on comes again in it.
        /// </summary>
        public virtual ActionResult ChangeLanguage(string strNodeName, string strPrimaryKey, string strExtraInfo)
        {
            SessionLanguage = SessionLanguage == LanguageCode.LANGUAGE_FRENCH ? LanguageCode.LangEnglishAmericanAnsi : LanguageCode.LANGUAGE_FRENCH;
            return RedirectToAction(strExtraInfo ?? "Index", new { strNodeName, strPrimaryKey });
        }

        protected override void Initialize(RequestContext requestContext)
        {
            base.Initialize(requestContext);

            LanguageCode eLanguage = SessionLanguage;
            Application = Util.GetApplication(ref eLanguage, OnProgInit);
            SessionLanguage = eLanguage;
            Initialize();
        }

        /// <summary>
        /// Called once the application is open, before the action runs.
        /// </summary>
        protected virtual void Initialize()
        {
        }

        /// <summary>
        /// Called when the application opens the program.
        /// </summary>
        protected virtual void OnProgInit(object sender, ApplicationEventArgs e)
        {
        }

        /// <summary>
        /// Releases what a request held; called when the controller is disposed.
        /// </summary>
        protected virtual void Reset()
        {
            m_listErrors.Clear();
            Application = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Reset();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Links the result to the errors: a failure without errors gets Err_OpCanceledNoErr, a
        /// success with errors gets Err_OpAcceptedWithErr.
        /// </summary>
        protected virtual void ErrorSanityCheck(bool bSuccess)
        {
            bool bHasErrors = m_listErrors.Any(err => err.Level == ErrorLevel.EL_VALIDATION_ERROR || err.Level == ErrorLevel.FATAL_ERROR);

            if (!bSuccess && m_listErrors.Count == 0)
            {
                m_listErrors.Add(new FWError(ErrorCodeE.Err_OpCanceledNoErr));
            }
            else if (bSuccess && bHasErrors)
            {
                m_listErrors.Add(new FWError(ErrorCodeE.Err_OpAcceptedWithErr));
            }
        }

        /// <summary>
        /// Gives the error view when a failure comes from the framework itself (a negative error
        /// number), since the page cannot show it; null otherwise, the caller then decides.
        /// </summary>
        protected virtual ActionResult HandleFWError(bool bSuccess)
        {
            ActionResult actionResult = null;

            ErrorSanityCheck(bSuccess);
            if (!bSuccess && m_listErrors.Any(err => err.IsFrameworError))
            {
                actionResult = GetErrorActionResult();
            }

            return actionResult;
        }

        /// <summary>
        /// The shared view "Error" with the list of errors as its model.
        /// </summary>
        protected virtual ActionResult GetErrorActionResult()
        {
            return View("Error", m_listErrors);
        }

        /// <summary>
        /// Calls the action with each error keyed by the HTML id of its field, or by "" when it has
        /// no field, and prefixed by its level.
        /// </summary>
        private void ForEachModelError(Action<string, string> addError)
        {
            FieldDef fldDef;
            string strPrefix;

            foreach (FWError err in m_listErrors)
            {
                switch (err.Level)
                {
                    case ErrorLevel.errLevelNormal:
                        strPrefix = DalteRiaInputExtensions.GetInformationMessagePrefix();
                        break;
                    case ErrorLevel.ERROR_LEVEL_WARNING:
                        strPrefix = DalteRiaInputExtensions.GetWarningMessagePrefix();
                        break;
                    default:
                        strPrefix = DalteRiaInputExtensions.GetErrorMessagePrefix();
                        break;
                }

                fldDef = err.ObjType == ObjType.OBJTYPE_FIELD_DEF && Application != null ? Util.GetFldDef(Application, err.ObjName) : null;
                if (fldDef != null)
                {
                    addError(Util.GetFldHtmlID(fldDef), strPrefix + fldDef.Prompt + ": " + (err.Msg ?? DalteRiaTranslator.DalteRiaText("InvalidValue")));
                }
                else
                {
                    addError(string.Empty, strPrefix + err.Msg);
                }
            }
        }

        protected virtual void AddModelErrors()
        {
            ForEachModelError((strKey, strMessage) => ModelState.AddModelError(strKey, strMessage));
        }

        /// <summary>
        /// Two errors of one field are joined in one message.
        /// </summary>
        protected virtual void GetModelErrors(Dictionary<string, string> dicErrors)
        {
            ForEachModelError((strKey, strMessage) =>
                dicErrors[strKey] = dicErrors.ContainsKey(strKey) ? dicErrors[strKey] + " " + strMessage : strMessage);
        }
    }
}
