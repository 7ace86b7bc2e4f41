/*
 * How a tenant template is applied: not at all, from files, or from an existing tenant ID, each
 * with Description text.
 */
namespace PelneRex.Resonance.ClusterShared.Deployment;

using System.ComponentModel;

public enum TenantTemplateType
{
    [Description("No Template Tenant will be used")]
    NoTemplateTenant,
    [Description("Template Tenant files will be used")]
    UseTemplateFiles,
    [Description("Template Tenant Id will be used")]
    UseTemplateTenantID
}
