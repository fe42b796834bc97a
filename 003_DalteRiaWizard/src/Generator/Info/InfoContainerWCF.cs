/*
 * Carries each option set a WCF generation run reads, namely initialization, transaction
 * generation, N-tier layout, web-service protocol and typed instances, on top of the base
 * container's settings. The full constructor stores the given objects as they are, so the caller's
 * instances are shared until Clone is used. Clone makes an independent copy: each non-null option
 * object is cloned and each null stays null, so changing the copy's options leaves the source
 * untouched.
 */
using System.Collections.Generic;

namespace DalteRia.Wizard.Generator.Info
{
    public class InfoContainerWCF : InfoContainerBase
    {
        public InfoDalteRiaInit DalteRiaInitInfo { get; set; }

        public InfoTransactionGeneration TransactionGenInfo { get; set; }

        public InfoNTier NTierInfo { get; set; }

        public InfoWebServiceProtocol WSProtocolInfo { get; set; }

        public InfoTI TIInfo { get; set; }

        public InfoContainerWCF(Application app, ReplacingMode eReplacingMode, Language eLanguage, bool bDebug, bool bUseSignedAssemblies, TargetFrameworkVersion eVersion,
            InfoDalteRiaInit dalteRiaInitInfo, InfoTransactionGeneration transactionGenInfo, InfoNTier ntierInfo, InfoWebServiceProtocol wsProtocolInfo, InfoTI tiInfo)
            : base(app, eReplacingMode, eLanguage, bDebug, bUseSignedAssemblies, eVersion)
        {
            DalteRiaInitInfo = dalteRiaInitInfo;
            TransactionGenInfo = transactionGenInfo;
            NTierInfo = ntierInfo;
            WSProtocolInfo = wsProtocolInfo;
            TIInfo = tiInfo;
        }

        /// <summary>
        /// Leaves all five option objects null.
        /// </summary>
        public InfoContainerWCF()
            : base()
        {

        }

        public InfoContainerWCF(Dictionary<string, object> dictContext)
            : base(dictContext)
        {
        }

        protected InfoContainerWCF(InfoContainerWCF source)
            : base(source)
        {
            // Each option is tested and cloned on its own, so a null in one does not stop the
            // others from being copied.
            this.DalteRiaInitInfo = source.DalteRiaInitInfo == null ? null : (InfoDalteRiaInit)source.DalteRiaInitInfo.Clone();
            this.TransactionGenInfo = source.TransactionGenInfo == null ? null : (InfoTransactionGeneration)source.TransactionGenInfo.Clone();
            this.NTierInfo = source.NTierInfo == null ? null : (InfoNTier)source.NTierInfo.Clone();
            this.WSProtocolInfo = source.WSProtocolInfo == null ? null : (InfoWebServiceProtocol)source.WSProtocolInfo.Clone();
            this.TIInfo = source.TIInfo == null ? null : (InfoTI)source.TIInfo.Clone();
        }

        public override object Clone()
        {
            return new InfoContainerWCF(this);
        }
    }
}
