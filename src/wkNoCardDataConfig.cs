/*
 * Maps rows of the wkNoCardDataConfig table to a CSLA business object holding a config type,
 * department, position and employee keys, and a start and end date kept as strings. Validation
 * requires ConfigType, FrmDate and EndDate and limits their lengths, and DataPortal_Create runs
 * these rules on each new object. The static methods go through the CSLA data portal.
 * DataPortal_Fetch opens the "ConnString" connection, selects the row with the given ID through
 * lite and copies each column into this instance with LoadProperty.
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
	/// wkNoCardDataConfig业务对象（wkNoCardDataConfig）
	/// </summary>
    /// <remarks>
    /// 主要功能:        实现wkNoCardDataConfig对象的增删改查等功能<br />
    /// </remarks>
    [Serializable]
    [BRARORIA.DBModule.Table("wkNoCardDataConfig", "ID")]
    [lite.Table(Name = "wkNoCardDataConfig")]
	public class wkNoCardDataConfig : BaseEntity
	{

        #region 业务属性及方法
        /// <summary>
        /// The ID property is registered once and shared by all instances. lite.PK,
        /// DataObjectField(true, true) and the DBModule Table key argument all mark it as the
        /// primary key.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkNoCardDataConfig), new PropertyInfo<System.Guid>("ID"));   
		[System.ComponentModel.DataObjectField(true, true)]
        [lite.Column]
        [lite.PK]
        public System.Guid ID
		{
			get{ return GetProperty<System.Guid>(IDProperty); }
			set{ SetProperty<System.Guid>(IDProperty, value);}
		}

        /// <summary>
        /// ConfigType is a free-form string limited to 100 characters and checked only for presence
        /// and length.
        /// </summary>
        private static PropertyInfo<string> ConfigTypeProperty = RegisterProperty<string>(typeof(wkNoCardDataConfig), new PropertyInfo<string>("ConfigType"));   
		[lite.Column]
        public string ConfigType
		{
			get{ return GetProperty<string>(ConfigTypeProperty); }
			set{ SetProperty<string>(ConfigTypeProperty, value);}
		}

        /// <summary>
        /// DeptID, PositionID and EmployeeID have no rules, so Guid.Empty is accepted for each of
        /// them.
        /// </summary>
        private static PropertyInfo<System.Guid> DeptIDProperty = RegisterProperty<System.Guid>(typeof(wkNoCardDataConfig), new PropertyInfo<System.Guid>("DeptID"));   
		[lite.Column]
        public System.Guid DeptID
		{
			get{ return GetProperty<System.Guid>(DeptIDProperty); }
			set{ SetProperty<System.Guid>(DeptIDProperty, value);}
		}

        private static PropertyInfo<System.Guid> PositionIDProperty = RegisterProperty<System.Guid>(typeof(wkNoCardDataConfig), new PropertyInfo<System.Guid>("PositionID"));   
		[lite.Column]
        public System.Guid PositionID
		{
			get{ return GetProperty<System.Guid>(PositionIDProperty); }
			set{ SetProperty<System.Guid>(PositionIDProperty, value);}
		}

        private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(wkNoCardDataConfig), new PropertyInfo<System.Guid>("EmployeeID"));   
		[lite.Column]
        public System.Guid EmployeeID
		{
			get{ return GetProperty<System.Guid>(EmployeeIDProperty); }
			set{ SetProperty<System.Guid>(EmployeeIDProperty, value);}
		}

        /// <summary>
        /// The start and end dates are stored as text, so the rules check only presence and length,
        /// not whether the text parses as a date or whether FrmDate comes before EndDate.
        /// </summary>
        private static PropertyInfo<string> FrmDateProperty = RegisterProperty<string>(typeof(wkNoCardDataConfig), new PropertyInfo<string>("FrmDate"));   
		[lite.Column]
        public string FrmDate
		{
			get{ return GetProperty<string>(FrmDateProperty); }
			set{ SetProperty<string>(FrmDateProperty, value);}
		}

        private static PropertyInfo<string> EndDateProperty = RegisterProperty<string>(typeof(wkNoCardDataConfig), new PropertyInfo<string>("EndDate"));   
		[lite.Column]
        public string EndDate
		{
			get{ return GetProperty<string>(EndDateProperty); }
			set{ SetProperty<string>(EndDateProperty, value);}
		}





        /// <summary>
        /// 添加业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // The rule names are matched to registered property names by string, so each one must
            // match the name passed to RegisterProperty.
            ValidationRules.AddRule(CommonRules.StringRequired, "ConfigType");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ConfigType", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "FrmDate");
            // FrmDate may hold at most 10 characters: 10 passes and 11 is rejected. EndDate below
            // has the same limit.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FrmDate", 10));
            ValidationRules.AddRule(CommonRules.StringRequired, "EndDate");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EndDate", 10));
        }




        #endregion

        #region 业务方法

		/// <summary>
		/// 创建wkNoCardDataConfig对象
		/// </summary>
		/// <returns>wkNoCardDataConfig</returns>
		public static wkNoCardDataConfig New()
		{
			// Routes through the data portal, and DataPortal_Create, marked RunLocal, runs
			// locally.
			return DataPortal.Create<wkNoCardDataConfig>();
		}

		/// <summary>
		/// 获取指定wkNoCardDataConfig实体
		/// </summary>
		/// <returns>wkNoCardDataConfig</returns>
		public static wkNoCardDataConfig Get(System.Guid ID)
		{
            // The ID is wrapped in a SingleLazyCriteria with false as its second argument before
            // it reaches the data portal.
            return DataPortal.Fetch<wkNoCardDataConfig>(new SingleLazyCriteria<wkNoCardDataConfig, System.Guid>(ID, false));
		}

		/// <summary>
		/// 删除指定wkNoCardDataConfig实体
		/// </summary>
		public static void Delete(System.Guid ID)
		{
			// Removes the row by ID through the data portal without loading it first.
			DataPortal.Delete<wkNoCardDataConfig>(ID);
		}
		#endregion

		#region 数据访问

        [RunLocal]
		protected override void DataPortal_Create()
		{
			// The required rules for ConfigType, FrmDate and EndDate are checked on the blank
			// object, so it reports as invalid until all three hold text.
			ValidationRules.CheckRules();
		}

        private void DataPortal_Fetch(System.Guid ID)
        {
            // The connection manager reuses one connection for the "ConnString" name within the
            // current context and closes it when the outermost using block is left.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString")) {
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // ID is the key, so at most one row matches; an empty result makes the [0] index
                // fail, and Get throws instead of returning null.
                wkNoCardDataConfig data = db.Select<wkNoCardDataConfig>(q)[0];
                // LoadProperty fills values without rule checks or dirty marking, so the object
                // starts clean.
                LoadProperty<System.Guid>(IDProperty, data.ID);
                LoadProperty<string>(ConfigTypeProperty, data.ConfigType);
                LoadProperty<System.Guid>(DeptIDProperty, data.DeptID);
                LoadProperty<System.Guid>(PositionIDProperty, data.PositionID);
                LoadProperty<System.Guid>(EmployeeIDProperty, data.EmployeeID);
                LoadProperty<string>(FrmDateProperty, data.FrmDate);
                LoadProperty<string>(EndDateProperty, data.EndDate); 
            }
        }

        /// <summary>
        /// Self-deletion, used when a fetched object is marked deleted and saved, runs inside a
        /// TransactionScope and passes the work to the inherited DataPortal_Delete.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
		#endregion
	}
}
