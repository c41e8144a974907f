/*
 * Defines a WCF service contract with two operations that return lists of strings and three that
 * take a usersinfo record and return an int.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace wsqlcon
{
    [ServiceContract]
    public interface IService
    {
        [OperationContract]
        List<string> getusers();
        [OperationContract]
        List<string> getids();
        [OperationContract]
        int opi(usersinfo insert);
        [OperationContract]
        int opu(usersinfo update);
        [OperationContract]
        int opd(usersinfo id);

    }
    /// <summary>
    /// Carries an id and a name across the service boundary, both serialized as data members.
    /// </summary>
    [DataContract]
    public class usersinfo
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public string name { get; set; }
    }
}
