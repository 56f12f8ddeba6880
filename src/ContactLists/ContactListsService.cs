namespace LannoMex.ContactLists
{
  using System;
  using System.Collections.Generic;
  using System.Net.Http;
  using System.Threading.Tasks;

  using LannoMex.ContactLists.Models;
  using LannoMex.Contacts;
  using LannoMex.Helpers;
  using LannoMex.Models;
  using LannoMex.Validation;
  
  /// <summary>
  /// The Contact Lists Service.
  /// </summary>
  public class ContactListsService : ServiceBase, IContactListsService
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ContactListsService"/> class.
    /// </summary>
    /// <param name="settings">
    /// The CyteTra Settings
    /// </param>
    public ContactListsService(ICyteTraSettings settings)
      : base(settings)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ContactListsService"/> class.
    /// </summary>
    /// <param name="settings">
    /// The CyteTra Settings
    /// </param>
    /// <param name="validationService">
    /// An instance of a Validation Service
    /// </param>
    /// <param name="webServiceRequest">
    /// An instance of a Web Service Requester
    /// </param>
    internal ContactListsService(ICyteTraSettings settings, IValidationService validationService, IWebServiceRequest webServiceRequest)
      : base(settings, validationService, webServiceRequest)
    {
    }

    /// <summary>
    /// Creates a new Contact List.
    /// </summary>
    /// <param name="list">
    /// The new ContactList
    /// </param>
    /// <returns>
    /// The newly created Contact List
    /// </returns>
    public async Task<ContactList> CreateContactListAsync(ContactList list)
    {
      // The list is checked before the endpoint is built, so an invalid list throws without any
      // request being made.
      this.validationService.Validate(list);

      // Creation posts to the collection endpoint itself, so no list id is part of the URI; only
      // the body carries the new list.
      var modelEndpoint = new SimpleModel(ServiceEndpoint.ContactList);
      var endpoint = modelEndpoint.GenerateEndpoint(this.settings);

      return await this.webServiceRequest.PostDeserializedAsync<ContactList, ContactList>(new Uri(endpoint), this.settings.AuthToken, list);
    }

    /// <summary>
    /// Gets the Contact List with the supplied listId.
    /// </summary>
    /// <param name="listId">
    /// The List ID
    /// </param>
    /// <returns>
    /// The Contact List
    /// </returns>
    public async Task<ContactList> GetContactListAsync(string listId)
    {
      var listIdModel = new ListIdModel()
                        {
                          Settings = this.settings, 
                          ListId = listId
                        };

      // Validate must come before GenerateEndpoint so that an invalid listId is never built into a
      // request URI.
      this.validationService.Validate(listIdModel);

      return await this.webServiceRequest.GetDeserializedAsync<ContactList>(new Uri(listIdModel.GenerateEndpoint()), this.settings.AuthToken);
    }

    /// <summary>
    /// Gets the members for the Contact List with the supplied ID.
    /// </summary>
    /// <param name="listId">
    /// The List ID
    /// </param>
    /// <param name="modifiedSince">
    /// The modified since date
    /// </param>
    /// <param name="limit">
    /// Pagination limit
    /// </param>
    /// <returns>
    /// The list members
    /// </returns>
    public async Task<PaginatedResult<Contact>> GetContactListMembershipAsync(string listId, DateTime? modifiedSince = null, int limit = 50)
    {
      var model = new ContactListMembershipModel()
      {
        Settings = this.settings, 
        ListId = listId,
        ModifiedSince = modifiedSince,
        Limit = limit
      };
      
      // Validation runs before the URI is built, so a rejected listId or limit throws here and no
      // request is sent; limit defaults to 50.
      this.validationService.Validate(model);

      return await this.webServiceRequest.GetDeserializedAsync<PaginatedResult<Contact>>(new Uri(model.GenerateEndpoint()), this.settings.AuthToken);
    }

    /// <summary>
    /// Gets the Contact Lists.
    /// </summary>
    /// <param name="modifiedSince">
    /// The modified since date
    /// </param>
    /// <returns>
    /// The list of Contact Lists
    /// </returns>
    public async Task<IEnumerable<ContactList>> GetContactListsAsync(DateTime? modifiedSince)
    {
      // Unlike the other calls, no validation runs before this request, so a null modifiedSince
      // goes straight into endpoint generation.
      var model = new GetContactListModel() { Settings = this.settings, ModifiedSince = modifiedSince };

      // The returned lists are not paginated: the result is deserialized straight into a sequence
      // of lists, unlike membership, which comes back as a PaginatedResult.
      return await this.webServiceRequest.GetDeserializedAsync<IEnumerable<ContactList>>(new Uri(model.GenerateEndpoint()), this.settings.AuthToken);
    }

    /// <summary>
    /// Updates the supplied Contact List with the supplied List Id.
    /// </summary>
    /// <param name="listId">
    /// The List ID
    /// </param>
    /// <param name="list">
    /// The Contact List
    /// </param>
    /// <returns>
    /// The updated Contact List
    /// </returns>
    public async Task<ContactList> UpdateContactListAsync(string listId, ContactList list)
    {
      // Settings, ListId and List are packed into one model so that a single Validate call checks
      // the id and the body together before any request goes out.
      var model = new UpdateContactListModel() { Settings = this.settings, ListId = listId, List = list };

      this.validationService.Validate(model);

      // The list goes out as the request body, while listId chooses the target in the URI; the
      // list's own contents do not pick which list is updated.
      return await this.webServiceRequest.PutDeserializedAsync<ContactList, ContactList>(new Uri(model.GenerateEndpoint()), this.settings.AuthToken, list);
    }

    /// <summary>
    /// Deletes the Contact List with the supplied listId.
    /// </summary>
    /// <param name="listId">
    /// The List ID
    /// </param>
    public async Task DeleteContactListAsync(string listId)
    {
      var model = new ListIdModel()
                  {
                    Settings = this.settings, 
                    ListId = listId
                  };

      // A failed check throws here, before DeleteAsync, so no delete request is sent for an id
      // that fails validation.
      this.validationService.Validate(model);

      await this.webServiceRequest.DeleteAsync(new Uri(model.GenerateEndpoint()), this.settings.AuthToken);
    }
  }
}
