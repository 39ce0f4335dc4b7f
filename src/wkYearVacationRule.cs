/*
 * Maps rows of the wkYearVacationRule table to a CSLA business object holding a PositionLevel key,
 * the integers YearLength, CumulateLength, MaxValue and MinValue, and a one-character IsCumulate
 * flag. The only rules make IsCumulate required and at most one character long. Static New, Get
 * and Delete go through the CSLA data portal. DataPortal_Fetch opens the "ConnString" connection,
 * selects the row with the given ID through lite and copies its columns into this instance.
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
	/// wkYearVacationRule业务对象（wkYearVacationRule）
	/// </summary>
    /// <remarks>
    /// 主要功能:        实现wkYearVacationRule对象的增删改查等功能<br />
    /// </remarks>
    [Serializable]
    [BRARORIA.DBModule.Table("wkYearVacationRule", "ID")]
    [lite.Table(Name = "wkYearVacationRule")]
	public class wkYearVacationRule : BaseEntity
	{

        #region 业务属性及方法
        /// <summary>
        /// Registered once and shared by all instances; lite.PK, DataObjectField(true, true) and
        /// the DBModule Table key argument each mark it as the primary key.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkYearVacationRule), new PropertyInfo<System.Guid>("ID"));   
		[lite.PK]
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.Column]
        public System.Guid ID
		{
			get{ return GetProperty<System.Guid>(IDProperty); }
			set{ SetProperty<System.Guid>(IDProperty, value);}
		}

        /// <summary>
        /// Despite the name, PositionLevel is a Guid with no rule, so Guid.Empty is accepted.
        /// </summary>
        private static PropertyInfo<System.Guid> PositionLevelProperty = RegisterProperty<System.Guid>(typeof(wkYearVacationRule), new PropertyInfo<System.Guid>("PositionLevel"));   
		[lite.Column]
        public System.Guid PositionLevel
		{
			get{ return GetProperty<System.Guid>(PositionLevelProperty); }
			set{ SetProperty<System.Guid>(PositionLevelProperty, value);}
		}

        private static PropertyInfo<int> YearLengthProperty = RegisterProperty<int>(typeof(wkYearVacationRule), new PropertyInfo<int>("YearLength"));   
		[lite.Column]
        public int YearLength
		{
			get{ return GetProperty<int>(YearLengthProperty); }
			set{ SetProperty<int>(YearLengthProperty, value);}
		}

        private static PropertyInfo<int> CumulateLengthProperty = RegisterProperty<int>(typeof(wkYearVacationRule), new PropertyInfo<int>("CumulateLength"));   
		[lite.Column]
        public int CumulateLength
		{
			get{ return GetProperty<int>(CumulateLengthProperty); }
			set{ SetProperty<int>(CumulateLengthProperty, value);}
		}

        /// <summary>
        /// IsCumulate is a string, not a bool, and the two rules below make it exactly one
        /// character long.
        /// </summary>
        private static PropertyInfo<string> IsCumulateProperty = RegisterProperty<string>(typeof(wkYearVacationRule), new PropertyInfo<string>("IsCumulate"));   
        [lite.Column]
        public string IsCumulate
		{
			get{ return GetProperty<string>(IsCumulateProperty); }
			set{ SetProperty<string>(IsCumulateProperty, value);}
		}

        /// <summary>
        /// MaxValue and MinValue are plain ints, and no rule here compares them or limits their
        /// range.
        /// </summary>
        private static PropertyInfo<int> MaxValueProperty = RegisterProperty<int>(typeof(wkYearVacationRule), new PropertyInfo<int>("MaxValue"));   
		[lite.Column]
        public int MaxValue
		{
			get{ return GetProperty<int>(MaxValueProperty); }
			set{ SetProperty<int>(MaxValueProperty, value);}
		}

        private static PropertyInfo<int> MinValueProperty = RegisterProperty<int>(typeof(wkYearVacationRule), new PropertyInfo<int>("MinValue"));   
		[lite.Column]
        public int MinValue
		{
			get{ return GetProperty<int>(MinValueProperty); }
			set{ SetProperty<int>(MinValueProperty, value);}
		}





        /// <summary>
        /// 添加业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Together with the limit of 1 below, this allows only a single character: empty fails
            // StringRequired and two characters fail StringMaxLength.
            ValidationRules.AddRule(CommonRules.StringRequired, "IsCumulate");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsCumulate", 1));
        }




        #endregion

        #region 业务方法

		/// <summary>
		/// 创建wkYearVacationRule对象
		/// </summary>
		/// <returns>wkYearVacationRule</returns>
		public static wkYearVacationRule New()
		{
			// Creation passes through the data portal, and DataPortal_Create, marked RunLocal,
			// runs locally.
			return DataPortal.Create<wkYearVacationRule>();
		}

		/// <summary>
		/// 获取指定wkYearVacationRule实体
		/// </summary>
		/// <returns>wkYearVacationRule</returns>
		public static wkYearVacationRule Get(System.Guid ID)
		{
            // The ID is wrapped in a SingleLazyCriteria with false as its second argument before
            // it is sent to the data portal.
            return DataPortal.Fetch<wkYearVacationRule>(new SingleLazyCriteria<wkYearVacationRule, System.Guid>(ID, false));
		}

		/// <summary>
		/// 删除指定wkYearVacationRule实体
		/// </summary>
		public static void Delete(System.Guid ID)
		{
			// Deletes the row by ID through the data portal without loading it.
			DataPortal.Delete<wkYearVacationRule>(ID);
		}
		#endregion

		#region 数据访问

        [RunLocal]
		protected override void DataPortal_Create()
		{
			// Because IsCumulate is required, a new blank object fails this check and stays
			// invalid until the flag is set.
			ValidationRules.CheckRules();
		}

        private void DataPortal_Fetch(System.Guid ID)
        {
            // The connection manager shares one connection per name within the current context and
            // closes it when the outermost using block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString")) {
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // ID is the key, so at most one row can match; if none does, the [0] index fails
                // and the fetch throws.
                wkYearVacationRule data = db.Select<wkYearVacationRule>(q)[0];
                // LoadProperty sets values without rules or dirty marking, so a fetched object
                // starts clean.
                LoadProperty<System.Guid>(IDProperty, data.ID);
                LoadProperty<System.Guid>(PositionLevelProperty, data.PositionLevel);
                LoadProperty<int>(YearLengthProperty, data.YearLength);
                LoadProperty<int>(CumulateLengthProperty, data.CumulateLength);
                LoadProperty<string>(IsCumulateProperty, data.IsCumulate);
                LoadProperty<int>(MaxValueProperty, data.MaxValue);
                LoadProperty<int>(MinValueProperty, data.MinValue); 
            }
        }

        /// <summary>
        /// Self-deletion, used when a fetched object is marked deleted and saved, runs inside a
        /// TransactionScope and hands off to the inherited DataPortal_Delete.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
		#endregion
	}
}
