/*
 * Carries one asset's record for serialization: identity, location and class details, a list of
 * AssetInfoTagData tags and an AssetRolesData alarm configuration. Every property carries
 * [DataMember], so DataContractSerializer writes each one shown.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObroVan.DataType.Asset
{
    [DataContract]
    public class AssetInfoData
    {
        [DataMember]
        public int AssetID { get; set; }
        [DataMember]
        public int RegisterLocationID { get; set; }
        [DataMember]
        public int? GurdianshipID { get; set; }
        [DataMember]
        public string LocationName { get; set; }
        [DataMember]
        public string LocationParentPath { get; set; }
        [DataMember]
        public string AssetName { get; set; }
        [DataMember]
        public string ClassName { get; set; }
        [DataMember]
        public int ClassID { get; set; }
        [DataMember]
        public string ParentClassPath { get; set; }
        [DataMember]
        public string ClassPhoto { get; set; }
        [DataMember]
        public decimal AssetWeight { get; set; }
        [DataMember]
        public bool IsPendding { get; set; }
        /// <summary>
        /// Nothing in the class creates this list, so it is null unless the sender fills it, and
        /// readers must allow for that.
        /// </summary>
        [DataMember]
        public List<AssetInfoTagData> TagList { get; set; }

        /// <summary>
        /// AssetRolesData repeats AssetID, and nothing here checks that the two IDs match.
        /// </summary>
        [DataMember]
        public AssetRolesData AlarmRoles { get; set; }



    }

    [DataContract]
    public class AssetInfoTagData
    {
        /// <summary>
        /// Nullable here, while EmployeeTagData holds TagTypeID as a plain int.
        /// </summary>
        [DataMember]
        public int? TagTypeID { get; set; }
        [DataMember]
        public string TagID { get; set; }
        [DataMember]
        public string TID { get; set; }
    }
}
