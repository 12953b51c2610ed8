/*
 * Tests the application-data helpers and the domain configuration against a root folder supplied
 * by the AppDomain collection fixture. Each test instance calls InitAppDomain with a fresh random
 * sub-folder, so file tests under Product and that sub-folder do not see each other's files.
 * ConfigAppDomain is used statically, so a value set in one test can reach another; the xUnit
 * collection runs these tests one at a time. Paths returned by the helpers are normalised before
 * they are compared with paths built from the fixture root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ac.Products;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using RensaTec.ProgressBar;
using RensaTec.Utilities.AppDomainUtils;
using Xunit;
using static RensaTec.Utilities.AppDomainUtils.ApplicationData;

namespace RensaTec.Tests
{
    /// <summary>
    /// Plain class with public fields, used as the serialized type in the XML round-trip tests.
    /// </summary>
    public class Settings
    {
        public string Name;
        public int Size;
    }

    [Collection("AppDomain")]
    public class UtilitiesTests
    {
        private readonly string _root;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own sub-folder name.
        /// </summary>
        private readonly string _sub = Guid.NewGuid().ToString("N");

        public UtilitiesTests(AppDataFolder folder)
        {
            _root = folder.Root;
            ConfigAppDomain.InitAppDomain("de", "Product", _sub, "https://help.example/tools");
        }

        private string InAppData(params string[] parts)
        {
            // Builds an expected path under the fixture root; for example, InAppData("Product",
            // "Sub") gives root/Product/Sub.
            return Path.Combine(_root, Path.Combine(parts));
        }

        private static string Normal(string path)
        {
            // Turns backslashes from the helpers into the current platform separator, so the
            // comparisons also hold outside Windows.
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        [Fact]
        public void InitAppDomainStoresTheSettingsForTheDomain()
        {
            // The active function is set first so the assertion below can show that InitAppDomain
            // resets it to an empty string.
            ConfigAppDomain.SetActiveFunction("Sort");

            ConfigAppDomain.InitAppDomain("fr", "Product", "Sub", "https://help.example/x", "Tools Display");

            Assert.Equal("fr", ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsD27.LocalizationLanguage", ""));
            Assert.Equal("https://help.example/x", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("Product", ApplicationData.GetToolNameFolderName());
            Assert.Equal(InAppData("Product", "Sub"), ApplicationData.GetApplicationDataAndToolFolder());
            Assert.Equal("Tools Display", ConfigAppDomain.GetComponentDisplayName());
            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
            Assert.True(Progress.IsCancelButtonHidden);
        }

        [Fact]
        public void HelpAddressIsReadUnderTheComponentsAppGuid()
        {
            ConfigAppDomain.SetValue("4711HelpUrl", "https://help.example/4711");
            var component = new Component();
            // Without an AppGuid parameter there is no lookup key and the address is empty. Once
            // AppGuid is 4711, the value stored under 4711HelpUrl is returned, so the key is the
            // guid followed by HelpUrl.
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

            component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "4711" });

            Assert.Equal("https://help.example/4711", ConfigAppDomain.GetHelpAdress(component));
        }

        [Fact]
        public void BlankDesiredLanguageBecomesEnglish()
        {
            ConfigAppDomain.SetDesiredLanguage("fr");
            Assert.Equal("fr", ConfigAppDomain.GetDesiredLanguage());

            // After a whitespace-only value, the getter returns en even though none is passed as
            // the fallback.
            ConfigAppDomain.SetDesiredLanguage(" ");

            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("none"));
        }

        [Fact]
        public void SubProductFolderFollowsTheProductVariant()
        {
            ConfigAppDomain.InitAppDomain("en", "Product", "CLT", "");
            ConfigAppDomain.SetValue("ApplicationData_SubProductD27StaticFolder", "Static");
            // With sub-product CLT, the file goes under the folder named by the StaticFolder key.
            Assert.StartsWith(InAppData("Product", "Static"), Normal(GetFileName("a.txt", false)));

            ConfigAppDomain.SetValue("ApplicationData_SubProductD27_HACK", "Hack");
            // Once the _HACK key is set, its folder takes precedence over the static one.
            Assert.StartsWith(InAppData("Product", "Hack"), Normal(GetFileName("a.txt", false)));
            // Resetting the key to null keeps the override from reaching other tests through the
            // shared configuration.
            ConfigAppDomain.SetValue("ApplicationData_SubProductD27_HACK", null);
        }

        [Fact]
        public void GetFileNameCreatesTheFoldersOfANestedName()
        {

            // The colon is dropped from the file name, so report:1.txt becomes report1.txt, and
            // the missing folders a and b are created.
            string path = GetFileName(Path.Combine("a", "b", "report:1.txt"), FileExistsAction.None);

            Assert.Equal(InAppData("Product", _sub, "a", "b", "report1.txt"), Normal(path));
            Assert.True(Directory.Exists(InAppData("Product", _sub, "a", "b")));
        }

        [Fact]
        public void ExistingFileActionsDeleteOrIndex()
        {
            string path = GetFileName("report.xml", FileExistsAction.None);
            File.WriteAllText(path, "old");

            // With None, an existing file is left in place and its own path is returned.
            Assert.Equal(path, GetFileName("report.xml", FileExistsAction.None));
            Assert.True(File.Exists(path));
            // AddIndex picks the first free numbered name: report1.xml, then report2.xml once
            // report1.xml exists.
            string indexed = GetFileName("report.xml", FileExistsAction.AddIndex);
            Assert.Equal(InAppData("Product", _sub, "report1.xml"), Normal(indexed));
            File.WriteAllText(indexed, "old");
            Assert.Equal(InAppData("Product", _sub, "report2.xml"), Normal(GetFileName("report.xml", FileExistsAction.AddIndex)));

            // DeleteOrAddIndex deletes the existing file and returns the plain path; passing true
            // below has the same effect.
            Assert.Equal(path, GetFileName("report.xml", FileExistsAction.DeleteOrAddIndex));
            Assert.False(File.Exists(path));
            File.WriteAllText(path, "old");
            Assert.Equal(path, GetFileName("report.xml", true));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            ApplicationData.SerializeXml(new Settings { Name = "wall", Size = 3 }, "settings.xml");

            var read = (Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml");

            Assert.Equal("wall", read.Name);
            Assert.Equal(3, read.Size);
            // A file that does not exist yields null rather than an exception.
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "missing.xml"));
        }

        [Fact]
        public void ProductFolderFormsUseTheGivenFolders()
        {
            // The extra arguments replace the product and sub-folder, giving
            // root/Other/Level/settings.xml.
            ApplicationData.SerializeXml(new Settings { Name = "beam" }, "settings.xml", "Other", "Level");

            Assert.True(File.Exists(InAppData("Other", "Level", "settings.xml")));
            Assert.Equal("beam", ((Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml", "Other", "Level")).Name);
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "settings.xml", "Other", "None"));
        }

        [Fact]
        public void ForeignFilesGiveNullWhenChecked()
        {
            string path = GetFileName("foreign.xml", false);
            File.WriteAllText(path, "<Other />");

            // With the check on, a file whose root element does not fit the type yields null;
            // without it, the call throws InvalidOperationException.
            Assert.Null(DeserializeXmlFromPath(typeof(Settings), path, useCanDeserializeToCheck: true));
            Assert.Throws<InvalidOperationException>(() => DeserializeXmlFromPath(typeof(Settings), path));
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "foreign.xml", true));
        }

        [Fact]
        public void WritePermissionProbeLeavesNoFile()
        {
            // Both overloads must succeed and remove their probe file. The search below looks for
            // any file with Permissions in its name anywhere under the root.
            Assert.True(CheckWritePermissionsInApplicationDataFolder());
            Assert.True(CheckWritePermissionsInApplicationDataFolder(_root));

            Assert.Empty(Directory.GetFiles(_root, "*Permissions*", SearchOption.AllDirectories));
        }

        [Fact]
        public void FilesAreRenamedAndCopiedIntoApplicationData()
        {
            File.WriteAllText(GetFileName("old.txt", false), "content");

            // Both names are resolved in the tool folder, so the content moves from old.txt to
            // new.txt there.
            RenameFile("old.txt", "new.txt");

            Assert.False(File.Exists(GetFileName("old.txt", false)));
            Assert.Equal("content", File.ReadAllText(GetFileName("new.txt", false)));

            string source = Path.GetTempFileName();
            File.WriteAllText(source, "copied");
            Assert.Equal("copied", File.ReadAllText(CopyFile2IsolatedStorage(source, "copy.txt")));
            // A missing source makes the copy return an empty string instead of a path.
            Assert.Equal("", CopyFile2IsolatedStorage(source + ".missing", "copy.txt"));
        }

        [Fact]
        public void LibraryPathsAreSetAndRemoved()
        {
            var revit = new ControlledApplication();
            var application = new UIControlledApplication(revit);
            revit.SetLibraryPaths(new Dictionary<string, string> { { "Lib", "a" }, { "T4B Lib", "b" }, { "T4R Lib", "c" }, { "Other", "d" } });

            // Removing Lib also removes T4B Lib and T4R Lib, which leaves only Other.
            RemoveFromLibraryPath(application, "Lib");
            Assert.Equal(new[] { "Other" }, revit.GetLibraryPaths().Keys);

            // Setting Lib writes the path under the T4B Lib key; RemoveLibraryPath with the same
            // name and path then clears those entries again.
            SetLibraryPaths(application, "Lib", "/lib");
            Assert.Equal("/lib", revit.GetLibraryPaths()["T4B Lib"]);

            RemoveLibraryPath(application, "Lib", "/lib");
            Assert.Equal(new[] { "Other" }, revit.GetLibraryPaths().Keys);
        }
    }
}
