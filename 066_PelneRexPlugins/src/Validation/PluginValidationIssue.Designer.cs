namespace PelneRex.Plugins.Validation;

using System;
using PelneRex.Shared.Validation;

public static partial class PluginValidationIssue
{
    [ValidationIssueDisplay("Plugins-ValidationIssue-87BB11EB", "87BB11EB", "Plugins", "ValidationIssue", "AccessKeyShouldNotBeMoreThan4096Characters")]
    public static ValidationIssue AccessKeyShouldNotBeMoreThan4096Characters()
    {
        var message = Globalization.ValidationIssue.AccessKeyShouldNotBeMoreThan4096Characters;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-87BB11EB",
            ResourceKey = "AccessKeyShouldNotBeMoreThan4096Characters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccessKeyShouldNotBeMoreThan4096Characters", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-530D25D5", "530D25D5", "Plugins", "ValidationIssue", "AccessKeyShouldNotExceed100CharactersInLength")]
    public static ValidationIssue AccessKeyShouldNotExceed100CharactersInLength()
    {
        var message = Globalization.ValidationIssue.AccessKeyShouldNotExceed100CharactersInLength;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-530D25D5",
            ResourceKey = "AccessKeyShouldNotExceed100CharactersInLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccessKeyShouldNotExceed100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-30EBF6D3", "30EBF6D3", "Plugins", "ValidationIssue", "AccountAccessKeyCanBeNoMoreThanCharactersInLength")]
    public static ValidationIssue AccountAccessKeyCanBeNoMoreThanCharactersInLength(object arg0)
    {
        var message = System.String.Format(Globalization.ValidationIssue.AccountAccessKeyCanBeNoMoreThanCharactersInLength, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-30EBF6D3",
            ResourceKey = "AccountAccessKeyCanBeNoMoreThanCharactersInLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("AccountAccessKeyCanBeNoMoreThanCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-ED67BDB1", "ED67BDB1", "Plugins", "ValidationIssue", "AccountAPIKeyShouldBeNoMoreThan100InLength")]
    public static ValidationIssue AccountAPIKeyShouldBeNoMoreThan100InLength()
    {
        var message = Globalization.ValidationIssue.AccountAPIKeyShouldBeNoMoreThan100InLength;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-ED67BDB1",
            ResourceKey = "AccountAPIKeyShouldBeNoMoreThan100InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccountAPIKeyShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-EB2657C3", "EB2657C3", "Plugins", "ValidationIssue", "AccountHasBeenDeactivated")]
    public static ValidationIssue AccountHasBeenDeactivated()
    {
        var message = Globalization.ValidationIssue.AccountHasBeenDeactivated;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-EB2657C3",
            ResourceKey = "AccountHasBeenDeactivated",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccountHasBeenDeactivated", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-48D0F9C5", "48D0F9C5", "Plugins", "ValidationIssue", "AccountNameShouldBeNoMoreThan100InLength")]
    public static ValidationIssue AccountNameShouldBeNoMoreThan100InLength()
    {
        var message = Globalization.ValidationIssue.AccountNameShouldBeNoMoreThan100InLength;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-48D0F9C5",
            ResourceKey = "AccountNameShouldBeNoMoreThan100InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccountNameShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-4CBDBDF6", "4CBDBDF6", "Plugins", "ValidationIssue", "AccountUsernameShouldBeNoMoreThan100InLength")]
    public static ValidationIssue AccountUsernameShouldBeNoMoreThan100InLength()
    {
        var message = Globalization.ValidationIssue.AccountUsernameShouldBeNoMoreThan100InLength;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-4CBDBDF6",
            ResourceKey = "AccountUsernameShouldBeNoMoreThan100InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccountUsernameShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-E3616484", "E3616484", "Plugins", "ValidationIssue", "ActionTypeIsMissing")]
    public static ValidationIssue ActionTypeIsMissing()
    {
        var message = Globalization.ValidationIssue.ActionTypeIsMissing;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-E3616484",
            ResourceKey = "ActionTypeIsMissing",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ActionTypeIsMissing", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-FE7F25FE", "FE7F25FE", "Plugins", "ValidationIssue", "AddressForTheAttachLinkExceeds1000Character")]
    public static ValidationIssue AddressForTheAttachLinkExceeds1000Character(object arg0)
    {
        var message = System.String.Format(Globalization.ValidationIssue.AddressForTheAttachLinkExceeds1000Character, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-FE7F25FE",
            ResourceKey = "AddressForTheAttachLinkExceeds1000Character",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("AddressForTheAttachLinkExceeds1000Character", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-8B09D525", "8B09D525", "Plugins", "ValidationIssue", "AddressForTheAttachLinkIsNotWellFormed")]
    public static ValidationIssue AddressForTheAttachLinkIsNotWellFormed(object arg0)
    {
        var message = System.String.Format(Globalization.ValidationIssue.AddressForTheAttachLinkIsNotWellFormed, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-8B09D525",
            ResourceKey = "AddressForTheAttachLinkIsNotWellFormed",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("AddressForTheAttachLinkIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-EA06281F", "EA06281F", "Plugins", "ValidationIssue", "AgeRangeIsInvalid")]
    public static ValidationIssue AgeRangeIsInvalid(object arg0)
    {
        var message = System.String.Format(Globalization.ValidationIssue.AgeRangeIsInvalid, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-EA06281F",
            ResourceKey = "AgeRangeIsInvalid",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("AgeRangeIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-4AD66122", "4AD66122", "Plugins", "ValidationIssue", "AggregateAttributesCannotBeUsedAsRowColumnOrHiddenAttribute")]
    public static ValidationIssue AggregateAttributesCannotBeUsedAsRowColumnOrHiddenAttribute()
    {
        var message = Globalization.ValidationIssue.AggregateAttributesCannotBeUsedAsRowColumnOrHiddenAttribute;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-4AD66122",
            ResourceKey = "AggregateAttributesCannotBeUsedAsRowColumnOrHiddenAttribute",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AggregateAttributesCannotBeUsedAsRowColumnOrHiddenAttribute", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-D8C534EA", "D8C534EA", "Plugins", "ValidationIssue", "AllQueryAttributesMustHaveSameTargetTable")]
    public static ValidationIssue AllQueryAttributesMustHaveSameTargetTable()
    {
        var message = Globalization.ValidationIssue.AllQueryAttributesMustHaveSameTargetTable;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-D8C534EA",
            ResourceKey = "AllQueryAttributesMustHaveSameTargetTable",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AllQueryAttributesMustHaveSameTargetTable", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-24D92D58", "24D92D58", "Plugins", "ValidationIssue", "AMaximumOf120FieldsIsAllowed")]
    public static ValidationIssue AMaximumOf120FieldsIsAllowed()
    {
        var message = Globalization.ValidationIssue.AMaximumOf120FieldsIsAllowed;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-24D92D58",
            ResourceKey = "AMaximumOf120FieldsIsAllowed",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AMaximumOf120FieldsIsAllowed", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-5F828A9C", "5F828A9C", "Plugins", "ValidationIssue", "AMinimumOfTwoCarouselCardsIsRequired")]
    public static ValidationIssue AMinimumOfTwoCarouselCardsIsRequired(object arg0)
    {
        var message = System.String.Format(Globalization.ValidationIssue.AMinimumOfTwoCarouselCardsIsRequired, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-5F828A9C",
            ResourceKey = "AMinimumOfTwoCarouselCardsIsRequired",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("AMinimumOfTwoCarouselCardsIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-54E7347C", "54E7347C", "Plugins", "ValidationIssue", "AnOptInMessageIsRequiredForTheDoubleOptInType")]
    public static ValidationIssue AnOptInMessageIsRequiredForTheDoubleOptInType()
    {
        var message = Globalization.ValidationIssue.AnOptInMessageIsRequiredForTheDoubleOptInType;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-54E7347C",
            ResourceKey = "AnOptInMessageIsRequiredForTheDoubleOptInType",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AnOptInMessageIsRequiredForTheDoubleOptInType", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-53134A56", "53134A56", "Plugins", "ValidationIssue", "APIAccessKeyMustBeNoMoreThan100CharactersInLength")]
    public static ValidationIssue APIAccessKeyMustBeNoMoreThan100CharactersInLength()
    {
        var message = Globalization.ValidationIssue.APIAccessKeyMustBeNoMoreThan100CharactersInLength;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-53134A56",
            ResourceKey = "APIAccessKeyMustBeNoMoreThan100CharactersInLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("APIAccessKeyMustBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-76838B59", "76838B59", "Plugins", "ValidationIssue", "APIAccountNameMustBeNoMoreThan100CharactersInLength")]
    public static ValidationIssue APIAccountNameMustBeNoMoreThan100CharactersInLength()
    {
        var message = Globalization.ValidationIssue.APIAccountNameMustBeNoMoreThan100CharactersInLength;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-76838B59",
            ResourceKey = "APIAccountNameMustBeNoMoreThan100CharactersInLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("APIAccountNameMustBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-91FA7615", "91FA7615", "Plugins", "ValidationIssue", "APIAccountPasswordShouldBeNoMoreThan100InLength")]
    public static ValidationIssue APIAccountPasswordShouldBeNoMoreThan100InLength()
    {
        var message = Globalization.ValidationIssue.APIAccountPasswordShouldBeNoMoreThan100InLength;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-91FA7615",
            ResourceKey = "APIAccountPasswordShouldBeNoMoreThan100InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("APIAccountPasswordShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-5285181E", "5285181E", "Plugins", "ValidationIssue", "APIAccountUsernameShouldBeNoMoreThan100InLength")]
    public static ValidationIssue APIAccountUsernameShouldBeNoMoreThan100InLength()
    {
        var message = Globalization.ValidationIssue.APIAccountUsernameShouldBeNoMoreThan100InLength;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-5285181E",
            ResourceKey = "APIAccountUsernameShouldBeNoMoreThan100InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("APIAccountUsernameShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-F7BF442E", "F7BF442E", "Plugins", "ValidationIssue", "APICallMaxRetryMustBeBetweenXAndY")]
    public static ValidationIssue APICallMaxRetryMustBeBetweenXAndY(object arg0, object arg1)
    {
        var message = System.String.Format(Globalization.ValidationIssue.APICallMaxRetryMustBeBetweenXAndY, arg0, arg1);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-F7BF442E",
            ResourceKey = "APICallMaxRetryMustBeBetweenXAndY",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("APICallMaxRetryMustBeBetweenXAndY", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-1A57B1EF", "1A57B1EF", "Plugins", "ValidationIssue", "APIMaximumReTryMustBeGreaterThanOrEqualTo")]
    public static ValidationIssue APIMaximumReTryMustBeGreaterThanOrEqualTo(object arg0)
    {
        var message = System.String.Format(Globalization.ValidationIssue.APIMaximumReTryMustBeGreaterThanOrEqualTo, arg0);
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-1A57B1EF",
            ResourceKey = "APIMaximumReTryMustBeGreaterThanOrEqualTo",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("APIMaximumReTryMustBeGreaterThanOrEqualTo", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-F6DF3BBD", "F6DF3BBD", "Plugins", "ValidationIssue", "APIResultPageSizeMustBeBetween100500")]
    public static ValidationIssue APIResultPageSizeMustBeBetween100500()
    {
        var message = Globalization.ValidationIssue.APIResultPageSizeMustBeBetween100500;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-F6DF3BBD",
            ResourceKey = "APIResultPageSizeMustBeBetween100500",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("APIResultPageSizeMustBeBetween100500", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-8F83E35E", "8F83E35E", "Plugins", "ValidationIssue", "ApiServiceUrlShouldMoreThan1000Length")]
    public static ValidationIssue ApiServiceUrlShouldMoreThan1000Length()
    {
        var message = Globalization.ValidationIssue.ApiServiceUrlShouldMoreThan1000Length;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-8F83E35E",
            ResourceKey = "ApiServiceUrlShouldMoreThan1000Length",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ApiServiceUrlShouldMoreThan1000Length", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
    
    [ValidationIssueDisplay("Plugins-ValidationIssue-96862F18", "96862F18", "Plugins", "ValidationIssue", "APITokenShouldBeNoMoreThan100InLength")]
    public static ValidationIssue APITokenShouldBeNoMoreThan100InLength()
    {
        var message = Globalization.ValidationIssue.APITokenShouldBeNoMoreThan100InLength;
        var issue = new ValidationIssue
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-96862F18",
            ResourceKey = "APITokenShouldBeNoMoreThan100InLength",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("APITokenShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }
}
