/*
 * Holds one salSalaryRelationFields row as a plain data object whose properties wrap private
 * fields and map to columns through lite Column attributes, with ID as the table key.
 */
using System;
using lite;


namespace BRARORIA.EHR.Library
{
    [Serializable]
    [Table(Name = "salSalaryRelationFields")]
    [BRARORIA.DBModule.Table("salSalaryRelationFields", "ID")]
    public class salSalaryRelationFields: BRARORIA.DBModule.BaseEntity
    {
        private System.Guid _salRelationTableID;
        private string _FieldName;
        private string _FieldDes;
        private string _FiledType;
        private int _RecID;
        private System.Guid _ID;

        [Column]
        public System.Guid salRelationTableID
        {
            get { return _salRelationTableID; }
            set { _salRelationTableID = value; }
        }
        [Column]
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }
        [Column]
        public string FieldDes
        {
            get { return _FieldDes; }
            set { _FieldDes = value; }
        }
        [Column]
        public string FiledType
        {
            get { return _FiledType; }
            set { _FiledType = value; }
        }
        /// <summary>
        /// RecID is a separate int column alongside the Guid ID key.
        /// </summary>
        [Column]
        public int RecID
        {
            get { return _RecID; }
            set { _RecID = value; }
        }
        [Column]
        public System.Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
    }

    

}
