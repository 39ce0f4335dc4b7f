/*
 * Defines an editable CSLA business object for one row of the wkNoWorkResultConfig table, with an
 * ID key, a ConfigType text and department, position and employee GUIDs. The static factories do
 * not touch the database themselves: New, Get and Delete hand off to the CSLA DataPortal, which
 * calls the matching DataPortal_ method. Values are stored in CSLA-registered fields, and
 * validation rules on ConfigType decide whether the object is valid.
 */
#region системные using

using System;
using System.ComponentModel;
using System.Linq;
using System.Data.SqlClient;

#endregion

#region BRARORIA using

using BRARORIA.DBModule;

using Csla;
using Csla.Data;
using Csla.Validation;
using lite;
using OpenExpressApp.ORM;

#endregion

#region имя_класса
	
namespace BRARORIA.EHR.Library
{
	/// <summary>
    /// 类名：wkNoWorkResultConfig
    /// 描述：工作结果配置
	/// </summary>
	[Serializable]
	[lite.Table(Name = "wkNoWorkResultConfig")]
	[BRARORIA.DBModule.Table("wkNoWorkResultConfig", "ID")]
	public class wkNoWorkResultConfig : BaseEntity
	{
#region Числ property
		
        #region ID

		/// <summary>
		/// Each property is registered once per type. Its accessors read and write through the CSLA
		/// field manager, so a set marks the object dirty and re-runs any rules tied to that
		/// property.
		/// </summary>
		private static PropertyInfo<Guid> IDProperty = 
			RegisterProperty<Guid>(typeof(wkNoWorkResultConfig), new PropertyInfo<Guid>("ID"));
		/// <summary>
		/// DataObjectField(true, true) tells data binding that ID is the primary key and an
		/// identity column.
		/// </summary>
		[PK]
        [DataObjectField(true, true)]
        [Column]
		public Guid ID
		{
			get { return GetProperty<Guid>(IDProperty); }
			set { SetProperty<Guid>(IDProperty, value); }
		}

        #endregion
        #region ConfigType

		private static PropertyInfo<string> ConfigTypeProperty = 
			RegisterProperty<string>(typeof(wkNoWorkResultConfig), new PropertyInfo<string>("ConfigType"));
		[Column]
		public string ConfigType
		{
			get { return GetProperty<string>(ConfigTypeProperty); }
			set { SetProperty<string>(ConfigTypeProperty, value); }
		}

        #endregion
        #region DeptID

		private static PropertyInfo<Guid> DeptIDProperty = 
			RegisterProperty<Guid>(typeof(wkNoWorkResultConfig), new PropertyInfo<Guid>("DeptID"));
		[Column]
		public Guid DeptID
		{
			get { return GetProperty<Guid>(DeptIDProperty); }
			set { SetProperty<Guid>(DeptIDProperty, value); }
		}

        #endregion
        #region PositionID

		private static PropertyInfo<Guid> PositionIDProperty = 
			RegisterProperty<Guid>(typeof(wkNoWorkResultConfig), new PropertyInfo<Guid>("PositionID"));
		[Column]
		public Guid PositionID
		{
			get { return GetProperty<Guid>(PositionIDProperty); }
			set { SetProperty<Guid>(PositionIDProperty, value); }
		}

        #endregion
        #region EmployeeID

		private static PropertyInfo<Guid> EmployeeIDProperty = 
			RegisterProperty<Guid>(typeof(wkNoWorkResultConfig), new PropertyInfo<Guid>("EmployeeID"));
		[Column]
		public Guid EmployeeID
		{
			get { return GetProperty<Guid>(EmployeeIDProperty); }
			set { SetProperty<Guid>(EmployeeIDProperty, value); }
		}

        #endregion
		
#endregion

#region Проверка бизнес правил

		protected override void AddBusinessRules()
        {

            // ConfigType must be non-empty and at most 100 characters. For example, a
            // 101-character value breaks the second rule and leaves the object invalid.
            ValidationRules.AddRule(CommonRules.StringRequired, "ConfigType");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ConfigType", 100));

		}
		
#endregion

#region Фабричные методы
        public wkNoWorkResultConfig()
        { }

        public static wkNoWorkResultConfig New()
        {
            // DataPortal_Create is marked RunLocal, so creation happens on the client without a
            // server round trip.
            return DataPortal.Create<wkNoWorkResultConfig>();
        }

        public static wkNoWorkResultConfig Get(Guid ID)
        {
            // The criteria wraps the ID for the data portal. Fetching with it loads one row
            // matching that key.
            return DataPortal.Fetch<wkNoWorkResultConfig>(

			new SingleLazyCriteria<wkNoWorkResultConfig, Guid>(ID, false));
        }

        public static void Delete(Guid ID)
        {
			DataPortal.Delete<wkNoWorkResultConfig>(ID);
        }
		
#endregion

#region DataPortal

#region DataPortal_Create
	/// <summary>
    /// 创建数据
	/// </summary>
    [RunLocal]
    protected override void DataPortal_Create()
    {
		// A fresh object has an empty ConfigType, so the required rule is already broken right
		// after New.
		ValidationRules.CheckRules();
    }
#endregion
	
#region DataPortal_Fetch
    /// <summary>
    /// 取数据
    /// </summary>
    private void DataPortal_Fetch(Guid ID)
    {
        // The connection is looked up by the name "ConnString". Nested users in the same context
        // share one open connection, and it is closed when the outermost using block ends.
        using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
        {
            IDb db = DbFactory.Instance.GetDb(ctx.Connection);

            IQuery query = db.Query();
			query.Constrain("ID").Equal(ID);

            // Row 0 is taken, so at least one row must match the ID.
            wkNoWorkResultConfig Entity = db.Select<wkNoWorkResultConfig>(query)[0];

		    // LoadProperty sets the values without running rules or marking the object dirty, so a
		    // fetched object starts out clean.
		    LoadProperty<Guid>(IDProperty, Entity.ID);
		    LoadProperty<string>(ConfigTypeProperty, Entity.ConfigType);
		    LoadProperty<Guid>(DeptIDProperty, Entity.DeptID);
		    LoadProperty<Guid>(PositionIDProperty, Entity.PositionID);
		    LoadProperty<Guid>(EmployeeIDProperty, Entity.EmployeeID);
        }
    }
#endregion

#region DataPortal_Delete
	/// <summary>
    /// 删除数据
	/// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
	protected override void DataPortal_DeleteSelf()
    {
		DataPortal_Delete(IDProperty);
    }
#endregion
#endregion

	}
}
#endregion
