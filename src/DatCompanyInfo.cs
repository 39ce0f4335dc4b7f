/*
 * Holds one company record as a CSLA editable object mapped to the DatCompanyInfo table and keyed
 * by CompanyID. Each public property reads and writes through a static PropertyInfo field, so CSLA
 * can track its value and run the rules tied to its name. The static factories go through
 * DataPortal: New reaches DataPortal_Create, which only runs the rules on the blank object, and
 * the fetch path opens the "ConnString" connection and copies the matching row in through the lite
 * ORM. Validation happens at two levels: AddBusinessRules registers required and maximum-length
 * rules on string properties, and CheckData returns the first failed check as a message string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using BRARORIA.DBModule;
using Csla;
using Csla.Data;
using Csla.Validation;
using lite;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Serializable lets CSLA's DataPortal pass the object across its boundary; the DBModule Table
    /// attribute names the table with CompanyID as its second argument, and the lite Table
    /// attribute gives the same table name to the lite ORM used in DataPortal_Fetch.
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.Table("DatCompanyInfo", "CompanyID")]
    [lite.Table(Name = "DatCompanyInfo")]
    /// <summary>
    /// DatCompanyInfo (editable root object).<br/>
    /// This is a generated <see cref="DatCompanyInfo"/> business object.
    /// </summary>
    public class DatCompanyInfo : BaseEntity
    {
        #region 数据库操作
        
        #region 私有成员 属性定义 初始化
        /// <summary>
        /// DataObjectField(true, true) marks this as the primary key and as an identity for
        /// data-binding tools; DataPortal_Create does not assign it, so a new object keeps the Guid
        /// default until something sets it.
        /// </summary>
        [lite.Column]
        [lite.PK]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid CompanyID
        {
            // SetProperty, unlike the LoadProperty calls in DataPortal_Fetch, goes through CSLA's
            // change tracking and re-runs the rules registered for this property name; the other
            // properties use the same pattern.
            get { return GetProperty(CompanyIDProperty); }
            set { SetProperty(CompanyIDProperty, value); }
        }

        [lite.Column]
        public Guid ParentID
        {
            get { return GetProperty(ParentIDProperty); }
            set { SetProperty(ParentIDProperty, value); }
        }

        [lite.Column]
        public string CompanyName
        {
            get { return GetProperty(CompanyNameProperty); }
            set { SetProperty(CompanyNameProperty, value); }
        }

        [lite.Column]
        public string HelpCode
        {
            get { return GetProperty(HelpCodeProperty); }
            set { SetProperty(HelpCodeProperty, value); }
        }

        [lite.Column]
        public string CType
        {
            get { return GetProperty(CTypeProperty); }
            set { SetProperty(CTypeProperty, value); }
        }

        [lite.Column]
        public string EnName
        {
            get { return GetProperty(EnNameProperty); }
            set { SetProperty(EnNameProperty, value); }
        }

        [lite.Column]
        public string Phone
        {
            get { return GetProperty(PhoneProperty); }
            set { SetProperty(PhoneProperty, value); }
        }

        [lite.Column]
        public string Fax
        {
            get { return GetProperty(FaxProperty); }
            set { SetProperty(FaxProperty, value); }
        }

        [lite.Column]
        public string Email
        {
            get { return GetProperty(EmailProperty); }
            set { SetProperty(EmailProperty, value); }
        }

        [lite.Column]
        public string URL
        {
            get { return GetProperty(URLProperty); }
            set { SetProperty(URLProperty, value); }
        }

        [lite.Column]
        public string Address
        {
            get { return GetProperty(AddressProperty); }
            set { SetProperty(AddressProperty, value); }
        }

        /// <summary>
        /// Like IsValue, EconomyType, PostCode, CreateDate and CreateUser, this non-string property
        /// has no entry in AddBusinessRules, so no value is ever reported as broken.
        /// </summary>
        [lite.Column]
        public bool IsParent
        {
            get { return GetProperty(IsParentProperty); }
            set { SetProperty(IsParentProperty, value); }
        }

        [lite.Column]
        public string Status
        {
            get { return GetProperty(StatusProperty); }
            set { SetProperty(StatusProperty, value); }
        }

        [lite.Column]
        public string ArtificialPerson
        {
            get { return GetProperty(ArtificialPersonProperty); }
            set { SetProperty(ArtificialPersonProperty, value); }
        }

        [lite.Column]
        public string Vocation
        {
            get { return GetProperty(VocationProperty); }
            set { SetProperty(VocationProperty, value); }
        }

        [lite.Column]
        public Guid EconomyType
        {
            get { return GetProperty(EconomyTypeProperty); }
            set { SetProperty(EconomyTypeProperty, value); }
        }

        [lite.Column]
        public bool IsValue
        {
            get { return GetProperty(IsValueProperty); }
            set { SetProperty(IsValueProperty, value); }
        }

        /// <summary>
        /// Stored as an int, so none of the string rules apply to it.
        /// </summary>
        [lite.Column]
        public int PostCode
        {
            get { return GetProperty(PostCodeProperty); }
            set { SetProperty(PostCodeProperty, value); }
        }

        [lite.Column]
        public string Description
        {
            get { return GetProperty(DescriptionProperty); }
            set { SetProperty(DescriptionProperty, value); }
        }

        [lite.Column]
        public string CompanyPath
        {
            get { return GetProperty(CompanyPathProperty); }
            set { SetProperty(CompanyPathProperty, value); }
        }

        [lite.Column]
        public DateTime CreateDate
        {
            get { return GetProperty(CreateDateProperty); }
            set { SetProperty(CreateDateProperty, value); }
        }

        [lite.Column]
        public Guid CreateUser
        {
            get { return GetProperty(CreateUserProperty); }
            set { SetProperty(CreateUserProperty, value); }
        }

        /// <summary>
        /// One registration per property: the string passed to each PropertyInfo must match its
        /// property name, because AddBusinessRules refers to properties by these same strings.
        /// </summary>
        private static PropertyInfo<Guid> CompanyIDProperty = RegisterProperty<Guid>(typeof(DatCompanyInfo), new PropertyInfo<Guid>("CompanyID"));
        private static PropertyInfo<Guid> ParentIDProperty = RegisterProperty<Guid>(typeof(DatCompanyInfo), new PropertyInfo<Guid>("ParentID"));
        private static PropertyInfo<string> CompanyNameProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("CompanyName"));
        private static PropertyInfo<string> HelpCodeProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("HelpCode"));
        private static PropertyInfo<string> CTypeProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("CType"));
        private static PropertyInfo<string> EnNameProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("EnName"));
        private static PropertyInfo<string> PhoneProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("Phone"));
        private static PropertyInfo<string> FaxProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("Fax"));
        private static PropertyInfo<string> EmailProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("Email"));
        private static PropertyInfo<string> URLProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("URL"));
        private static PropertyInfo<string> AddressProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("Address"));
        private static PropertyInfo<bool> IsParentProperty = RegisterProperty<bool>(typeof(DatCompanyInfo), new PropertyInfo<bool>("IsParent"));
        private static PropertyInfo<string> StatusProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("Status"));
        private static PropertyInfo<string> ArtificialPersonProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("ArtificialPerson"));
        private static PropertyInfo<string> VocationProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("Vocation"));
        private static PropertyInfo<Guid> EconomyTypeProperty = RegisterProperty<Guid>(typeof(DatCompanyInfo), new PropertyInfo<Guid>("EconomyType"));
        private static PropertyInfo<bool> IsValueProperty = RegisterProperty<bool>(typeof(DatCompanyInfo), new PropertyInfo<bool>("IsValue"));
        private static PropertyInfo<int> PostCodeProperty = RegisterProperty<int>(typeof(DatCompanyInfo), new PropertyInfo<int>("PostCode"));
        private static PropertyInfo<string> DescriptionProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("Description"));
        private static PropertyInfo<string> CompanyPathProperty = RegisterProperty<string>(typeof(DatCompanyInfo), new PropertyInfo<string>("CompanyPath"));
        private static PropertyInfo<DateTime> CreateDateProperty = RegisterProperty<DateTime>(typeof(DatCompanyInfo), new PropertyInfo<DateTime>("CreateDate"));
        private static PropertyInfo<Guid> CreateUserProperty = RegisterProperty<Guid>(typeof(DatCompanyInfo), new PropertyInfo<Guid>("CreateUser"));
        #endregion

        #region 业务规则(验证)

        /// <summary>
        /// 添加业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Each string property below gets a required rule and a maximum-length rule, and both
            // are checked.
            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "CompanyName");
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("CompanyName", 100));

            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "HelpCode");
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("HelpCode", 40));

            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "CType");
            // With a maximum of 1 and a required rule, CType holds exactly one character: "A"
            // passes, while "" and "AB" each break a rule.
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("CType", 1));

            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "EnName");
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("EnName", 50));

            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "Phone");
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Phone", 30));

            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "Fax");
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Fax", 30));

            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "Email");
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Email", 50));

            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "URL");
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("URL", 50));

            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "Address");
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Address", 50));

            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "Status");
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Status", 10));

            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "ArtificialPerson");
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("ArtificialPerson", 20));

            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "Vocation");
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Vocation", 20));

            // Description is required here, but CheckData never tests it, so a blank description
            // shows up only as a broken CSLA rule and not as a CheckData message.
            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "Description");
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Description", 150));

            ValidationRules.AddRule(
                    CommonRules.StringRequired,
                    "CompanyPath");
            ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("CompanyPath", 50));
        }

        #endregion

        #region 工厂方法

        /// <summary>
        /// Factory method. Creates a new <see cref="DatCompanyInfo"/> object.
        /// </summary>
        /// <returns>A reference to the created <see cref="DatCompanyInfo"/> object.</returns>
        public static DatCompanyInfo New()
        {
            // DataPortal.Create ends in DataPortal_Create, which is marked RunLocal and so runs
            // where it is called without reaching the data layer.
            return DataPortal.Create<DatCompanyInfo>();
        }

        /// <summary>
        /// Factory method. Loads a <see cref="DatCompanyInfo"/> object, based on given parameters.
        /// </summary>
        /// <param name="CompanyID">The CompanyID parameter of the DatCompanyInfo to fetch.</param>
        /// <returns>A reference to the fetched <see cref="DatCompanyInfo"/> object.</returns>
        public static DatCompanyInfo Get(Guid CompanyID)
        {
            // Passes the ID wrapped in a CSLA criteria object rather than the bare Guid, with
            // false as the second argument.
            return DataPortal.Fetch<DatCompanyInfo>(new Csla.SingleLazyCriteria<DatCompanyInfo, Guid>(CompanyID, false));
        }

        /// <summary>
        /// Factory method. Deletes a <see cref="DatCompanyInfo"/> object, based on given parameters.
        /// </summary>
        /// <param name="CompanyID">The CompanyID of the DatCompanyInfo to delete.</param>
        public static void Delete(Guid CompanyID)
        {
            // Only the key is sent through the portal; no object is fetched or built on the
            // caller's side first.
            DataPortal.Delete<DatCompanyInfo>(CompanyID);
        }
        #endregion

        #region 数据访问

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running every rule at once on the blank object means a new instance starts with its
            // required strings reported as broken, before the user edits anything.
            ValidationRules.CheckRules();
        }


        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        private void DataPortal_Fetch(Guid CompanyID)
        {
            // CSLA's ConnectionManager keys the connection by the "ConnString" name and releases
            // it when the using block ends, so the lite db object below must only be used inside
            // this block.
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(cm.Connection);
                var q = db.Query();
                // Filters on the key column by name; this string must match the lite column mapped
                // to CompanyID.
                q.Constrain("CompanyID").Equal(CompanyID);
                // Takes the first row returned, since CompanyID is the key; the result is not
                // checked for being empty before it is indexed.
                var Info = db.Select<DatCompanyInfo>(q)[0];

                // LoadProperty copies each value from the separate instance the ORM built into
                // this object without running rules or tracking a change, so a freshly fetched
                // object does not look edited.
                LoadProperty(CompanyIDProperty, Info.CompanyID);
                LoadProperty(ParentIDProperty, Info.ParentID);
                LoadProperty(CompanyNameProperty, Info.CompanyName);
                LoadProperty(HelpCodeProperty, Info.HelpCode);
                LoadProperty(CTypeProperty, Info.CType);
                LoadProperty(EnNameProperty, Info.EnName);
                LoadProperty(PhoneProperty, Info.Phone);
                LoadProperty(FaxProperty, Info.Fax);
                LoadProperty(EmailProperty, Info.Email);
                LoadProperty(URLProperty, Info.URL);
                LoadProperty(AddressProperty, Info.Address);
                LoadProperty(IsParentProperty, Info.IsParent);
                LoadProperty(StatusProperty, Info.Status);
                LoadProperty(ArtificialPersonProperty, Info.ArtificialPerson);
                LoadProperty(VocationProperty, Info.Vocation);
                LoadProperty(EconomyTypeProperty, Info.EconomyType);
                LoadProperty(IsValueProperty, Info.IsValue);
                LoadProperty(PostCodeProperty, Info.PostCode);
                LoadProperty(DescriptionProperty, Info.Description);
                LoadProperty(CompanyPathProperty, Info.CompanyPath);
                LoadProperty(CreateDateProperty, Info.CreateDate);
                LoadProperty(CreateUserProperty, Info.CreateUser);
            }
        }

        /// <summary>
        /// Called when the object is to be deleted.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The Transactional attribute wraps the delete in a TransactionScope, so it commits or
            // rolls back as one unit.
            DataPortal_Delete(CompanyIDProperty);
        }

        #endregion
        #endregion

        #region 逻辑验证
        /// <summary>
        /// 逻辑验证
        /// </summary>
        /// <returns></returns>
        public override string CheckData()
        {
            // The checks run in a fixed order (name, address, phone, URL, email), and only the
            // first failure's message comes back; for example, CompanyName "   " trims to "" and
            // returns the name message without looking at the other fields.
            if (CompanyName == null || CompanyName.Trim() == "")
            {
                return "公司名称不能为空";
            }
            if (Address == null || Address.Trim() == "")
            {
                return "公司地址不能为空";
            }
            if (Phone == null || Phone.Trim() == "")
            {
                return "公司电话不能为空";
            }
            // Only emptiness is tested here, so any non-blank text such as "abc" passes, even
            // though the message asks for a valid site address.
            if (URL == null || URL.Trim() == "")
            {
                return "请输入正确有效的网站地址";
            }
            if (Email == null || !Regex.IsMatch(Email, @"^\s*([A-Za-z0-9_-]+(\.\w+)*@([\w-]+\.)+\w{2,3})\s*$"))
            {
                return "邮箱格式不合法!";
            }

            // Reached only when every check above passes; whatever the base class's CheckData
            // returns becomes the result.
            return base.CheckData();
        }
        #endregion
    }
}
