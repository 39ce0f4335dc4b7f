/*
 * Maps one row of the Set_UserDesktopItem table to a CSLA business object that holds a desktop
 * item key, a region, a sort position and the adding user and time. The static New, Get and Delete
 * methods pass work to the CSLA data portal, which calls back into the DataPortal_ methods further
 * down. Fetch opens the "ConnString" connection, queries through lite by UserDesktopItemID and
 * copies the row's columns into this instance. Every property is backed by a static PropertyInfo
 * registered once per type, so values and change tracking live in the CSLA base instead of private
 * fields.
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
	/// Set_UserDesktopItem业务对象（Set_UserDesktopItem）
	/// </summary>
    /// <remarks>
    /// 主要功能:        实现Set_UserDesktopItem对象的增删改查等功能<br />
    /// </remarks>
    [Serializable]
    [BRARORIA.DBModule.Table("Set_UserDesktopItem", "UserDesktopItemID")]
    [lite.Table(Name = "Set_UserDesktopItem")]
	public class Set_UserDesktopItem : BaseEntity
	{

        #region 业务属性及方法
        /// <summary>
        /// The registration is shared by every instance, and the name string given here is the key
        /// CSLA uses, so it must match the property name. This key is marked for three mappers:
        /// lite.PK, the key argument of the DBModule Table attribute, and DataObjectField(true,
        /// true), which marks it as primary key and identity for data binding.
        /// </summary>
        private static PropertyInfo<System.Guid> UserDesktopItemIDProperty = RegisterProperty<System.Guid>(typeof(Set_UserDesktopItem), new PropertyInfo<System.Guid>("UserDesktopItemID"));   
		[lite.PK]
        [lite.Column]
        [System.ComponentModel.DataObjectField(true, true)]
        public System.Guid UserDesktopItemID
		{
			get{ return GetProperty<System.Guid>(UserDesktopItemIDProperty); }
			// SetProperty goes through the CSLA pipeline of authorization, rule checking and
			// marking the object dirty, unlike the LoadProperty calls used during fetch.
			set{ SetProperty<System.Guid>(UserDesktopItemIDProperty, value);}
		}

        private static PropertyInfo<System.Guid> DesktopItemIDProperty = RegisterProperty<System.Guid>(typeof(Set_UserDesktopItem), new PropertyInfo<System.Guid>("DesktopItemID"));   
		[lite.Column]
        public System.Guid DesktopItemID
		{
			get{ return GetProperty<System.Guid>(DesktopItemIDProperty); }
			set{ SetProperty<System.Guid>(DesktopItemIDProperty, value);}
		}

        private static PropertyInfo<string> RegionProperty = RegisterProperty<string>(typeof(Set_UserDesktopItem), new PropertyInfo<string>("Region"));   
		[lite.Column]
        public string Region
		{
			get{ return GetProperty<string>(RegionProperty); }
			set{ SetProperty<string>(RegionProperty, value);}
		}

        private static PropertyInfo<int> SortProperty = RegisterProperty<int>(typeof(Set_UserDesktopItem), new PropertyInfo<int>("Sort"));   
		[lite.Column]
        public int Sort
		{
			get{ return GetProperty<int>(SortProperty); }
			set{ SetProperty<int>(SortProperty, value);}
		}

        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(Set_UserDesktopItem), new PropertyInfo<System.Guid>("AddUser"));   
		[lite.Column]
        public System.Guid AddUser
		{
			get{ return GetProperty<System.Guid>(AddUserProperty); }
			set{ SetProperty<System.Guid>(AddUserProperty, value);}
		}

        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(Set_UserDesktopItem), new PropertyInfo<System.DateTime>("AddTime"));   
		[lite.Column]
        public System.DateTime AddTime
		{
			get{ return GetProperty<System.DateTime>(AddTimeProperty); }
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
		/// 创建Set_UserDesktopItem对象
		/// </summary>
		/// <returns>Set_UserDesktopItem</returns>
		public static Set_UserDesktopItem New()
		{
			// Creation goes through the data portal so that DataPortal_Create runs, and its
			// RunLocal attribute keeps that step in the calling process.
			return DataPortal.Create<Set_UserDesktopItem>();
		}

		/// <summary>
		/// 获取指定Set_UserDesktopItem实体
		/// </summary>
		/// <returns>Set_UserDesktopItem</returns>
		public static Set_UserDesktopItem Get(System.Guid UserDesktopItemID)
		{
            // The key is wrapped in a SingleLazyCriteria with false as its second argument before
            // it reaches the data portal.
            return DataPortal.Fetch<Set_UserDesktopItem>(new SingleLazyCriteria<Set_UserDesktopItem, System.Guid>(UserDesktopItemID, false));
		}

		/// <summary>
		/// 删除指定Set_UserDesktopItem实体
		/// </summary>
		public static void Delete(System.Guid UserDesktopItemID)
		{
			// Deletes by key through the data portal without loading the object first.
			DataPortal.Delete<Set_UserDesktopItem>(UserDesktopItemID);
		}
		#endregion

		#region 数据访问

        [RunLocal]
		protected override void DataPortal_Create()
		{
			// AddBusinessRules adds nothing for this type, so this check has no rule to break on a
			// new object.
			ValidationRules.CheckRules();
		}

        private void DataPortal_Fetch(System.Guid UserDesktopItemID)
        {
            // ConnectionManager shares one open connection per name within the current context and
            // closes it when the outermost using block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString")) {
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                q.Constrain("UserDesktopItemID").Equal(UserDesktopItemID);
                // UserDesktopItemID is the primary key, so at most one row can match; when none
                // does, the [0] index on the empty result fails and Get throws instead of
                // returning a blank object.
                Set_UserDesktopItem data = db.Select<Set_UserDesktopItem>(q)[0];
                // LoadProperty writes values without running rules or marking the object dirty, so
                // a fetched object starts clean.
                LoadProperty<System.Guid>(UserDesktopItemIDProperty, data.UserDesktopItemID);
                LoadProperty<System.Guid>(DesktopItemIDProperty, data.DesktopItemID);
                LoadProperty<string>(RegionProperty, data.Region);
                LoadProperty<int>(SortProperty, data.Sort);
                LoadProperty<System.Guid>(AddUserProperty, data.AddUser);
                LoadProperty<System.DateTime>(AddTimeProperty, data.AddTime); 
            }
        }

        /// <summary>
        /// Runs when a fetched object is marked deleted and then saved, inside a TransactionScope,
        /// and hands off to the inherited DataPortal_Delete.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(UserDesktopItemIDProperty);
        }
		#endregion
	}
}
