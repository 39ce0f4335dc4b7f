/*
 * Maps rows of the wkScheduling table to a CSLA business object that links a work date and an
 * employee to a WorkTimeID, and keeps who last edited it and who added it, with the times of both.
 * No business rules are registered, so any values are accepted. New, Get and Delete call the CSLA
 * data portal. The fetch path opens the "ConnString" connection, queries through lite by ID and
 * loads each column into this instance. All property values live in the CSLA field manager through
 * static PropertyInfo registrations.
 */
using System;
using BRARORIA.EHR.Library;
using BRARORIA.DBModule;
using lite;
using lite.Parsing;
using Csla;
using Csla.Data;
using Csla.Serialization;
using Csla.Validation;
using Csla.Security;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using OpenExpressApp;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    /// <summary> 
	/// wkScheduling业务对象（wkScheduling）
	/// </summary>
    /// <remarks>
    /// 主要功能:        实现wkScheduling对象的增删改查等功能<br />
    /// </remarks>
    [Serializable]
    [BRARORIA.DBModule.Table("wkScheduling", "ID")]
    [lite.Table(Name = "wkScheduling")]
	public class wkScheduling : BaseEntity
	{

        #region 业务属性及方法
        /// <summary>
        /// Registered once per type, and marked as primary key by lite.PK, by DataObjectField(true,
        /// true) and by the key argument of the DBModule Table attribute.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkScheduling), new PropertyInfo<System.Guid>("ID"));   
		[lite.Column]
        [lite.PK]
        [System.ComponentModel.DataObjectField(true, true)]
        public System.Guid ID
		{
			get{ return GetProperty<System.Guid>(IDProperty); }
			set{ SetProperty<System.Guid>(IDProperty, value);}
		}

        /// <summary>
        /// A DateTime defaults to DateTime.MinValue, and without rules that value is accepted for
        /// WorkDate, EditDate and AddTime.
        /// </summary>
        private static PropertyInfo<System.DateTime> WorkDateProperty = RegisterProperty<System.DateTime>(typeof(wkScheduling), new PropertyInfo<System.DateTime>("WorkDate"));   
		[lite.Column]
        public System.DateTime WorkDate
		{
			get{ return GetProperty<System.DateTime>(WorkDateProperty); }
			set{ SetProperty<System.DateTime>(WorkDateProperty, value);}
		}

        private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(wkScheduling), new PropertyInfo<System.Guid>("EmployeeID"));   
		[lite.Column]
        public System.Guid EmployeeID
		{
			get{ return GetProperty<System.Guid>(EmployeeIDProperty); }
			set{ SetProperty<System.Guid>(EmployeeIDProperty, value);}
		}

        /// <summary>
        /// EmployeeID, WorkTimeID, EditWho and AddUser are Guid keys with no checks, so Guid.Empty
        /// passes for each.
        /// </summary>
        private static PropertyInfo<System.Guid> WorkTimeIDProperty = RegisterProperty<System.Guid>(typeof(wkScheduling), new PropertyInfo<System.Guid>("WorkTimeID"));   
		[lite.Column]
        public System.Guid WorkTimeID
		{
			get{ return GetProperty<System.Guid>(WorkTimeIDProperty); }
			set{ SetProperty<System.Guid>(WorkTimeIDProperty, value);}
		}

        /// <summary>
        /// The edit and add fields are plain columns here; nothing in this class fills them
        /// automatically on save.
        /// </summary>
        private static PropertyInfo<System.DateTime> EditDateProperty = RegisterProperty<System.DateTime>(typeof(wkScheduling), new PropertyInfo<System.DateTime>("EditDate"));   
		[lite.Column]
        public System.DateTime EditDate
		{
			get{ return GetProperty<System.DateTime>(EditDateProperty); }
			set{ SetProperty<System.DateTime>(EditDateProperty, value);}
		}

        private static PropertyInfo<System.Guid> EditWhoProperty = RegisterProperty<System.Guid>(typeof(wkScheduling), new PropertyInfo<System.Guid>("EditWho"));   
		[lite.Column]
        public System.Guid EditWho
		{
			get{ return GetProperty<System.Guid>(EditWhoProperty); }
			set{ SetProperty<System.Guid>(EditWhoProperty, value);}
		}

        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(wkScheduling), new PropertyInfo<System.Guid>("AddUser"));   
		[lite.Column]
        public System.Guid AddUser
		{
			get{ return GetProperty<System.Guid>(AddUserProperty); }
			set{ SetProperty<System.Guid>(AddUserProperty, value);}
		}

        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(wkScheduling), new PropertyInfo<System.DateTime>("AddTime"));   
		[lite.Column]
        public System.DateTime AddTime
		{
			get{ return GetProperty<System.DateTime>(AddTimeProperty); }
			// The setter goes through SetProperty, which checks authorization, runs any rules and
			// marks the object dirty. Fetch uses LoadProperty instead.
			set{ SetProperty<System.DateTime>(AddTimeProperty, value);}
		}





        /// <summary>
        /// 添加业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
        }




        #endregion

        #region 业务方法

		/// <summary>
		/// 创建wkScheduling对象
		/// </summary>
		/// <returns>wkScheduling</returns>
		public static wkScheduling New()
		{
			// The data portal calls DataPortal_Create, and its RunLocal attribute keeps that call
			// in the current process.
			return DataPortal.Create<wkScheduling>();
		}

		/// <summary>
		/// 获取指定wkScheduling实体
		/// </summary>
		/// <returns>wkScheduling</returns>
		public static wkScheduling Get(System.Guid ID)
		{
            // The ID is wrapped in a SingleLazyCriteria with false as its second argument before
            // it is passed to the data portal.
            return DataPortal.Fetch<wkScheduling>(new SingleLazyCriteria<wkScheduling, System.Guid>(ID, false));
		}

		/// <summary>
		/// 删除指定wkScheduling实体
		/// </summary>
		public static void Delete(System.Guid ID)
		{
			// Deletes by ID through the data portal with no fetch first.
			DataPortal.Delete<wkScheduling>(ID);
		}
		#endregion

		#region 数据访问

        [RunLocal]
		protected override void DataPortal_Create()
		{
			// With no rules registered, this check leaves a new object valid whatever its values
			// are.
			ValidationRules.CheckRules();
		}

        private void DataPortal_Fetch(System.Guid ID)
        {
            // ConnectionManager keeps one connection per name open for the current context and
            // closes it when the outermost using block exits.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString")) {
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // ID is the primary key, so at most one row matches; an empty result makes the [0]
                // index fail, so Get throws for an unknown ID.
                wkScheduling data = db.Select<wkScheduling>(q)[0];
                // LoadProperty skips rules and the dirty flag, so the fetched object starts
                // unmodified.
                LoadProperty<System.Guid>(IDProperty, data.ID);
                LoadProperty<System.DateTime>(WorkDateProperty, data.WorkDate);
                LoadProperty<System.Guid>(EmployeeIDProperty, data.EmployeeID);
                LoadProperty<System.Guid>(WorkTimeIDProperty, data.WorkTimeID);
                LoadProperty<System.DateTime>(EditDateProperty, data.EditDate);
                LoadProperty<System.Guid>(EditWhoProperty, data.EditWho);
                LoadProperty<System.Guid>(AddUserProperty, data.AddUser);
                LoadProperty<System.DateTime>(AddTimeProperty, data.AddTime); 
            }
        }

        /// <summary>
        /// Self-deletion, used when a fetched object is marked deleted and saved, runs inside a
        /// TransactionScope and calls the inherited DataPortal_Delete.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
		#endregion
	}
}
