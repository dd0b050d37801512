/*
 * Runs the CyreTra mail helper in two ways and checks what it leaves in the outbox folder named by
 * MAPI_OUTBOX, which each test points at a new temporary path. The first test starts CyreTra.exe
 * under mono as a separate process and reads the single message file it writes. The other two load
 * CyreTra types by reflection and call them inside Gui.Run, whose Dialogs list records the
 * messages shown. A missing attachment must produce one error dialog and no outbox, and a folder
 * that cannot be written must produce a failure dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace OrderMonkey.Tests
{
    public class CyreTraTests
    {
        private static string NewOutbox()
        {
            // The GUID without dashes makes each outbox path unique. The folder is not created
            // here, so the check at 114 shows that nothing was written.
            string outbox = Path.Combine(Path.GetTempPath(), "outbox-" + Guid.NewGuid().ToString("N"));
            // Sets the variable for in-process calls. The spawned process gets it through its own
            // start info at 87.
            Environment.SetEnvironmentVariable("MAPI_OUTBOX", outbox);
            return outbox;
        }

        [Fact]
        public void ComposeLeavesOneMessageWithRecipientsAttachmentAndSubject()
        {
            string outbox = NewOutbox();
            string file = Path.GetTempFileName();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CyreTra.exe");
            // The subject is given twice, and the assertion at 97 expects the last one, "Quote 8",
            // to be kept. The exe and file paths are quoted so that a temp path with spaces stays
            // one argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" -r a@example.com -r b@example.com -c c@example.com -f \"" + file + "\" -s \"Quote 7\" -s \"Quote 8\"");
            start.UseShellExecute = false;
            start.EnvironmentVariables["MAPI_OUTBOX"] = outbox;
            using (Process process = Process.Start(start))
            {
                // A process still running after 60 seconds fails the test instead of hanging it.
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(0, process.ExitCode);
            }

            string[] messages = Directory.GetFiles(outbox);
            // All three recipients and the attachment are expected in one message file, not one
            // file each.
            Assert.Single(messages);
            string message = File.ReadAllText(messages[0]);
            Assert.Contains("Subject: Quote 8\n", message);
            Assert.Contains("To: a@example.com\n", message);
            Assert.Contains("To: b@example.com\n", message);
            Assert.Contains("CC: c@example.com\n", message);
            Assert.Contains("Attachment: " + file + "\n", message);
        }

        [Fact]
        public void MissingFileShowsBadArgumentsAndWritesNothing()
        {
            string outbox = NewOutbox();
            // Main is static and non-public, so it can only be reached through these binding
            // flags.
            MethodInfo main = Type.GetType("CyreTra.Program, CyreTra").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);

            Gui.Run(() => main.Invoke(null, new object[] { new[] { "-r", "a@example.com", "-f", "/no/such/file.pdf" } }));

            Assert.Single(Gui.Dialogs);
            Assert.Contains("Error opening email client; bad arguments.", Gui.Dialogs[0]);
            Assert.False(Directory.Exists(outbox));
        }

        [Fact]
        public void EmailerCallsOpenTheComposeWindowAndReportFailure()
        {
            string outbox = NewOutbox();
            Type emailer = Type.GetType("CyreTra.Emailer, CyreTra");
            Gui.Run(() =>
            {
                emailer.GetMethod("SendMail", new[] { typeof(string), typeof(string), typeof(string) }).Invoke(null, new object[] { "/tmp/q.pdf", "Quote 1", "to@example.com" });
                emailer.GetMethod("SendMailCC").Invoke(null, new object[] { "/tmp/q.pdf", "Quote 2", "cc@example.com" });
            });
            Assert.Empty(Gui.Dialogs);
            // Each successful call writes exactly one file and shows no dialog.
            Assert.Equal(2, Directory.GetFiles(outbox).Length);

            // an outbox that cannot be written makes the mail client fail
            Environment.SetEnvironmentVariable("MAPI_OUTBOX", "/proc/no-outbox");
            Gui.Run(() => emailer.GetMethod("SendMail", new[] { typeof(string), typeof(string) }).Invoke(null, new object[] { "/tmp/q.pdf", "Quote 3" }));
            Assert.Single(Gui.Dialogs);
            Assert.Contains("Send email failed.", Gui.Dialogs[0]);
        }
    }
}
