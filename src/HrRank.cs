/*
 * Defines the HrRank business object, whose properties map to columns of the HrRank table through
 * the lite ORM attributes and are stored as CSLA managed properties. Callers create, load or
 * delete instances through the static New, Get and Delete factories, and CSLA's DataPortal routes
 * each of those to the matching DataPortal_ method. AddBusinessRules registers string rules that
 * are checked on creation and whenever a string property is set. Loading opens a pooled SQL
 * connection, selects the matching row into a separate HrRank, and copies its values into this
 * instance with LoadProperty.
 */
using System;
using System.Linq;
using Csla;
using Csla.Data;
using Csla.Validation;
using BRARORIA.DBModule;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 员工岗位级别(HrRank)业务实体类，实现了基于CSLA框架的实体基本操作
    /// </summary>
    [Serializable]
    [Table("HrRank", "RankID")]
    [lite.Table(Name = "HrRank")]
    public class HrRank : BaseEntity
    {

        #region 属性声明

        #region RankID

        /// <summary>
        /// Each property is registered once per type in a static field, and its name string must
        /// match the C# property name, because AddBusinessRules refers to properties by these same
        /// strings.
        /// </summary>
        private static PropertyInfo<Guid> RankIDProperty = RegisterProperty<Guid>(typeof(HrRank), new PropertyInfo<Guid>("RankID"));
        /// <summary>
        /// Marks RankID as the key and identity for data-binding designers, while lite.PK marks the
        /// key for the ORM; the Table attribute on the class also names RankID as the key column.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.PK, lite.Column]
        public Guid RankID
        {
            get
            {
                return GetProperty<Guid>(RankIDProperty);
            }
            set
            {
                // SetProperty, unlike LoadProperty, goes through CSLA's checks, marks the object
                // dirty, and re-runs any rules registered for this property name.
                SetProperty<Guid>(RankIDProperty, value);
            }
        }

        #endregion

        #region RankName

        private static PropertyInfo<string> RankNameProperty = RegisterProperty<string>(typeof(HrRank), new PropertyInfo<string>("RankName"));
        /// <summary>
        /// 名称
        /// </summary>
        [lite.Column]
        public string RankName
        {
            get
            {
                return GetProperty<string>(RankNameProperty);
            }
            set
            {
                SetProperty<string>(RankNameProperty, value);
            }
        }

        #endregion

        #region Seq

        /// <summary>
        /// No rule covers Seq, so a new object keeps 0 until it is set.
        /// </summary>
        private static PropertyInfo<int> SeqProperty = RegisterProperty<int>(typeof(HrRank), new PropertyInfo<int>("Seq"));
        /// <summary>
        /// 序号
        /// </summary>
        [lite.Column]
        public int Seq
        {
            get
            {
                return GetProperty<int>(SeqProperty);
            }
            set
            {
                SetProperty<int>(SeqProperty, value);
            }
        }

        #endregion

        #region LevelID

        private static PropertyInfo<Guid> LevelIDProperty = RegisterProperty<Guid>(typeof(HrRank), new PropertyInfo<Guid>("LevelID"));
        /// <summary>
        /// 级别ID
        /// </summary>
        [lite.Column]
        public Guid LevelID
        {
            get
            {
                return GetProperty<Guid>(LevelIDProperty);
            }
            set
            {
                SetProperty<Guid>(LevelIDProperty, value);
            }
        }

        #endregion

        #region IsValue

        /// <summary>
        /// There is no rule here either, so a new instance starts with IsValue false.
        /// </summary>
        private static PropertyInfo<bool> IsValueProperty = RegisterProperty<bool>(typeof(HrRank), new PropertyInfo<bool>("IsValue"));
        /// <summary>
        /// 是否生效
        /// </summary>
        [lite.Column]
        public bool IsValue
        {
            get
            {
                return GetProperty<bool>(IsValueProperty);
            }
            set
            {
                SetProperty<bool>(IsValueProperty, value);
            }
        }

        #endregion

        #region Explain

        private static PropertyInfo<string> ExplainProperty = RegisterProperty<string>(typeof(HrRank), new PropertyInfo<string>("Explain"));
        /// <summary>
        /// 说明
        /// </summary>
        [lite.Column]
        public string Explain
        {
            get
            {
                return GetProperty<string>(ExplainProperty);
            }
            set
            {
                SetProperty<string>(ExplainProperty, value);
            }
        }

        #endregion

        #region CreateUser

        /// <summary>
        /// CreateUser and CreateDate have no rules, and DataPortal_Create does not fill them, so a
        /// new object keeps Guid.Empty and DateTime.MinValue unless the caller sets them.
        /// </summary>
        private static PropertyInfo<Guid> CreateUserProperty = RegisterProperty<Guid>(typeof(HrRank), new PropertyInfo<Guid>("CreateUser"));
        [lite.Column]
        public Guid CreateUser
        {
            get
            {
                return GetProperty<Guid>(CreateUserProperty);
            }
            set
            {
                SetProperty<Guid>(CreateUserProperty, value);
            }
        }

        #endregion

        #region CreateDate

        private static PropertyInfo<DateTime> CreateDateProperty = RegisterProperty<DateTime>(typeof(HrRank), new PropertyInfo<DateTime>("CreateDate"));
        [lite.Column]
        public DateTime CreateDate
        {
            get
            {
                return GetProperty<DateTime>(CreateDateProperty);
            }
            set
            {
                SetProperty<DateTime>(CreateDateProperty, value);
            }
        }

        #endregion

        #endregion

        #region 业务方法

        /// <summary>
        /// 添加业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Rules are keyed by property-name strings. For example, a RankName that is null or
            // empty breaks StringRequired, and a 41-character name breaks the 40-character
            // maximum.
            ValidationRules.AddRule(CommonRules.StringRequired, "RankName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("RankName", 40));

            // Explain is also required, so a rank with no description stays invalid even when
            // RankName is filled in.
            ValidationRules.AddRule(CommonRules.StringRequired, "Explain");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Explain", 100));

        }

        #endregion

        #region 工厂方法

        /// <summary>
        /// 创建一个新的对象
        /// </summary>
        public static HrRank New()
        {
            // Because DataPortal_Create is marked RunLocal, creation stays on the client and the
            // new object comes back already carrying its broken rules.
            return DataPortal.Create<HrRank>();
        }

        /// <summary>
        /// 根据主键获取对象
        /// </summary>
        public static HrRank Get(Guid RankID)
        {
            // Wraps the key in a SingleLazyCriteria together with a false flag, and the data
            // portal dispatches the fetch from that criteria.
            return DataPortal.Fetch<HrRank>(new SingleLazyCriteria<HrRank, Guid>(RankID, false));
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        public static void Delete(Guid RankID)
        {
            // Passes the raw key to the data portal, so rows can be deleted without first fetching
            // the object.
            DataPortal.Delete<HrRank>(RankID);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running every rule at creation leaves a blank object invalid from the start:
            // RankName and Explain are empty, so IsValid stays false until both are set.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void DataPortal_Fetch(Guid RankID)
        {
            // CSLA's ConnectionManager reuses an open connection for the named "ConnString"
            // setting within the same call and releases it when the using block ends.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> conn = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                lite.IDb db = DbFactory.Instance.GetDb(conn.Connection);
                lite.IQuery query = db.Query();
                // Restricts the select to the row whose RankID column equals the requested key.
                query.Constrain("RankID").Equal(RankID);
                // The ORM fills a separate HrRank instance. Only the first row is used, so any
                // further rows with the same key would be ignored.
                HrRank entity = db.Select<HrRank>(query)[0];
                // LoadProperty copies values without running rules or marking the object dirty, so
                // a freshly fetched object starts out clean.
                LoadProperty<Guid>(RankIDProperty, entity.RankID);
                LoadProperty<string>(RankNameProperty, entity.RankName);
                LoadProperty<int>(SeqProperty, entity.Seq);
                LoadProperty<Guid>(LevelIDProperty, entity.LevelID);
                LoadProperty<bool>(IsValueProperty, entity.IsValue);
                LoadProperty<string>(ExplainProperty, entity.Explain);
                LoadProperty<Guid>(CreateUserProperty, entity.CreateUser);
                LoadProperty<DateTime>(CreateDateProperty, entity.CreateDate);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // CSLA calls DataPortal_DeleteSelf when an object that has been marked for deletion is
            // saved, and the Transactional attribute wraps the delete in a TransactionScope.
            DataPortal_Delete(RankIDProperty);
        }

        #endregion

    }
}
