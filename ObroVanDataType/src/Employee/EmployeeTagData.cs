/*
 * Links one tag, given by TagID, TID and a required integer TagTypeID, to the employee named by
 * EmployeeID.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.Employee
{
    [DataContract]
    public class EmployeeTagData
    {
        [DataMember]
        public int EmployeeID { get; set; }
        [DataMember]
        public int TagTypeID { get; set; }
        [DataMember]
        public string TagID { get; set; }
        [DataMember]
        public string TID { get; set; }
    }
}
