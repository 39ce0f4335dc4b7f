using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;
using Csla.Validation;
using lite;


namespace BRARORIA.EHR.Library {

    /// <summary>
    /// hrEmployeeContracts business object.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "hrEmployeeContracts")]
    [BRARORIA.DBModule.Table("hrEmployeeContracts", "ID")]
    public class hrEmployeeContracts :  BaseEntity
    {
        #region Business Methods

        /// <summary>
        /// Maintains metadata about <see cref="ID"/> property.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeeContracts), new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// 获取或设置
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [Column]
        [PK]
        public System.Guid ID
        {
            // Reads and writes go through CSLA managed fields, so setting a value marks the object
            // dirty and reruns the rules for that property.
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="EmployeeID"/> property.
        /// </summary>
        private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeeContracts), new PropertyInfo<System.Guid>("EmployeeID"));
        /// <summary>
        /// 获取或设置
        /// </summary>
        [Column]
        public System.Guid EmployeeID
        {
            get { return GetProperty<System.Guid>(EmployeeIDProperty); }
            set { SetProperty<System.Guid>(EmployeeIDProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="SignatureDate"/> property.
        /// </summary>
        private static PropertyInfo<System.DateTime> SignatureDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeeContracts), new PropertyInfo<System.DateTime>("SignatureDate"));
        /// <summary>
        /// 获取或设置
        /// </summary>
        [Column]
        public System.DateTime SignatureDate
        {
            get { return GetProperty<System.DateTime>(SignatureDateProperty); }
            set { SetProperty<System.DateTime>(SignatureDateProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="BeginDate"/> property.
        /// </summary>
        private static PropertyInfo<System.DateTime> BeginDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeeContracts), new PropertyInfo<System.DateTime>("BeginDate"));
        /// <summary>
        /// 获取或设置
        /// </summary>
        [Column]
        public System.DateTime BeginDate
        {
            get { return GetProperty<System.DateTime>(BeginDateProperty); }
            set { SetProperty<System.DateTime>(BeginDateProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="EndDate"/> property.
        /// </summary>
        private static PropertyInfo<System.DateTime> EndDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeeContracts), new PropertyInfo<System.DateTime>("EndDate"));
        /// <summary>
        /// 获取或设置
        /// </summary>
        [Column]
        public System.DateTime EndDate
        {
            get { return GetProperty<System.DateTime>(EndDateProperty); }
            set { SetProperty<System.DateTime>(EndDateProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="Title"/> property.
        /// </summary>
        private static PropertyInfo<string> TitleProperty = RegisterProperty<string>(typeof(hrEmployeeContracts), new PropertyInfo<string>("Title"));
        /// <summary>
        /// 获取或设置
        /// </summary>
        [Column]
        public string Title
        {
            get { return GetProperty<string>(TitleProperty); }
            set { SetProperty<string>(TitleProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="Content"/> property.
        /// </summary>
        private static PropertyInfo<string> ContentProperty = RegisterProperty<string>(typeof(hrEmployeeContracts), new PropertyInfo<string>("Content"));
        /// <summary>
        /// 获取或设置
        /// </summary>
        [Column]
        public string Content
        {
            get { return GetProperty<string>(ContentProperty); }
            set { SetProperty<string>(ContentProperty, value); }
        }

        #endregion

        #region Validation Rules

        /// <summary>
        /// Add object validation rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Title
            ValidationRules.AddRule(CommonRules.StringRequired, "Title");
            // Titles are capped at 128 characters and must be non-empty. Both rules are checked
            // whenever Title is set and on create.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Title", 128));

            // Content
            ValidationRules.AddRule(CommonRules.StringRequired, "Content");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Content", -1));


        }

      

        #endregion
        #region Factory Methods

        /// <summary>
        /// Factory method. Creates a new <see cref="hrEmployeeContracts"/> object.
        /// </summary>
        /// <returns>A reference to the created <see cref="hrEmployeeContracts"/> object.</returns>
        public static hrEmployeeContracts New()
        {
            // Goes through the data portal so that DataPortal_Create runs and the rules are
            // checked at once. A fresh object therefore starts out invalid until Title and Content
            // are filled in.
            return DataPortal.Create<hrEmployeeContracts>();
        }
        /// <summary>
        /// Factory method. Loads a <see cref="hrEmployeeContracts"/> object, based on given parameters.
        /// </summary>
        /// <param name="ID">The ID parameter of the hrEmployeeContracts to fetch.</param>
        /// <returns>A reference to the fetched <see cref="hrEmployeeContracts"/> object.</returns>
        public static hrEmployeeContracts Get(System.Guid ID)
        {
            // The criteria wraps the Guid. The portal resolves it to the private DataPortal_Fetch
            // overload that takes a Guid.
            return DataPortal.Fetch<hrEmployeeContracts>(new SingleLazyCriteria<hrEmployeeContracts, System.Guid>(ID, false));
        }
        /// <summary>
        /// Factory method. Deletes a <see cref="hrEmployeeContracts"/> object, based on given parameters.
        /// </summary>
        /// <param name="ID">The ID of the hrEmployeeContracts to delete.</param>
        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<hrEmployeeContracts>(ID);
        }
        #endregion
        #region Data Access Portal

        /// <summary>
        /// Checks the rules of a new <see cref="hrEmployeeContracts"/> object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running every rule at creation makes the required-field rules report broken straight
            // away, which keeps an empty contract from being saved.
            ValidationRules.CheckRules();
        }


        /// <summary>
        /// Loads a <see cref="hrEmployeeContracts"/> object from the database, based on given criteria.
        /// </summary>
        /// <param name="ID">The hrEmployeeContracts ID.</param>
        private void DataPortal_Fetch(System.Guid ID)
        {
             
            // Uses the connection named ConnString. The manager shares one open connection across
            // nested data portal calls and closes it when the outermost use ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery qy = db.Query();
                qy.Constrain("ID").Equal(ID);
                // Takes the first matching row, so indexing fails when no contract has this ID. If
                // IDs were duplicated, only the first row would be used.
                hrEmployeeContracts data = db.Select<hrEmployeeContracts>(qy)[0];
                // LoadProperty sets values without marking the object dirty or running rules, so a
                // fetched contract starts out clean.
                LoadProperty<System.Guid>(IDProperty, data.ID);
                LoadProperty<System.Guid>(EmployeeIDProperty, data.EmployeeID);
                LoadProperty<System.DateTime>(SignatureDateProperty, data.SignatureDate);
                LoadProperty<System.DateTime>(BeginDateProperty, data.BeginDate);
                LoadProperty<System.DateTime>(EndDateProperty, data.EndDate);
                LoadProperty<string>(TitleProperty, data.Title);
                LoadProperty<string>(ContentProperty, data.Content);

            }
        }



        /// <summary>
        /// Deletes the database row for the <see cref="hrEmployeeContracts"/> object.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(IDProperty);
        }
        #endregion
    }
}
