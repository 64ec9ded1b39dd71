/*
 * Drives the WinForms main window from xunit tests. Start clears two MyQueue buffers, resets the
 * recorded dialog texts and shows a fresh FrmMain. Pump is the waiting step used everywhere else,
 * including Sim's constructor. One static timer, made on the first Start, closes each open MsgBox
 * or MessageBoxForm and records "caption:text" in Messages. Sim runs a python script as a child
 * process, gathers its stdout lines under a lock, and waits until the script reports its HID link.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataLink.Tests
{
    /// <summary>Test helpers: the program's main window, its message loop, dialogs and the stand-in.</summary>
    internal static class Ui
    {
        /// <summary>The main window as Program.Main builds it, shown.</summary>
        public static FrmMain Start()
        {
            MyQueue.GetQueue().ClearByteBuf();
            MyQueue.GetQueue().ClearBytesBuf();
            CloseMessages();
            var main = new FrmMain();
            main.Show();
            // The condition never holds, so this runs the loop for the full 300 ms to let the form
            // finish loading before a test touches it.
            Pump(() => false, 300);
            return main;
        }

        public static void Stop(FrmMain main)
        {
            main.Close();
            main.Dispose();
        }

        /// <summary>Runs the message loop until the condition holds; false after the timeout.</summary>
        public static bool Pump(Func<bool> until, int timeout = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < timeout)
            {
                Application.DoEvents();
                if (until())
                {
                    return true;
                }
                // Events that arrive during the sleep are handled by the next DoEvents.
                Thread.Sleep(10);
            }
            // A last check after the timeout, so a condition met during the final sleep still
            // counts.
            return until();
        }

        public static IEnumerable<Control> All(Control root)
        {
            // Depth-first, each control followed by its descendants; root itself is not in the
            // result.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>A private member of the program's code, for the rule tests.</summary>
        public static object Member(object target, string name, params object[] args)
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            var field = target.GetType().GetField(name, flags);
            // A field of that name wins over a method; methods are called with args.
            return field != null ? field.GetValue(target) : target.GetType().GetMethod(name, flags).Invoke(target, args);
        }

        public static void Click(Control root, string text)
        {
            // Hidden buttons with the same text are skipped; First throws when no visible button
            // matches exactly.
            All(root).OfType<Button>().First(b => b.Text == text && b.Visible).PerformClick();
        }

        /// <summary>
        /// The caption and text of each MsgBox since Start; each box is closed as soon as it shows
        /// (the box's own message loop runs this timer).
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        private static System.Windows.Forms.Timer closer;

        /// <summary>Runs while a MsgBox shows, before it is closed.</summary>
        public static Action WhileShown;

        private static void CloseMessages()
        {
            Messages.Clear();
            WhileShown = null;
            // The timer is made once and reused by later tests, which only clear the records.
            if (closer != null)
            {
                return;
            }
            closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (sender, e) =>
            {
                // ToList copies the forms first, because Close removes them from OpenForms during
                // the loop.
                foreach (var box in Application.OpenForms.OfType<MsgBox>().ToList())
                {
                    WhileShown?.Invoke();
                    Messages.Add(box.Text + ":" + box.Controls[0].Text);
                    box.Close();
                }
                // MessageBox.Show, as Mono draws it.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The text is read through reflection from the form's non-public msgbox_text
                    // field.
                    Messages.Add(box.Text + ":" + box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                }
            };
            closer.Start();
        }
    }

    /// <summary>stubs/esc_sim.py, run with its links under /tmp; its printed lines are kept.</summary>
    internal sealed class Sim : IDisposable
    {
        private readonly Process process;
        private readonly List<string> lines = new List<string>();
        public readonly string Link = "/tmp/datalink-test-tty";
        public readonly string HidLink = "/tmp/datalink-test-hid";

        public Sim(string args = "", string link = null, string hidLink = null)
        {
            // Null keeps the default path, so a test can pass just one of the two links.
            Link = link ?? Link;
            HidLink = hidLink ?? HidLink;
            // The script sits five directories above the test binary folder.
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/esc_sim.py"));
            // With -u, python does not buffer its output, so lines arrive as they are printed.
            process = Process.Start(new ProcessStartInfo("python3", $"-u {script} --link {Link} --hid-link {HidLink} {args}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // This runs off the test thread, hence the lock shared with Printed; null Data marks
            // the end of output.
            process.OutputDataReceived += (sender, e) => { lock (lines) { if (e.Data != null) lines.Add(e.Data); } };
            process.BeginOutputReadLine();
            Assert.True(Ui.Pump(() => Printed("linked " + HidLink)), "the stand-in did not start");
        }

        public bool Printed(string text)
        {
            lock (lines)
            {
                return lines.Any(l => l.Contains(text));
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                // kill is run without a signal option, then the child gets up to three seconds to
                // exit.
                Process.Start("kill", process.Id.ToString()).WaitForExit();
                process.WaitForExit(3000);
            }
        }
    }
}
