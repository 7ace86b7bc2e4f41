/*
 * Holds the state of one named token limiter: how many tokens are left, and when it was last
 * checked and next resets.
 */
using System;

namespace PelneRex.Shared.DataModels.Client
{
	public class ApiCallRateLimiter
	{
		public string Name { get; set; }

		public long AvailableTokens { get; set; }

		public DateTime LastCheckUtcTimestamp { get; set; }

		public DateTime NextResetUtcTimestamp { get; set; }
	}
}
