using Melreza.WebStore.ProjectTemplates.Wizard;
using Microsoft.VisualStudio.TemplateWizard;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using VisualStudio;
using Xunit;

public class WizardAggregatorTests
{
    const string Assembly = "Melreza.WebStore.ProjectTemplates.Wizard";

    static string Definition(string wizards) =>
        $"<AggregatedWizardDefinition xmlns='http://schemas.melreza.org/Extensibility/VisualStudio/1.0/'>{wizards}</AggregatedWizardDefinition>";

    /// <summary>
    /// Emits one WizardDefinition per class name, all in the same assembly, so passing a class
    /// twice lists it twice.
    /// </summary>
    static string Wizards(params string[] classes) =>
        "<Wizards>" + string.Concat(classes.Select(c => $"<WizardDefinition><WizardAssembly>{Assembly}</WizardAssembly><WizardClass>{c}</WizardClass></WizardDefinition>")) + "</Wizards>";

    static string Template(string wizardData, string doctype = "")
    {
        // GetTempFileName creates an empty file and returns its path; the files are left behind
        // after the tests.
        string path = Path.GetTempFileName();
        File.WriteAllText(path, $"{doctype}<VSTemplate xmlns='http://schemas.microsoft.com/developer/vstemplate/2005'><WizardData>{wizardData}</WizardData></VSTemplate>");
        return path;
    }

    // Calls the steps as Visual Studio does and returns the pages the IDE was asked to open.
    static List<(string Url, object Options)> Run(string vsTemplatePath)
    {
        var ide = new Ide();
        IWizard wizard = new WizardAggregator();
        wizard.RunStarted(ide.Dte, new Dictionary<string, string>(), WizardRunKind.AsNewProject, new object[] { vsTemplatePath });
        ((dynamic)wizard).ProjectFinishedGenerating((dynamic)ide.Project);
        wizard.RunFinished();
        return ide.Opened;
    }

    [Fact]
    public void EachListedWizardOpensTheThankYouPageInTheDefaultView()
    {
        var opened = Run(Template(Definition(Wizards(typeof(MelrezaWizard).FullName, typeof(MelrezaWizard).FullName))));

        // Listing the same class twice yields two pages, so duplicate entries are each run.
        Assert.Equal(2, opened.Count);
        Assert.All(opened, page =>
        {
            Assert.Equal("http://www.melreza.example/responsive-template-thank-you", page.Url);
            Assert.Equal("vsNavigateOptionsDefault", page.Options.ToString());
        });
    }

    public static IEnumerable<object[]> TemplatesThatLoadNothing()
    {
        yield return new object[] { "" };
        // A fresh GUID name under the temp folder, which no file has.
        yield return new object[] { Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".vstemplate") };
        yield return new object[] { Template("") };
        yield return new object[] { Template(Definition("")) };
    }

    [Theory]
    [MemberData(nameof(TemplatesThatLoadNothing))]
    public void NoPathNoDefinitionOrNoWizardsLoadsNothing(string vsTemplatePath)
    {
        Assert.Empty(Run(vsTemplatePath));
    }

    public static IEnumerable<object[]> TemplatesThatThrow()
    {
        string melreza = Definition(Wizards(typeof(MelrezaWizard).FullName));
        // Even an empty DOCTYPE is expected to make loading fail with XmlException.
        yield return new object[] { Template(melreza, "<!DOCTYPE VSTemplate []>"), typeof(XmlException) };
        // Two definitions side by side in WizardData are expected to throw
        // InvalidOperationException.
        yield return new object[] { Template(melreza + melreza), typeof(InvalidOperationException) };
        yield return new object[] { Template(Definition(Wizards(Assembly + ".Missing"))), typeof(TypeLoadException) };
        // WizardDefinition loads as a type but is not a wizard, so the cast fails.
        yield return new object[] { Template(Definition(Wizards(typeof(WizardDefinition).FullName))), typeof(InvalidCastException) };
    }

    [Theory]
    [MemberData(nameof(TemplatesThatThrow))]
    public void DtdTwoDefinitionsMissingClassOrNoWizardThrows(string vsTemplatePath, Type exception)
    {
        Assert.Throws(exception, () => Run(vsTemplatePath));
    }
}
