/*
 * Health levels from Healthy to Critical; Description attributes supply display text, so
 * AttentionRequired shows as "Attention Required".
 */
using System.ComponentModel;

namespace PelneRex.Shared.HealthCheck;

public enum eSystemHealth
{
    [Description("Healthy")]
    Healthy,
    [Description("Warning")]
    Warning,
    [Description("Attention Required")]
    AttentionRequired,
    [Description("Critical")]
    Critical
}
