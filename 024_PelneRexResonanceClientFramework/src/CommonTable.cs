/*
 * Plain data holder pairing a database Guid with a table name and an icon name.
 */
using System;

namespace PelneRex.Resonance.ClientFramework
{
    public class CommonTable
    {
        public Guid DatabaseID { get; set; }
        public string TableName { get; set; }
        public string IconName { get; set; }
    }
}
