/*
 * Holds one event registrant as read from JSON. Dates and the payment, registration and attendance
 * statuses stay as the raw strings received, so nothing here parses or checks them. GuestCount is
 * the only numeric field.
 */
using Newtonsoft.Json;

namespace LannoMex.EventSpotEvents
{
    public class EventRegistrant
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("first_name")]
        public string FirstName { get; set; }
        [JsonProperty("last_name")]
        public string LastName { get; set; }
        [JsonProperty("guest_count")]
        public int GuestCount { get; set; }
        [JsonProperty("payment_status")]
        public string PaymentStatus { get; set; }
        [JsonProperty("registration_status")]
        public string RegistrationStatus { get; set; }
        /// <summary>
        /// Kept as text; parse or compare it where it is used.
        /// </summary>
        [JsonProperty("registration_date")]
        public string RegistrationDate { get; set; }
        [JsonProperty("attendance_status")]
        public string AttendanceStatus { get; set; }
        [JsonProperty("updated_date")]
        public string UpdatedDate { get; set; }
        [JsonProperty("ticket_id")]
        public string TicketId { get; set; }
    }
}
