/*
 * Key names for stored values; nameof makes each value equal its own identifier, so LoginToken is
 * "LoginToken".
 */
namespace MintInventory
{
    public static class Constants
    {
        public const string IsAuthenticated = nameof(IsAuthenticated);
        public const string LoginToken = nameof(LoginToken);
        public const string Username = nameof(Username);
        public const string UserID = nameof(UserID);
    }
}
