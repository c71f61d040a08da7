/*
 * Runs ConvertDoc's entry point in-process against files in fresh temporary folders, then checks
 * what it prints and the HTML it writes. xUnit builds a new instance per test, so each test gets
 * its own origin and destination from MakeFolder, and Dispose deletes both recursively afterwards.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace ConvertDoc.Tests
{
    public class ProgramTests : IDisposable
    {
        private readonly string origin = MakeFolder();
        private readonly string destination = MakeFolder();

        private static string MakeFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            return path;
        }

        public void Dispose()
        {
            Directory.Delete(origin, true);
            Directory.Delete(destination, true);
        }

        // Runs ConvertDoc.exe's own entry point with the arguments a user types, and returns what it prints.
        private static string Run(params string[] args)
        {
            MethodInfo main = Assembly.Load("ConvertDoc").EntryPoint;
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // Invoke wraps anything Main throws in a TargetInvocationException, and the
                // finally still puts the console back so later tests print normally.
                main.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void ConvertsDocumentToHtmlNamedAtLastDoc()
        {
            // The two paragraphs hold &, <, >, ' and " so each encoding is checked, and the
            // expected Report.html shows the .DOCX extension being replaced.
            File.WriteAllText(Path.Combine(origin, "Report.DOCX"), "Fish & Chips\n<b>Tom's</b> \"menu\"\n");

            string output = Run("Report.DOCX", origin, destination);

            Assert.Equal("The Convertion was successful!!!\n", output);
            string html = File.ReadAllText(Path.Combine(destination, "Report.html"));
            Assert.Contains("<p>Fish &amp; Chips</p>", html);
            Assert.Contains("<p>&lt;b&gt;Tom&#39;s&lt;/b&gt; &quot;menu&quot;</p>", html);
        }

        [Fact]
        public void HelpPrintsUsage()
        {
            string output = Run("/?");

            Assert.StartsWith("ConvertDoc.exe Command Line Version\n", output);
            Assert.Contains("<DestinationPath>", output);
        }

        [Fact]
        public void ArgumentChecksPrintTheirMessageAndConvertNothing()
        {
            Assert.Equal("The Convertion failed.  Missing Arguments.\n", Run());
            Assert.Equal("The Convertion failed!!!  Missing some Arguments.\n", Run("ReadMe.doc", origin));
            // Both folders exist but ReadMe.doc was never written to origin, so this reaches the
            // not-found message; the empty destination afterwards shows none of the three calls
            // wrote anything.
            Assert.Equal("File was not found!!!\n", Run("ReadMe.doc", origin, destination));
            Assert.Empty(Directory.GetFileSystemEntries(destination));
        }
    }
}
