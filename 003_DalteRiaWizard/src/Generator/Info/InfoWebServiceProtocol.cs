/*
 * Holds the chosen web service protocol and two server-side options. It defaults to POCO with both
 * options off, and the copy constructor copies all three for Clone.
 */
namespace DalteRia.Wizard.Generator.Info
{
    public class InfoWebServiceProtocol : InfoBase
    {
        public WSProtocolType ProtocoleType;
        public bool UseBothOnServer;
        public bool UseDynamicSelectionBuffer;

        public InfoWebServiceProtocol()
        {
            ProtocoleType = WSProtocolType.POCO;
            UseBothOnServer = false;
            UseDynamicSelectionBuffer = false;
        }

        protected InfoWebServiceProtocol(InfoWebServiceProtocol source)
            : base(source)
        {
            ProtocoleType = source.ProtocoleType;
            UseBothOnServer = source.UseBothOnServer;
            UseDynamicSelectionBuffer = source.UseDynamicSelectionBuffer;
        }

        public override object Clone()
        {
            return new InfoWebServiceProtocol(this);
        }
    }
}
