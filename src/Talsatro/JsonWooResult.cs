using System.Runtime.Serialization;

namespace Talsatro
{
    /// <summary>
    /// Reply from the licence activation service; lowercase member names match the reply's JSON
    /// keys.
    /// </summary>
    [DataContract]
    public class JsonWooResult
    {
        [DataMember(Order = 1)]
        public bool error { get; set; }

        [DataMember(Order = 2)]
        public int status { get; set; }

        [DataMember(Order = 3)]
        public string message { get; set; }

        [DataMember(Order = 4)]
        public JsonWooData data { get; set; }

        [DataMember(Order = 5)]
        public JsonWooErrors errors { get; set; }

        /// <summary>
        /// The serializer does not run this constructor when reading, so data and errors are null
        /// unless the reply contains them.
        /// </summary>
        public JsonWooResult()
        {
            data = new JsonWooData();
            errors = new JsonWooErrors();
        }
    }

    /// <summary>
    /// Each numbered JSON key maps to its own string array; a code absent from the reply leaves its
    /// array null.
    /// </summary>
    [DataContract]
    public class JsonWooErrors
    {
        /// <summary>
        /// The JSON key is the bare number, which is not a valid C# name, so Name sets the key and
        /// the property carries a leading underscore.
        /// </summary>
        [DataMember(Order = 1, Name = "1")]
        public string[] _1 { get; set; } // Indicates invalid request arguments

        [DataMember(Order = 2, Name = "2")]
        public string[] _2 { get; set; } // Indicates too many unsuccessful offline license attempts.

        [DataMember(Order = 3, Name = "3")]
        public string[] _3 { get; set; } // Indicates problem with the server

        [DataMember(Order = 4, Name = "4")]
        public string[] _4 { get; set; } // Indicates valid activation but cannot perform any action on Client status, check connection to the server

        [DataMember(Order = 5, Name = "5")]
        public string[] _5 { get; set; } // Indicates computer fingerprint changed. It can happen after major change on the client computer such as OS upgrade, significant hardware changes.

        [DataMember(Order = 100, Name = "100")]
        public string[] _100 { get; set; } // Indicates API key not found. Invalid key sent in request.

        [DataMember(Order = 101, Name = "101")]
        public string[] _101 { get; set; } // Indicates API key is valid and the request arguments are OK but the output is explicitly prevented.

        [DataMember(Order = 102, Name = "102")]
        public string[] _102 { get; set; } // Indicates exceeded maximum online activation processes.

        [DataMember(Order = 103, Name = "103")]
        public string[] _103 { get; set; } // Indicates the license is expired

        [DataMember(Order = 104, Name = "104")]
        public string[] _104 { get; set; } // Indicates that the max active processes is hit for a specific license

        [DataMember(Order = 200, Name = "200")]
        public string[] _200 { get; set; } // Indicates that you don't have the Logs Module

        [DataMember(Order = 201, Name = "201")]
        public string[] _201 { get; set; } // Indicates that you don't have the Statistics Module

        [DataMember(Order = 202, Name = "202")]
        public string[] _202 { get; set; } // Indicates that you don't have the Customer Module

        [DataMember(Order = 203, Name = "203")]
        public string[] _203 { get; set; } // Indicates that you don't have the Service Control Module

    }

    /// <summary>
    /// Payload of a successful reply; fields absent from the JSON keep their type defaults, such as
    /// 0 or false.
    /// </summary>
    [DataContract]
    public class JsonWooData
    {
        [DataMember(Order = 1)]
        public int expire { get; set; }

        [DataMember(Order = 2)]
        public int activation_id { get; set; }

        [DataMember(Order = 3)]
        public string expire_date { get; set; }

        [DataMember(Order = 4)]
        public string timezone { get; set; }

        [DataMember(Order = 5)]
        public string the_key { get; set; } // Indicates the new activation key. 

        [DataMember(Order = 6)]
        public string url { get; set; }

        [DataMember(Order = 7)]
        public bool has_expired { get; set; } // Indicates that the activation has expired.

        /// <summary>
        /// Compare this string, not has_expired alone, to decide whether the request succeeded.
        /// </summary>
        [DataMember(Order = 8)]
        public string status { get; set; } // Use this flag to determine the result of request. It returns 'valid' or 'invalid' 

        [DataMember(Order = 9)]
        public bool allow_offline { get; set; }

        /// <summary>
        /// Offline interval and value arrive as strings and are not parsed here.
        /// </summary>
        [DataMember(Order = 10)]
        public string offline_interval { get; set; }

        [DataMember(Order = 11)]
        public string offline_value { get; set; }

    }

}
