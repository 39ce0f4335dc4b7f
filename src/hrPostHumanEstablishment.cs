/*
 * Defines a CSLA business object mapped to the hrPostHumanEstablishment table and keyed by ID. It
 * records a PostID, an employee count, an effect date and who added it and when. Accessors use
 * CSLA managed properties registered at the end, the static factories call the DataPortal, and the
 * fetch copies one row read with the lite query API into managed storage.
 */
using System;
using System.Linq;
using Csla;
using Csla.Validation;
using BRARORIA.DBModule;
using System.Transactions;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using OpenExpressApp.ORM;
using Csla.Data;
using System.Reflection;
using lite;

namespace BRARORIA.EHR.Library
{
    #region VO

    //说明：这里是VO，用于与数据库一一对应
    [Serializable]
    [BRARORIA.DBModule.Table("hrPostHumanEstablishment", "ID")]
    [lite.Table(Name = "hrPostHumanEstablishment")]
    public class hrPostHumanEstablishment : BaseEntity
    {
        /// <summary>
        /// ID is the key for both mappers and for data-binding tools; DataPortal_Fetch constrains
        /// on this column.
        /// </summary>
        [DataObjectField(true, true)]
        [Column]
        [PK]
        public Guid ID

        {
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }
        [Column]
        public Guid PostID

        {
            get { return GetProperty(PostIDProperty); }
            set { SetProperty(PostIDProperty, value); }
        }
        /// <summary>
        /// EmpCount is a plain Int32 with no range rule, so zero or negative counts are accepted.
        /// </summary>
        [Column]
        public Int32 EmpCount

        {
            get { return GetProperty(EmpCountProperty); }
            set { SetProperty(EmpCountProperty, value); }
        }
        [Column]
        public DateTime EffectDate

        {
            get { return GetProperty(EffectDateProperty); }
            set { SetProperty(EffectDateProperty, value); }
        }
        [Column]
        public DateTime AddTime

        {
            get { return GetProperty(AddTimeProperty); }
            set { SetProperty(AddTimeProperty, value); }
        }
        [Column]
        public Guid AddUser

        {
            get { return GetProperty(AddUserProperty); }
            set { SetProperty(AddUserProperty, value); }
        }


        /// <summary>
        /// No rules are registered, so CheckRules in DataPortal_Create finds nothing broken and
        /// every new object starts valid.
        /// </summary>
        protected override void AddBusinessRules()
        {
        }

        /// <summary>
        /// The DataPortal builds instances through this constructor; calling it directly skips
        /// DataPortal_Create.
        /// </summary>
        public hrPostHumanEstablishment() { }



        #region Factory Methods

        /// <summary>
        /// Because no rules exist, the object returned here is valid even with all fields at their
        /// defaults.
        /// </summary>
        public static hrPostHumanEstablishment New()
        {
            //实体创建加开始
            return DataPortal.Create<hrPostHumanEstablishment>();
            //实体创建加结束

        }

                public static hrPostHumanEstablishment Get(Guid ID)
        {
            // The key is wrapped in a SingleLazyCriteria, and the DataPortal picks the fetch
            // handler from that criteria's type.
            return DataPortal.Fetch<hrPostHumanEstablishment>(new SingleLazyCriteria<hrPostHumanEstablishment,Guid >(ID, false));
 
        }

        /// <summary>
        /// Deletes by key through the DataPortal without loading the object.
        /// </summary>
        public static void Delete(Guid ID)
        {
            //实体删除加开始
            DataPortal.Delete<hrPostHumanEstablishment>(ID);
            //实体删除加结束

        }

        #endregion

        #region Database Interaction

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // RunLocal keeps creation in the caller's process; with an empty rule set this check
            // changes nothing.
            ValidationRules.CheckRules();


        }

        private void DataPortal_Fetch(Guid ID)
        {
            // The connection manager is shared by nested calls using "ConnString" in the same
            // context and released when the using block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {

                 IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                 IQuery qo = db.Query();
                //实体加载加开始
                qo.Constrain("ID").Equal(ID);
                // The code expects at least one row for this ID and uses the first.
                hrPostHumanEstablishment tmp=db.Select<hrPostHumanEstablishment>(qo)[0];
                 // LoadProperty fills the six values without rule checks or change notifications.
                 LoadProperty(IDProperty, tmp.ID);
                 LoadProperty(PostIDProperty, tmp.PostID);
                 LoadProperty(EmpCountProperty, tmp.EmpCount);
                 LoadProperty(EffectDateProperty, tmp.EffectDate);
                 LoadProperty(AddTimeProperty, tmp.AddTime);
                 LoadProperty(AddUserProperty, tmp.AddUser);
                //实体加载加结束


            }
        }


        /// <summary>
        /// The delete runs inside a TransactionScope and commits only if no exception escapes.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        #endregion

        /// <summary>
        /// Registered once at type initialisation; each name must match its property for CSLA to
        /// link storage and notifications.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(hrPostHumanEstablishment), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(hrPostHumanEstablishment), new PropertyInfo<Guid>("PostID"));
        private static PropertyInfo<Int32> EmpCountProperty = RegisterProperty<Int32>(typeof(hrPostHumanEstablishment), new PropertyInfo<Int32>("EmpCount"));
        private static PropertyInfo<DateTime> EffectDateProperty = RegisterProperty<DateTime>(typeof(hrPostHumanEstablishment), new PropertyInfo<DateTime>("EffectDate"));
        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(hrPostHumanEstablishment), new PropertyInfo<DateTime>("AddTime"));
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(hrPostHumanEstablishment), new PropertyInfo<Guid>("AddUser"));
    }

    #endregion

}
