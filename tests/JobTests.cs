/*
 * Runs the built program as a separate dotnet process for each case and feeds it the given
 * commands. Closing its input ends the program's read loop. The test then checks that the output
 * ends with the expected last drawing.
 */
namespace TaskBarWindowSL3.Tests
{
    using System.Diagnostics;
    using Xunit;

    public class JobTests
    {
        /// <summary>
        /// The list offset is 30 less than the host height in the expected cases: 450 at the
        /// starting 480, and 570 after "size 600".
        /// </summary>
        const string List = "list 450: Access, Excel, Word";

        [Theory]
        [InlineData("", "^window Access Minimized\nwindow Excel Minimized\nwindow Word Minimized\n" + List)]
        [InlineData("size 600\n", "\nlist 570: Access, Excel, Word")]
        [InlineData("pick Excel\npick Word\n", "window Access Minimized\nwindow Excel Normal\nwindow Word Normal\n" + List)]
        [InlineData("pick\npick Word\n", "script: throw new Error\\(\"Unhandled Error in Silverlight Application Object reference.*\nwindow Word Normal\n" + List)]
        public void Job(string input, string drawnLast)
        {
            var process = Process.Start(new ProcessStartInfo("dotnet", typeof(App).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true });
            process.StandardInput.Write(input);
            // Once the input is closed, ReadLine returns null, so the loop stops and the app's
            // Exit runs.
            process.StandardInput.Close();
            // Each drawing ends with an extra newline, so the output always ends in "\n\n". (?s)
            // lets ".*" match across lines. With no input only one drawing is printed, which is
            // why the first case can anchor on ^.
            Assert.Matches("(?s)" + drawnLast + "\n\n$", process.StandardOutput.ReadToEnd());
        }
    }
}
