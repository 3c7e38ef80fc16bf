/*
 * A template wizard whose one action is opening a fixed web page in the IDE after the project is
 * generated; its other callbacks do nothing.
 */
using EnvDTE;
using Microsoft.VisualStudio.TemplateWizard;
using System.Collections.Generic;

namespace Melreza.WebStore.ProjectTemplates.Wizard
{
    public class MelrezaWizard : IWizard
    {
        const string _melrezaUriStr = "http://www.melreza.example/responsive-template-thank-you";

        public void BeforeOpeningFile(ProjectItem projectItem)
        {
            //NOP
        }

        public void ProjectFinishedGenerating(Project project)
        {
            // Navigate gets default options, so the page opens in the current active view.
            project.DTE.ItemOperations.Navigate(_melrezaUriStr);
        }

        public void ProjectItemFinishedGenerating(ProjectItem projectItem)
        {
            //NOP
        }

        public void RunFinished()
        {
            //NOP
        }

        public void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
        {
            //NOP
        }

        public bool ShouldAddProjectItem(string filePath)
        {
            // Returning true keeps every template item in the generated project.
            return true;
        }
    }
}
