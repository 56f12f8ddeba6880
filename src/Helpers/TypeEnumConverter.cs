/*
 * Translates enum values to and from their API strings, using the mapping EnumStrings supplies for
 * T1. It handles both single values and lists, and picks the list case by exact type checks.
 */
namespace LannoMex.Helpers
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    internal class TypeEnumConverter<T1, T2> : JsonConverter
        where T1 : struct
        where T2 : BiLookup<T1, string>, new()
    {
        /// <summary>
        /// Fetched once per converter instance; writing indexes it by enum value and reading
        /// indexes it by string.
        /// </summary>
        private BiLookup<T1, string> lookup;

        public TypeEnumConverter()
        {
            lookup = EnumStrings.GetEnumMappings<T1>();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Only a runtime type of exactly List<T1> takes the list path; any other value is
            // unboxed to T1, which throws if the value is not a T1.
            if (value.GetType() == typeof(List<T1>))
            {
                var items = value as IEnumerable<T1>;

                var stringList = new List<string>();
                foreach (var i in items)
                {
                    stringList.Add(lookup[i]);
                }
                serializer.Serialize(writer, stringList);
            }
            else
            {
                var type = (T1)value;

                var translatedString = lookup[type];

                // A blank or whitespace mapped string is written as JSON null.
                if (!string.IsNullOrWhiteSpace(translatedString))
                    writer.WriteValue(translatedString);
                else
                    writer.WriteValue((string)null);
            }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Only a declared type of exactly IEnumerable<T1> reads an array of strings; any other
            // type treats the current token as a single string.
            if (objectType == typeof(IEnumerable<T1>))
            {
                var translatedList = serializer.Deserialize<List<string>>(reader);
                var enumList = new List<T1>();
                foreach (var i in translatedList)
                {
                    enumList.Add(lookup[i]);
                }
                return enumList;
            }
            else
            {
                var translated = (string)reader.Value;

                return lookup[translated];
            }
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }
    }
}
