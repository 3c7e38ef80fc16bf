// Stand-in for the Visual Studio IDE, which cannot run here: the automation objects a wizard reaches
// from the project, built at run time from the wizard assembly's own EnvDTE interfaces.
// Project.DTE gives the DTE, DTE.ItemOperations its item operations, and Navigate records each page it is asked to open.
using System;
using System.Collections.Generic;
using System.Reflection;
using Melreza.WebStore.ProjectTemplates.Wizard;

namespace VisualStudio
{
    public class Ide
    {
        public object Dte { get; }
        public object Project { get; }
        public List<(string Url, object Options)> Opened { get; } = new List<(string Url, object Options)>();
        readonly object _itemOperations;

        public Ide()
        {
            Dte = Create("EnvDTE.DTE");
            Project = Create("EnvDTE.Project");
            _itemOperations = Create("EnvDTE.ItemOperations");
        }

        object Create(string interfaceName)
        {
            var automationObject = (AutomationObject)DispatchProxy.Create(typeof(WizardAggregator).Assembly.GetType(interfaceName, true), typeof(AutomationObject));
            automationObject.Ide = this;
            return automationObject;
        }

        public class AutomationObject : DispatchProxy
        {
            internal Ide Ide;

            protected override object Invoke(MethodInfo method, object[] args)
            {
                switch (method.Name)
                {
                    case "get_DTE":
                        return Ide.Dte;
                    case "get_ItemOperations":
                        return Ide._itemOperations;
                    case "Navigate":
                        Ide.Opened.Add(((string)args[0], args[1]));
                        return Ide.Create("EnvDTE.Window");
                }
                throw new NotSupportedException(method.Name);
            }
        }
    }
}
