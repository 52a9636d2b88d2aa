/*
 * Logs a block of process statistics about once a minute from a loop that runs on its own thread.
 * The block holds start time, uptime, machine name, main module, memory sizes, processor times and
 * thread count. Every tenth pass also appends the key/value pairs given through setVersionList.
 * RequestStop sets a volatile flag that the loop checks only before each pass, so stopping can
 * take up to a minute, until the current sleep ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using Asm.As.Oib.Client;
using www.siplace.com.OIB._2008._05.SetupCenter.Contracts.Data;
using System.Linq;
using System.Configuration.Install;
using log4net;
using com.daltenor.oib;

namespace com.daltenor.mes.proxy
{
    public class StatisticWorker
    {
        /// <summary>
        /// The time this application was started
        /// </summary>
        private DateTime startupTime = DateTime.Now;
        /// <summary>
        /// this value indicates how many times DoWork() was called.
        /// </summary>
        private long count = 0;
        /// <summary>
        /// Volatile, so the loop sees a write from RequestStop made on another thread.
        /// </summary>
        private volatile bool _shouldStop;
        private List<CKeyValue> versionList;

        public StatisticWorker()
        {
        }

        /// <summary>
        /// This method writes a thread safe log entry with the arrived statistic information
        /// </summary>
        public void DoWork()
        {
            Thread.CurrentThread.Name = "StatisticThread";
            while (!_shouldStop)
            {
                // A fresh Process object is taken each pass so the values are current, and it is
                // disposed once the entry is logged.
                Process process = Process.GetCurrentProcess();
                var uptimeSpan = DateTime.Now - startupTime;
                // Mono cannot read the working set limits (Win32Exception); the entry is then
                // logged with n/a for them.
                object minWorkingSet = "n/a", maxWorkingSet = "n/a";
                try
                {
                    minWorkingSet = process.MinWorkingSet.ToInt64() / 1024;
                    maxWorkingSet = process.MaxWorkingSet.ToInt64() / 1024;
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
                string txtStatistic = "dalteNor.SIMM.Application Statistics\n" +
                                  String.Format("   {0,-21}: {1}\n", "Application started", startupTime.ToLocalTime()) +
                                  String.Format("   {0,-21}: {1}\n", "uptime", uptimeSpan) +
                                  String.Format("   {0,-21}: {1}\n", "MachineName", process.MachineName) +
                                  String.Format("   {0,-21}: {1}\n", "MainModule", process.MainModule) +
                                  String.Format("   {0,-21}: {1,9:####0\\.###} Mb\n", "PrivateMemorySize64", process.PrivateMemorySize64 / 1024) +
                                  String.Format("   {0,-21}: {1,9:####0\\.###} Mb\n", "PeakWorkingSet64", process.PeakWorkingSet64 / 1024) +
                                  String.Format("   {0,-21}: {1,9:####0\\.###} Mb\n", "WorkingSet64", process.WorkingSet64 / 1024) +
                                  String.Format("   {0,-21}: {1,9:####0\\.###} Mb\n", "MinWorkingSet", minWorkingSet) +
                                  String.Format("   {0,-21}: {1,9:####0\\.###} Mb\n", "MaxWorkingSet", maxWorkingSet) +
                                  String.Format("   {0,-21}: {1}\n", "TotalProcessorTime", process.TotalProcessorTime) +
                                  String.Format("   {0,-21}: {1}\n", "UserProcessorTime", process.UserProcessorTime) +
                                  String.Format("   {0,-21}: {1}\n", "Threads", process.Threads.Count)
                                  ;

                // count starts at 0, so the version lines appear on passes 0, 10, 20 and so on: in
                // the first entry and then about every ten minutes.
                if (count % 10 == 0)
                {
                    if (versionList != null)
                    {
                        foreach (CKeyValue pair in versionList)
                        {
                            txtStatistic += String.Format("   {0,-21}: {1}\n", pair.Key, pair.Value);
                        }
                    }
                }

                LogHandler.log("dalteNor-OIB", TraceEventType.Information, txtStatistic);
                process.Dispose();

                // write one statistic entry per minute
                Thread.Sleep(60000);// 1 minute
                count++;
            }
        }

        /// <summary>
        /// Request the Stopping of the Thread
        /// </summary>
        public void RequestStop()
        {
            // Takes effect only when the loop next checks the flag, after its current sleep.
            _shouldStop = true;
        }

        public void setVersionList(List<CKeyValue> versionList)
        {
            // Null is allowed and simply leaves the version lines out.
            this.versionList = versionList;
        }
        
    }
}
