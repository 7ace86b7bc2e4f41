using Google.Apis.Auth.OAuth2;
using Npgsql;
using PelneRex.Shared;
using System.Collections.Concurrent;

namespace PelneRex.Shared.DataModels;

/// <summary>
/// Supplies short-lived Cloud SQL IAM access tokens for workload-identity (keyless) authentication
/// to Google Cloud SQL for PostgreSQL via Npgsql's periodic password provider, per
/// https://cloud.google.com/sql/docs/postgres/iam-connect-workload-and-serverless.
/// </summary>
/// <remarks>
/// Dual-mode by design: when the connection string has no Password (i.e. KeylessAuth was stamped
/// as true), callers route through this helper and authenticate with an ADC-minted OAuth access
/// token. When a Password is present, existing path is used and this helper is never invoked.
/// </remarks>
public static class CloudSqlAuthHelper
{
  /// <summary>
  /// The OAuth scope Cloud SQL requires on the access token presented during the PostgreSQL password exchange.
  /// Applied by GoogleCredential.CreateScoped at token-acquisition time.
  /// </summary>
  private const string CloudSqlLoginScope = "https://www.googleapis.com/auth/sqlservice.login";

  /// <summary>
  /// Refresh the cached access token before ~1 hour of Google's 3600-second lifetime to
  /// avoid connecting with an expired token. Passed as the NpgsqlDataSourceBuilder
  /// SuccessRefreshInterval; the failure interval is a shorter retry back-off.
  /// </summary>
  private static readonly TimeSpan TokenSuccessRefreshInterval = TimeSpan.FromMinutes(55);
  private static readonly TimeSpan TokenFailureRefreshInterval = TimeSpan.FromSeconds(30);

  /// <summary>
  /// A shared NpgsqlDataSource per connection string. Periodic password provider data sources
  /// must NOT be disposed per end-of-request (call sites use `using`); sharing a data source
  /// also avoids a new credential round trip + pool per request.
  /// </summary>
  private static readonly ConcurrentDictionary<string, NpgsqlDataSource> DataSources = new();


  /// <summary>
  /// One data source is cached per exact connection string; strings differing only in spacing or
  /// order get separate pools.
  /// </summary>
  public static NpgsqlDataSource GetOrCreateDataSource(string connectionString)
  {
    // GetOrAdd may run the factory more than once under contention, but only one result is stored.
    return DataSources.GetOrAdd(connectionString, cs =>
    {
      // Apply standard libpq connection-string defaults before BUILDING the data source.
      // The data-source builder (unlike plain NpgsqlConnection) does not apply them on its own:
      // leaving Keepalive=0 lets an Aiven idle proxy drop an idle TCP connection without the driver
      // noticing -- causing spurious SocketException(Broken pipe) when a pooled connection is reused.
      var builder = new NpgsqlDataSourceBuilder(NpgsqlConnectionStringDefaults.Apply(cs));
      // The provider supplies the token as the password; a failed fetch is retried every 30
      // seconds, a success is reused for 55 minutes.
      builder.UsePeriodicPasswordProvider(
        (_, ct) => GetAccessTokenAsync(ct),
        TokenSuccessRefreshInterval,
        TokenFailureRefreshInterval);
      return builder.Build();
    });
  }


  /// <summary>
  /// Acquires a Google Application Default Credentials access token scoped to Cloud SQL login.
  /// </summary>
  private static async ValueTask<string> GetAccessTokenAsync(CancellationToken cancellationToken)
  {
    // Read once into a local so a concurrent reset cannot null it between the check and the call.
    var tokenProvider = TokenProviderOverride;
    if (tokenProvider is not null)
    {
      return await tokenProvider(cancellationToken).ConfigureAwait(false);
    }

    try
    {
      var credential = await GoogleCredential.GetApplicationDefaultAsync(cancellationToken)
        .ConfigureAwait(false);

      // Only credentials that need a scope get the Cloud SQL login scope; others are used as
      // returned.
      if (credential.IsCreateScopedRequired)
      {
        credential = credential.CreateScoped(CloudSqlLoginScope);
      }

      return await credential.UnderlyingCredential
        .GetAccessTokenForRequestAsync(cancellationToken: cancellationToken)
        .ConfigureAwait(false);
    }
    catch (Exception ex)
    {
      LoggerHelper.LogException(
        "Failed to acquire a Google Application Default Credentials access token for Cloud SQL "
        + "workload-identity authentication (scope 'https://www.googleapis.com/auth/sqlservice.login'). "
        + "Check the pod's GKE Workload Identity binding and the bound service account's Cloud SQL IAM roles.",
        ex);
      // Rethrown so the provider's failure interval drives the retry.
      throw;
    }
  }

  /// <summary>
  /// Test seam: lets unit tests exercise GetAccessTokenAsync without real Google ADC /
  /// GKE Workload Identity. When non-null, GetAccessTokenAsync uses this provider instead
  /// of Google.Apis.Auth.GoogleCredential.GetApplicationDefaultAsync.
  /// </summary>
  internal static Func<CancellationToken, ValueTask<string>>? TokenProviderOverride
  {
    get;
    set;
  }
}
