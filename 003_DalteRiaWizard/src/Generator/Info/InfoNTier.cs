/*
 * Holds the N-tier layout chosen for generation: the architecture, where typed instances go in a
 * two-tier setup, and its own web-service protocol settings.
 */
namespace DalteRia.Wizard.Generator.Info
{
    /// <summary>
    /// Information needed for N-tier generation
    /// </summary>
    public class InfoNTier : InfoBase
    {
        public NTierArchitecture NTier;

        public InfoWebServiceProtocol InfoWebServiceProtocol;

        public SharedModelLocation TwoTierTI;

        /// <summary>
        /// Defaults to two tiers with typed instances in the same assembly and a new protocol
        /// object, so no field starts null.
        /// </summary>
        public InfoNTier()
        {
            NTier = NTierArchitecture.TwoTiers;
            TwoTierTI = SharedModelLocation.TypedInstancesInSameAssembly;
            InfoWebServiceProtocol = new InfoWebServiceProtocol();
        }

        protected InfoNTier(InfoNTier source)
            : base(source)
        {
            this.NTier = source.NTier;
            this.TwoTierTI = source.TwoTierTI;
            // The protocol is cloned, so a copy does not share it with its source.
            this.InfoWebServiceProtocol = source.InfoWebServiceProtocol == null ? null : (InfoWebServiceProtocol)source.InfoWebServiceProtocol.Clone();
        }

        public override object Clone()
        {
            return new InfoNTier(this);
        }
    }
}
