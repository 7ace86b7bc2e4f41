/*
 * Builds an AWS Signature Version 4 presigned URL for the "kafka-cluster:Connect" action. It
 * returns that URL base64-encoded together with its expiry, for use as an OAuth bearer token. The
 * public method reads the keys and the optional session token from the supplied provider, then
 * builds the canonical query string, the canonical request and the string-to-sign. It signs the
 * result with a key derived through a chain of HMAC-SHA256 steps. The static helpers depend only
 * on their arguments, so no state is kept between calls.
 */
using Amazon;
using Amazon.Runtime;
using Confluent.Kafka;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace PelneRex.Resonance.KafkaQueueAccess;

internal class AwsMskAuthTokenGenerator
{
    private static readonly string SCHEME = "https://";
    private static readonly string HOSTED_ZONE = "kafka-preprod";
    private static readonly string ACTION_KEY = "action";
    private static readonly string ACTION = "kafka-cluster:Connect";
    private static readonly string X_AMZ_ALGORITHM_KEY = "X-Amz-Algorithm";
    private static readonly string X_AMZ_ALGORITHM = "AWS4-HMAC-SHA256";
    private static readonly string SERVICE_SCOPE = "/kafka-cluster/aws4_request";
    /// <summary>
    /// Appended verbatim after X-Amz-Date, so the session token value always ends the query string;
    /// its 900-second lifetime matches the expiry computed in the token method.
    /// </summary>
    private static readonly string REMAINING_QUERY_PARAMS = "&X-Amz-SignedHeaders=host&X-Amz-Expires=900&X-Amz-Security-Token=";

    private static readonly string HTTP_METHOD = "GET";
    private static readonly string URL_ENCODING_SCHEMA = "utf-8";
    private static readonly string HASHING_ALGORITHM = "HmacSHA256";
    private static readonly string EMPTY_STRING = "";
    private static readonly string CANONICAL_URI = "/";
    private static readonly string SIGNATURE_KEY = "X-Amz-Signature";
    private static readonly string USER_AGENT_KEY = "User-Agent";
    private static readonly string USER_AGENT = $"kafka.NET/{SignerVersion.CurrentVersion}/Windows/AwsMskIamSigner";
    /// <summary>
    /// Hex SHA-256 of an empty payload, used as the body hash line of the canonical request because
    /// the signed GET has no body.
    /// </summary>
    private static readonly string EMPTY_BODY_DIGEST = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(""))).ToLower();

    public async Task<(string, long)> GenerateAuthTokenFromCredentialsProviderAsync(Func<AWSCredentials> credentialsProvider, RegionEndpoint region)
    {
        DateTimeOffset now = DateTimeOffset.UtcNow;

        var credentials = credentialsProvider();
        var accessKey = credentials.GetCredentials().AccessKey;
        var secretKey = credentials.GetCredentials().SecretKey;
        var sessionToken = credentials.GetCredentials().Token;

        // The expiry is the signing instant plus 900 seconds in Unix milliseconds; for example
        // 1,000,000 ms becomes 1,900,000 ms.
        string expiryTime = now.AddSeconds(900).ToUnixTimeMilliseconds().ToString();
        // The same string is hashed into the canonical request and placed in the final URL, so
        // both stay in step; a null session token gives an empty value rather than dropping the
        // parameter.
        string canonicalQueryString = $"{ACTION_KEY}={Uri.EscapeDataString(ACTION)}" +
                                       $"&{X_AMZ_ALGORITHM_KEY}={X_AMZ_ALGORITHM}" +
                                       $"&X-Amz-Credential={Uri.EscapeDataString($"{accessKey}/{GetDateStamp(now)}/{region.SystemName}{SERVICE_SCOPE}")}" +
                                       $"&X-Amz-Date={now.ToString("yyyyMMddTHHmmssZ")}" +
                                       $"{REMAINING_QUERY_PARAMS}{Uri.EscapeDataString(sessionToken ?? "")}";
        string canonicalHeaders = $"host:{HOSTED_ZONE}.{region.SystemName}.amazonaws.com\n";
        // The lines are method, path, query, headers and signed header list, with a blank line
        // between the last two from the header's trailing newline, and the empty-body digest.
        string canonicalRequest = $"{HTTP_METHOD}\n{CANONICAL_URI}\n{canonicalQueryString}\n{canonicalHeaders}\nhost\n{EMPTY_BODY_DIGEST}";
        string stringToSign = $"{X_AMZ_ALGORITHM}\n{now.ToString("yyyyMMddTHHmmssZ")}\n" +
                               $"{GetDateStamp(now)}/{region.SystemName}{SERVICE_SCOPE}\n" +
                               $"{Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(canonicalRequest))).ToLower()}";
        // The key uses the date stamp of the same instant as X-Amz-Date, so the two always agree.
        byte[] signingKey = GetSigningKey(secretKey, now, region.SystemName, "kafka-cluster");
        string signature = GetSignature(signingKey, stringToSign);

        string signedUrl = $"{SCHEME}{HOSTED_ZONE}.{region.SystemName}.amazonaws.com/?{canonicalQueryString}&{SIGNATURE_KEY}={signature}";

        // Standard base64 over the URL's UTF-8 bytes, not the URL-safe alphabet.
        return await Task.FromResult((ToBase64(signedUrl), long.Parse(expiryTime)));
    }

    private static string GetDateStamp(DateTimeOffset now)
    {
        return now.ToString("yyyyMMdd");
    }

    private static byte[] GetSigningKey(string secretKey, DateTimeOffset now, string region, string service)
    {
        // Each HMAC-SHA256 is keyed with the previous output: "AWS4" plus secret over the date
        // stamp, then region, then service, then "aws4_request".
        byte[] dateKey = DoFinal($"AWS4{secretKey}", now.ToString("yyyyMMdd"));
        byte[] dateRegionKey = DoFinal(dateKey, region);
        byte[] dateRegionServiceKey = DoFinal(dateRegionKey, service);

        return DoFinal(dateRegionServiceKey, "aws4_request");
    }

    private static string GetSignature(byte[] signingKey, string stringToSign)
    {
        byte[] finalStep = DoFinal(signingKey, stringToSign);

        return Convert.ToHexString(finalStep).ToLower();
    }

    private static byte[] DoFinal(string key, string data)
    {
        return DoFinal(Encoding.UTF8.GetBytes(key), data);
    }

    private static byte[] DoFinal(byte[] key, string data)
    {
        HMACSHA256 hmac = new HMACSHA256(key);

        return hmac.ComputeHash(Encoding.UTF8.GetBytes(data));
    }

    public static string ToBase64(string input)
    {
        byte[] byteArray = Encoding.UTF8.GetBytes(input);
        return Convert.ToBase64String(byteArray);
    }
}
