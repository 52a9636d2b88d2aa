/*
 * Runs the empty-container check and the statistics worker on threads of their own and checks what
 * they leave in the MES data, on the console and in the log. Check sends the console to a writer
 * that plays the SetupCenter, because the notification client used here writes each consumed
 * report to Console.Out. It then starts ContainerCheckThread against a Joined MES and polls until
 * a condition on the bin data holds, and it restores the console afterwards. The statistics test
 * waits for the entry in the captured log and then checks its lines and the name of its thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Asm.As.Oib.Client;
using com.daltenor.mes;
using com.daltenor.mes.proxy;
using com.daltenor.oib;
using Xunit;
using static SimmProxy.Tests.Data;

namespace SimmProxy.Tests
{
    /// <summary>
    /// The empty-container check and the statistics entry, each on its own thread as the start runs
    /// them.
    /// </summary>
    public class ContainerCheckAndStatisticsTests
    {
        /// <summary>
        /// The bin field the container check acts on: the tests set it to 1 or 2 and read it back
        /// to see what the check did.
        /// </summary>
        const string Mark = "SIMM-ManualSetToZero";

        /// <summary>
        /// A SetupCenter that cannot be reached: every write to it fails.
        /// </summary>
        class UnreachableSetupCenter : TextWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }

            /// <summary>
            /// TextWriter routes the other Write and WriteLine overloads down to Write(char), so
            /// overriding this one makes every report written to the console fail.
            /// </summary>
            public override void Write(char value)
            {
                throw new IOException("SetupCenter unreachable");
            }
        }

        static void Check(Joined joined, TextWriter setupCenter, Func<bool> done)
        {
            // The log is cleared first, so the timeout message and later Contains checks see only
            // this run.
            Log.Clear();
            TextWriter console = Console.Out;
            Console.SetOut(setupCenter);
            try
            {
                new ContainerCheckThread(TimeSpan.FromSeconds(ContainerCheckThread.MIN_INTERVAL_SECONDS), joined.Api, joined.Session, new SetupCenterNotificationClient(), Joined.Station).Start();
                // Polls for up to 10 seconds; on a timeout, the captured log becomes the assertion
                // message.
                Assert.True(Wait.Until(done, 10), Log.Text);
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        [Fact]
        public void Container_check_reports_a_marked_bin_consumed_and_removes_its_mark()
        {
            // E1 is marked 1, E2 is marked 2 and E3 is not marked. Only E1 should be reported, and
            // its mark removed.
            Joined joined = new Joined(Bin("E1", Mark + "=1") + Bin("E2", Mark + "=2") + Bin("E3"));
            StringWriter setupCenter = new StringWriter();

            Check(joined, setupCenter, () => joined.Get("E1", Mark) == "");

            // An exact match, so the single line shows that neither E2 nor E3 was reported.
            Assert.Equal("PackagingUnitConsumed E1" + Environment.NewLine, setupCenter.ToString());
            Assert.Equal("2", joined.Get("E2", Mark));
        }

        [Fact]
        public void Container_check_sets_the_mark_to_2_when_the_report_fails()
        {
            Joined joined = new Joined(Bin("F1", Mark + "=1"));

            // Every write throws IOException, so the report fails; the wait ends once the check
            // has set the mark to "2".
            Check(joined, new UnreachableSetupCenter(), () => joined.Get("F1", Mark) == "2");

            Assert.Contains("raise consumed event for packagingUnit F1 failed", Log.Text);
        }

        [Fact]
        public void Statistics_entry_is_logged_with_the_version_list()
        {
            Log.Clear();
            StatisticWorker worker = null;
            Thread thread = new Thread(() =>
            {
                // the worker names the thread it runs on
                worker = new StatisticWorker();
                worker.setVersionList(new List<CKeyValue> { new CKeyValue { Key = "OIB", Value = "2008.05" } });
                worker.DoWork();
            }) { IsBackground = true };
            thread.Start();

            // The heading shows that the worker has written one entry. It is stopped before the
            // log is read, and the version list is expected as the last line of the entry.
            Assert.True(Log.WaitFor("dalteNor.SIMM.Application Statistics"), Log.Text);
            worker.RequestStop();
            string entry = Log.Text;
            Assert.Equal("StatisticThread", thread.Name);
            // Each name is padded to 21 characters before the colon. The "\n" after 2008.05 checks
            // that the version value ends its line.
            foreach (string line in new[] { "   uptime               : ", "   WorkingSet64         : ", "   MinWorkingSet        : ", "   Threads              : ", "   OIB                  : 2008.05\n" })
                Assert.Contains(line, entry);
        }
    }
}
