/*
 * Agency and user settings that the request factories copy into XML headers and agency blocks; all
 * are strings except the isAccredited and deepLink flags.
 */
namespace Dorvarex.Entity
{
    public class Profile
{
    /// <summary>
    /// Sent as idAgency by the IRO and ISHO builders and as agencyCode by the ListProfile builder.
    /// </summary>
    public string agencyCode { get; set; }
    /// <summary>
    /// Becomes travelAgentCode in the IRO and ISHO agency blocks.
    /// </summary>
    public string SignIN { get; set; }
    public string iataCode { get; set; }
    public string CountryCode { get; set; }
    public string CountryName { get; set; }
    public string AgencyName { get; set; }
    public string AgencyAddress { get; set; }
    public string AgencyZipCode { get; set; }
    public string AgencyCity { get; set; }
    public string AgencyCityCode { get; set; }
    public string LanguageCode { get; set; }
    public string LanguageName { get; set; }
    /// <summary>
    /// The factories send this LanguageCodeUsed value as language, not LanguageCode.
    /// </summary>
    public string LanguageCodeUsed { get; set; }
    public string LanguageNameUsed { get; set; }
    /// <summary>
    /// CurrencyCode, not CurrencyUsed, supplies the ISHO currency element and the currency
    /// attributes on amounts.
    /// </summary>
    public string CurrencyCode { get; set; }
    public string CurrencyName { get; set; }
    public string CurrencyUsed { get; set; }
    public string EmailAddress { get; set; }
    public string Mode { get; set; }
    /// <summary>
    /// ISHORQFactory writes a group element only when Group is exactly "1".
    /// </summary>
    public string Group { get; set; }
    public string DecimalPoint { get; set; }
    public string LastConnection { get; set; }
    public string LicenceAccepted { get; set; }
    public string LicenceKey { get; set; }
    /// <summary>
    /// Sent as GDSOrigin in the IRO and ISHO headers and as codeGds in ListProfile.
    /// </summary>
    public string codeGds { get; set; }
    public string errorCode { get; set; }
    public string errorMessage { get; set; }
    public string automaticEmailSender { get; set; }
    public string commissionVisible { get; set; }
    public string modifyCheck { get; set; }
    public string popupCancelModify { get; set; }
    public bool isAccredited { get; set; }
    public string commissionType { get; set; }
    public string sendCancelByEmail { get; set; }
    public string titreAideAlaVente { get; set; }
    public string texteAideAlaVente { get; set; }
    public string checkPNRstatus { get; set; }
    public string APIprovider { get; set; }
    public bool deepLink { get; set; }
    }
}
