/*
 * Holds one row of the EmpGoods table as a plain data object: six private fields, each exposed
 * through a property tagged with ColumnAttribute, with GoodsID tagged as the key. The table name
 * and key column appear in both table attributes on the class, so a rename must change both.
 */
using System;
using BRARORIA.DBModule;
using lite;
using OpenExpressApp.ORM;
using Csla;
namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 物品表
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("EmpGoods", "GoodsID")]
    [lite.TableAttribute(Name = "EmpGoods")]
    public class EmpGoods : BaseEntity
    {
        /// <summary>
        /// The setters below write these fields directly rather than through
        /// GetProperty/SetProperty, so assigning a property runs no validation rule and raises no
        /// property-changed notification from this class.
        /// </summary>
        private System.Guid _GoodsID;
        private System.Guid _EmpID;
        private string _GoodsName;
        /// <summary>
        /// A plain int with no range check here, so a negative count is stored as given.
        /// </summary>
        private int _Total;
        private System.Guid _AddUser;
        private System.DateTime _AddTime;

        /// <summary>
        /// 物品ID
        /// </summary>
        [PKAttribute()]
        [ColumnAttribute()]
        public System.Guid GoodsID
        {
            get { return this._GoodsID; }
            set { this._GoodsID = value; }
        }

        /// <summary>
        /// 员工ID
        /// </summary>
        [ColumnAttribute()]
        public System.Guid EmpID
        {
            get { return this._EmpID; }
            set { this._EmpID = value; }
        }

        /// <summary>
        /// 物品名称
        /// </summary>
        [ColumnAttribute()]
        public string GoodsName
        {
            get { return this._GoodsName; }
            set { this._GoodsName = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        [ColumnAttribute()]
        public int Total
        {
            get { return this._Total; }
            set { this._Total = value; }
        }

        /// <summary>
        /// 添加人
        /// </summary>
        [ColumnAttribute()]
        public System.Guid AddUser
        {
            get { return this._AddUser; }
            set { this._AddUser = value; }
        }

        /// <summary>
        /// 添加时间
        /// </summary>
        [ColumnAttribute()]
        public System.DateTime AddTime
        {
            get { return this._AddTime; }
            set { this._AddTime = value; }
        }
    }
}
