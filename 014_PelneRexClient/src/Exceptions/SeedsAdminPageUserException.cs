/*
 * Defines a UserException subtype whose instances carry a message together with an exception code
 * and resource lookup fields. All three constructors set the same defaults. The two WithMessage
 * factories build an instance from caller-supplied text, pass it through AddMetadata and return
 * that result, so callers get an object ready to throw.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public class SeedsAdminPageUserException : UserException
    {
		/// <summary>
		/// The same four default values are written out in every constructor; a change to one must
		/// be repeated in the other two, or instances built through different constructors will
		/// disagree.
		/// </summary>
		public SeedsAdminPageUserException() : base()
        {
            this.ResourceFileName = "SeedsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-SeedsAdminPage-0000000";
        }
		public SeedsAdminPageUserException(String message) : base(message)
        {
            this.ResourceFileName = "SeedsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-SeedsAdminPage-0000000";
        }
		public SeedsAdminPageUserException(String message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "SeedsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-SeedsAdminPage-0000000";
        }

		[global::PelneRex.Shared.ExceptionDisplay("Client-SeedsAdminPage-0000000", "0000000", "Client", "SeedsAdminPage", "WithMessage", "SeedsAdminPageUserException")]
		public static SeedsAdminPageUserException WithMessage(string message)
        {
            return new SeedsAdminPageUserException(message)
                .AddMetadata();
        }
        
        public static SeedsAdminPageUserException WithMessage(string message, Exception exception)
        {
            return new SeedsAdminPageUserException(message, exception)
                .AddMetadata();
        }
    }
}
