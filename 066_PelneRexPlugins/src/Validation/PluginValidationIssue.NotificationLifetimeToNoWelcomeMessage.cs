/*
 * Builds ValidationIssue objects for the Plugins group. Each static factory reads a localized text
 * from the ValidationIssue resource class, filling in the caller's single argument when the method
 * takes one. It then stamps the issue with a fixed validation code and with the resource key, file
 * and group the text came from, and returns it. When the resource class is set to a culture other
 * than the invariant UI culture, the same key is looked up again in the invariant culture, so the
 * issue also carries an InvariantMessage. The methods share no state beyond the static resource
 * class, each call creates a new issue, and none of them checks the value it reports.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;

namespace PelneRex.Plugins.Validation
{
	public static partial class PluginValidationIssue
	{
		/// <summary>
		/// The attribute repeats, as metadata, the values the body writes into the issue: the full
		/// code, the code's suffix, the group, the resource file name and the resource key. Both
		/// copies are plain literals, so editing one without the other leaves the attribute and the
		/// returned issue disagreeing.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-24A11688", "24A11688", "Plugins", "ValidationIssue", "NotificationLifetimeMustBeBetween1And28")]
		public static ValidationIssue NotificationLifetimeMustBeBetween1And28(object arg0)
		{
			// The resource property supplies the format string, and arg0 fills its {0}
			// placeholder. A null arg0 is written as an empty string. A resource text using a
			// placeholder index above 0 would make string.Format throw FormatException, because
			// only one argument is passed.
			var message = string.Format(ValidationIssueResources.NotificationLifetimeMustBeBetween1And28, arg0);
			// ValidationCode joins the group, the resource file name and the suffix with hyphens,
			// matching the ResourceGroupName and ResourceFileName set below. ResourceKey is the
			// same literal used for the invariant lookup further down, so the two must stay
			// spelled alike.
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-24A11688",
				ResourceKey = "NotificationLifetimeMustBeBetween1And28",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			// InvariantMessage is assigned only when the resource class is set to a culture other
			// than the invariant UI culture. Otherwise this method does not assign it, and Message
			// alone carries the text.
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				// The invariant text is fetched by its string key rather than through the typed
				// property. A misspelled key therefore makes GetString return null, and
				// string.Format then throws ArgumentNullException. arg0 is passed again so both
				// texts describe the same value: an arg0 of 30 appears in the localized message
				// and in the invariant one alike.
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NotificationLifetimeMustBeBetween1And28", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			// A fresh issue is returned on every call, so adding it to a collection or changing
			// its fields has no effect on later calls.
			return issue;
		}

		/// <summary>
		/// Built the same way as the 28 variant but under its own code and resource key. The number
		/// in the method name is not tested here; the caller decides which bound applies and what
		/// to pass as arg0.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-83FBBA7A", "83FBBA7A", "Plugins", "ValidationIssue", "NotificationLifetimeMustBeBetween1And4")]
		public static ValidationIssue NotificationLifetimeMustBeBetween1And4(object arg0)
		{
			var message = string.Format(ValidationIssueResources.NotificationLifetimeMustBeBetween1And4, arg0);
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-83FBBA7A",
				ResourceKey = "NotificationLifetimeMustBeBetween1And4",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			// Same culture test as above. A caller that switches the resource culture between two
			// calls gets an InvariantMessage on one issue and not on the other.
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NotificationLifetimeMustBeBetween1And4", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// This is the third lifetime variant. The three are not interchangeable: each maps to its
		/// own resource entry and code, so any comparison by ValidationCode treats them as
		/// different issues.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-2F1E9955", "2F1E9955", "Plugins", "ValidationIssue", "NotificationLifetimeMustBeBetween1And672")]
		public static ValidationIssue NotificationLifetimeMustBeBetween1And672(object arg0)
		{
			var message = string.Format(ValidationIssueResources.NotificationLifetimeMustBeBetween1And672, arg0);
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-2F1E9955",
				ResourceKey = "NotificationLifetimeMustBeBetween1And672",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NotificationLifetimeMustBeBetween1And672", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// Takes one format argument. The argument only feeds the message texts and is not stored
		/// on the issue itself, so a consumer cannot recover it from the returned object.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-5AC1D6AD", "5AC1D6AD", "Plugins", "ValidationIssue", "NoTipHasBeenProvided")]
		public static ValidationIssue NoTipHasBeenProvided(object arg0)
		{
			var message = string.Format(ValidationIssueResources.NoTipHasBeenProvided, arg0);
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-5AC1D6AD",
				ResourceKey = "NoTipHasBeenProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoTipHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// An argument-taking factory like the one above. Its code and key are distinct from the
		/// other title-related factories further down.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-35944319", "35944319", "Plugins", "ValidationIssue", "NoTitleForTheAttachLinkHasBeenProvided")]
		public static ValidationIssue NoTitleForTheAttachLinkHasBeenProvided(object arg0)
		{
			var message = string.Format(ValidationIssueResources.NoTitleForTheAttachLinkHasBeenProvided, arg0);
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-35944319",
				ResourceKey = "NoTitleForTheAttachLinkHasBeenProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoTitleForTheAttachLinkHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// Same shape again. The resource key and the method name are written with identical
		/// spelling and capitalization, and the key literal appears twice in the body, so a rename
		/// must touch every copy.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-FEB6EAA4", "FEB6EAA4", "Plugins", "ValidationIssue", "NoTitleForTheRSSItemSHasBeenProvided")]
		public static ValidationIssue NoTitleForTheRSSItemSHasBeenProvided(object arg0)
		{
			var message = string.Format(ValidationIssueResources.NoTitleForTheRSSItemSHasBeenProvided, arg0);
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-FEB6EAA4",
				ResourceKey = "NoTitleForTheRSSItemSHasBeenProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoTitleForTheRSSItemSHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// This is the first factory without parameters. The resource string is used as is, without
		/// string.Format, so braces in the text stay literal and no FormatException can arise from
		/// formatting.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-6C5F389F", "6C5F389F", "Plugins", "ValidationIssue", "NoTitleHasBeenConfigured")]
		public static ValidationIssue NoTitleHasBeenConfigured()
		{
			// Message is the resource value itself. Nothing is inserted into it, so every call
			// made under the same resource culture yields the same text.
			var message = ValidationIssueResources.NoTitleHasBeenConfigured;
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-6C5F389F",
				ResourceKey = "NoTitleHasBeenConfigured",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				// Without string.Format, a missing invariant entry does not throw here. GetString
				// returns null and InvariantMessage is simply set to null.
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoTitleHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// Differs from NoTitleHasBeenConfigured above by taking an argument and by using its own
		/// code and key. Picking the wrong one changes both the text and the code a caller reports.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-E3047FE2", "E3047FE2", "Plugins", "ValidationIssue", "NoTitleHasBeenProvided")]
		public static ValidationIssue NoTitleHasBeenProvided(object arg0)
		{
			var message = string.Format(ValidationIssueResources.NoTitleHasBeenProvided, arg0);
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-E3047FE2",
				ResourceKey = "NoTitleHasBeenProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoTitleHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// Parameterless, following the same steps as NoTitleHasBeenConfigured: a raw resource
		/// text, five fixed identifiers, and an optional invariant copy.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-9BBCDC0E", "9BBCDC0E", "Plugins", "ValidationIssue", "NoTooltipHasBeenConfigured")]
		public static ValidationIssue NoTooltipHasBeenConfigured()
		{
			var message = ValidationIssueResources.NoTooltipHasBeenConfigured;
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-9BBCDC0E",
				ResourceKey = "NoTooltipHasBeenConfigured",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoTooltipHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// This code suffix has seven characters. Suffixes are not padded to a fixed width, so code
		/// strings in this class differ in length, and consumers should compare them as whole
		/// strings.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-32CD4BC", "32CD4BC", "Plugins", "ValidationIssue", "NotValidRootFolderPath")]
		public static ValidationIssue NotValidRootFolderPath()
		{
			var message = ValidationIssueResources.NotValidRootFolderPath;
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-32CD4BC",
				ResourceKey = "NotValidRootFolderPath",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NotValidRootFolderPath", System.Globalization.CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// Parameterless. The attribute and the initializer repeat the same code, so both must be
		/// changed together.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-CAEFBBE1", "CAEFBBE1", "Plugins", "ValidationIssue", "NoTweetContentHasBeenConfigured")]
		public static ValidationIssue NoTweetContentHasBeenConfigured()
		{
			var message = ValidationIssueResources.NoTweetContentHasBeenConfigured;
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-CAEFBBE1",
				ResourceKey = "NoTweetContentHasBeenConfigured",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoTweetContentHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// Parameterless as well. As with every factory here, ResourceFileName and
		/// ResourceGroupName are the same two literals, tying all the issues to one resource file
		/// and one group.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-535FACD6", "535FACD6", "Plugins", "ValidationIssue", "NoTwitterAccountNameHasBeenConfigured")]
		public static ValidationIssue NoTwitterAccountNameHasBeenConfigured()
		{
			var message = ValidationIssueResources.NoTwitterAccountNameHasBeenConfigured;
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-535FACD6",
				ResourceKey = "NoTwitterAccountNameHasBeenConfigured",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoTwitterAccountNameHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// Another seven-character suffix. This factory takes arg0 and formats both the localized
		/// and the invariant text with it.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-A649E04", "A649E04", "Plugins", "ValidationIssue", "NoTwitterStatusUpdateHasBeenProvided")]
		public static ValidationIssue NoTwitterStatusUpdateHasBeenProvided(object arg0)
		{
			var message = string.Format(ValidationIssueResources.NoTwitterStatusUpdateHasBeenProvided, arg0);
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-A649E04",
				ResourceKey = "NoTwitterStatusUpdateHasBeenProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoTwitterStatusUpdateHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// Takes an argument even though most factories whose key ends in Configured take none.
		/// Callers must pass arg0 here, and an unused placeholder-free resource text would simply
		/// ignore it.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-AC310B10", "AC310B10", "Plugins", "ValidationIssue", "NoURLHasBeenConfigured")]
		public static ValidationIssue NoURLHasBeenConfigured(object arg0)
		{
			var message = string.Format(ValidationIssueResources.NoURLHasBeenConfigured, arg0);
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-AC310B10",
				ResourceKey = "NoURLHasBeenConfigured",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoURLHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// Parameterless. Its code and key are separate from NoURLHasBeenConfigured above, so the
		/// two are reported as different issues.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-F2FBD202", "F2FBD202", "Plugins", "ValidationIssue", "NoURLParametersHaveBeenConfigured")]
		public static ValidationIssue NoURLParametersHaveBeenConfigured()
		{
			var message = ValidationIssueResources.NoURLParametersHaveBeenConfigured;
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-F2FBD202",
				ResourceKey = "NoURLParametersHaveBeenConfigured",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoURLParametersHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// This is the first of three username factories, each with its own code and resource key.
		/// They cannot be swapped without changing what a consumer sees in ValidationCode.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-10080B21", "10080B21", "Plugins", "ValidationIssue", "NoUsernameHasBeenConfigured")]
		public static ValidationIssue NoUsernameHasBeenConfigured()
		{
			var message = ValidationIssueResources.NoUsernameHasBeenConfigured;
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-10080B21",
				ResourceKey = "NoUsernameHasBeenConfigured",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoUsernameHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// The second username factory. It is parameterless, like the first, but it uses a
		/// different resource entry and code.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-11CA3ACE", "11CA3ACE", "Plugins", "ValidationIssue", "NoUsernameHasBeenProvided")]
		public static ValidationIssue NoUsernameHasBeenProvided()
		{
			var message = ValidationIssueResources.NoUsernameHasBeenProvided;
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-11CA3ACE",
				ResourceKey = "NoUsernameHasBeenProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoUsernameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// The third username factory, again parameterless and with its own entry and code. The
		/// similar names do not make these three issues one issue.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-38D3EA82", "38D3EA82", "Plugins", "ValidationIssue", "NoUsernameProvided")]
		public static ValidationIssue NoUsernameProvided()
		{
			var message = ValidationIssueResources.NoUsernameProvided;
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-38D3EA82",
				ResourceKey = "NoUsernameProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoUsernameProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// Formats arg0 into the resource text. As in every formatting factory here, the same
		/// argument is formatted into both Message and InvariantMessage.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-1B5E003F", "1B5E003F", "Plugins", "ValidationIssue", "NoVideoLoaded")]
		public static ValidationIssue NoVideoLoaded(object arg0)
		{
			var message = string.Format(ValidationIssueResources.NoVideoLoaded, arg0);
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-1B5E003F",
				ResourceKey = "NoVideoLoaded",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoVideoLoaded", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// Carousel-card variant of the video-name issue. It has its own code and key, distinct
		/// from NoVideoNameHasBeenProvided below.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-416389E9", "416389E9", "Plugins", "ValidationIssue", "NoVideoNameForCarouselCardHasBeenProvided")]
		public static ValidationIssue NoVideoNameForCarouselCardHasBeenProvided(object arg0)
		{
			// arg0 is boxed as object, so a value type passed in is formatted with the current
			// culture's default formatting when it fills the placeholder.
			var message = string.Format(ValidationIssueResources.NoVideoNameForCarouselCardHasBeenProvided, arg0);
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-416389E9",
				ResourceKey = "NoVideoNameForCarouselCardHasBeenProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoVideoNameForCarouselCardHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// The general video-name factory. It takes one argument and follows the same lookup order
		/// as the carousel variant above.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-A6357E5C", "A6357E5C", "Plugins", "ValidationIssue", "NoVideoNameHasBeenProvided")]
		public static ValidationIssue NoVideoNameHasBeenProvided(object arg0)
		{
			var message = string.Format(ValidationIssueResources.NoVideoNameHasBeenProvided, arg0);
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-A6357E5C",
				ResourceKey = "NoVideoNameHasBeenProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoVideoNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// Takes one argument. Its code and key stand apart from NoVideoLoaded, although both
		/// factories build their issues the same way.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-C41F0A21", "C41F0A21", "Plugins", "ValidationIssue", "NoVideoSelected")]
		public static ValidationIssue NoVideoSelected(object arg0)
		{
			var message = string.Format(ValidationIssueResources.NoVideoSelected, arg0);
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-C41F0A21",
				ResourceKey = "NoVideoSelected",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoVideoSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// Another seven-character suffix. This carousel-card factory formats arg0 into both of its
		/// texts.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-E8D66D5", "E8D66D5", "Plugins", "ValidationIssue", "NoVideoURLForCarouselCardHasBeenProvided")]
		public static ValidationIssue NoVideoURLForCarouselCardHasBeenProvided(object arg0)
		{
			var message = string.Format(ValidationIssueResources.NoVideoURLForCarouselCardHasBeenProvided, arg0);
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-E8D66D5",
				ResourceKey = "NoVideoURLForCarouselCardHasBeenProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("NoVideoURLForCarouselCardHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// Parameterless. The raw resource text becomes Message, and the invariant copy is a plain
		/// GetString result that is null if the key is missing.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-F7A985A7", "F7A985A7", "Plugins", "ValidationIssue", "NoWebAPIURLHasBeenProvided")]
		public static ValidationIssue NoWebAPIURLHasBeenProvided()
		{
			var message = ValidationIssueResources.NoWebAPIURLHasBeenProvided;
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-F7A985A7",
				ResourceKey = "NoWebAPIURLHasBeenProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoWebAPIURLHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// Built the same way as the factory above, with its own code and key. Both are independent
		/// of the website URL factory that follows.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-67361816", "67361816", "Plugins", "ValidationIssue", "NoWebServiceURLHasBeenProvided")]
		public static ValidationIssue NoWebServiceURLHasBeenProvided()
		{
			var message = ValidationIssueResources.NoWebServiceURLHasBeenProvided;
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-67361816",
				ResourceKey = "NoWebServiceURLHasBeenProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoWebServiceURLHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// Parameterless, with its own code and key. It follows the same culture-dependent lookup
		/// of InvariantMessage as every other factory in this class.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-CFDEAA28", "CFDEAA28", "Plugins", "ValidationIssue", "NoWebsiteURLHasBeenProvided")]
		public static ValidationIssue NoWebsiteURLHasBeenProvided()
		{
			var message = ValidationIssueResources.NoWebsiteURLHasBeenProvided;
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-CFDEAA28",
				ResourceKey = "NoWebsiteURLHasBeenProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoWebsiteURLHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// The last factory in this part of the class. It is parameterless and keeps the same
		/// steps: raw resource text, the five identifiers, then the invariant text only under a
		/// non-invariant culture.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-2F965AA5", "2F965AA5", "Plugins", "ValidationIssue", "NoWelcomeMessageHasBeenProvided")]
		public static ValidationIssue NoWelcomeMessageHasBeenProvided()
		{
			var message = ValidationIssueResources.NoWelcomeMessageHasBeenProvided;
			var issue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-2F965AA5",
				ResourceKey = "NoWelcomeMessageHasBeenProvided",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins",
			};
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				// The key literal here must match the attribute's last argument and the
				// ResourceKey set above, otherwise the invariant lookup reads a different entry or
				// none at all.
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("NoWelcomeMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
			}
			return issue;
		}
	}
}
