using PelneRex.Resonance.Attribute;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers;

/// <summary>
/// Preview parameters to provide in the options section of relevant preview API calls
/// </summary>
public class TextPreviewParameters
{
    //RPE-4004 - RPE-1376 - Add support for locale code
    public const string DefaultRegionCode = "Default";

    /// <summary>
    /// A list of attributes and their preview values to generate a draft with
    /// </summary>
    public List<DynamicContentInstanceAttribute> PreviewValues { get; set; } = new List<DynamicContentInstanceAttribute>();

    /// <summary>
    /// A format string for date attributes
    /// </summary>
    public string DateFormat { get; set; } = "d";

    /// <summary>
    /// Empty constructor for serialization
    /// </summary>
    public TextPreviewParameters()
    {

    }
    /// <summary>
    /// Dates are previewed in the short date pattern ("d").
    /// </summary>
    public TextPreviewParameters(List<PreviewParameter> previewValues, List<EmbeddedImageURL> embeddedImages)
        : this(previewValues, embeddedImages, "d")
    {
    }
    /// <summary>
    /// Dates are previewed in the short date pattern ("d").
    /// </summary>
    public TextPreviewParameters(List<DynamicContentInstanceAttribute> previewValues, List<EmbeddedImageURL> embeddedImages)
        : this(previewValues, embeddedImages, "d")
    {
    }
    /// <summary>
    /// constructor for string based personalization
    /// </summary>
    public TextPreviewParameters(List<PreviewParameter> previewValues, List<EmbeddedImageURL> embeddedImages, string dateFormat)
    {
        // Each plain preview value is wrapped as an included attribute whose single available
        // value is the preview value.
        PreviewValues = [];
        EmbeddedImages = embeddedImages;
        DateFormat = dateFormat;
        
        foreach (var previewParameter in previewValues)
        {
            var instanceAttribute = new DynamicContentInstanceAttribute(previewParameter.Attribute, "Attribute")
            {
                //assume the preview parameter is meant to be included - else it would not have been submitted to us in the first place.
                IsInclude = true
            };
            instanceAttribute.AvailableValues.Add(new AttributeConstant(previewParameter.PreviewValue, previewParameter.Attribute.DataType));
            PreviewValues.Add(instanceAttribute);

        }
    }
    /// <summary>
    /// constructor for rich personalization
    /// </summary>
    public TextPreviewParameters(List<DynamicContentInstanceAttribute> previewValues, List<EmbeddedImageURL> embeddedImages, string dateFormat)
    {
        //rich personalizations should always provide the values. string based personalizations make their own list.
        PreviewValues = previewValues;

        EmbeddedImages = embeddedImages;
        DateFormat = dateFormat;
    }

    /// <summary>
    /// a list of static image URLS to use instead of personlized images on a per call basis
    /// </summary>
    public List<EmbeddedImageURL> EmbeddedImages { get; set; }

    /// <summary>
    /// Whether region/language asset selection should be used to select content for preview, or the first of any assets.
    /// Based on PreviewValues Region/Language attribute unless directly overridden with RegionalLanguageCode.
    /// </summary>
    //RPE-4004 - RPE-1376 - Add support for locale code
    public bool ApplyRegionLanguageCode { get; set; }

    /// <summary>
    /// If set, overrides the mechanism that uses PreviewValues to determine what RegionLanguageCode to use. Does not require setting both fields in the usual sequence.
    /// </summary>
    //RPE-4004 - RPE-1376 - Add support for locale code
    public string? RegionLanguageCode { get; set; }

    /// <summary>
    /// Tests whether the asset is associated with the RegionLanguageCode when present, otherwise tests whether the asset is associated with the RegionLanguageCode when applicable through the PreviewValues list.
    /// </summary>
    //RPE-4004 - RPE-1376 - Add support for locale code
    public bool ContainsRegionCode(IDigitalContent asset)
    {
        // This is always false unless ApplyRegionLanguageCode is set. If the resolved code is
        // null, no asset code matches.
        return ApplyRegionLanguageCode && asset.GetRegionLanguageCodes().Any(r => r?.Equals(ResolvedRegionLanguageCode(), StringComparison.InvariantCultureIgnoreCase) ?? false);
    }

    /// <summary>
    /// Returns null when there is a locale related request that should use default content, otherwise returns a region language code.
    /// </summary>
    /// <returns></returns>
    //RPE-4004 - RPE-1376 - Add support for locale code
    public string? ResolvedRegionLanguageCode()
    {
        // An explicit RegionLanguageCode wins. Otherwise the region preview parameter is used, and
        // null means use default content.
        string? requestRegionLanguageCode = RegionLanguageCode;
        if (string.IsNullOrWhiteSpace(requestRegionLanguageCode))
        {
            var regionAttributeCode = GetPreviewParameterRegionCode();
            if (!string.IsNullOrWhiteSpace(regionAttributeCode))
            {
                requestRegionLanguageCode = regionAttributeCode;
            }
        }
        return requestRegionLanguageCode;
    }

    /// <summary>
    /// Returns true if there is an override to the default region.
    /// </summary>
    //RPE-4004 - RPE-1376 - Add support for locale code
    public bool HasOverridePreviewParameterRegionCode => !string.IsNullOrWhiteSpace(GetPreviewParameterRegionCode());

    /// <summary>
    /// Returns an empty string when the region related parameter is missing or set to default content.
    /// </summary>
    /// <returns></returns>
    //RPE-4004 - RPE-1376 - Add support for locale code
    public string GetPreviewParameterRegionCode()
    {
        var requestedRegionCode = string.Empty;
        try
        {
            //Workflows created this way, might not have the special 'region' parameter, so opt out without attempting to apply localization. See [RPD-1865]
            if (PreviewValues?.FirstOrDefault(p => p.Attribute?.ID == new Guid("f1cb07fb-9f09-4458-8902-4dc00e2d42f3"))?.AvailableValues?.FirstOrDefault()?.Value is string regionCode && !string.IsNullOrWhiteSpace(regionCode) && regionCode != DefaultRegionCode)
            {
                requestedRegionCode = regionCode;
            }
        }
        catch (Exception exception)
        {
            // A failed lookup is logged and treated as having no region, so preview falls back to
            // default content.
            LoggerHelper.HandleException(exception);
        }
        return requestedRegionCode;

    }
    /// <summary>
    /// Class method that brings a TextPreviewParameters without regional attributes
    /// </summary>
    public TextPreviewParameters GetNonLocalizedParameters()
    {
        // This drops only the region attribute. Images and date format carry over unchanged into
        // the new instance.
        var nonLocalizedPreviewValues = PreviewValues
            ?.Where(p =>
                p.Attribute?.ID != new Guid("f1cb07fb-9f09-4458-8902-4dc00e2d42f3")
            )
            .ToList();

        return new TextPreviewParameters(nonLocalizedPreviewValues, EmbeddedImages, DateFormat);
    }
}
