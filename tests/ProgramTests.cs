/*
 * Starts the built program through ProgramRun, with configuration overrides and optional MES
 * records, and checks it from the outside. The checks cover its console output, a posted Ping
 * request, the control status call, and whether it ends when Enter is pressed. Each run is
 * disposed at the end of its using block.
 */
using System.Collections.Generic;
using www.siplace.com.OIB._2008._05.SetupCenter.Contracts.Data;
using Xunit;
using static SimmProxy.Tests.Data;

namespace SimmProxy.Tests
{
    /// <summary>
    /// The built program, started as a user starts it.
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public void Start_answers_ping_and_ends_after_enter()
        {
            // An empty dictionary runs the program with its configuration unchanged.
            using (ProgramRun run = new ProgramRun(new Dictionary<string, string>()))
            {
                Assert.True(run.WaitFor("Initialization completed"), run.Output);
                Assert.Contains("IMS API initialized", run.Output);
                // Ping answers with a body holding a true boolean element.
                Assert.Contains("<boolean>true</boolean>", run.Post("/Ping", ""));
                // the statistics thread may hold the stop up to a minute
                Assert.True(run.Enter(90), run.Output);
            }
        }

        [Fact]
        public void Bad_master_code_is_a_startup_problem_and_stops_the_start()
        {
            // SIM is not a valid master code, so startup stops before the MES API is initialised,
            // yet Enter must still end the process within 20 seconds.
            using (ProgramRun run = new ProgramRun(new Dictionary<string, string> { { "MSLMaster", "SIM" } }))
            {
                Assert.True(run.WaitFor("The value SIM is invalid for the parameter MSLMaster"), run.Output);
                Assert.Contains("FATAL ---------- dalteNor.SiMM.Application Startup Problem", run.Output);
                Assert.True(run.Enter(20), run.Output);
                Assert.DoesNotContain("IMS API", run.Output);
            }
        }

        [Fact]
        public void Container_check_interval_rules_of_the_start()
        {
            // Nine seconds is under the ten-second minimum and fails startup. Unparsable text
            // fails with its own message, and zero is allowed and turns the check off.
            using (ProgramRun run = new ProgramRun(new Dictionary<string, string> { { "emptyContainerCheckInterval", "00:00:09" } }))
            {
                Assert.True(run.WaitFor("minimum value for checking MES for empty containers is 10 seconds, but configured is 00:00:09"), run.Output);
                Assert.True(run.Enter(20), run.Output);
                Assert.Contains("Startup Problem", run.Output);
                Assert.DoesNotContain("IMS API", run.Output);
            }
            using (ProgramRun run = new ProgramRun(new Dictionary<string, string> { { "emptyContainerCheckInterval", "half a minute" } }))
            {
                Assert.True(run.WaitFor("invalid value half a minute for configParameter emptyContainerCheckInterval"), run.Output);
                Assert.True(run.Enter(20), run.Output);
                Assert.DoesNotContain("IMS API", run.Output);
            }
            using (ProgramRun run = new ProgramRun(new Dictionary<string, string> { { "emptyContainerCheckInterval", "00:00:00" } }))
            {
                Assert.True(run.WaitFor("Initialization completed"), run.Output);
                // With the check off, startup still completes but never starts the empty-container
                // check.
                Assert.Contains("checking MES for empty containers switched OFF by configuration value", run.Output);
                Assert.DoesNotContain("start checking empty containers", run.Output);
            }
        }

        [Fact]
        public void MslLevelCheck_compares_only_the_levels()
        {
            // The concatenated Bin strings form the MES data the run starts with, here two bins.
            string mes = Bin("L1", "MSL_LEVEL=2A", "MSL_STATE=O", "MATERIAL_BIN_QTY_ACTUAL=5") + Bin("L2", "MSL_LEVEL=5a");
            using (ProgramRun run = new ProgramRun(new Dictionary<string, string> { { "mslLevelCheck", "true" } }, mes))
            {
                Assert.True(run.WaitFor("Initialization completed"), run.Output);
                // L1 is open in the MES and closed here, and its quantity differs: only the level counts
                ExternalControlResult[] results = run.Call("/GetPackagingUnitControlStatus",
                    new PackagingUnit { UID = "L1", MsdLevel = 3, Quantity = 5 },
                    new PackagingUnit { UID = "L2", MsdLevel = 6, Quantity = 100 });
                Assert.Equal(1, results[0].ResultState);
                // Levels are compared as codes. L1's "2A" is code 3, equal to its MsdLevel. L2's
                // "5a" is code 7 against MsdLevel 6, and the message shows 6 by its label "5".
                Assert.Equal(2, results[1].ResultState);
                Assert.Equal("PackagingUnit L2 has MsdLevel 5 in SetupCenter, but Level 5a in dalteNor.MES.Suite", results[1].Messages[0].Message);
                // The level check alone makes no expiration call to the MES.
                Assert.DoesNotContain("IMSAPI call mslStopObjectExpiration", run.Output);
            }
        }
    }
}
