/*
 * Holds one-character strings for icon glyphs, each built once from a single code point before the
 * class is first used. The fields are plain static strings, so XAML or code can reference them by
 * name.
 */
namespace MintInventory.Helpers
{
    public static class IconMapper
    {
        /// <summary>
        /// Each value is a string of length one, not an image or a name.
        /// </summary>
        public static string Apple = '\uf179'.ToString();
        public static string Note = '\uef5c'.ToString();
        public static string FillCircle = '\uf140'.ToString();
        public static string OpenFolder = '\uf115'.ToString();
        public static string Map = '\uf279'.ToString();
        public static string VerticalDots = '\uf142'.ToString();
        /// <summary>
        /// The uppercase hex digits give the same kind of value as the lowercase ones elsewhere.
        /// </summary>
        public static string Plus = '\uF067'.ToString();
        public static string CloudSync = '\uef58'.ToString();
        public static string SyncCircle = '\uf0c1'.ToString();
        public static string DownloadSync = '\uecd7'.ToString();
        public static string CircleUser = '\uf2bb'.ToString();
        public static string Customer = '\uf007'.ToString();
        public static string UserIcon = '\uf2c0'.ToString();
        public static string Proposal = '\uef43'.ToString();
        public static string Home = '\uf015'.ToString();
        public static string AddFile = '\uecac'.ToString();
        public static string Call = '\uf095'.ToString();
        public static string Location = '\uf3c5'.ToString();
        public static string Direction = '\uf3a6'.ToString();
        public static string Setting = '\uf013'.ToString();
        public static string Camera = '\uf030'.ToString();
        public static string Calender = '\uf073'.ToString();
        public static string SquareCheck = '\uf2a2'.ToString();
        public static string SquareUnCheck = '\uf170'.ToString();
        public static string CircleTick = '\uf46c'.ToString();
        public static string CircleUnTick = '\uef62'.ToString();
        public static string CircleCheck = '\uf00c'.ToString();
        public static string CircleUnCheck = '\uf111'.ToString();
        public static string Items = '\uf03a'.ToString();
        public static string Area = '\uf045'.ToString();
        public static string Info = '\uf129'.ToString();
        public static string BuildingInfo = '\uf1ad'.ToString();
        /// <summary>
        /// Shares its code point with ShowPassword, so both names produce the identical glyph.
        /// </summary>
        public static string ViewFile = '\uf06e'.ToString();
        public static string Remove = '\uf00d'.ToString();
        public static string EditInfo = '\uf044'.ToString();
        public static string PictureIcon = '\uf03e'.ToString();
        public static string LogOut = '\uf08b'.ToString();
        public static string DownArrow = '\uf078'.ToString();
        public static string UpArrow = '\uf077'.ToString();
        public static string LeftArrow = '\uf053'.ToString();
        public static string RightArrow = '\uf054'.ToString();
        public static string HidePassword = '\uf070'.ToString();
        /// <summary>
        /// Same code point as ViewFile.
        /// </summary>
        public static string ShowPassword = '\uf06e'.ToString();
        public static string Password = '\uecf5'.ToString();
        public static string Close = '\uf057'.ToString();
        public static string Copy = '\uf0c5'.ToString();
        public static string Edit = '\uf303'.ToString();
        /// <summary>
        /// Same code point as Items, so the two names are interchangeable.
        /// </summary>
        public static string ItemList = '\uf03a'.ToString();
        public static string QRCode = '\uf029'.ToString();
        public static string PlusCircle = '\uf055'.ToString();
        public static string MinusCircle = '\uf056'.ToString();
    }
}
