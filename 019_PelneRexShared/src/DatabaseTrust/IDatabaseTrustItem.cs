/*
 * Serializable, validatable item holding database trust information, set directly or through
 * ApplyTrustInfo.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.DatabaseTrust;

public interface IDatabaseTrustItem : ISerializor, IValidation
{
    InSituHealthObject TrustInfo { get; set; }
    void ApplyTrustInfo(InSituHealthObject trustInfo);
}
