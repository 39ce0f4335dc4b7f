/*
 * Maps one SysUserRole record, keyed by a Guid UserRoleID and holding UserID, RoleID and Remark,
 * as a CSLA business object. New, Get and Delete all go through the CSLA data portal: New builds
 * an object and checks its rules at once, while Get and Delete pass a UserRoleID. DataPortal_Fetch
 * opens the ConnString connection, queries SysUserRole by UserRoleID through the lite API and
 * copies the returned row into this object. Remark must be non-empty and at most 150 characters.
 */
using System;



using BRARORIA.DBModule;

using Csla;

using Csla.Validation;

using Csla.Data;



#region 统一编码
using lite;
using System.Data.SqlClient;

#endregion

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// SysUserRole (动态读取SysUserRole表数据)
    /// </summary>
    [Serializable()]
    [BRARORIA.DBModule.TableAttribute("SysUserRole", "UserRoleID")]
    [lite.Table(Name = "SysUserRole")]
    public class SysUserRole : BRARORIA.DBModule.BaseEntity
    {


        #region 业务方法

        /// <summary>
        /// Each PropertyInfo registers a backing field with CSLA under a name string, and
        /// AddBusinessRules refers to properties by these same strings. GetProperty, SetProperty
        /// and LoadProperty all read and write through these fields.
        /// </summary>
        private static PropertyInfo<Guid> UserRoleIDProperty = RegisterProperty<Guid>(typeof(SysUserRole), new PropertyInfo<Guid>("UserRoleID"));
        private static PropertyInfo<Guid> UserIDProperty = RegisterProperty<Guid>(typeof(SysUserRole), new PropertyInfo<Guid>("UserID"));
        private static PropertyInfo<Guid> RoleIDProperty = RegisterProperty<Guid>(typeof(SysUserRole), new PropertyInfo<Guid>("RoleID"));
        private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(SysUserRole), new PropertyInfo<string>("Remark"));

        [System.ComponentModel.DataObjectField(true, true)]
        [ColumnAttribute()]
        [PK()]
        public Guid UserRoleID
        {
            get { return GetProperty<Guid>(UserRoleIDProperty); }
            set { SetProperty<Guid>(UserRoleIDProperty, value); }
        }

        [ColumnAttribute()]
        public Guid UserID
        {
            get { return GetProperty<Guid>(UserIDProperty); }
            set { SetProperty<Guid>(UserIDProperty, value); }
        }

        [ColumnAttribute()]
        public Guid RoleID
        {
            get { return GetProperty<Guid>(RoleIDProperty); }
            set { SetProperty<Guid>(RoleIDProperty, value); }
        }

        [ColumnAttribute()]
        public string Remark
        {
            get { return GetProperty<string>(RemarkProperty); }
            set { SetProperty<string>(RemarkProperty, value); }
        }

        #endregion

        #region 验证规则

        protected override void AddBusinessRules()
        {
            // Example: an empty Remark breaks this rule. A 151-character Remark passes it but
            // breaks the 150 limit below, so IsValid turns false.
            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 150));
        }
        #endregion

        #region 工厂方法
        public SysUserRole()
        {
        }
        public static SysUserRole New()
        {
            return DataPortal.Create<SysUserRole>();
        }

        public static SysUserRole Get(Guid UserRoleID)
        {
            return DataPortal.Fetch<SysUserRole>(
                new SingleLazyCriteria<SysUserRole, Guid>(UserRoleID, false)
                );
        }

        public static void Delete(Guid UserRoleID)
        {
            DataPortal.Delete<SysUserRole>(UserRoleID);
        }

        #endregion

        #region DataPortal

        [RunLocal()]
        protected override void DataPortal_Create()
        {
            // Running every rule on a fresh object makes the empty Remark show as broken straight
            // away, so a new record stays invalid until Remark is filled.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid UserRoleID)
        {
            using (ConnectionManager<SqlConnection> DataSource = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(DataSource.Connection);
                IQuery query = db.Query();

                //构造查询条件，可以连续增加多个查询条件。
                query.Constrain("UserRoleID").Equal(UserRoleID);
                SysUserRole v = db.Select<SysUserRole>(query)[0];

                // LoadProperty writes without authorization checks, rule runs or dirty marking, so
                // the fetched object starts unchanged.
                base.LoadProperty<Guid>(UserRoleIDProperty, v.UserRoleID);
                base.LoadProperty<Guid>(UserIDProperty, v.UserID);
                base.LoadProperty<Guid>(RoleIDProperty, v.RoleID);
                base.LoadProperty<string>(RemarkProperty, v.Remark);

            }

        }


        /// <summary>
        /// The delete runs inside a System.Transactions TransactionScope, which commits only if no
        /// exception leaves the method.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(UserRoleIDProperty);
        }
        #endregion
    }
}
