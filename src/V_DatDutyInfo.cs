/*
 * Defines a CSLA business object mapped to the V_DatDutyInfo source and keyed by ID. It carries a
 * duty type id, a sequence number, a name, a remark and duty type and grade names. The public
 * accessors use CSLA managed properties through the static PropertyInfo registrations at the end.
 * Static New, Get and Delete go through the DataPortal, and the fetch copies a row read with the
 * lite query API into managed storage with LoadProperty.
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
    [BRARORIA.DBModule.Table("V_DatDutyInfo", "ID")]
    [lite.Table(Name = "V_DatDutyInfo")]
    public class V_DatDutyInfo : BaseEntity
    {
        /// <summary>
        /// ID is flagged as key and identity for data-binding tools and as PK for the lite mapper;
        /// DataPortal_Fetch constrains on the "ID" column.
        /// </summary>
        [DataObjectField(true, true)]
        [Column]
        [PK]
        public Guid ID

        {
            get { return GetProperty(IDProperty); }
            // SetProperty marks the object dirty and re-runs the rules registered under "ID" when
            // the value changes; DataPortal_Fetch uses LoadProperty instead.
            set { SetProperty(IDProperty, value); }
        }
        [Column]
        public Guid DutyTypeId

        {
            get { return GetProperty(DutyTypeIdProperty); }
            set { SetProperty(DutyTypeIdProperty, value); }
        }
        [Column]
        public Int32 SequenceNo

        {
            get { return GetProperty(SequenceNoProperty); }
            set { SetProperty(SequenceNoProperty, value); }
        }
        [Column]
        public String Name
        {
            get { return GetProperty(NameProperty); }
            set { SetProperty(NameProperty, value); }
        }
        [Column]
        public String Remark
        {
            get { return GetProperty(RemarkProperty); }
            set { SetProperty(RemarkProperty, value); }
        }
        [Column]
        public String DutyTypeName
        {
            get { return GetProperty(DutyTypeNameProperty); }
            set { SetProperty(DutyTypeNameProperty, value); }
        }
        [Column]
        public String DutyGradeName
        {
            get { return GetProperty(DutyGradeNameProperty); }
            set { SetProperty(DutyGradeNameProperty, value); }
        }


        /// <summary>
        /// Four string properties are required and length-limited: Name, DutyTypeName and
        /// DutyGradeName allow 100 characters, Remark 200. A 150-character Remark passes, but the
        /// same text in Name fails. DutyTypeId and SequenceNo have no rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
        
            //说明：更多规则可参考CSLA
            //说明：Name不能为空验证
            this.ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            //说明：Name长度验证，长度是100
            this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 100));
            //说明：Remark不能为空验证
            this.ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            //说明：Remark长度验证，长度是200
            this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 200));
            //说明：DutyTypeName不能为空验证
            this.ValidationRules.AddRule(CommonRules.StringRequired, "DutyTypeName");
            //说明：DutyTypeName长度验证，长度是100
            this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DutyTypeName", 100));
            //说明：DutyGradeName不能为空验证
            this.ValidationRules.AddRule(CommonRules.StringRequired, "DutyGradeName");
            //说明：DutyGradeName长度验证，长度是100
            this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DutyGradeName", 100));

        }

        /// <summary>
        /// The DataPortal uses this parameterless constructor to create instances; a direct new
        /// V_DatDutyInfo() bypasses DataPortal_Create and leaves the rules unchecked.
        /// </summary>
        public V_DatDutyInfo() { }



        #region Factory Methods

        /// <summary>
        /// The returned object has already run CheckRules, so it reports broken rules until Name,
        /// Remark, DutyTypeName and DutyGradeName hold non-empty values within their limits.
        /// </summary>
        public static V_DatDutyInfo New()
        {
            //实体创建加开始
            return DataPortal.Create<V_DatDutyInfo>();
            //实体创建加结束

        }

                public static V_DatDutyInfo Get(Guid ID)
        {
            // The key goes in a SingleLazyCriteria with false as its second argument; the
            // DataPortal chooses the fetch handler by that criteria type.
            return DataPortal.Fetch<V_DatDutyInfo>(new SingleLazyCriteria<V_DatDutyInfo,Guid >(ID, false));
 
        }

        /// <summary>
        /// Issues the delete by key alone, without fetching the object first.
        /// </summary>
        public static void Delete(Guid ID)
        {
            //实体删除加开始
            DataPortal.Delete<V_DatDutyInfo>(ID);
            //实体删除加结束

        }

        #endregion

        #region Database Interaction

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs in the caller's process because of RunLocal; evaluating all rules here is what
            // makes a new object start out invalid.
            ValidationRules.CheckRules();


        }

        private void DataPortal_Fetch(Guid ID)
        {
            // Data-access calls inside the same context that use the "ConnString" key share this
            // connection manager, and leaving the using block releases this share.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {

                 IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                 IQuery qo = db.Query();
                //实体加载加开始
                qo.Constrain("ID").Equal(ID);
                // At least one row matching ID is expected; only the first is read.
                V_DatDutyInfo tmp=db.Select<V_DatDutyInfo>(qo)[0];
                 // LoadProperty copies the seven values without running rules or raising change
                 // events.
                 LoadProperty(IDProperty,tmp.ID );
                 LoadProperty(DutyTypeIdProperty,tmp.DutyTypeId );
                 LoadProperty(SequenceNoProperty,tmp.SequenceNo );
                 LoadProperty(NameProperty,tmp.Name );
                 LoadProperty(RemarkProperty,tmp.Remark );
                 LoadProperty(DutyTypeNameProperty,tmp.DutyTypeName );
                 LoadProperty(DutyGradeNameProperty,tmp.DutyGradeName );
                //实体加载加结束


            }
        }


        /// <summary>
        /// CSLA wraps this delete in a TransactionScope, so it commits only if the method returns
        /// normally.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        #endregion

        /// <summary>
        /// These names must stay equal to the strings used in AddBusinessRules for the per-property
        /// rule checks to run.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_DatDutyInfo), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<Guid> DutyTypeIdProperty = RegisterProperty<Guid>(typeof(V_DatDutyInfo), new PropertyInfo<Guid>("DutyTypeId"));
        private static PropertyInfo<Int32> SequenceNoProperty = RegisterProperty<Int32>(typeof(V_DatDutyInfo), new PropertyInfo<Int32>("SequenceNo"));
        private static PropertyInfo<String> NameProperty = RegisterProperty<String>(typeof(V_DatDutyInfo), new PropertyInfo<String>("Name"));
        private static PropertyInfo<String> RemarkProperty = RegisterProperty<String>(typeof(V_DatDutyInfo), new PropertyInfo<String>("Remark"));
        private static PropertyInfo<String> DutyTypeNameProperty = RegisterProperty<String>(typeof(V_DatDutyInfo), new PropertyInfo<String>("DutyTypeName"));
        private static PropertyInfo<String> DutyGradeNameProperty = RegisterProperty<String>(typeof(V_DatDutyInfo), new PropertyInfo<String>("DutyGradeName"));
    }

    #endregion

}
