/*
 * The in-memory form of a stored health-check row, with Details parsed as XML; HealthCheckHelper
 * converts between the two forms.
 */
using System;
using System.Xml.Linq;

namespace PelneRex.Shared.HealthCheck;

public class HealthCheckInfo
{
    public string Name { get; set; }
    public string Type { get; set; }
    public XElement Details { get; set; }
    public string AssemblyName { get; set; }
    public string ClassName { get; set; }
    public bool IsEnabled { get; set; }
}
