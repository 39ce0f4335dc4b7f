/*
 * A CSLA business object mapped to the DatDutyInfo table holds one duty record: its ID, type ID,
 * sequence number, name, remark and an optional post rank. Each public property reads and writes
 * through a PropertyInfo registered in the static fields, so CSLA tracks changes and reruns the
 * rules from AddBusinessRules whenever a setter is used. The static New, Get and Delete methods go
 * through DataPortal, which then calls DataPortal_Create, DataPortal_Fetch or the delete handler.
 * DataPortal_Fetch copies one row read by ID into the properties. CheckData adds a duplicate-name
 * check for unsaved objects ahead of the base checks.
 */
using System;
using Csla;
using Csla.Validation;
using BRARORIA.EHR.Library;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 类DatDutyInfo。
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("DatDutyInfo", "ID")]
    [lite.Table(Name = "DatDutyInfo")]
    public class DatDutyInfo : BRARORIA.DBModule.BaseEntity
    {
        #region 属性

        /// <summary>
        /// ID
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.PK]
        [lite.Column]
        public Guid ID
        {
            // New leaves this key at Guid.Empty because DataPortal_Create sets no values, and
            // CheckData relies on that empty value to tell an unsaved object from a stored one.
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }

        /// <summary>
        /// DutyTypeId
        /// </summary>
        [lite.Column]
        public Guid DutyTypeId
        {
            get { return GetProperty<Guid>(DutyTypeIdProperty); }
            set { SetProperty<Guid>(DutyTypeIdProperty, value); }
        }

        /// <summary>
        /// SequenceNo
        /// </summary>
        [lite.Column]
        public int SequenceNo
        {
            get { return GetProperty<int>(SequenceNoProperty); }
            set { SetProperty<int>(SequenceNoProperty, value); }
        }

        /// <summary>
        /// Name
        /// </summary>
        [lite.Column]
        public string Name
        {
            get { return GetProperty<string>(NameProperty); }
            set { SetProperty<string>(NameProperty, value); }
        }

        /// <summary>
        /// Remark
        /// </summary>
        [lite.Column]
        public string Remark
        {
            get { return GetProperty<string>(RemarkProperty); }
            set { SetProperty<string>(RemarkProperty, value); }
        }

        /// <summary>
        /// 职务级别
        /// </summary>
        [lite.Column]
        public Guid? PostRank
        {
            // Nullable, unlike the other Guid columns, so a duty may have no post rank, and no
            // validation rule covers it.
            get { return GetProperty<Guid?>(PostRankProperty); }
            set { SetProperty<Guid?>(PostRankProperty, value); }
        }

        #endregion

        #region 静态属性定义

        /// <summary>
        /// Each registered name must match its property name, because SetProperty reports changes
        /// and reruns rules under that name, and AddBusinessRules refers to the properties only by
        /// these strings.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(DatDutyInfo), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<Guid> DutyTypeIdProperty = RegisterProperty<Guid>(typeof(DatDutyInfo), new PropertyInfo<Guid>("DutyTypeId"));
        private static PropertyInfo<int> SequenceNoProperty = RegisterProperty<int>(typeof(DatDutyInfo), new PropertyInfo<int>("SequenceNo"));
        private static PropertyInfo<string> NameProperty = RegisterProperty<string>(typeof(DatDutyInfo), new PropertyInfo<string>("Name"));
        private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(DatDutyInfo), new PropertyInfo<string>("Remark"));
        private static PropertyInfo<Guid?> PostRankProperty = RegisterProperty<Guid?>(typeof(DatDutyInfo), new PropertyInfo<Guid?>("PostRank"));

        #endregion

        #region 业务规则

        /// <summary>
        /// 加入对象业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // StringRequired fails on null or empty text, and StringMaxLength fails past the
            // limit: a 100-character Name passes, but a 101-character one breaks the rule.
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", (100)));

            // Remark is also required, so a duty with an empty remark stays invalid.
            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", (200)));
        }

        #endregion

        #region 工厂方法

        /// <summary>
        /// 创建新的DatDutyInfo对象。
        /// </summary>
        /// <returns>新创建的DatDutyInfo。</returns>
        public static DatDutyInfo New()
        {
            // DataPortal creates the instance and runs DataPortal_Create, which is marked RunLocal
            // and so runs in the calling process.
            return DataPortal.Create<DatDutyInfo>();
        }

        /// <summary>
        /// 根据主键获取指定的DatDutyInfo对象。
        /// </summary>
        /// <returns>获取的DatDutyInfo。</returns>
        public static DatDutyInfo Get(Guid ID)
        {
            return DataPortal.Fetch<DatDutyInfo>(new SingleLazyCriteria<DatDutyInfo, Guid>(ID, false));
        }

        /// <summary>
        /// 删除指定的DatDutyInfo对象。
        /// </summary>
        /// <param name="ID">主键</param>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<DatDutyInfo>(ID);
        }

        #endregion

        #region 数据提取和更新

        /// <summary>
        /// 新创建DatDutyInfo对象。
        /// </summary>
        /// <returns>包含业务规则的DatDutyInfo对象。</returns>
        /// <remarks>Create完成对象创建，并根据初始化的信息设置对象的初始化状态。
		/// 在DataPortal_Create方法的最后，要调用ValidationRules.CheckRules，以确保
        /// 新对象被创建时，要通过基本的业务规则检查。</remarks>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running every rule at creation makes the blank object invalid straight away, because
            // Name and Remark start empty and fail StringRequired until both are filled.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// 通过数据库查询，加载DatDutyInfo对象信息。
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // GetManager reuses an open connection that is registered under the same name, and the
            // using block releases it when the fetch ends.
            using (var mgr = Csla.Data.ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                var db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(mgr.Connection);
                var qry = db.Query();

                qry.Constrain("ID").Equal(ID);
				// Only the first matching row is read; with no row for the ID, there is no element
				// at index 0 to take.
				DatDutyInfo item = db.Select<DatDutyInfo>(qry)[0];
                // LoadProperty writes values without marking the object dirty or running rules, so
                // a freshly fetched object does not count as changed.
                LoadProperty<Guid>(IDProperty, item.ID);
                LoadProperty<Guid>(DutyTypeIdProperty, item.DutyTypeId);
                LoadProperty<int>(SequenceNoProperty, item.SequenceNo);
                LoadProperty<Guid?>(PostRankProperty, item.PostRank);
                LoadProperty<string>(NameProperty, item.Name);
                LoadProperty<string>(RemarkProperty, item.Remark);
            }
        }

		/// <summary>
        /// 执行DatDutyInfo对象删除的数据操作。
        /// </summary>
        /// <remarks>如果要确定执行Update操作的数据库事务，用TransactionalAttribute属性。</remarks>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The Transactional attribute opens a TransactionScope around this call, which passes
            // the registered ID property info to DataPortal_Delete.
            DataPortal_Delete(IDProperty);
        }

        #endregion

        #region 验证

        /// <summary>
        /// 验证保存数据的合法性。
        /// </summary>
        /// <returns>验证成功返回空字符串，否则返回验证失败的原因</returns>
        public override string CheckData()
        {
            // An ID still equal to Guid.Empty marks an object that was never saved, so only new
            // records get the name check, and edits to existing records skip it.
            if (ID == new Guid())
            {
                // 检查是否已存在数据库中
                var obj = BRARORIA.Common.Reflection.CreateInstance("BRARORIA.BLL.BDutyInfo", "BRARORIA.BLL");
                var type = obj.GetType();
                // The business-layer object is built from its type and assembly names, and
                // IsExistByName is invoked by reflection with the current Name; its result is cast
                // straight to bool.
                bool result = (bool)type.InvokeMember("IsExistByName",
                   System.Reflection.BindingFlags.InvokeMethod, null, obj, new object[] { Name });
                if (result)
                {
                    // The duplicate message is returned at once, and the base checks are not run.
                    return "职务名称已存在!";
                }
            }
            // For stored records or names not yet in use, the result comes from the base class
            // checks.
            return base.CheckData();
        }

        #endregion
    }
}
