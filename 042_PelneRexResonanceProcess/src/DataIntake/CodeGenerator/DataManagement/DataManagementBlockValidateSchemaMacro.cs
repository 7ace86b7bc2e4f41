/*
 * Declares an internal class with no members, so its instances carry no state and offer nothing
 * beyond what every object has.
 */
using System.Diagnostics.CodeAnalysis;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Resonance.Web.Shared.Extensions;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement
{
    internal class DataManagementBlockValidateSchemaMacro
    {

    }
}
