/*
 * Maps fixed icon names to WPF pack URIs of images in the PelneRex.Client assembly. GetImageSource
 * looks in Icons first, then in SystemIcons, and falls back to DefaultImageSource when neither has
 * the name. Names are compared with ordinal, case-sensitive string equality, so "sale" does not
 * match "Sale". The static constructor fills Icons before any static member is first used.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework
{
	/// <summary>
	/// Tells design tools that the string values here are not to be localized.
	/// </summary>
	[Localizable(false)]
	public class ClientIcons
	{
		/// <summary>
		/// A public, non-readonly static field that callers may reassign. It is returned only when
		/// no entry matches the name.
		/// </summary>
		public static string DefaultImageSource = @"pack://application:,,,/PelneRex.Client;component/images/document_64.png";

		/// <summary>
		/// Kept apart from Icons, so "Not Set" resolves without appearing among the selectable
		/// icons. It points at the same image as the default.
		/// </summary>
		static List<ClientIcon> SystemIcons { get; set; } = new List<ClientIcon>
		{
			new ClientIcon { Name = "Not Set", ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/document_64.png" }
		};

		/// <summary>
		/// Sixteen entries. The seven "Slice" names map to criterion1 through criterion7 under
		/// selectionrules.
		/// </summary>
		static ClientIcons()
		{
			Icons = new List<ClientIcon>
			{
				 // NOTE: None of these icon names are translatable. They must be consistent between installations of Interaction.
				 new ClientIcon
				 {
					 Name = "Account",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/invoice_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Customer",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/administrator_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Family",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/group_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Household",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/home_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Individual",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/user_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Offer",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/mail_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Product",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/product_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Sale",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/credit_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Table",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/table_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Orange Slice",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/selectionrules/criterion1_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Pink Slice",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/selectionrules/criterion2_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Marine Slice",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/selectionrules/criterion3_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Green Slice",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/selectionrules/criterion4_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Aqua Slice",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/selectionrules/criterion5_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Blue Slice",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/selectionrules/criterion6_64.png"
				 },

				 new ClientIcon
				 {
					 Name = "Yellow Slice",
					 ImageSource = @"pack://application:,,,/PelneRex.Client;component/images/selectionrules/criterion7_64.png"
				 },
			};
		}

		/// <summary>
		/// The list itself is mutable. Only the reference is protected by the private setter.
		/// </summary>
		public static List<ClientIcon> Icons { get; private set; }

		/// <summary>
		/// Examples: "Sale" returns credit_64.png. "Not Set" misses Icons, is found in SystemIcons,
		/// and returns document_64.png. "Unknown" matches nothing and returns DefaultImageSource.
		/// When names repeat, FirstOrDefault takes the first match.
		/// </summary>
		public static string GetImageSource(string iconName)
		{
			var icon =
				Icons.Where(icon => icon.Name == iconName)
					 .FirstOrDefault();

			if (icon == null)
			{
				icon =
					SystemIcons.Where(icon => icon.Name == iconName)
						.FirstOrDefault();
			}

			// A matched icon whose ImageSource is null returns null, not the default.
			if (icon != null)
				return icon.ImageSource;

			return DefaultImageSource;
		}
	}

	/// <summary>
	/// A name paired with an image URI; the lookup in ClientIcons compares Name.
	/// </summary>
	public class ClientIcon
	{
		public string? Name { get; set; }

		public string? ImageSource { get; set; }
	}
}
