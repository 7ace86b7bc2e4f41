/*
 * Supplies the standard set of performance counters for a server health view, plus a routine that
 * samples a list of them. GetDefaultCounters builds hardware, .NET and execution-service counters
 * with no MachineName set. When asked, it appends three SQL Server counters aimed at the given
 * server name. RefreshCounterValues makes two passes with a one-second pause between them: first
 * it initialises every counter, then it reads each counter whose last request did not fail and
 * closes it. Errors from individual counters are swallowed so the rest still run; only an error
 * outside those guards is wrapped and thrown.
 */
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using System;
using System.Collections.Generic;
using System.Threading;

namespace PelneRex.Shared.HealthCheck
{
    using Shared = PelneRex.Shared.Globalization.Shared;

    public static class ServerPerformanceHelper
    {
        /// <summary>
        /// The category, counter and instance strings identify system counters and must not be
        /// translated; only the display Names come from resources.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
        public static List<ServerPerformanceCounter> GetDefaultCounters(string sqlServerName, bool includeSQLServerCounters)
        {
            List<ServerPerformanceCounter> list = new List<ServerPerformanceCounter>();
            // In the .NET custom numeric format, an escaped \% prints a literal percent sign,
            // whereas a bare % would multiply the value by 100.
            list.Add(new ServerPerformanceCounter()
            {
                Group = "Hardware",
                Name = Shared.CPUUsage,
                CategoryName = "Processor Information",
                CounterName = "% Processor Time",
                InstanceName = "_Total",
                ValueStringFormat = "0.00\\%",
            });

            // "#,#0 M" groups thousands and appends a literal " M", so 20480 shows as "20,480 M".
            list.Add(new ServerPerformanceCounter()
            {
                Group = "Hardware",
                Name = Shared.AvailableMemory,
                CategoryName = "Memory",
                CounterName = "Available MBytes",
                ValueStringFormat = "#,#0 M",
            });

            list.Add(new ServerPerformanceCounter()
            {
                Group = "Hardware",
                Name = Shared.DiskFreeSpace,
                CategoryName = "LogicalDisk",
                CounterName = "% Free Space",
                InstanceName = "_Total",
                ValueStringFormat = "0.00\\%",
            });

            // Uses the same display name as the previous counter; the two differ in counter name
            // and format, percent versus megabytes.
            list.Add(new ServerPerformanceCounter()
            {
                Group = "Hardware",
                Name = Shared.DiskFreeSpace,
                CategoryName = "LogicalDisk",
                CounterName = "Free Megabytes",
                InstanceName = "_Total",
                ValueStringFormat = "#,#0 M",
            });

            // "#,#0" prints a whole number with thousands separators, so 1234.6 shows as "1,235".
            list.Add(new ServerPerformanceCounter()
            {
                Group = "Hardware",
                Name = Shared.DiskReadsSec,
                CategoryName = "PhysicalDisk",
                CounterName = "Disk Reads/sec",
                InstanceName = "_Total",
                ValueStringFormat = "#,#0",
            });

            list.Add(new ServerPerformanceCounter()
            {
                Group = "Hardware",
                Name = Shared.DiskWritesSec,
                CategoryName = "PhysicalDisk",
                CounterName = "Disk Writes/sec",
                InstanceName = "_Total",
                ValueStringFormat = "#,#0",
            });

            list.Add(new ServerPerformanceCounter()
            {
                Group = ".NET",
                Name = Shared.ASPNETRequestsSec,
                CategoryName = "ASP.NET Apps v4.0.30319",
                CounterName = "Requests/Sec",
                InstanceName = "__Total__",
                ValueStringFormat = "#,#0",
            });

            // With the 0.001 multiplier and a K suffix, a raw 2,500,000 bytes becomes 2,500 and
            // shows as "2,500 K".
            list.Add(new ServerPerformanceCounter()
            {
                Group = ".NET",
                Name = Shared.ASPNETTotalRequestBytesIn,
                CategoryName = "ASP.NET Apps v4.0.30319",
                CounterName = "Request Bytes In Total",
                InstanceName = "__Total__",
                ValueStringFormat = "#,#0 K",
                ValueStringMultiplier = 0.001f,
            });

            list.Add(new ServerPerformanceCounter()
            {
                Group = ".NET",
                Name = Shared.ASPNETTotalRequestBytesOut,
                CategoryName = "ASP.NET Apps v4.0.30319",
                CounterName = "Request Bytes Out Total",
                InstanceName = "__Total__",
                ValueStringFormat = "#,#0 K",
                ValueStringMultiplier = 0.001f,
            });

            // Working Set is in bytes; scaling by 0.000001 turns 150,000,000 into 150, shown as
            // "150 M".
            list.Add(new ServerPerformanceCounter()
            {
                Group = "Services",
                Name = Shared.ExecutionServiceMemoryWorkingSet,
                CategoryName = "Process",
                CounterName = "Working Set",
                InstanceName = "Resonance.ExecutionService",
                ValueStringFormat = "#,#0 M",
                ValueStringMultiplier = 0.000001f
            });

            list.Add(new ServerPerformanceCounter()
            {
                Group = "Services",
                Name = Shared.ExecutionServiceCPUUsage,
                CategoryName = "Process",
                CounterName = "% Processor Time",
                InstanceName = "Resonance.ExecutionService",
                ValueStringFormat = "0.00\\%",
            });

            // Only these SQL Server counters get a MachineName, which points them at
            // sqlServerName.
            if (includeSQLServerCounters == true)
            {
                // This counter reports kilobytes, so 0.001 turns 8,000,000 KB into 8,000, shown as
                // "8,000 M".
                list.Add(new ServerPerformanceCounter()
                {
                    Group = "SQL Server",
                    Name = Shared.SQLServerTotalMemory,
                    CategoryName = "SQLServer:Memory Manager",
                    CounterName = "Total Server Memory (KB)",
                    ValueStringFormat = "#,#0 M",
                    MachineName = sqlServerName,
                    ValueStringMultiplier = 0.001f
                });

                list.Add(new ServerPerformanceCounter()
                {
                    Group = "SQL Server",
                    Name = Shared.SQLServerLogicalConnections,
                    CategoryName = "SQLServer:General Statistics",
                    CounterName = "Logical Connections",
                    ValueStringFormat = "#,#0",
                    MachineName = sqlServerName,
                });

                list.Add(new ServerPerformanceCounter()
                {
                    Group = "SQL Server",
                    Name = Shared.SQLServerTransactions,
                    CategoryName = "SQLServer:General Statistics",
                    CounterName = "Transactions",
                    ValueStringFormat = "#,#0",
                    MachineName = sqlServerName,
                });
            }
            return list;
        }

        /// <summary>
        /// An extension method, called as counters.RefreshCounterValues(). It blocks the calling
        /// thread for at least one second, even when the list is empty.
        /// </summary>
        public static void RefreshCounterValues(this List<ServerPerformanceCounter> counters)
        {
            try
            {
                // First pass: each counter is opened. A failure here is ignored, and the second
                // pass then skips any counter whose LastRequestFailed is set.
                foreach (var counter in counters)
                {
                    try
                    {
                        counter.InitialiseCounter();
                    }
                    catch
                    {
                    }
                }

                // The pause gives the counters an interval between initialisation and reading.
                // Rate-style counters (per second, or percent of time) are worked out from two
                // samples taken some time apart.
                Thread.Sleep(1000);

                foreach (var counter in counters)
                {
                    try
                    {
                        // Counters whose last request failed are not read, but the finally below
                        // still closes them.
                        if (counter.LastRequestFailed == false)
                        {
                            counter.RefreshValue();
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Runs whether the read succeeded, failed or was skipped, so every counter
                        // in the list is closed.
                        counter.CloseCounter();
                    }
                }
            }
            catch (Exception e)
            {
                // Reached only for errors outside the per-counter guards, such as a null list
                // failing in the foreach.
                throw PelneRexMiscellaneousException.FailedToRefreshListOfCounterValues(e);
            }
        }

    }
}
