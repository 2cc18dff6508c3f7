/*
 * Verifies that a MainModel built in a fresh working directory holds one instance of each
 * Extension export from the test assembly, which is copied into that directory's Extensions
 * folder.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using Perspective.Hosting;
using Perspective.Model;
using Xunit;

namespace Perspective.Model.Tests
{
    [Export(typeof(Extension))]
    public class FirstExtension : Extension
    {
    }

    [Export(typeof(Extension))]
    public class SecondExtension : Extension
    {
    }

    public class MainModelTests
    {
        [Fact]
        public void ComposesExtensionsFromWorkingDirectory()
        {
            // A new GUID-named folder keeps each run's copy apart.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string assembly = typeof(FirstExtension).Assembly.Location;
            Directory.CreateDirectory(Path.Combine(dir, "Extensions"));
            File.Copy(assembly, Path.Combine(dir, "Extensions", Path.GetFileName(assembly)));
            // Set before constructing MainModel, which the test expects to read Extensions
            // relative to it.
            Directory.SetCurrentDirectory(dir);

            var model = new MainModel();

            // Sorting by name makes the comparison independent of composition order.
            Assert.Equal(new[] { typeof(FirstExtension), typeof(SecondExtension) },
                model.Extensions.Select(e => e.GetType()).OrderBy(t => t.Name));
        }
    }
}
