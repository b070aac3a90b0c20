/*
 * Holds a fixed set of info blocks, each created once as a static field. Each block's constructor
 * adds it to a shared list, and Find searches that list by id. Because the blocks register
 * themselves, a block exists for Find only through its field. The list must be initialized before
 * any of these fields.
 */
using System.Collections.Generic;
using System.Linq;

namespace LS.Models.InfoBlocks
{
    /// <summary>A fixed block of information that InfoBlock.aspx shows: a title and a sentence.</summary>
    public class StaticInfoBlock
    {
        public int InfoBlockId { get; }
        public string Title { get; }
        public string Text { get; }

        /// <summary>
        /// The constructor is private, so the fields below are the only blocks there are.
        /// </summary>
        private StaticInfoBlock(int id, string title, string text)
        {
            InfoBlockId = id;
            Title = title;
            Text = text;
            All.Add(this);
        }

        /// <summary>
        /// This must stay above the block fields. Static initializers run in textual order, and a
        /// block created before this list exists would call Add on null.
        /// </summary>
        private static readonly List<StaticInfoBlock> All = new List<StaticInfoBlock>();

        /// <summary>
        /// Returns the first block with that id, or null. Find(21) gives IpLocations and Find(3)
        /// gives null, and a repeated id would leave the later block unreachable.
        /// </summary>
        public static StaticInfoBlock Find(int id) => All.FirstOrDefault(block => block.InfoBlockId == id);

        public static readonly StaticInfoBlock EscapeCharacters = new StaticInfoBlock(1, "Escape characters",
            "In an action path, put a value between curly brackets to have it replaced by the asset's field of that name.");

        /// <summary>
        /// Ids need not be ordered or contiguous: 21 comes before 2301, and 19 is declared last.
        /// </summary>
        public static readonly StaticInfoBlock IpLocations = new StaticInfoBlock(21, "IP address range locations",
            "A package is copied from the share of the IP address range location that the target asset is in; assets outside every range use the default package share.");
        public static readonly StaticInfoBlock IntegratedAuthenticationIisExpress = new StaticInfoBlock(2301, "Integrated authentication in IIS Express",
            "The IIS Express service logs users on with their Windows account; a browser outside the domain asks for a Windows username and password.");

        public static readonly StaticInfoBlock IntegratedAuthenticationIis = new StaticInfoBlock(2302, "Integrated authentication in IIS",
            "Turn on Windows authentication and turn off anonymous authentication for the website in IIS to log users on with their Windows account.");

        public static readonly StaticInfoBlock MultiFactorAuthentication = new StaticInfoBlock(2303, "Multi-factor authentication",
            "Put the website behind a proxy or identity provider that asks for a second factor to require one at logon.");

        public static readonly StaticInfoBlock AllowBuiltInAdmin = new StaticInfoBlock(2304, "Built-in admin",
            "While this is on, a user who is not logged on with a Windows account is the built-in admin and has every permission.");

        public static readonly StaticInfoBlock ConfigureIisExpress = new StaticInfoBlock(2305, "Website protocol in IIS Express",
            "Set the protocol and port of the website in the IIS Express service's configuration file and restart the service.");

        public static readonly StaticInfoBlock ConfigureIis = new StaticInfoBlock(2306, "Website protocol in IIS",
            "Add an https binding with a certificate to the website in IIS to serve it over https.");

        public static readonly StaticInfoBlock MoreSecureIisExpress = new StaticInfoBlock(2307, "Force https",
            "When https is configured, requests over http are sent on to https.");

        public static readonly StaticInfoBlock ResetWebUserRoles = new StaticInfoBlock(2308, "Reset user roles",
            "To reset the user roles, remove the roles from the users and groups below and turn on the built-in admin.");

        public static readonly StaticInfoBlock RestrictWebsiteAccess = new StaticInfoBlock(2309, "Website access",
            "Only the groups listed below may open the website; with no group listed, everyone may.");

        public static readonly StaticInfoBlock CustomImages = new StaticInfoBlock(2310, "Custom images",
            "Put the images of the login page in the customdata folder of the website and fill in their file names below.");

        public static readonly StaticInfoBlock LoginPopupMessage = new StaticInfoBlock(2311, "Login popup message",
            "Put an .html or .aspx file in the customdata folder of the website to show it to each user who enters the website.");
        /// <summary>
        /// Declared last, so it is the last one added to the list.
        /// </summary>
        public static readonly StaticInfoBlock OtAssets = new StaticInfoBlock(19, "OT assets",
            "Link this installation with the cloud to have operational technology assets, such as industrial controllers, recognized and mapped to their asset types.");
    }
}
