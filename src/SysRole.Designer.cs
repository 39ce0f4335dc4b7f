using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.ORM;
using OpenExpressApp.Utility.Validation;
using lite;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
	/// <summary>
	///This is a generated <see cref="SysRole"/> business object.
	///This class is a root object.
	///</summary>
	/// <remarks>
	/// This class contains one child collection:<br/>
	/// - <see cref="Users"/> of type IList&lt;<see cref="DatUser"/>&gt;<br/>
	/// </remarks>
    [System.Serializable]
    [BRARORIA.DBModule.Table("SysRole", "RoleID", HasChild = true, ChildProtypes = "Users")]
    [lite.Table(Name = "SysRole")]
	public class SysRole : BRARORIA.DBModule.BaseEntity
	{
		#region 属性

        private IList<DatUser> _Users;

        private static PropertyInfo<Guid> RoleIDProperty = RegisterProperty<Guid>(typeof(SysRole), new PropertyInfo<Guid>("RoleID"));
        [lite.Column]
        [DataObjectField(true, true)]
        [lite.PK]
        public Guid RoleID
        {
            get { return GetProperty(RoleIDProperty); }
            set { SetProperty(RoleIDProperty, value); }
        }

        private static PropertyInfo<string> RoleNameProperty = RegisterProperty<string>(typeof(SysRole), new PropertyInfo<string>("RoleName"));
        [lite.Column]
        public string RoleName
        {
            get { return GetProperty(RoleNameProperty); }
            set { SetProperty(RoleNameProperty, value); }
        }

        private static PropertyInfo<Guid> DeptIdProperty = RegisterProperty<Guid>(typeof(SysRole), new PropertyInfo<Guid>("DeptId"));
        [lite.Column]
        public Guid DeptId
        {
            get { return GetProperty(DeptIdProperty); }
            set { SetProperty(DeptIdProperty, value); }
        }

        private static PropertyInfo<bool> IsExpireProperty = RegisterProperty<bool>(typeof(SysRole), new PropertyInfo<bool>("IsExpire"));
        [lite.Column]
        public bool IsExpire
        {
            get { return GetProperty(IsExpireProperty); }
            set { SetProperty(IsExpireProperty, value); }
        }

        private static PropertyInfo<bool> IsPrivateProperty = RegisterProperty<bool>(typeof(SysRole), new PropertyInfo<bool>("IsPrivate"));
        [lite.Column]
        public bool IsPrivate
        {
            get { return GetProperty(IsPrivateProperty); }
            set { SetProperty(IsPrivateProperty, value); }
        }

        private static PropertyInfo<Guid> CreateUserIDProperty = RegisterProperty<Guid>(typeof(SysRole), new PropertyInfo<Guid>("CreateUserID"));
        [lite.Column]
        public Guid CreateUserID
        {
            get { return GetProperty(CreateUserIDProperty); }
            set { SetProperty(CreateUserIDProperty, value); }
        }

        private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(SysRole), new PropertyInfo<string>("Remark"));
        [lite.Column]
        public string Remark
        {
            get { return GetProperty(RemarkProperty); }
            set { SetProperty(RemarkProperty, value); }
        }

        [BRARORIA.DBModule.Child(ReadOnly = true)]
        public IList<DatUser> Users
        {
            get
            {
                if (_Users == null)
                {
                    _Users = GetChilds<DatUser>("DatUser", "UserId in (select UserId from SysUserRole where roleid='" + RoleID + "')");
                }
                return _Users;
            }
            set { _Users = value; }
        }

		#endregion

		#region 事件处理

        /// <summary>
        /// 添加领域对象业务规则。
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "RoleName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("RoleName", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 100));
        }

		#endregion

		#region 工厂方法

        public SysRole()
        { }

        /// <summary>
		/// 创建一个新的<see cref="SysRole"/>对象，通过字段值默认值构造对象。
		/// </summary>
		/// <returns>创建的对象。</returns>
		public static SysRole New()
		{
			return DataPortal.Create<SysRole>();
		}

        /// <summary>
		/// 根据给定主键查询出<see cref="SysRole"/>对象。
		/// </summary>
		/// <param name="RoleID"><see cref="SysRole"/> 类型的Id.</param>
		/// <returns>表示指定id的对象。</returns>
		public static SysRole Get(Guid RoleID)
		{
			return DataPortal.Fetch<SysRole>(new SingleLazyCriteria<SysRole,Guid>(RoleID, false));
		}

        /// <summary>
        /// 删除指定Id的<see cref="SysRole"/>领域对象。
        /// </summary>
        /// <param name="RoleID">要删除对象的id。</param>
		public static void Delete(Guid RoleID)
		{
			DataPortal.Delete<SysRole>(RoleID);
		}

        #endregion

        #region 数据访问

        /// <summary>
        /// 由DataPortal在创建新对象时调用，用于设置新对象的默认值。
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// 当被派生时，允许从数据库中检索对象的数据。
        /// </summary>
        /// <param name="RoleID"><see cref="SysRole"/> 类型的id.</param>
        private void DataPortal_Fetch(Guid RoleID)
        {
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(cm.Connection);
                var c = db.Query();
                c.Constrain("RoleID").Equal(RoleID);
                var entity = db.Select<SysRole>(c)[0];

                LoadProperty(RoleIDProperty, entity.RoleID);
                LoadProperty(RoleNameProperty, entity.RoleName);
                LoadProperty(DeptIdProperty, entity.DeptId);
                LoadProperty(IsExpireProperty, entity.IsExpire);
                LoadProperty(IsPrivateProperty, entity.IsPrivate);
                LoadProperty(CreateUserIDProperty, entity.CreateUserID);
                LoadProperty(RemarkProperty, entity.Remark);
            }
        }

        /// <summary>
        /// 在派生类中重写时，从数据库中删除领域对象信息。
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(RoleIDProperty);
        }

        #endregion
    }
}
