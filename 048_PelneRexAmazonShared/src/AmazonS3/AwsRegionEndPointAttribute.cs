/*
 * Attribute that tags fields only, carrying an integer SortPosition.
 */
namespace PelneRex.Amazon.Shared.AmazonS3;

[AttributeUsage(AttributeTargets.Field)]
public class AwsRegionEndPointAttribute : Attribute
{
    public int SortPosition { get; set; }
}
