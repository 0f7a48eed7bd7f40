/*
 * Describes one employee, with identity, photo, department and an optional LocationID, together
 * with the EmployeeTagData entries linked to that employee.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObroVan.DataType.Employee
{
    [DataContract]
    public class EmployeeData
    {
        [DataMember]
        public int EmployeeID { get; set; }
        [DataMember]
        public int? LocationID { get; set; }
        [DataMember]
        public string EmployeePhoto { get; set; }
        [DataMember]
        public string EmployeeName { get; set; }
        [DataMember]
        public string EmployeeSocialID { get; set; }
        [DataMember]
        public string DepartmentName { get; set; }

        /// <summary>
        /// Each entry repeats EmployeeID, and nothing here checks that it matches this employee's.
        /// </summary>
        [DataMember]
        public List<EmployeeTagData> TagList { get; set; }
    }
}
