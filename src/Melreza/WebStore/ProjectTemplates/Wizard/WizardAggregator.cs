/*
 * Fans each template wizard callback out to child wizards listed in the template's own WizardData.
 * RunStarted takes the template path from customParams[0] and parses the file with DTD processing
 * prohibited and no resolver. It then deserializes the AggregatedWizardDefinition element and
 * creates each listed class before forwarding RunStarted. Later callbacks go to the same list in
 * the order the template gives. If the path, the file or the definition is missing, the list stays
 * empty and the callbacks do nothing.
 */
using EnvDTE;
using Microsoft.VisualStudio.TemplateWizard;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;

namespace Melreza.WebStore.ProjectTemplates.Wizard
{
    public class WizardAggregator : IWizard
    {
        /// <summary>
        /// Filled only by RunStarted; any callback that runs earlier finds it empty.
        /// </summary>
        List<IWizard> _aggregatedWizard;

        public WizardAggregator()
        {
            _aggregatedWizard = new List<IWizard>();
        }

        public void RunFinished()
        {
            foreach (IWizard wizard in _aggregatedWizard)
            {
                wizard.RunFinished();
            }
        }

        public void ProjectFinishedGenerating(Project project)
        {
            foreach (IWizard wizard in _aggregatedWizard)
            {
                wizard.ProjectFinishedGenerating(project);
            }
        }

        public void ProjectItemFinishedGenerating(ProjectItem projectItem)
        {
            foreach (IWizard wizard in _aggregatedWizard)
            {
                wizard.ProjectItemFinishedGenerating(projectItem);
            }
        }

        public void BeforeOpeningFile(ProjectItem projectItem)
        {
            foreach (IWizard wizard in _aggregatedWizard)
            {
                wizard.BeforeOpeningFile(projectItem);
            }
        }

        public void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
        {
            string vsTemplatePath = (string)customParams[0];
            if (string.IsNullOrEmpty(vsTemplatePath) || !System.IO.File.Exists(vsTemplatePath))
            {
                return;
            }
            this.LoadAggregatedWizard(vsTemplatePath);
            foreach (IWizard wizard in _aggregatedWizard)
            {
                wizard.RunStarted(automationObject, replacementsDictionary, runKind, customParams);
            }
        }

        public bool ShouldAddProjectItem(string filePath)
        {
            return true;
        }

        private void LoadAggregatedWizard(string vsTemplatePath)
        {
            XDocument doc = this.LoadSafe(vsTemplatePath);
            // SingleOrDefault yields null when no matching element exists and throws when there
            // are two or more.
            XElement wizardDataElement = doc.Root.Elements("{http://schemas.microsoft.com/developer/vstemplate/2005}WizardData").Elements(XName.Get(typeof(AggregatedWizardDefinition).Name, "http://schemas.melreza.org/Extensibility/VisualStudio/1.0/")).SingleOrDefault();

            if (wizardDataElement == null)
            {
                return;
            }

            AggregatedWizardDefinition values = null;
            var reader = new DataContractSerializer(typeof(AggregatedWizardDefinition));
            // The element is saved to memory and rewound to position 0, so ReadObject parses it
            // from the start.
            using (var stream = new System.IO.MemoryStream())
            {
                wizardDataElement.Save(stream);
                stream.Flush();
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                values = (AggregatedWizardDefinition)reader.ReadObject(stream);
            }

            if (values.Wizards == null)
            {
                return;
            }

            foreach (WizardDefinition def in values.Wizards)
            {
                // The unwrapped instance is cast, so a listed type that does not implement IWizard
                // throws InvalidCastException.
                this._aggregatedWizard.Add((IWizard)Activator.CreateInstance(def.WizardAssembly, def.WizardClass).Unwrap());
            }
        }

        private XDocument LoadSafe(string filePath)
        {
            var settings = new XmlReaderSettings
            {
                XmlResolver = null,
                DtdProcessing = DtdProcessing.Prohibit,
                IgnoreWhitespace = false
            };

            using (XmlReader reader = XmlReader.Create(filePath, settings))
            {
                return XDocument.Load(reader);
            }
        }
    }
}
