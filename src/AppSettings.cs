/*
 * Holds the settings as read-write properties, each backed by a private field, and gives defaults
 * in the constructor to every property except Username and Password. The six interval values form
 * three Min/Max pairs: list, next page and detail. PhoneFormat, FilterPhoneInitial and FilterUrls
 * take their defaults from Module1.SERT, each called with a string and a number.
 */
using Obsalin.Shared;

namespace Obsalin {
  public class AppSettings {
    string phoneFormat;
    string filterPhoneInitial;
    string username;
    string password;
    bool isSaveOnlyHasPhone;
    int intervalListMin;
    int intervalListMax;
    int intervalNextPageMin;
    int intervalNextPageMax;
    int intervalDetailMin;
    int intervalDetailMax;
    string filterUrls;
    public string PhoneFormat { get => phoneFormat; set => phoneFormat = value; }
    public string FilterPhoneInitial { get => filterPhoneInitial; set => filterPhoneInitial = value; }
    /// <summary>
    /// Username and Password get no value in the constructor, so both stay null until set.
    /// </summary>
    public string Username { get => username; set => username = value; }
    public string Password { get => password; set => password = value; }
    public bool IsSaveOnlyHasPhone { get => isSaveOnlyHasPhone; set => isSaveOnlyHasPhone = value; }
    public int IntervalListMin { get => intervalListMin; set => intervalListMin = value; }
    public int IntervalListMax { get => intervalListMax; set => intervalListMax = value; }
    public int IntervalNextPageMin { get => intervalNextPageMin; set => intervalNextPageMin = value; }
    public int IntervalNextPageMax { get => intervalNextPageMax; set => intervalNextPageMax = value; }
    public int IntervalDetailMin { get => intervalDetailMin; set => intervalDetailMin = value; }
    public int IntervalDetailMax { get => intervalDetailMax; set => intervalDetailMax = value; }
    public string FilterUrls { get => filterUrls; set => filterUrls = value; }
    public AppSettings() {
      PhoneFormat = Module1.SERT("ﯡ﯂ﯓﯛﯜﮒﮚﮙﮁﮆﮛ", 1261632434);
      FilterPhoneInitial = Module1.SERT("", 1144508772);
      IsSaveOnlyHasPhone = false;
      // Each pair starts at 1 and 5. No setter compares Min with Max, so a later assignment can
      // leave a Min above its Max.
      IntervalListMin = 1;
      IntervalListMax = 5;
      IntervalNextPageMin = 1;
      IntervalNextPageMax = 5;
      IntervalDetailMin = 1;
      IntervalDetailMax = 5;
      FilterUrls = Module1.SERT("", 948104762);
    }
  }
}
