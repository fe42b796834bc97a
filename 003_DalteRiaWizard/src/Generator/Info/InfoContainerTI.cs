/*
 * Extends the common info container with the typed-instance options and the initialization info
 * used for generation. Only the full constructor fills TIInfo and DalteRiaInitInfo; the default
 * and dictionary constructors leave them null here. The copy constructor behind Clone gives the
 * copy its own clones of both objects and keeps null where the source has null.
 */
using System;
using System.Collections.Generic;

namespace DalteRia.Wizard.Generator.Info
{
    public class InfoContainerTI : InfoContainerBase, ICloneable
    {
        public InfoTI TIInfo { get; private set; }
        public InfoDalteRiaInit DalteRiaInitInfo { get; set; }

        public InfoContainerTI()
            : base()
        {

        }

        public InfoContainerTI(Application app, ReplacingMode eReplacingMode, Language eLanguage, bool bDebug, bool bUseSignedAssemblies, TargetFrameworkVersion eTargetFrameworkVersion, InfoTI tiInfo, InfoDalteRiaInit tiDalteRiaInitInfo)
            : base(app, eReplacingMode, eLanguage, bDebug, bUseSignedAssemblies, eTargetFrameworkVersion)
        {
            TIInfo = tiInfo;
            DalteRiaInitInfo = tiDalteRiaInitInfo;
        }

        public InfoContainerTI(Dictionary<string, object> dictContext)
            : base(dictContext)
        {
        }

        protected InfoContainerTI(InfoContainerTI tiInfoContainer)
            : base(tiInfoContainer)
        {
            TIInfo = tiInfoContainer.TIInfo == null ? null : (tiInfoContainer.TIInfo.Clone() as InfoTI);
            DalteRiaInitInfo = tiInfoContainer.DalteRiaInitInfo == null ? null : (tiInfoContainer.DalteRiaInitInfo.Clone() as InfoDalteRiaInit);
        }

        public override object Clone()
        {
            return new InfoContainerTI(this);
        }

    }
}
