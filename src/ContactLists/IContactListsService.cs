/*
 * Declares the async contact list operations: create, read one or all, read one list's members
 * page by page, update and delete, each addressed by a list id.
 */
namespace LannoMex.ContactLists
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using LannoMex.Contacts;
    using LannoMex.Helpers;

    /// <summary>
    /// Contact lists and their members.
    /// </summary>
    public interface IContactListsService
    {
        Task<ContactList> CreateContactListAsync(ContactList list);

        Task<ContactList> GetContactListAsync(string listId);

        /// <summary>
        /// modifiedSince and limit are optional and default to null and 50.
        /// </summary>
        Task<PaginatedResult<Contact>> GetContactListMembershipAsync(string listId, DateTime? modifiedSince = null, int limit = 50);

        Task<IEnumerable<ContactList>> GetContactListsAsync(DateTime? modifiedSince);

        Task<ContactList> UpdateContactListAsync(string listId, ContactList list);

        Task DeleteContactListAsync(string listId);
    }
}
