/*
 * Holds fixed strings and limits for the Marketing Cloud channel: a social-like HTML snippet
 * template, a received-message size cap and the default service endpoint.
 */
#nullable disable
using System.ComponentModel;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget;

[Localizable(false)]
public static class ExactTargetConstants
{
    /// <summary>
    /// Composite format string with placeholders {0} to {7}; doubled braces come out of
    /// string.Format as single literal braces, so the embedded JSON stays well-formed after
    /// formatting.
    /// </summary>
    public const string FacebookLikeHTMLTag = "<div id=\"CONTAINER_FB{0}\"><!-- %%[ IF _MessageContext == \"Social\" THEN ]%% --><!--__FBDIV_FB{0}__--><!-- %%[ ELSE ]%% --><a title=\"{7}\" href=\"%%=GetSocialPublishURL('14','FB{0}')=%%\" id=\"FB{0}\" alias=\"Publish Like to Facebook\" fb=\"true\">{6}</a><!-- %%[ ENDIF ]%% -->  <!-- {{\"id\":\"FB{0}\",\"type\":\"facebooklike\",\"contentslot\":\"{4}\",\"templates\":{{\"ogtags\":[{{\"property\":\"og:title\",\"content\":\"{1}\"}},{{\"property\":\"og:description\",\"content\":\"{2}\"}},{{\"property\":\"og:site_name\",\"content\":\"pages.s4.exacttarget.com\"}},{{\"property\":\"og:image\",\"content\":\"{3}\"}},{{\"property\":\"fb:app_id\",\"content\":\"{5}\"}},{{\"property\":\"og:type\",\"content\":\"article\"}}],\"fblike\":{{\"send\":false,\"layout\":\"standard\",\"show_faces\":true,\"width\":450,\"action\":\"like\",\"font\":\"arial\",\"colorscheme\":\"light\",\"ref\":\"\"}}}}}} --></div>";

    /// <summary>
    /// The value stays below int.MaxValue, as an int constant requires.
    /// </summary>
    public const int HttpsTransportMaxReceivedMessageSize = 655360000;

    public const string ServiceAddress = "https://webservice.s4.exacttarget.com/Service.asmx";
}
