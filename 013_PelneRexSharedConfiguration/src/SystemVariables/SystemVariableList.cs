/*
 * Looks up a system variable's value by exact, case-sensitive name in a shared static list,
 * returning empty when the name is empty or unmatched.
 */
using PelneRex.Shared.Configuration.Core;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Shared.Configuration.SystemVariables
{
    public static class SystemVariableList
    {
        public static List<SystemVariable>? SystemVariables { get; set; }

        public static string GetSystemVariableValue(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }

            // SingleOrDefault throws if two entries share the name, and a null list gives null
            // here.
            var systemVariable = SystemVariables?.SingleOrDefault(svar => svar.Name == name);

            if (systemVariable != null)
            {
                return systemVariable.Value;
            }

            return string.Empty;
        }
    }
}
