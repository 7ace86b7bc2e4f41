/*
 * Sign-in methods: native accounts, OpenID or the Microsoft option.
 */
namespace PelneRex.Shared.Security;

public enum LoginSettingsType
{
    Native,
    OpenID,
    Microsoft
}
