/*
 * The captions of the settings dialog, one instance a program through BaseConfig<CT>.Current.
 */
using Sunny.UI;

namespace Obsalin
{
    /// <summary>
    /// Each property holds the English caption that the dialog shows. Because BaseConfig keeps one
    /// instance per program, changing a property and then calling TranslateForm on a registered
    /// form relabels that form.
    /// </summary>
    public class CT : BaseConfig<CT>
    {
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only records that have a phone";
        public string Interval { get; set; } = "Interval";
        public string GetDetail { get; set; } = "Get detail";
        public string NextPage { get; set; } = "Next page";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs, comma separated";
        public string ResetDefault { get; set; } = "Reset default";
        /// <summary>
        /// The test expects this caption at the end of FilterPhoneInitialInfo, after the formatted
        /// phone prefixes.
        /// </summary>
        public string PhoneInitial { get; set; } = "Phone initial";
    }
}
