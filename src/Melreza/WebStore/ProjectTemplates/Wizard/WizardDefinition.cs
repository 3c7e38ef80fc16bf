/*
 * One child wizard: the assembly and type names that are passed to Activator.CreateInstance to
 * create it.
 */
using System.Runtime.Serialization;

namespace Melreza.WebStore.ProjectTemplates.Wizard
{
    [DataContract(Namespace = "http://schemas.melreza.org/Extensibility/VisualStudio/1.0/")]
    public class WizardDefinition
    {
        [DataMember]
        public string WizardAssembly { get; set; }
        [DataMember]
        public string WizardClass { get; set; }
    }
}
