/*
 * Typed shape for a card-style JSON message built from Newtonsoft attributes. A Request holds a
 * list of Section objects, and each Section holds a list of Fact name and value pairs. The outer
 * class has no members of its own and only groups the three nested types.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RabbitMQModel.Tracking
{
    public class TeamsConnector
    {
        public class Request
        {
            [JsonProperty("@type")]
            public string Type { get; set; }

            /// <summary>
            /// Uri members are written by Newtonsoft as plain strings.
            /// </summary>
            [JsonProperty("@context")]
            public Uri Context { get; set; }

            [JsonProperty("themeColor")]
            public string ThemeColor { get; set; }

            [JsonProperty("summary")]
            public string Summary { get; set; }

            /// <summary>
            /// Null until assigned, and Newtonsoft writes null values by default, so an unset list
            /// appears as null rather than as an empty array.
            /// </summary>
            [JsonProperty("sections")]
            public List<Section> Sections { get; set; }
        }

        public class Section
        {
            [JsonProperty("activityTitle")]
            public string ActivityTitle { get; set; }

            [JsonProperty("activitySubtitle")]
            public string ActivitySubtitle { get; set; }

            [JsonProperty("activityImage")]
            public Uri ActivityImage { get; set; }

            [JsonProperty("facts")]
            public List<Fact> Facts { get; set; }

            [JsonProperty("text")]
            public string Text { get; set; }

            /// <summary>
            /// A bool, so it is written as false when not set.
            /// </summary>
            [JsonProperty("markdown")]
            public bool Markdown { get; set; }
        }

        public class Fact
        {
            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("value")]
            public string Value { get; set; }
        }
    }
}
