/*
 * Holds a CSLA business object for one DatPostDutygrade row with three Guid columns, ID being the
 * primary key. The static factory methods go through the CSLA DataPortal, which calls the hooks at
 * the end of the class. Creation only runs the empty rule set. Fetching reads one row with the
 * lite query API and copies it into the registered properties. Deleting itself runs inside a
 * transaction scope.
 */
using System;
using BRARORIA.DBModule;
using Csla;
using lite;
using Csla.Data;
using OpenExpressApp.ORM;
using System.Data.SqlClient;
using Csla.Validation;
using System.ComponentModel;
using OpenExpressApp.MetaModel;

namespace BRARORIA.EHR.Library
{
    [Serializable]
	[BRARORIA.DBModule.TableAttribute("DatPostDutygrade", "ID")]
	[lite.TableAttribute(Name = "DatPostDutygrade")]
    public class DatPostDutygrade : BaseEntity
    {
		#region 业务方法(基础)
		
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(DatPostDutygrade), new PropertyInfo<Guid>("ID"));
        [System.ComponentModel.DataObjectField(true, true)]
		[lite.PKAttribute]
		[lite.ColumnAttribute]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set{ SetProperty<Guid>(IDProperty, value);}
        }

        /// <summary>
        /// The registered name is DutyInfoId while the public property is PostID, so anything that
        /// finds this property by its registered name, such as a rule added with a name string,
        /// must use DutyInfoId.
        /// </summary>
        private static PropertyInfo<Guid> DutyInfoIdProperty = RegisterProperty<Guid>(typeof(DatPostDutygrade), new PropertyInfo<Guid>("DutyInfoId"));
		[lite.ColumnAttribute]
        public Guid PostID
        {
            get { return GetProperty<Guid>(DutyInfoIdProperty); }
            set{ SetProperty<Guid>(DutyInfoIdProperty, value);}
        }

        private static PropertyInfo<Guid> DutyGradeIdProperty = RegisterProperty<Guid>(typeof(DatPostDutygrade), new PropertyInfo<Guid>("DutyGradeId"));
		[lite.ColumnAttribute]
        public Guid DutyGradeId
        {
            get { return GetProperty<Guid>(DutyGradeIdProperty); }
            set{ SetProperty<Guid>(DutyGradeIdProperty, value);}
        }

		#endregion // 业务方法

        #region 验证规则

        /// <summary>
        /// No rules are added, so the CheckRules call in DataPortal_Create has nothing to break and
        /// a new object starts out valid.
        /// </summary>
        protected override void AddBusinessRules()
        {
        }

        #endregion // 验证规则
		
		#region 工厂方法

        public DatPostDutygrade()
        { }

        public static DatPostDutygrade New()
        {
            return DataPortal.Create<DatPostDutygrade>();
        }

        public static DatPostDutygrade Get(Guid ID)
        {
            return DataPortal.Fetch<DatPostDutygrade>(new SingleLazyCriteria<DatPostDutygrade, Guid>(ID, false));
        }

        public static void Delete(Guid ID)
        {
            DataPortal.Delete<DatPostDutygrade>(ID);
        }
		
		#endregion // 工厂方法
		
		#region DataPortal 钩子方法

        [RunLocal]
        protected override void DataPortal_Create()
        {
            base.ValidationRules.CheckRules();
        }
		
		/// <summary>
		/// Reads through the connection managed under the ConnString name, filters on the ID column
		/// and takes the first row; an empty result makes [0] throw, so a missing ID fails the
		/// fetch. LoadProperty fills the values without marking the object changed.
		/// </summary>
		private void DataPortal_Fetch(Guid ID)
        {
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                DatPostDutygrade data = db.Select<DatPostDutygrade>(q)[0];

                LoadProperty(IDProperty, data.ID);
                LoadProperty(DutyInfoIdProperty, data.PostID);
                LoadProperty(DutyGradeIdProperty, data.DutyGradeId);
            }
        }

        [TransactionalAttribute(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(IDProperty);
        }

        #endregion // DataPortal 钩子方法
    }
}
