/*
 * Data-contract root deserialized from template WizardData; Wizards lists the wizard types and
 * stays null if omitted.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melreza.WebStore.ProjectTemplates.Wizard
{
    [DataContract(Namespace = "http://schemas.melreza.org/Extensibility/VisualStudio/1.0/")]
    public class AggregatedWizardDefinition
    {
        [DataMember]
        public List<WizardDefinition> Wizards { get; set; }
    }
}
