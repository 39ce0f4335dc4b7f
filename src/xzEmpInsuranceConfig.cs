/*
 * Defines an editable CSLA business object for one row of the xzEmpInsuranceConfig table, keyed by
 * the Guid ID column and also mapped for the lite ORM through the Column and PK attributes. Each
 * column is backed by a static PropertyInfo registration, and the public properties read and write
 * through GetProperty and SetProperty. AddBusinessRules makes every string property required and
 * caps its length. The static New, Get and Delete methods go through DataPortal, which reaches the
 * DataPortal_Create, DataPortal_Fetch and DataPortal_DeleteSelf overrides. Fetch loads a row
 * through a lite IDb on the "ConnString" connection and copies its columns into this instance.
 */
using System;
using System.Data.SqlClient;
using lite;
using Csla;
using Csla.Data;
using Csla.Serialization;
using System.Data.SqlTypes;
using System.Data;
using System.ComponentModel;
using BRARORIA.Common;
using BRARORIA.DBModule;
using BRARORIA.EHR.Library;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// xzEmpInsuranceConfig (editable root object).<br/>
    /// </summary>
	[Serializable]
	[lite.TableAttribute(Name = "xzEmpInsuranceConfig")]
	[BRARORIA.DBModule.TableAttribute("xzEmpInsuranceConfig","ID")]
    public class xzEmpInsuranceConfig : BaseEntity
    {
        #region 属性

        /// <summary>
        /// Static registrations are made once per type and shared by every instance; each instance
        /// keeps only its own values. The name string passed to PropertyInfo must match the public
        /// property name, because the validation rules and the Constrain("ID") query refer to
        /// properties by these strings.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(xzEmpInsuranceConfig), new PropertyInfo<System.Guid>("ID"));
		///<summary>
        /// ID
        ///</summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [PK]
		[Column]
        public System.Guid ID
        {
            // In CSLA, SetProperty marks the object dirty, raises change notification and re-runs
            // the rules for this property, so assigning a value can change IsValid.
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }

        /// <summary>
        /// A Guid value type with no rule attached, so an unset EmployeeID stays Guid.Empty and
        /// still passes validation.
        /// </summary>
        private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(xzEmpInsuranceConfig), new PropertyInfo<System.Guid>("EmployeeID"));
		///<summary>
        /// EmployeeID
        ///</summary>
		[Column]
        public System.Guid EmployeeID
        {
            get { return GetProperty<System.Guid>(EmployeeIDProperty); }
            set { SetProperty<System.Guid>(EmployeeIDProperty, value); }
        }

        private static PropertyInfo<string> InsuranceTypeProperty = RegisterProperty<string>(typeof(xzEmpInsuranceConfig), new PropertyInfo<string>("InsuranceType"));
		///<summary>
        /// InsuranceType
        ///</summary>
		[Column]
        public string InsuranceType
        {
            get { return GetProperty<string>(InsuranceTypeProperty); }
            set { SetProperty<string>(InsuranceTypeProperty, value); }
        }

        /// <summary>
        /// EffectDate and AbateDate are value-type DateTimes with no rules, so an unset date is
        /// DateTime.MinValue. No check here keeps AbateDate after EffectDate.
        /// </summary>
        private static PropertyInfo<System.DateTime> EffectDateProperty = RegisterProperty<System.DateTime>(typeof(xzEmpInsuranceConfig), new PropertyInfo<System.DateTime>("EffectDate"));
		///<summary>
        /// EffectDate
        ///</summary>
		[Column]
        public System.DateTime EffectDate
        {
            get { return GetProperty<System.DateTime>(EffectDateProperty); }
            set { SetProperty<System.DateTime>(EffectDateProperty, value); }
        }

        private static PropertyInfo<System.DateTime> AbateDateProperty = RegisterProperty<System.DateTime>(typeof(xzEmpInsuranceConfig), new PropertyInfo<System.DateTime>("AbateDate"));
		///<summary>
        /// AbateDate
        ///</summary>
		[Column]
        public System.DateTime AbateDate
        {
            get { return GetProperty<System.DateTime>(AbateDateProperty); }
            set { SetProperty<System.DateTime>(AbateDateProperty, value); }
        }

        /// <summary>
        /// No range rule is registered for WageRate or FixedInsurance, so negative or zero amounts
        /// are accepted as they stand.
        /// </summary>
        private static PropertyInfo<decimal> WageRateProperty = RegisterProperty<decimal>(typeof(xzEmpInsuranceConfig), new PropertyInfo<decimal>("WageRate"));
		///<summary>
        /// WageRate
        ///</summary>
		[Column]
        public decimal WageRate
        {
            get { return GetProperty<decimal>(WageRateProperty); }
            set { SetProperty<decimal>(WageRateProperty, value); }
        }

        private static PropertyInfo<decimal> FixedInsuranceProperty = RegisterProperty<decimal>(typeof(xzEmpInsuranceConfig), new PropertyInfo<decimal>("FixedInsurance"));
		///<summary>
        /// FixedInsurance
        ///</summary>
		[Column]
        public decimal FixedInsurance
        {
            get { return GetProperty<decimal>(FixedInsuranceProperty); }
            set { SetProperty<decimal>(FixedInsuranceProperty, value); }
        }

        private static PropertyInfo<string> RegisteredTypeProperty = RegisterProperty<string>(typeof(xzEmpInsuranceConfig), new PropertyInfo<string>("RegisteredType"));
		///<summary>
        /// RegisteredType
        ///</summary>
		[Column]
        public string RegisteredType
        {
            get { return GetProperty<string>(RegisteredTypeProperty); }
            set { SetProperty<string>(RegisteredTypeProperty, value); }
        }

        private static PropertyInfo<string> ProposerProperty = RegisterProperty<string>(typeof(xzEmpInsuranceConfig), new PropertyInfo<string>("Proposer"));
		///<summary>
        /// Proposer
        ///</summary>
		[Column]
        public string Proposer
        {
            get { return GetProperty<string>(ProposerProperty); }
            set { SetProperty<string>(ProposerProperty, value); }
        }

        private static PropertyInfo<string> FilialeProperty = RegisterProperty<string>(typeof(xzEmpInsuranceConfig), new PropertyInfo<string>("Filiale"));
		///<summary>
        /// Filiale
        ///</summary>
		[Column]
        public string Filiale
        {
            get { return GetProperty<string>(FilialeProperty); }
            set { SetProperty<string>(FilialeProperty, value); }
        }

        private static PropertyInfo<string> DeptIDProperty = RegisterProperty<string>(typeof(xzEmpInsuranceConfig), new PropertyInfo<string>("DeptID"));
		///<summary>
        /// DeptID
        ///</summary>
		[Column]
        public string DeptID
        {
            get { return GetProperty<string>(DeptIDProperty); }
            set { SetProperty<string>(DeptIDProperty, value); }
        }

        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(xzEmpInsuranceConfig), new PropertyInfo<string>("DeptName"));
		///<summary>
        /// DeptName
        ///</summary>
		[Column]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }

        private static PropertyInfo<string> PostIDProperty = RegisterProperty<string>(typeof(xzEmpInsuranceConfig), new PropertyInfo<string>("PostID"));
		///<summary>
        /// PostID
        ///</summary>
		[Column]
        public string PostID
        {
            get { return GetProperty<string>(PostIDProperty); }
            set { SetProperty<string>(PostIDProperty, value); }
        }

        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(xzEmpInsuranceConfig), new PropertyInfo<string>("PostName"));
		///<summary>
        /// PostName
        ///</summary>
		[Column]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }

        /// <summary>
        /// CreatedTime is kept as text rather than a DateTime, so it is checked only by the
        /// required and 50-character rules; nothing checks that it parses as a time.
        /// </summary>
        private static PropertyInfo<string> CreatedTimeProperty = RegisterProperty<string>(typeof(xzEmpInsuranceConfig), new PropertyInfo<string>("CreatedTime"));
		///<summary>
        /// CreatedTime
        ///</summary>
		[Column]
        public string CreatedTime
        {
            get { return GetProperty<string>(CreatedTimeProperty); }
            set { SetProperty<string>(CreatedTimeProperty, value); }
        }

        private static PropertyInfo<string> WorkFlowIdProperty = RegisterProperty<string>(typeof(xzEmpInsuranceConfig), new PropertyInfo<string>("WorkFlowId"));
		///<summary>
        /// WorkFlowId
        ///</summary>
		[Column]
        public string WorkFlowId
        {
            get { return GetProperty<string>(WorkFlowIdProperty); }
            set { SetProperty<string>(WorkFlowIdProperty, value); }
        }

        private static PropertyInfo<string> WorkFlowInsIdProperty = RegisterProperty<string>(typeof(xzEmpInsuranceConfig), new PropertyInfo<string>("WorkFlowInsId"));
		///<summary>
        /// WorkFlowInsId
        ///</summary>
		[Column]
        public string WorkFlowInsId
        {
            get { return GetProperty<string>(WorkFlowInsIdProperty); }
            set { SetProperty<string>(WorkFlowInsIdProperty, value); }
        }

        private static PropertyInfo<string> WorkTaskIdProperty = RegisterProperty<string>(typeof(xzEmpInsuranceConfig), new PropertyInfo<string>("WorkTaskId"));
		///<summary>
        /// WorkTaskId
        ///</summary>
		[Column]
        public string WorkTaskId
        {
            get { return GetProperty<string>(WorkTaskIdProperty); }
            set { SetProperty<string>(WorkTaskIdProperty, value); }
        }

        private static PropertyInfo<string> WorkTaskInsIdProperty = RegisterProperty<string>(typeof(xzEmpInsuranceConfig), new PropertyInfo<string>("WorkTaskInsId"));
		///<summary>
        /// WorkTaskInsId
        ///</summary>
		[Column]
        public string WorkTaskInsId
        {
            get { return GetProperty<string>(WorkTaskInsIdProperty); }
            set { SetProperty<string>(WorkTaskInsIdProperty, value); }
        }

        /// <summary>
        /// add validation rules
        /// </summary>
        protected override void AddBusinessRules()
        {
			// Each of the 13 string properties gets a pair of rules: StringRequired breaks on a
			// null or empty value, and StringMaxLength breaks above the given limit. InsuranceType
			// and RegisteredType allow 100 characters and the rest allow 50. For example, a
			// 101-character InsuranceType breaks its rule and leaves IsValid false until the value
			// is shortened. Guid, DateTime and decimal properties get no rules.
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "InsuranceType");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("InsuranceType",100));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "RegisteredType");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("RegisteredType",100));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Proposer");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Proposer",50));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Filiale");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Filiale",50));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptID");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptID",50));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptName");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptName",50));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PostID");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PostID",50));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PostName");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PostName",50));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "CreatedTime");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("CreatedTime",50));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "WorkFlowId");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("WorkFlowId",50));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "WorkFlowInsId");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("WorkFlowInsId",50));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "WorkTaskId");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("WorkTaskId",50));
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "WorkTaskInsId");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("WorkTaskInsId",50));

        }
		#endregion

		#region 工厂方法
		
		/// <summary>
        /// 创建 <see cref="xzEmpInsuranceConfig"/> 类型的对象.
        /// </summary>
        public static xzEmpInsuranceConfig New()
        {
			
            // DataPortal.Create ends in DataPortal_Create, which is marked RunLocal, so a new
            // object is built on the client without a database call. The object comes back unsaved
            // and with its rules already evaluated.
            return DataPortal.Create<xzEmpInsuranceConfig>();
        }
		
		
		
		/// <summary>
        /// 加载 <see cref="xzEmpInsuranceConfig"/> 对象.
        /// </summary>
        public static xzEmpInsuranceConfig Get(System.Guid ID)
        {
			
			// The key is wrapped in a SingleLazyCriteria with false as its second argument before
			// it is passed to DataPortal.Fetch.
			return DataPortal.Fetch<xzEmpInsuranceConfig>(new SingleLazyCriteria<xzEmpInsuranceConfig, System.Guid>(ID,false));
        }
		
        
        /// <summary>
        /// 删除 <see cref="xzEmpInsuranceConfig"/> 对象.
        /// </summary>
        public static void Delete(System.Guid ID)
        {
			
			// Unlike Get, the raw Guid is passed directly as the delete criteria, with no wrapper
			// object.
			DataPortal.Delete<xzEmpInsuranceConfig>(ID);
        }
		
		#endregion
		
		#region 数据加载
		
        /// <summary>
        /// 创建一个新对象.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running every rule at creation means a fresh object starts with broken rules for all
            // 13 required strings, because none has been set yet. A bound UI can therefore show
            // which fields are missing before the user edits anything.
            ValidationRules.CheckRules();
        }

		/// <summary>
        /// 加载 <see cref="xzEmpInsuranceConfig"/> 对象.
        /// </summary>
        private void DataPortal_Fetch(System.Guid ID)
        {
            // ConnectionManager resolves the connection named "ConnString" from configuration.
            // Nested calls with the same name share one open connection, which is released when
            // the outermost using block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // The lite IDb is built over the connection held by the manager, so the query runs
                // on that shared connection.
                IDb dc = DbFactory.Instance.GetDb(ctx.Connection);
                var query = dc.Query();
                // The filter uses the column name "ID", matching the Column and PK attributes on
                // the ID property, so exactly the row with this key is requested.
                query.Constrain("ID").Equal(ID);
                // Select returns a separate instance built by the ORM, and only its first element
                // is used. If no row has this ID there is no element 0, and the fetch ends in an
                // exception instead of returning an empty object.
                xzEmpInsuranceConfig info = dc.Select<xzEmpInsuranceConfig>(query)[0];
					
				// LoadProperty copies each value without running rules or marking the object
				// dirty. The fetched object therefore starts clean, and saving it unchanged writes
				// nothing. SetProperty would instead make it look edited. Each registered property
				// needs its own line here, or it keeps its default after a fetch.
				LoadProperty<System.Guid>(IDProperty, info.ID);
				LoadProperty<System.Guid>(EmployeeIDProperty, info.EmployeeID);
				LoadProperty<string>(InsuranceTypeProperty, info.InsuranceType);
				LoadProperty<System.DateTime>(EffectDateProperty, info.EffectDate);
				LoadProperty<System.DateTime>(AbateDateProperty, info.AbateDate);
				LoadProperty<decimal>(WageRateProperty, info.WageRate);
				LoadProperty<decimal>(FixedInsuranceProperty, info.FixedInsurance);
				LoadProperty<string>(RegisteredTypeProperty, info.RegisteredType);
				LoadProperty<string>(ProposerProperty, info.Proposer);
				LoadProperty<string>(FilialeProperty, info.Filiale);
				LoadProperty<string>(DeptIDProperty, info.DeptID);
				LoadProperty<string>(DeptNameProperty, info.DeptName);
				LoadProperty<string>(PostIDProperty, info.PostID);
				LoadProperty<string>(PostNameProperty, info.PostName);
				LoadProperty<string>(CreatedTimeProperty, info.CreatedTime);
				LoadProperty<string>(WorkFlowIdProperty, info.WorkFlowId);
				LoadProperty<string>(WorkFlowInsIdProperty, info.WorkFlowInsId);
				LoadProperty<string>(WorkTaskIdProperty, info.WorkTaskId);
				LoadProperty<string>(WorkTaskInsIdProperty, info.WorkTaskInsId);
            }
        }
		
		/// <summary>
        /// Called by Csla framework when an object is deleted and including all object field values.
    	/// </summary>
		[TransactionalAttribute(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// The TransactionScope attribute makes this call run inside one ambient transaction,
			// so the delete either completes or rolls back as a whole.
			DataPortal_Delete(IDProperty);
		}
		#endregion
    }
}
