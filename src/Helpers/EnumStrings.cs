/*
 * Holds the fixed strings the web API uses for each enum. Plain Dictionary tables map one way,
 * enum to string, for endpoint paths and library options, while BiLookup tables also map a string
 * back to its enum. EnumMappings indexes the BiLookup tables by enum type, so GetEnumMappings<T>
 * can hand the right one to a converter. Every table is static readonly and is built once, before
 * the class is first used, so adding an enum member means adding its string to the matching table
 * here.
 */
using System.Collections.Generic;

namespace LannoMex.Helpers
{
    /// <summary>
    /// The strings the API uses for each enum value. Endpoint paths are relative to BaseUrl.
    /// </summary>
    internal static class EnumStrings
    {
        /// <summary>
        /// A ServiceEndpoint missing from this table throws KeyNotFoundException when it is looked
        /// up, so each new enum member needs an entry here.
        /// </summary>
        public static readonly Dictionary<ServiceEndpoint, string> ServiceEndpointStrings = new Dictionary<ServiceEndpoint, string>
        {
            { ServiceEndpoint.ContactList, "lists" },
            { ServiceEndpoint.EventSpotEvents, "eventspot/events" },
            { ServiceEndpoint.Library, "library/info" },
            { ServiceEndpoint.LibraryFiles, "library/files" },
            { ServiceEndpoint.LibraryFolders, "library/folders" },
            { ServiceEndpoint.LibraryTrashFolder, "library/folders/trash/files" },
            { ServiceEndpoint.EmailCampaigns, "campaigns" },
            { ServiceEndpoint.Clicks, "clicks" },
            { ServiceEndpoint.Summary, "summary" }
        };

        /// <summary>
        /// Descending orders are members of their own, so NameDesc maps to NAME_DESC rather than to
        /// a flag added to Name.
        /// </summary>
        public static readonly Dictionary<LibrarySortBy, string> LibrarySortByStrings = new Dictionary<LibrarySortBy, string>
        {
            { LibrarySortBy.CreatedDateDesc, "CREATED_DATE_DESC" },
            { LibrarySortBy.CreatedDate, "CREATED_DATE" },
            { LibrarySortBy.ModifiedDateDesc, "MODIFIED_DATE_DESC" },
            { LibrarySortBy.ModifiedDate, "MODIFIED_DATE" },
            { LibrarySortBy.NameDesc, "NAME_DESC" },
            { LibrarySortBy.Name, "NAME" }
        };

        /// <summary>
        /// Only All is upper case here; the other sources keep the mixed case shown, unlike
        /// LibraryTypeStrings below.
        /// </summary>
        public static readonly Dictionary<LibrarySource, string> LibrarySourceStrings = new Dictionary<LibrarySource, string>
        {
            { LibrarySource.All, "ALL" },
            { LibrarySource.MyComputer, "MyComputer" },
            { LibrarySource.StockImage, "StockImage" },
            { LibrarySource.Facebook, "Facebook" },
            { LibrarySource.Mobile, "Mobile" }
        };

        public static readonly Dictionary<LibraryType, string> LibraryTypeStrings = new Dictionary<LibraryType, string>
        {
            { LibraryType.All, "ALL" },
            { LibraryType.Images, "IMAGES" },
            { LibraryType.Documents, "DOCUMENTS" }
        };

        /// <summary>
        /// Jpg and Jpeg are separate members with separate strings, JPG and JPEG.
        /// </summary>
        public static readonly Dictionary<LibraryFileType, string> LibraryFileTypeStrings = new Dictionary<LibraryFileType, string>
        {
            { LibraryFileType.Jpg, "JPG" },
            { LibraryFileType.Jpeg, "JPEG" },
            { LibraryFileType.Gif, "GIF" },
            { LibraryFileType.Png, "PNG" },
            { LibraryFileType.Pdf, "PDF" },
            { LibraryFileType.Doc, "DOC" },
            { LibraryFileType.Txt, "TXT" }
        };

        /// <summary>
        /// Maps to lower-case true and false, whereas bool.ToString() would give True and False.
        /// </summary>
        public static readonly Dictionary<SdkBoolean, string> SdkBooleanStrings = new Dictionary<SdkBoolean, string>
        {
            { SdkBoolean.True, "true" },
            { SdkBoolean.False, "false" }
        };

        /// <summary>
        /// BiLookup.Add fills both inner dictionaries, so a repeated enum member or a repeated
        /// string throws ArgumentException while the class initializes, which surfaces as
        /// TypeInitializationException.
        /// </summary>
        public static readonly BiLookup<LibraryStatus, string> LibraryStatusStrings = new BiLookup<LibraryStatus, string>
        {
            { LibraryStatus.Active, "ACTIVE" },
            { LibraryStatus.Processing, "PROCESSING" },
            { LibraryStatus.Failed, "FAILED" },
            { LibraryStatus.Deleted, "DELETED" }
        };

        /// <summary>
        /// Reading any string not listed here throws KeyNotFoundException from the BiLookup
        /// indexer.
        /// </summary>
        public static readonly BiLookup<ContactStatus, string> ContactStatusStrings = new BiLookup<ContactStatus, string>
        {
            { ContactStatus.Active, "ACTIVE" },
            { ContactStatus.Unconfirmed, "UNCONFIRMED" },
            { ContactStatus.OptOut, "OPTOUT" },
            { ContactStatus.Removed, "REMOVED" }
        };

        public static readonly BiLookup<ContactAddressType, string> ContactAddressTypeStrings = new BiLookup<ContactAddressType, string>
        {
            { ContactAddressType.Personal, "PERSONAL" },
            { ContactAddressType.Business, "BUSINESS" }
        };

        /// <summary>
        /// These strings are lower case: US maps to us and reading us gives back CountryCode.US,
        /// while reading US throws KeyNotFoundException, since the dictionaries compare strings
        /// case-sensitively by default.
        /// </summary>
        public static readonly BiLookup<CountryCode, string> CountryCodeStrings = new BiLookup<CountryCode, string>
        {
            { CountryCode.US, "us" },
            { CountryCode.CA, "ca" },
            { CountryCode.GB, "gb" },
            { CountryCode.DE, "de" },
            { CountryCode.FR, "fr" }
        };

        public static readonly BiLookup<EventSpotFeeScope, string> EventSpotFeeScopeStrings = new BiLookup<EventSpotFeeScope, string>
        {
            { EventSpotFeeScope.Both, "BOTH" },
            { EventSpotFeeScope.Registrants, "REGISTRANTS" },
            { EventSpotFeeScope.Guests, "GUESTS" }
        };

        public static readonly BiLookup<EventSpotStatus, string> EventSpotStatusStrings = new BiLookup<EventSpotStatus, string>
        {
            { EventSpotStatus.Draft, "DRAFT" },
            { EventSpotStatus.Active, "ACTIVE" },
            { EventSpotStatus.Cancelled, "CANCELLED" }
        };

        public static readonly BiLookup<EventSpotType, string> EventSpotTypeStrings = new BiLookup<EventSpotType, string>
        {
            { EventSpotType.Other, "OTHER" },
            { EventSpotType.Conference, "CONFERENCE" },
            { EventSpotType.Meeting, "MEETING" },
            { EventSpotType.Class, "CLASS" }
        };

        /// <summary>
        /// Unlike the other tables, these strings are slash-separated and mixed case; reading
        /// US/Eastern gives TimeZone.UsEastern.
        /// </summary>
        public static readonly BiLookup<TimeZone, string> TimeZoneStrings = new BiLookup<TimeZone, string>
        {
            { TimeZone.UsEastern, "US/Eastern" },
            { TimeZone.UsCentral, "US/Central" },
            { TimeZone.UsMountain, "US/Mountain" },
            { TimeZone.UsPacific, "US/Pacific" }
        };

        // Declared after the lookups it holds, since static fields are set in the order written.
        private static readonly Dictionary<System.Type, object> EnumMappings = new Dictionary<System.Type, object>
        {
            { typeof(LibraryStatus), LibraryStatusStrings },
            { typeof(ContactStatus), ContactStatusStrings },
            { typeof(ContactAddressType), ContactAddressTypeStrings },
            { typeof(CountryCode), CountryCodeStrings },
            { typeof(EventSpotFeeScope), EventSpotFeeScopeStrings },
            { typeof(EventSpotStatus), EventSpotStatusStrings },
            { typeof(EventSpotType), EventSpotTypeStrings },
            { typeof(TimeZone), TimeZoneStrings }
        };

        /// <summary>
        /// The two-way lookup of an enum that a JsonConverter attribute names.
        /// </summary>
        public static BiLookup<T, string> GetEnumMappings<T>()
        {
            // Looks the table up by typeof(T) and casts it; a T with no entry throws
            // KeyNotFoundException, so GetEnumMappings<LibrarySortBy>() fails, since that table is
            // a one-way Dictionary left out of EnumMappings.
            return (BiLookup<T, string>)EnumMappings[typeof(T)];
        }
    }
}
