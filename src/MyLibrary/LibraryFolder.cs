/*
 * A deserialized library folder whose Children holds nested folders of the same type, so one
 * response can form a tree. JSON names map to properties through JsonProperty, with modified_date
 * landing in ModifiedDte.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;


namespace LannoMex.MyLibrary
{
    public class LibraryFolder
    {
        [JsonProperty("created_date")]
        public DateTime CreatedDate { get; set; }

        [JsonProperty("id")]
        public string FolderId { get; set; }

        [JsonProperty("item_count")]
        public int ItemCount { get; set; }

        [JsonProperty("level")]
        public int Level { get; set; }
        
        [JsonProperty("modified_date")]
        public DateTime ModifiedDte { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("parent_id")]
        public string ParentId { get; set; }

        [JsonProperty("children")]
        public IEnumerable<LibraryFolder> Children { get; set; }
    }
}
