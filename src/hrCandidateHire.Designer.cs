using System;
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
	///This is a generated <see cref="hrCandidateHire"/> business object.
	///This class is a root object.
	///</summary>
    [System.Serializable]
    [BRARORIA.DBModule.Table("hrCandidateHire","ID")]
    [lite.Table(Name = "hrCandidateHire")]
	public class hrCandidateHire : BRARORIA.DBModule.BaseEntity
	{
		#region 属性

        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(hrCandidateHire), new PropertyInfo<Guid>("ID"));
        [DataObjectField(true, true)]
        [lite.PK]
        [lite.Column]
        public Guid ID
        {
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }

        private static PropertyInfo<Guid> CandidateIDProperty = RegisterProperty<Guid>(typeof(hrCandidateHire), new PropertyInfo<Guid>("CandidateID"));
        [lite.Column]
        public Guid CandidateID
        {
            get { return GetProperty(CandidateIDProperty); }
            set { SetProperty(CandidateIDProperty, value); }
        }

        private static PropertyInfo<Guid> AuditManProperty = RegisterProperty<Guid>(typeof(hrCandidateHire), new PropertyInfo<Guid>("AuditMan"));
        [lite.Column]
        public Guid AuditMan
        {
            get { return GetProperty(AuditManProperty); }
            set { SetProperty(AuditManProperty, value); }
        }

        private static PropertyInfo<DateTime> AuditDateProperty = RegisterProperty<DateTime>(typeof(hrCandidateHire), new PropertyInfo<DateTime>("AuditDate"));
        [lite.Column]
        public DateTime AuditDate
        {
            get { return GetProperty(AuditDateProperty); }
            set { SetProperty(AuditDateProperty, value); }
        }

        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(hrCandidateHire), new PropertyInfo<Guid>("DeptID"));
        [lite.Column]
        public Guid DeptID
        {
            get { return GetProperty(DeptIDProperty); }
            set { SetProperty(DeptIDProperty, value); }
        }

        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(hrCandidateHire), new PropertyInfo<Guid>("PostID"));
        [lite.Column]
        public Guid PostID
        {
            get { return GetProperty(PostIDProperty); }
            set { SetProperty(PostIDProperty, value); }
        }

        private static PropertyInfo<DateTime> JoinDateProperty = RegisterProperty<DateTime>(typeof(hrCandidateHire), new PropertyInfo<DateTime>("JoinDate"));
        [lite.Column]
        public DateTime JoinDate
        {
            get { return GetProperty(JoinDateProperty); }
            set { SetProperty(JoinDateProperty, value); }
        }

        private static PropertyInfo<Guid> ProbationPeriodProperty = RegisterProperty<Guid>(typeof(hrCandidateHire), new PropertyInfo<Guid>("ProbationPeriod"));
        [lite.Column]
        public Guid ProbationPeriod
        {
            get { return GetProperty(ProbationPeriodProperty); }
            set { SetProperty(ProbationPeriodProperty, value); }
        }

        private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(hrCandidateHire), new PropertyInfo<string>("Remark"));
        [lite.Column]
        public string Remark
        {
            get { return GetProperty(RemarkProperty); }
            set { SetProperty(RemarkProperty, value); }
        }

        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(hrCandidateHire), new PropertyInfo<DateTime>("AddTime"));
        [lite.Column]
        public DateTime AddTime
        {
            get { return GetProperty(AddTimeProperty); }
            set { SetProperty(AddTimeProperty, value); }
        }

        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(hrCandidateHire), new PropertyInfo<Guid>("AddUser"));
        [lite.Column]
        public Guid AddUser
        {
            get { return GetProperty(AddUserProperty); }
            set { SetProperty(AddUserProperty, value); }
        }

		#endregion

		#region 事件处理

        /// <summary>
        /// 添加领域对象业务规则。
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 200));
        }

		#endregion

		#region 工厂方法

        public hrCandidateHire()
        {
        }

        /// <summary>
        /// 创建一个新的<see cref="hrCandidateHire"/>对象，通过字段值默认值构造对象。
        /// </summary>
        /// <returns>创建的对象。</returns>
        public static hrCandidateHire New()
        {
            return DataPortal.Create<hrCandidateHire>();
        }

        /// <summary>
		/// 根据给定主键查询出<see cref="hrCandidateHire"/>对象。
		/// </summary>
		/// <param name="ID"><see cref="hrCandidateHire"/> 类型的Id.</param>
		/// <returns>表示指定id的对象。</returns>
		public static hrCandidateHire Get(Guid ID)
		{
			return DataPortal.Fetch<hrCandidateHire>(new SingleLazyCriteria<hrCandidateHire,Guid>(ID, false));
		}
						/// <summary>
        /// 删除指定Id的<see cref="hrCandidateHire"/>领域对象。
        /// </summary>
        /// <param name="ID">要删除对象的id。</param>
		public static void Delete(Guid ID)
		{
			DataPortal.Delete<hrCandidateHire>(ID);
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
        /// <param name="ID"><see cref="hrCandidateHire"/> 类型的id.</param>
        private void DataPortal_Fetch(Guid ID)
        {
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(cm.Connection);
                var c = db.Query();
                c.Constrain("ID").Equal(ID);
                var entity = db.Select<hrCandidateHire>(c)[0];

				LoadProperty(IDProperty, entity.ID);
				LoadProperty(CandidateIDProperty, entity.CandidateID);
				LoadProperty(AuditManProperty, entity.AuditMan);
				LoadProperty(AuditDateProperty, entity.AuditDate);
				LoadProperty(DeptIDProperty, entity.DeptID);
				LoadProperty(PostIDProperty, entity.PostID);
				LoadProperty(JoinDateProperty, entity.JoinDate);
				LoadProperty(ProbationPeriodProperty, entity.ProbationPeriod);
				LoadProperty(RemarkProperty, entity.Remark);
				LoadProperty(AddTimeProperty, entity.AddTime);
				LoadProperty(AddUserProperty, entity.AddUser);
            }
        }
        /// <summary>
        /// 在派生类中重写时，从数据库中删除领域对象信息。
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
        #endregion
    }
}
