/*
 * Maps each substitution name to its values for one recipient.
 */
using System.Collections.Generic;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts
{
    /// <summary>
    /// The End User Messaging SMS sender renders messages from only each name's first value.
    /// </summary>
    public class PinpointSubstitutions : Dictionary<string, object[]>
    {

    }
}
