// Stand-in for Visual Studio's TemplateWizardInterface assembly, which no registry serves:
// the wizard interface that Visual Studio calls at each step of a template, as this project implements it.
using EnvDTE;
using System.Collections.Generic;

namespace Microsoft.VisualStudio.TemplateWizard
{
    public interface IWizard
    {
        void BeforeOpeningFile(ProjectItem projectItem);
        void ProjectFinishedGenerating(Project project);
        void ProjectItemFinishedGenerating(ProjectItem projectItem);
        void RunFinished();
        void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams);
        bool ShouldAddProjectItem(string filePath);
    }

    public enum WizardRunKind
    {
        AsNewItem,
        AsNewProject,
        AsMultiProject
    }
}
