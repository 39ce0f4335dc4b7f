/*
 * Plain data class for a salPostSolution row: it links a post to a solution and records the adding
 * user and time, all as Guid or DateTime values in backing fields. It has only column mappings for
 * the lite ORM and no factories or portal methods.
 */
using System;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 岗位模块积分方案
    /// </summary>
    [BRARORIA.DBModule.Table("salPostSolution", "ID")]
    [lite.Table(Name = "salPostSolution")]
    [Serializable]
    public class salPostSolution : BaseEntity
    {
        public salPostSolution()
        {
        }


        /// <summary>
        /// Each property only stores its value in its private field on set and returns it on get;
        /// none of them checks the value or reports a change.
        /// </summary>
        private System.Guid _PostionID;
        /// <summary>
        /// 岗位
        /// </summary>
        [lite.Column]
        public System.Guid PostionID
        {
            set { _PostionID = value; }
            get { return _PostionID; }
        }
        private System.Guid _AddUser;
        /// <summary>
        /// 添加人
        /// </summary>
        [lite.Column]
        public System.Guid AddUser
        {
            set { _AddUser = value; }
            get { return _AddUser; }
        }
        private System.Guid _SolutionID;
        /// <summary>
        /// 积分方案ID
        /// </summary>
        [lite.Column]
        public System.Guid SolutionID
        {
            set { _SolutionID = value; }
            get { return _SolutionID; }
        }
        /// <summary>
        /// ID is named as the key in the DBModule Table attribute above and carries only
        /// lite.Column here.
        /// </summary>
        private System.Guid _ID;
        /// <summary>
        /// 主键
        /// </summary>
        [lite.Column]
        public System.Guid ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        private System.DateTime _AddTime;
        /// <summary>
        /// 添加时间
        /// </summary>
        [lite.Column]
        public System.DateTime AddTime
        {
            set { _AddTime = value; }
            get { return _AddTime; }
        }
    }
}
