using System;

namespace MT1Q3
{
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.IO;

    /// <summary>
    /// Only members marked DataMember are serialized, private ones included.
    /// </summary>
    [DataContract]                              // Serializable - XML
    public class Message
    {
        [DataMember]
        int MsgType { get; set; }               // Identifies the meaning of the message body
        [DataMember]
        string RI { get; set; }                 // Description of what is being parsed ie. Name
        [DataMember]
        EndpointAddress address { get; set; }   // Reply address for sender - destination address
        [DataMember]
        string MessageBodyXML { get; set; } // Contents of the message - will need .NET XML parser to interpret bodies      

        public Message()    //Default Constructor
        {

        }
    }

    [ServiceContract(Namespace = "http://CSE681")]
    public interface ICommService
    {
        /// <summary>
        /// One-way calls must return void, and the sender gets no reply or fault back.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void PostMessage(Message msg);

        [OperationContract]
        Stream downLoadFile(string filename);
    }
}  
