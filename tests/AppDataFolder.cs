using System;
using System.IO;
using Xunit;

namespace RensaTec.Tests
{
    /// <summary>
    /// Points the application-data folder at a new temporary one, so no test writes into the home
    /// folder. Tests that read or write the process domain's settings share this collection, so
    /// they don't run at the same time.
    /// </summary>
    public class AppDataFolder : IDisposable
    {
        public AppDataFolder()
        {
            Root = Path.Combine(Path.GetTempPath(), "RensaTecTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
        }

        public string Root { get; }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }

    [CollectionDefinition("AppDomain")]
    public class AppDomainCollection : ICollectionFixture<AppDataFolder>
    {
    }
}
