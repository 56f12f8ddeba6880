using System;
using System.Threading.Tasks;
using LannoMex.ContactLists;
using LannoMex.EventSpotEvents;
using LannoMex.Models;
using LannoMex.MyLibrary;
using Newtonsoft.Json;

namespace LannoMex.Example
{
    /// <summary>
    /// Makes the three services from CyteTraSettings, creates a contact list, a library folder and an
    /// event, and prints each collection as the server returns it.
    /// Usage: LannoMex.Example BASE_URL API_KEY TOKEN
    /// </summary>
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            var settings = new CyteTraSettings(args[1], args[2], args[0]);
            var lists = new ContactListsService(settings);
            var library = new MyLibraryService(settings);
            var events = new EventSpotEventsService(settings);

            await lists.CreateContactListAsync(new ContactList { Name = "Example list" });
            Print("Contact lists", await lists.GetContactListsAsync(null));

            await library.CreateLibraryFolderAsync("Example folder", "0");
            Print("Library folders", (await library.GetLibraryFolderCollectionAsync()).Results);

            await events.CreateEventAsync(new Event
            {
                Name = "example-event",
                Title = "Example event",
                Contact = new EventSpotContact { Name = "Organizer", EmailAddress = "organizer@example.org" }
            });
            Print("Events", (await events.GetEventsAsync()).Results);
        }

        private static void Print(string title, object value)
        {
            Console.WriteLine(title + ":");
            Console.WriteLine(JsonConvert.SerializeObject(value, Formatting.Indented));
        }
    }
}
