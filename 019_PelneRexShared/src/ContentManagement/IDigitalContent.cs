/*
 * Contract for serializable, validatable content that reports its kind through flags and can carry
 * localized variants keyed by region-language code.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.ContentManagement;

public interface IDigitalContent : ISerializor, IValidation
{
    string EmbeddedTag { get; }
    bool IsMessageContent { get; }
    bool IsTextContent { get; }
    IContentFormat GetContentFormatOptions();
    bool IsOutboundRealtimeEnabled { get; }
    bool IsRealtimeSmartAssetEnabled { get; }
    bool IsImageContent { get; }
    bool IsLinkAddress { get; }
    bool IsLocalizableAsset { get; }
    bool IsLocalizedAsset { get; set; }
    ObservableCollection<LocalizedAsset> LocalizedAssets { get; set; }
    IDigitalContent AddNewLocalizedAsset(string regionLanguageCode);
    bool HasLocalizedVariants { get; }
    /// <summary>
    /// Nested region codes are included unless the caller passes false.
    /// </summary>
    List<string> GetRegionLanguageCodes(bool includeNestedRegionCodes = true);
    IDigitalContent GetRegionLanguageVariant(string regionLanguageCode);
    void SetRegionLanguageVariant(string regionLanguageCode);
    List<string> GetNestedRegionLanguageCodes();
}
