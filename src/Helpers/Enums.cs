/*
 * Declares the enums that models and services use in place of raw API strings; EnumStrings maps
 * each member to its wire string, and each of its tables needs every member of its enum. Members
 * carry no explicit values, so they count from 0 in declaration order, and the first member is
 * also the value of any field that is never set.
 */
namespace LannoMex.Helpers
{
    /// <summary>
    /// The paths the models build their addresses from; EnumStrings.ServiceEndpointStrings maps each.
    /// </summary>
    public enum ServiceEndpoint
    {
        /// <summary>
        /// Reordering these members changes their numbers but not their paths, which EnumStrings
        /// looks up by key.
        /// </summary>
        ContactList,
        EventSpotEvents,
        Library,
        LibraryFiles,
        LibraryFolders,
        LibraryTrashFolder,
        EmailCampaigns,
        Clicks,
        Summary
    }

    public enum ContactStatus
    {
        Active,
        Unconfirmed,
        OptOut,
        Removed
    }

    public enum ContactAddressType
    {
        Personal,
        Business
    }

    public enum CountryCode
    {
        US,
        CA,
        GB,
        DE,
        FR
    }

    public enum EventSpotFeeScope
    {
        Both,
        Registrants,
        Guests
    }

    public enum EventSpotStatus
    {
        Draft,
        Active,
        Cancelled
    }

    public enum EventSpotType
    {
        Other,
        Conference,
        Meeting,
        Class
    }

    /// <summary>
    /// Time zone ids of events; not System.TimeZone.
    /// </summary>
    public enum TimeZone
    {
        UsEastern,
        UsCentral,
        UsMountain,
        UsPacific
    }

    public enum LibrarySortBy
    {
        CreatedDateDesc,
        CreatedDate,
        ModifiedDateDesc,
        ModifiedDate,
        NameDesc,
        Name
    }

    public enum LibrarySource
    {
        All,
        MyComputer,
        StockImage,
        Facebook,
        Mobile
    }

    public enum LibraryType
    {
        All,
        Images,
        Documents
    }

    public enum LibraryFileType
    {
        Jpg,
        Jpeg,
        Gif,
        Png,
        Pdf,
        Doc,
        Txt
    }

    public enum LibraryStatus
    {
        Active,
        Processing,
        Failed,
        Deleted
    }

    public enum SdkBoolean
    {
        /// <summary>
        /// True is 0, so default(SdkBoolean) is True, the reverse of bool, whose default is false.
        /// </summary>
        True,
        False
    }
}
