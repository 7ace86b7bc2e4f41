using System.Diagnostics.CodeAnalysis;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Resonance.Process.DataIntake.FileLayout;
using PelneRex.Resonance.Process.DataIntake.Validation.Extensions;
using PelneRex.Resonance.Process.DataIntake.Validation.FieldType;
using PelneRex.Resonance.Process.PowerShell;
using PelneRex.Resonance.Process.PowerShell.Extensions;
using PelneRex.Resonance.Web.Shared.Extensions;
using PelneRex.Shared;
using PelneRex.Shared.Api.Container;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Core;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement
{
    /// <summary>
    /// This class has no members.
    /// </summary>
    internal class DataManagementBlockValidateSchemaMacro
    {

    }
}
