/*
 * Defines a CSLA business object mapped to the DatPost table and keyed by PostID under both table
 * attributes. It carries a post's parent, department, position, status, level, rank and effect and
 * expiry dates. Values live in CSLA managed-property storage: the public accessors go through
 * GetProperty/SetProperty with the static PropertyInfo fields at the bottom, while the fetch path
 * reads a row with the lite query API and copies it in with LoadProperty. The static New, Get and
 * Delete methods hand work to the CSLA DataPortal. AddBusinessRules declares the string rules that
 * CheckRules and SetProperty evaluate.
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
    [BRARORIA.DBModule.Table("DatPost", "PostID")]
    [lite.Table(Name = "DatPost")]
    public class DatPost : BaseEntity
    {
        /// <summary>
        /// DataObjectField(true, true) flags PostID as primary key and identity for data-binding
        /// tools, and PK flags it for the lite mapper; DataPortal_Fetch filters on this column by
        /// name.
        /// </summary>
        [DataObjectField(true, true)]
        [Column]
        [PK]
        public Guid PostID

        {
            get { return GetProperty(PostIDProperty); }
            // CSLA's SetProperty stores the value and, when it changes, marks the object dirty,
            // re-runs the rules registered under "PostID" and raises PropertyChanged; LoadProperty
            // in DataPortal_Fetch skips all of that.
            set { SetProperty(PostIDProperty, value); }
        }
        [Column]
        public Guid ParentID

        {
            get { return GetProperty(ParentIDProperty); }
            set { SetProperty(ParentIDProperty, value); }
        }
        [Column]
        public String PostName
        {
            get { return GetProperty(PostNameProperty); }
            set { SetProperty(PostNameProperty, value); }
        }
        [Column]
        public String Path
        {
            get { return GetProperty(PathProperty); }
            set { SetProperty(PathProperty, value); }
        }
        [Column]
        public Guid DeptID

        {
            get { return GetProperty(DeptIDProperty); }
            set { SetProperty(DeptIDProperty, value); }
        }
        [Column]
        public Guid PositionID

        {
            get { return GetProperty(PositionIDProperty); }
            set { SetProperty(PositionIDProperty, value); }
        }
        [Column]
        public String Description
        {
            get { return GetProperty(DescriptionProperty); }
            set { SetProperty(DescriptionProperty, value); }
        }
        [Column]
        public Guid AddUser

        {
            get { return GetProperty(AddUserProperty); }
            set { SetProperty(AddUserProperty, value); }
        }
        [Column]
        public DateTime AddTime

        {
            get { return GetProperty(AddTimeProperty); }
            set { SetProperty(AddTimeProperty, value); }
        }
        [Column]
        public String Status
        {
            get { return GetProperty(StatusProperty); }
            set { SetProperty(StatusProperty, value); }
        }
        [Column]
        public Int32 PostLevel

        {
            get { return GetProperty(PostLevelProperty); }
            set { SetProperty(PostLevelProperty, value); }
        }
        [Column]
        public Guid PostRank

        {
            get { return GetProperty(PostRankProperty); }
            set { SetProperty(PostRankProperty, value); }
        }
        [Column]
        public DateTime EffectDate
        {
            get { return GetProperty(EffectDateProperty); }
            set { SetProperty(EffectDateProperty, value); }
        }

        [Column]
        public DateTime ExpireDate
        {
            get { return GetProperty(ExpireDateProperty); }
            set { SetProperty(ExpireDateProperty, value); }
        }
        /// <summary>
        /// Rules are attached by property-name string, so each name must match a registered
        /// PropertyInfo name or the rule will not run when that property is set. Only PostName,
        /// Path, Description and Status are checked; the Guid, Int32 and DateTime columns get no
        /// rules. For Status, "A" passes, an empty string fails StringRequired and "ABC" fails the
        /// 2-character maximum, while PostName and Path allow 50 characters and Description 150.
        /// </summary>
        protected override void AddBusinessRules()
        {
        
            //说明：更多规则可参考CSLA
            //说明：PostName不能为空验证
            this.ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            //说明：PostName长度验证，长度是50
            this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            //说明：Path不能为空验证
            this.ValidationRules.AddRule(CommonRules.StringRequired, "Path");
            //说明：Path长度验证，长度是50
            this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Path", 50));
            //说明：Description不能为空验证
            this.ValidationRules.AddRule(CommonRules.StringRequired, "Description");
            //说明：Description长度验证，长度是150
            this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description", 150));
            //说明：Status不能为空验证
            this.ValidationRules.AddRule(CommonRules.StringRequired, "Status");
            //说明：Status长度验证，长度是2
            this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Status", 2));

        }

        /// <summary>
        /// The DataPortal needs a parameterless constructor to build the instance before it calls a
        /// DataPortal_ method; because it is public, callers can also use new DatPost(), which
        /// skips DataPortal_Create and its rule check.
        /// </summary>
        public DatPost() { }



        #region Factory Methods

        /// <summary>
        /// The object comes back from DataPortal_Create with its rules already evaluated, so until
        /// the four required strings are filled it reports IsValid as false.
        /// </summary>
        public static DatPost New()
        {
            //实体创建加开始
            return DataPortal.Create<DatPost>();
            //实体创建加结束

        }

                /// <summary>
                /// The key is passed wrapped in a SingleLazyCriteria with false as its second
                /// argument, not as a bare Guid, and the DataPortal picks the fetch handler by the
                /// criteria's type.
                /// </summary>
                public static DatPost Get(Guid PostID)
        {
            return DataPortal.Fetch<DatPost>(new SingleLazyCriteria<DatPost,Guid >(PostID, false));
 
        }

        /// <summary>
        /// Deletes by key without loading the object first; the raw Guid is handed to the
        /// DataPortal as the delete criteria.
        /// </summary>
        public static void Delete(Guid PostID)
        {
            //实体删除加开始
            DataPortal.Delete<DatPost>(PostID);
            //实体删除加结束

        }

        #endregion

        #region Database Interaction

        /// <summary>
        /// RunLocal makes the DataPortal run creation in the calling process. CheckRules runs every
        /// registered rule once, so a fresh object lists broken rules for PostName, Path,
        /// Description and Status right away.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();


        }

        /// <summary>
        /// Copies the registered columns from the matched row.
        /// </summary>
        private void DataPortal_Fetch(Guid PostID)
        {
            // The manager is shared, under the "ConnString" key, by nested data-access calls in
            // the same context; the using block releases this share when the fetch ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {

                 IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                 IQuery qo = db.Query();
                //实体加载加开始
                qo.Constrain("PostID").Equal(PostID);
                // The code expects the PostID query to return at least one row and reads only the
                // first one it returns.
                DatPost tmp=db.Select<DatPost>(qo)[0];
                 // LoadProperty writes directly into managed storage without rule checks, dirty
                 // marking or change events, so copying the fourteen columns triggers no
                 // validation.
                 LoadProperty(PostIDProperty, tmp.PostID);
                 LoadProperty(ParentIDProperty, tmp.ParentID);
                 LoadProperty(PostNameProperty, tmp.PostName);
                 LoadProperty(PathProperty, tmp.Path);
                 LoadProperty(DeptIDProperty, tmp.DeptID);
                 LoadProperty(PositionIDProperty, tmp.PositionID);
                 LoadProperty(DescriptionProperty, tmp.Description);
                 LoadProperty(AddUserProperty, tmp.AddUser);
                 LoadProperty(AddTimeProperty, tmp.AddTime);
                 LoadProperty(StatusProperty, tmp.Status);
                 LoadProperty(PostLevelProperty, tmp.PostLevel);
                 LoadProperty(PostRankProperty, tmp.PostRank);
                 LoadProperty(EffectDateProperty, tmp.EffectDate);
                 LoadProperty(ExpireDateProperty, tmp.ExpireDate);
                //实体加载加结束


            }
        }


        /// <summary>
        /// With this attribute CSLA runs the delete inside a System.Transactions TransactionScope,
        /// so its database work commits only if the method finishes without throwing.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(PostIDProperty);
        }

        #endregion

        /// <summary>
        /// Each managed property needs a registration here.
        /// </summary>
        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(DatPost), new PropertyInfo<Guid>("PostID"));
        /// <summary>
        /// Each registration runs once, when the type is initialised, and its name string is the
        /// one the AddBusinessRules rules refer to, so renaming one without the other breaks the
        /// link.
        /// </summary>
        private static PropertyInfo<Guid> ParentIDProperty = RegisterProperty<Guid>(typeof(DatPost), new PropertyInfo<Guid>("ParentID"));
        private static PropertyInfo<String> PostNameProperty = RegisterProperty<String>(typeof(DatPost), new PropertyInfo<String>("PostName"));
        private static PropertyInfo<String> PathProperty = RegisterProperty<String>(typeof(DatPost), new PropertyInfo<String>("Path"));
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(DatPost), new PropertyInfo<Guid>("DeptID"));
        private static PropertyInfo<Guid> PositionIDProperty = RegisterProperty<Guid>(typeof(DatPost), new PropertyInfo<Guid>("PositionID"));
        private static PropertyInfo<String> DescriptionProperty = RegisterProperty<String>(typeof(DatPost), new PropertyInfo<String>("Description"));
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(DatPost), new PropertyInfo<Guid>("AddUser"));
        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(DatPost), new PropertyInfo<DateTime>("AddTime"));
        private static PropertyInfo<String> StatusProperty = RegisterProperty<String>(typeof(DatPost), new PropertyInfo<String>("Status"));
        private static PropertyInfo<Int32> PostLevelProperty = RegisterProperty<Int32>(typeof(DatPost), new PropertyInfo<Int32>("PostLevel"));
        private static PropertyInfo<Guid> PostRankProperty = RegisterProperty<Guid>(typeof(DatPost), new PropertyInfo<Guid>("PostRank"));
        private static PropertyInfo<DateTime> EffectDateProperty = RegisterProperty<DateTime>(typeof(DatPost), new PropertyInfo<DateTime>("EffectDate"));
        private static PropertyInfo<DateTime> ExpireDateProperty = RegisterProperty<DateTime>(typeof(DatPost), new PropertyInfo<DateTime>("ExpireDate"));
    }

    #endregion

}
