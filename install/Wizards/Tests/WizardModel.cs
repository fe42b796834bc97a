// The POCO types of the Entity Framework model WizardModel.csdl, built with it as its resource into
// the assembly that EDMX.wdx names ($ModelAssembly$).
namespace WizardModel
{
    public class Atom
    {
        public string STRNAME { get; set; }
        public string STRTYPE { get; set; }
        public string Note { get; set; }
        public System.Collections.Generic.List<AtomLang> APPSTRATOMLANG { get; set; }
    }

    public class AtomLang
    {
        public string LANGUE { get; set; }
    }
}
