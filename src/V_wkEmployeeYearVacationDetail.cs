/*
 * Maps rows of V_wkEmployeeYearVacationDetail to a CSLA business object with an ID, a proposer,
 * begin and end work dates, begin and end times kept as strings, and a decimal TimeLength.
 * AddBusinessRules makes proposer, BeginTime and EndTime required and caps their lengths, and
 * DataPortal_Create checks these rules right away. Get sends the ID through the data portal, and
 * DataPortal_Fetch opens the "ConnString" connection, selects the matching row with lite and
 * copies each column into this instance. Every property reads and writes through a static
 * PropertyInfo registered once for the type.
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
	/// V_wkEmployeeYearVacationDetail业务对象（V_wkEmployeeYearVacationDetail）
	/// </summary>
    /// <remarks>
    /// 主要功能:        实现V_wkEmployeeYearVacationDetail对象的增删改查等功能<br />
    /// </remarks>
    [Serializable]
    [BRARORIA.DBModule.Table("V_wkEmployeeYearVacationDetail", "ID")]
    [lite.Table(Name = "V_wkEmployeeYearVacationDetail")]
	public class V_wkEmployeeYearVacationDetail : BaseEntity
	{

        #region 业务属性及方法
        /// <summary>
        /// The key is registered once for the type and flagged as primary key by lite.PK, by
        /// DataObjectField(true, true) for data binding, and by the key argument of the DBModule
        /// Table attribute.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_wkEmployeeYearVacationDetail), new PropertyInfo<System.Guid>("ID"));   
        [lite.PK]
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.Column]
        public System.Guid ID
        {
			get{ return GetProperty<System.Guid>(IDProperty); }
			set{ SetProperty<System.Guid>(IDProperty, value);}
		}

        /// <summary>
        /// Registered under the lowercase name "proposer". The rule strings in AddBusinessRules use
        /// this exact spelling, so renaming one without the other separates the rules from the
        /// property.
        /// </summary>
        private static PropertyInfo<string> proposerProperty = RegisterProperty<string>(typeof(V_wkEmployeeYearVacationDetail), new PropertyInfo<string>("proposer"));   
        [lite.Column]
        public string proposer
        {
			get{ return GetProperty<string>(proposerProperty); }
			set{ SetProperty<string>(proposerProperty, value);}
		}

        private static PropertyInfo<System.DateTime> BeginWorkDateProperty = RegisterProperty<System.DateTime>(typeof(V_wkEmployeeYearVacationDetail), new PropertyInfo<System.DateTime>("BeginWorkDate"));   
        [lite.Column]
        public System.DateTime BeginWorkDate
        {
			get{ return GetProperty<System.DateTime>(BeginWorkDateProperty); }
			set{ SetProperty<System.DateTime>(BeginWorkDateProperty, value);}
		}

        /// <summary>
        /// The time of day is held as a string next to the DateTime work date, so its only checks
        /// are the required and five-character rules below.
        /// </summary>
        private static PropertyInfo<string> BeginTimeProperty = RegisterProperty<string>(typeof(V_wkEmployeeYearVacationDetail), new PropertyInfo<string>("BeginTime"));   
        [lite.Column]
        public string BeginTime
        {
			get{ return GetProperty<string>(BeginTimeProperty); }
			set{ SetProperty<string>(BeginTimeProperty, value);}
		}

        private static PropertyInfo<System.DateTime> EndWorkDateProperty = RegisterProperty<System.DateTime>(typeof(V_wkEmployeeYearVacationDetail), new PropertyInfo<System.DateTime>("EndWorkDate"));   
        [lite.Column]
        public System.DateTime EndWorkDate
        {
			get{ return GetProperty<System.DateTime>(EndWorkDateProperty); }
			set{ SetProperty<System.DateTime>(EndWorkDateProperty, value);}
		}

        private static PropertyInfo<string> EndTimeProperty = RegisterProperty<string>(typeof(V_wkEmployeeYearVacationDetail), new PropertyInfo<string>("EndTime"));   
        [lite.Column]
        public string EndTime
        {
			get{ return GetProperty<string>(EndTimeProperty); }
			set{ SetProperty<string>(EndTimeProperty, value);}
		}

        /// <summary>
        /// TimeLength has no validation rule, so fetch copies whatever decimal the row holds,
        /// including zero or a negative value.
        /// </summary>
        private static PropertyInfo<decimal> TimeLengthProperty = RegisterProperty<decimal>(typeof(V_wkEmployeeYearVacationDetail), new PropertyInfo<decimal>("TimeLength"));   
        [lite.Column]
        public decimal TimeLength
        {
			get{ return GetProperty<decimal>(TimeLengthProperty); }
			set{ SetProperty<decimal>(TimeLengthProperty, value);}
		}





        /// <summary>
        /// 添加业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // StringRequired rejects null or empty text, so a new object that has not had these
            // three strings set fails validation.
            ValidationRules.AddRule(CommonRules.StringRequired, "proposer");
            // The limit counts characters: a proposer of 20 characters passes and one of 21 breaks
            // the rule.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("proposer", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "BeginTime");
            // Any BeginTime longer than five characters is rejected, and EndTime below has the
            // same limit.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BeginTime", 5));
            ValidationRules.AddRule(CommonRules.StringRequired, "EndTime");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EndTime", 5));
        }


        #endregion

        #region 业务方法

		/// <summary>
		/// 创建V_wkEmployeeYearVacationDetail对象
		/// </summary>
		/// <returns>V_wkEmployeeYearVacationDetail</returns>
		public static V_wkEmployeeYearVacationDetail New()
		{
			// Goes through the data portal, and DataPortal_Create, marked RunLocal, runs in the
			// calling process.
			return DataPortal.Create<V_wkEmployeeYearVacationDetail>();
		}

		/// <summary>
		/// 获取指定V_wkEmployeeYearVacationDetail实体
		/// </summary>
		/// <returns>V_wkEmployeeYearVacationDetail</returns>
		public static V_wkEmployeeYearVacationDetail Get(System.Guid ID)
		{
            // The ID is wrapped in a SingleLazyCriteria with false as its second argument before
            // it reaches the data portal.
            return DataPortal.Fetch<V_wkEmployeeYearVacationDetail>(new SingleLazyCriteria<V_wkEmployeeYearVacationDetail, System.Guid>(ID, false));
		}

		/// <summary>
		/// 删除指定V_wkEmployeeYearVacationDetail实体
		/// </summary>
		public static void Delete(System.Guid ID)
		{
			// Deletes by ID through the data portal without fetching the object first.
			DataPortal.Delete<V_wkEmployeeYearVacationDetail>(ID);
		}
		#endregion

		#region 数据访问

        [RunLocal]
		protected override void DataPortal_Create()
		{
			// Checking the rules on the new blank object breaks the three required-string rules at
			// once, so IsValid stays false until proposer, BeginTime and EndTime hold text.
			ValidationRules.CheckRules();
		}

        private void DataPortal_Fetch(System.Guid ID)
        {
            // The connection manager shares one open connection per name within the current
            // context and closes it when the outermost using block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString")) {
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // ID is the key, so at most one row matches; if none does, the [0] index on the
                // empty result fails and the fetch throws.
                V_wkEmployeeYearVacationDetail data = db.Select<V_wkEmployeeYearVacationDetail>(q)[0];
                // LoadProperty bypasses the rules and the dirty flag, so a fetched object starts
                // clean even if a stored value breaks a length rule.
                LoadProperty<System.Guid>(IDProperty, data.ID);
                LoadProperty<string>(proposerProperty, data.proposer);
                LoadProperty<System.DateTime>(BeginWorkDateProperty, data.BeginWorkDate);
                LoadProperty<string>(BeginTimeProperty, data.BeginTime);
                LoadProperty<System.DateTime>(EndWorkDateProperty, data.EndWorkDate);
                LoadProperty<string>(EndTimeProperty, data.EndTime);
                LoadProperty<decimal>(TimeLengthProperty, data.TimeLength); 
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
