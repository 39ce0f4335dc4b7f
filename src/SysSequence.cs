/*
 * Defines a CSLA business object for a row of the SysSequence table, keyed by the Guid SequenceID.
 * Its columns hold a name, start, step, maximum and current number, a prefix and suffix, a number
 * length and a description. The static factories go through the CSLA data portal: New runs
 * DataPortal_Create, which evaluates the string rules at once, and Get sends a SingleLazyCriteria
 * wrapping the Guid. DataPortal_Fetch reads the row through the lite ORM and copies it in with
 * LoadProperty. Values are stored under the PropertyInfo fields registered at the end of the
 * class.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using Csla;
using Csla.Data;
using Csla.Validation;
using BRARORIA.DBModule;
using lite;
using OpenExpressApp.ORM;
namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// SysSequence 
    /// </summary>
    [Serializable]
    [lite.Table(Name = "SysSequence")]
    [BRARORIA.DBModule.Table("SysSequence", "SequenceID")]
    public class SysSequence : BaseEntity
    {
        #region Factory Methods
        /// <summary>
        /// Public, so it can be called directly, but doing so skips DataPortal_Create and its
        /// initial rule check. The rules then stay unevaluated until a property is set or
        /// CheckRules is called.
        /// </summary>
        public SysSequence() { }

        public static SysSequence New()
        {
            return DataPortal.Create<SysSequence>();
        }

        /// <summary>
        /// Wraps the Guid in a SingleLazyCriteria, with false as its second argument, and hands it
        /// to the data portal. The data portal selects a DataPortal_Fetch overload by the type of
        /// the criteria.
        /// </summary>
        public static SysSequence Get(Guid SequenceID)
        {
            return DataPortal.Fetch<SysSequence>(new SingleLazyCriteria<SysSequence, Guid>(SequenceID, false));
        }

        /// <summary>
        /// Passes the raw Guid, not a criteria object, to the data portal's delete path.
        /// </summary>
        public static void Delete(Guid SequenceID)
        {
            DataPortal.Delete<SysSequence>(SequenceID);
        }
        #endregion

        #region Data Access Portal
        /// <summary>
        /// RunLocal keeps creation on the caller's side, because nothing is loaded from the
        /// database.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Because every rule is evaluated now, a new sequence starts with four broken required
            // rules: SequenceName, Postposition, Preposition and Description are all null.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid SequenceID)
        {
            // The connection manager is shared per "ConnString" name, and the connection closes
            // when the outermost using scope ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var q = db.Query();
                // Filters on the SequenceID column, using the Guid passed in.
                q.Constrain("SequenceID").Equal(SequenceID);

                // Only the first row returned is copied, and any further matches are ignored.
                var o = db.Select<SysSequence>(q)[0];

                // LoadProperty stores each value without running rules or setting the changed
                // flag, so the fetched object starts unmodified even if a stored string would
                // break a rule.
                LoadProperty(SequenceIDProperty, o.SequenceID);
                LoadProperty(SequenceNameProperty, o.SequenceName);
                LoadProperty(StartNumProperty, o.StartNum);
                LoadProperty(StepProperty, o.Step);
                LoadProperty(MaxNumProperty, o.MaxNum);
                LoadProperty(CurNumProperty, o.CurNum);
                LoadProperty(PostpositionProperty, o.Postposition);
                LoadProperty(PrepositionProperty, o.Preposition);
                LoadProperty(NumLengthProperty, o.NumLength);
                LoadProperty(DescriptionProperty, o.Description);
            }
        }

        /// <summary>
        /// With this attribute the data portal runs the method inside a System.Transactions
        /// TransactionScope, so the delete's database work commits or rolls back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Hands the work to DataPortal_Delete, which runs inside the same transaction scope.
            DataPortal_Delete(SequenceIDProperty);
        }
        #endregion

        #region 业务逻辑
        /// <summary>
        /// 序列Id
        /// </summary>
        [DataObjectField(true, true)]
        [Column]
        [PK]
        public  Guid SequenceID
        {
            // DataObjectField(true, true) marks this as the primary key and an identity column for
            // data-binding designers. DataPortal_Create does not set it, so a new object holds
            // Guid.Empty.
            get { return GetProperty(SequenceIDProperty); }
            set { SetProperty(SequenceIDProperty, value); }
        }
        /// <summary>
        /// 序列名称
        /// </summary>
        [Column]
        public  string SequenceName
        {
            get { return GetProperty(SequenceNameProperty); }
            set { SetProperty(SequenceNameProperty, value); }
        }
        /// <summary>
        /// 初始值
        /// </summary>
        [Column]
        public  long StartNum
        {
            // No rule links StartNum, Step, MaxNum and CurNum. Values such as Step 0, or MaxNum 10
            // with StartNum 100, still validate.
            get { return GetProperty(StartNumProperty); }
            set { SetProperty(StartNumProperty, value); }
        }
        /// <summary>
        /// 步长
        /// </summary>
        [Column]
        public  int Step
        {
            get { return GetProperty(StepProperty); }
            set { SetProperty(StepProperty, value); }
        }
        /// <summary>
        /// 最大值
        /// </summary>
        [Column]
        public  long MaxNum
        {
            get { return GetProperty(MaxNumProperty); }
            set { SetProperty(MaxNumProperty, value); }
        }
        /// <summary>
        /// 当前值
        /// </summary>
        [Column]
        public  long CurNum
        {
            get { return GetProperty(CurNumProperty); }
            set { SetProperty(CurNumProperty, value); }
        }
        /// <summary>
        /// 后缀
        /// </summary>
        [Column]
        public  string Postposition
        {
            get { return GetProperty(PostpositionProperty); }
            set { SetProperty(PostpositionProperty, value); }
        }
        /// <summary>
        /// 前缀
        /// </summary>
        [Column]
        public  string Preposition
        {
            get { return GetProperty(PrepositionProperty); }
            set { SetProperty(PrepositionProperty, value); }
        }
        /// <summary>
        /// 当前值长度
        /// </summary>
        [Column]
        public  int NumLength
        {
            get { return GetProperty(NumLengthProperty); }
            set { SetProperty(NumLengthProperty, value); }
        }
        /// <summary>
        /// 备注
        /// </summary>
        [Column]
        public  string Description
        {
            get { return GetProperty(DescriptionProperty); }
            set { SetProperty(DescriptionProperty, value); }
        }
        /// <summary>
        /// 注册业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Each string column gets a required rule and a length cap: SequenceName 50,
            // Postposition 10, Preposition 10 and Description 500. A null or empty value in any of
            // them makes the object invalid.
            ValidationRules.AddRule(CommonRules.StringRequired, "SequenceName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SequenceName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Postposition");
            // A 10-character suffix passes, while an 11-character one breaks the rule. The same
            // limit applies to Preposition.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Postposition", 10));
            ValidationRules.AddRule(CommonRules.StringRequired, "Preposition");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Preposition", 10));
            ValidationRules.AddRule(CommonRules.StringRequired, "Description");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description", 500));
        }
        #endregion

        #region propertys
        //序列Id
        private static readonly PropertyInfo<Guid> SequenceIDProperty =
            RegisterProperty<Guid>(typeof(SysSequence), new PropertyInfo<Guid>("SequenceID"));
        //序列名称
        private static readonly PropertyInfo<string> SequenceNameProperty =
            RegisterProperty<string>(typeof(SysSequence), new PropertyInfo<string>("SequenceName"));
        //序列初始值
        private static readonly PropertyInfo<long> StartNumProperty =
            RegisterProperty<long>(typeof(SysSequence), new PropertyInfo<long>("StartNum"));
        //序列步长
        private static readonly PropertyInfo<int> StepProperty =
            RegisterProperty<int>(typeof(SysSequence), new PropertyInfo<int>("Step"));
        //序列最大值
        private static readonly PropertyInfo<long> MaxNumProperty =
            RegisterProperty<long>(typeof(SysSequence), new PropertyInfo<long>("MaxNum"));
        //序列当前值
        private static readonly PropertyInfo<long> CurNumProperty =
            RegisterProperty<long>(typeof(SysSequence), new PropertyInfo<long>("CurNum"));
        //后缀
        private static readonly PropertyInfo<string> PostpositionProperty =
            RegisterProperty<string>(typeof(SysSequence), new PropertyInfo<string>("Postposition"));
        //前缀
        private static readonly PropertyInfo<string> PrepositionProperty =
            RegisterProperty<string>(typeof(SysSequence), new PropertyInfo<string>("Preposition"));
        //序列长度
        private static readonly PropertyInfo<int> NumLengthProperty =
            RegisterProperty<int>(typeof(SysSequence), new PropertyInfo<int>("NumLength"));
        //说明
        private static readonly PropertyInfo<string> DescriptionProperty =
            RegisterProperty<string>(typeof(SysSequence), new PropertyInfo<string>("Description"));
        #endregion
    }
}
