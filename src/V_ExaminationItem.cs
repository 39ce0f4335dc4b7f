/*
 * Maps one Guid-keyed row of V_ExaminationItem onto a CSLA business object. Each row combines an
 * item name and remark with category id, name, value and sequence, plus who added it and when. The
 * factories send every create, load and delete through the CSLA DataPortal. Create runs locally
 * and evaluates the rules. Fetch queries the lite ORM over the "ConnString" connection and copies
 * the first row whose ID matches into the instance the portal built. Validation covers only the
 * five string properties.
 */
using System;
using System.ComponentModel;
using Csla;
using Csla.Validation;
using System.Data.SqlClient;
using BRARORIA.DBModule;
using lite;
using OpenExpressApp.ORM;
using Csla.Data;
using Csla.Serialization.Mobile;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 绩效考核项目(说明:获取全部绩效考核项目)
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.Table("V_ExaminationItem", "ID")]
    [lite.Table(Name = "V_ExaminationItem")]
    public class V_ExaminationItem : BaseEntity
    {
        #region 业务方法
        #region ID
        /// <summary>
        /// The static registration is shared by all instances. The string "ID" must equal the
        /// property name because CSLA matches rules, notifications and fetch loading through it.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_ExaminationItem), new PropertyInfo<System.Guid>("ID"));
        [DataObjectField(true, true)]
        [lite.PK]
        [lite.Column]
        public System.Guid ID
        {
            get
            {
                // Reads CSLA's managed field storage, which DataPortal_Fetch fills through
                // LoadProperty.
                return GetProperty(IDProperty);
            }
            set
            {
                // When the value changes, this marks the object dirty and reruns rules for "ID".
                // No rules target ID, so validity does not change.
                SetProperty(IDProperty, value);
            }
        }
        #endregion
        #region itemname
        /// <summary>
        /// The lower-case name is used as the CSLA property name, the rule target string and the
        /// lite column name. Renaming it means changing the string in AddBusinessRules as well.
        /// </summary>
        private static PropertyInfo<String> itemnameProperty = RegisterProperty<String>(typeof(V_ExaminationItem), new PropertyInfo<String>("itemname"));
        [lite.Column]
        public String itemname
        {
            get
            {
                return GetProperty(itemnameProperty);
            }
            set
            {
                // Assigning here reruns both itemname rules, so setting null or an empty string
                // immediately makes the object invalid.
                SetProperty(itemnameProperty, value);
            }
        }
        #endregion
        #region cateoryid
        /// <summary>
        /// Guid category key. It has no rule, so Guid.Empty passes validation.
        /// </summary>
        private static PropertyInfo<System.Guid> cateoryidProperty = RegisterProperty<System.Guid>(typeof(V_ExaminationItem), new PropertyInfo<System.Guid>("cateoryid"));
        [lite.Column]
        public System.Guid cateoryid
        {
            get
            {
                return GetProperty(cateoryidProperty);
            }
            set
            {
                SetProperty(cateoryidProperty, value);
            }
        }
        #endregion
        #region Remark
        /// <summary>
        /// Remark is registered as required below, so an item without a remark cannot be valid.
        /// </summary>
        private static PropertyInfo<String> RemarkProperty = RegisterProperty<String>(typeof(V_ExaminationItem), new PropertyInfo<String>("Remark"));
        [lite.Column]
        public String Remark
        {
            get
            {
                return GetProperty(RemarkProperty);
            }
            set
            {
                SetProperty(RemarkProperty, value);
            }
        }
        #endregion
        #region cateoryname
        /// <summary>
        /// Category name text that travels with the item row. It is checked against a 100-character
        /// cap, unlike the 50-character caps on itemname and cateoryvalue.
        /// </summary>
        private static PropertyInfo<String> cateorynameProperty = RegisterProperty<String>(typeof(V_ExaminationItem), new PropertyInfo<String>("cateoryname"));
        [lite.Column]
        public String cateoryname
        {
            get
            {
                return GetProperty(cateorynameProperty);
            }
            set
            {
                SetProperty(cateorynameProperty, value);
            }
        }
        #endregion
        #region cateoryvalue
        /// <summary>
        /// Category value as text, required and capped at 50 characters.
        /// </summary>
        private static PropertyInfo<String> cateoryvalueProperty = RegisterProperty<String>(typeof(V_ExaminationItem), new PropertyInfo<String>("cateoryvalue"));
        [lite.Column]
        public String cateoryvalue
        {
            get
            {
                return GetProperty(cateoryvalueProperty);
            }
            set
            {
                SetProperty(cateoryvalueProperty, value);
            }
        }
        #endregion
        #region cateoryseq
        /// <summary>
        /// An Int32 with no rule, so a new object starts at 0 and any integer passes.
        /// </summary>
        private static PropertyInfo<Int32> cateoryseqProperty = RegisterProperty<Int32>(typeof(V_ExaminationItem), new PropertyInfo<Int32>("cateoryseq"));
        [lite.Column]
        public Int32 cateoryseq
        {
            get
            {
                return GetProperty(cateoryseqProperty);
            }
            set
            {
                SetProperty(cateoryseqProperty, value);
            }
        }
        #endregion
        #region AddUser
        /// <summary>
        /// AddUser is text here, and its rules require it and cap it at 30 characters.
        /// </summary>
        private static PropertyInfo<String> AddUserProperty = RegisterProperty<String>(typeof(V_ExaminationItem), new PropertyInfo<String>("AddUser"));
        [lite.Column]
        public String AddUser
        {
            get
            {
                return GetProperty(AddUserProperty);
            }
            set
            {
                SetProperty(AddUserProperty, value);
            }
        }
        #endregion
        #region AddTime
        /// <summary>
        /// AddTime has no rule and nothing sets it on create, so a new object holds
        /// DateTime.MinValue until it is assigned.
        /// </summary>
        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(V_ExaminationItem), new PropertyInfo<System.DateTime>("AddTime"));
        [lite.Column]
        public System.DateTime AddTime
        {
            get
            {
                return GetProperty(AddTimeProperty);
            }
            set
            {
                SetProperty(AddTimeProperty, value);
            }
        }
        #endregion
        #endregion

        #region 业务规则
        /// <summary>
        /// 添加业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Each string property gets a required rule and a length rule. StringRequired fails on
            // null or empty, so New() returns an object with five broken rules until the fields
            // are filled.
            ValidationRules.AddRule(CommonRules.StringRequired, "itemname");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("itemname", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            // Remark may hold up to 500 characters; a 501-character remark breaks this rule.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "cateoryname");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("cateoryname", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "cateoryvalue");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("cateoryvalue", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "AddUser");
            // The 30-character cap applies to the AddUser text. For example, a 31-character user
            // name is rejected.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AddUser", 30));

        }

        #endregion

        #region 构造方法
        /// <summary>
        /// The data portal needs this parameterless constructor to build the instance it then fills
        /// in create or fetch.
        /// </summary>
        public V_ExaminationItem()
        { }
        #endregion

        #region 工厂方法
        /// <summary>
        /// 新建
        /// </summary>
        public static V_ExaminationItem New()
        {
            // Goes through the data portal to DataPortal_Create, which the RunLocal attribute
            // keeps in the caller's process.
            return DataPortal.Create<V_ExaminationItem>();
        }

        /// <summary>
        /// 通过主健加载
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static V_ExaminationItem Get(System.Guid ID)
        {
            // The key is wrapped in a SingleLazyCriteria and passed as the fetch criteria. The
            // fetch filters the ID column with it.
            return DataPortal.Fetch<V_ExaminationItem>(new SingleLazyCriteria<V_ExaminationItem, System.Guid>(ID, false));
        }

        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="ID"></param>
        public static void Delete(System.Guid ID)
        {
            // Deletes by key alone, without fetching the object.
            DataPortal.Delete<V_ExaminationItem>(ID);
        }
        #endregion

        #region 数据访问

        /// <summary>
        /// 新建
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Evaluates every rule immediately, so the new object's broken-rule list already
            // reports the five empty required strings before any edit.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(System.Guid ID)
        {
            // Takes the shared connection registered under "ConnString". Nested calls under that
            // name reuse one open connection, and the using block releases this use of it.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                // The filter names the "ID" column by string, so it has to match the lite.Column
                // mapping of the key.
                q.Constrain("ID").Equal(ID);
                // Only the first returned row is used. An empty result makes the [0] index throw,
                // so Get on a missing ID raises an exception rather than returning null.
                V_ExaminationItem data = db.Select<V_ExaminationItem>(q)[0];
                // Copies each column from the ORM-built instance into this one with LoadProperty.
                // That bypasses rules and the dirty flag, so the fetched object starts unchanged.
                LoadProperty(IDProperty, data.ID);
                LoadProperty(itemnameProperty, data.itemname);
                LoadProperty(cateoryidProperty, data.cateoryid);
                LoadProperty(RemarkProperty, data.Remark);
                LoadProperty(cateorynameProperty, data.cateoryname);
                LoadProperty(cateoryvalueProperty, data.cateoryvalue);
                LoadProperty(cateoryseqProperty, data.cateoryseq);
                LoadProperty(AddUserProperty, data.AddUser);
                LoadProperty(AddTimeProperty, data.AddTime);
            }
        }

        /// <summary>
        /// 自身删除
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Runs inside the TransactionScope declared by the attribute and hands off to the
            // inherited DataPortal_Delete.
            this.DataPortal_Delete(IDProperty);
        }

        #endregion
        }
}
