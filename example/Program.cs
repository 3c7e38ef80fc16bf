// Plays Visual Studio's part for the template given as the first argument: creates the template's
// WizardExtension and calls the wizard steps in Visual Studio's order, with the IDE stand-in.
using Microsoft.VisualStudio.TemplateWizard;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using VisualStudio;

string vsTemplatePath = Path.GetFullPath(args[0]);
XNamespace vs = "http://schemas.microsoft.com/developer/vstemplate/2005";
XElement extension = XDocument.Load(vsTemplatePath).Root.Element(vs + "WizardExtension");
var wizard = (IWizard)Activator.CreateInstance((string)extension.Element(vs + "Assembly"), (string)extension.Element(vs + "FullClassName")).Unwrap();

var ide = new Ide();
wizard.RunStarted(ide.Dte, new Dictionary<string, string>(), WizardRunKind.AsNewProject, new object[] { vsTemplatePath });
((dynamic)wizard).ProjectFinishedGenerating((dynamic)ide.Project);
wizard.RunFinished();

foreach (var page in ide.Opened)
{
    Console.WriteLine($"The IDE opened {page.Url} ({page.Options})");
}
