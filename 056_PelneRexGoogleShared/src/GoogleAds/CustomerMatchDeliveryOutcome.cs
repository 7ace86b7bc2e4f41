/*
 * Classifies a Customer Match delivery as succeeded, partly uploaded or nothing uploaded, and
 * builds the failure messages that are logged for each case. The last error is appended only when
 * it has visible text.
 */
using System;

namespace PelneRex.Google.Shared.GoogleAds
{
    /// <summary>
    /// Turns what a Customer Match upload achieved into the message that is logged.
    /// </summary>
    public static class CustomerMatchDeliveryOutcome
    {
        /// <summary>
        /// Only the exhausted flag decides success. The upload count then separates a partial
        /// failure from one where nothing was submitted.
        /// </summary>
        public static CustomerMatchDeliveryResult Determine(bool retriesExhausted, int uploadedCount)
        {
            if (!retriesExhausted)
            {
                return CustomerMatchDeliveryResult.Succeeded;
            }

            return uploadedCount > 0
                ? CustomerMatchDeliveryResult.PartiallyUploaded
                : CustomerMatchDeliveryResult.NothingUploaded;
        }

        public static string BuildAudienceListFailureMessage(string audienceListName, int attempts, string? lastError)
        {
            return $"Failed to create the Google Ads audience list '{audienceListName}' after {attempts} {AttemptWord(attempts)}. " +
                "No customer match data will be uploaded." +
                FormatLastError(lastError);
        }

        public static string BuildUploadFailureMessage(
            CustomerMatchDeliveryResult result,
            int uploadedCount,
            int unsentCount,
            int attempts,
            string? lastError)
        {
            // The total is uploaded plus unsent, with a negative unsent count treated as zero, so
            // 800 uploaded and 200 unsent reads "800 of 1000 … the other 200". Any result other
            // than PartiallyUploaded gets the nothing-uploaded wording.
            var message = result == CustomerMatchDeliveryResult.PartiallyUploaded
                ? $"Uploading customer match data to Google Ads did not complete after {attempts} {AttemptWord(attempts)}. " +
                  $"{uploadedCount} of {uploadedCount + Math.Max(0, unsentCount)} contacts were submitted to Google Ads; " +
                  $"the other {Math.Max(0, unsentCount)} were not."
                : $"Uploading customer match data to Google Ads failed after {attempts} {AttemptWord(attempts)}. " +
                  "No contacts were uploaded.";

            return message + FormatLastError(lastError);
        }

        public static string BuildUploadNotAttemptedMessage(string? lastError)
        {
            return "Customer match data was not uploaded to Google Ads, because the audience list could not be created. " +
                "No contacts were uploaded." +
                FormatLastError(lastError);
        }

        private static string FormatLastError(string? lastError)
        {
            // Returns an empty string for null or whitespace. Otherwise the text starts with a
            // space so it can follow a sentence directly.
            return string.IsNullOrWhiteSpace(lastError) ? string.Empty : $" Last error reported by Google Ads: {lastError}";
        }

        private static string AttemptWord(int attempts)
        {
            // Only exactly one uses the singular, so zero reads "0 attempts".
            return attempts == 1 ? "attempt" : "attempts";
        }
    }
}
