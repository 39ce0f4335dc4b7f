/*
 * Defines two CSLA business entities read through the lite ORM: SysFunction, and V_FunctionRight,
 * which repeats most of SysFunction's fields and adds plain columns of its own. Each entity keeps
 * its main values in CSLA registered properties, and CommonRules string checks watch those values.
 * Static factories go through the CSLA data portal. A fetch takes the connection named
 * "ConnString", queries SysFunction rows by FunctionId and copies the first row into the
 * registered properties with LoadProperty. Plain fields and auto-properties sit outside this
 * mechanism, so no rule checks them, no dirty tracking sees them and no fetch loads them.
 */
using System;
using System.Linq;
using Csla;
using Csla.Validation;

using BRARORIA.DBModule;
using BRARORIA.Common.Extension;
using lite;
using OpenExpressApp.ORM;
using System.ComponentModel;
using System.Data.SqlClient;
using Csla.Data;
namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Both table attributes name SysFunction with FunctionId as the key, one for the DBModule
    /// layer and one for lite; only members marked lite.Column are mapped by lite.
    /// </summary>
    [Serializable()]
    [BRARORIA.DBModule.TableAttribute("SysFunction", "FunctionId")]
    [lite.TableAttribute(Name = "SysFunction")]
    public class SysFunction : BaseEntity
    {
        #region Business Methods

        /// <summary>
        /// A plain field rather than a registered property, and not a lite.Column, so setting Level
        /// does not mark the object dirty or run any rule.
        /// </summary>
        private Int32 Level_;
        public Int32 Level
        {
            get { return Level_; }
            set { Level_ = value; }
        }

        /// <summary>
        /// DataObjectField(true, true) flags this as primary key and identity for data-bound
        /// components, and lite.PK marks the same key for the ORM; its value is what Get, Delete
        /// and the fetch query use.
        /// </summary>
        [lite.Column]
		[DataObjectField(true, true)]
        [lite.PK]
        public System.Guid FunctionId
        {
            get { return GetProperty<System.Guid>(FunctionIdProperty); }
            set { SetProperty<System.Guid>(FunctionIdProperty, value); }
        }      
               
       
        [lite.Column]
        public String Name
        {
            get { return GetProperty<string>(NameProperty); }
            set { SetProperty<string>(NameProperty, value); }
        }
                        
                      
        /// <summary>
        /// Stored as a non-nullable Guid, so an unset value reads as Guid.Empty rather than null.
        /// </summary>
        [lite.Column]
        public Guid ParentID
        {
            get { return GetProperty<System.Guid>(ParentIDProperty); }
            set { SetProperty<System.Guid>(ParentIDProperty, value); }
        }
                       
                      
        [lite.Column]
        public String FunctionPath
        {
            get { return GetProperty<string>(FunctionPathProperty); }
            set { SetProperty<string>(FunctionPathProperty, value); }
        }
                       
                      
        [lite.Column]
        public String URL
        {
            get { return GetProperty<string>(URLProperty); }
            set { SetProperty<string>(URLProperty, value); }
        }
                      
                      
        [lite.Column]
        public Int32 Type
        {
            get { return GetProperty<int>(TypeProperty); }
            set { SetProperty<int>(TypeProperty, value); }
        }
                       
                      
        [lite.Column]
        public String Icon
        {
            get { return GetProperty<string>(IconProperty); }
            set { SetProperty<string>(IconProperty, value); }
        }
                        
                      
        [lite.Column]
        public Int32 ShowOrder
        {
            get { return GetProperty<int>(ShowOrderProperty); }
            set { SetProperty<int>(ShowOrderProperty, value); }
        }
                        
                      
        [lite.Column]
        public String Remark
        {
            get { return GetProperty<string>(RemarkProperty); }
            set { SetProperty<string>(RemarkProperty, value); }
        }

        /// <summary>
        /// Kept as a string and covered by no validation rule, unlike the other text columns; the
        /// fetch still loads it.
        /// </summary>
        [lite.Column]
        public String IsMenu
        {
            get { return GetProperty<string>(IsMenuProperty); }
            set { SetProperty<string>(IsMenuProperty, value); }
        }


        /// <summary>
        /// Read-only lower-case aliases over FunctionId, ParentID and Name; because the underlying
        /// Guids are non-nullable, id and pId are never null and an unset value comes through as
        /// Guid.Empty.
        /// </summary>
        public Guid? id
        {
            get { return FunctionId; }
        }

        public Guid? pId
        {
            get { return ParentID; }
        }

        public string name
        {
            get { return Name; }
        }
        /// <summary>
        /// 路径的int值
        /// </summary>
        public int _PathInt
        {
            // Takes the last '-' segment of FunctionPath, blanks out '@' and parses it as an
            // integer: "001-002-@15" splits into "001", "002" and "@15", which becomes " 15", then
            // "15", then 15. An empty or null path gives 0. A last segment that is not a number,
            // or that is only "@", makes int.Parse throw FormatException.
            get
            {
                if (string.IsNullOrEmpty(FunctionPath))
                {
                    return 0;
                }
                var _PathArray = FunctionPath.Split('-');
                return int.Parse(_PathArray[_PathArray.Length - 1].Replace('@', ' ').Trim());
            }
        }

        #endregion

        #region Validation Rules

        /// <summary>
        /// The rules are keyed by property name strings, so renaming a property without changing
        /// its string here silently detaches its rule. Limits: Name 100, FunctionPath 50, URL 200,
        /// Icon 500, Remark 150 characters, and all five are required.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "FunctionPath");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FunctionPath", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "URL");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("URL", 200));
            ValidationRules.AddRule(CommonRules.StringRequired, "Icon");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Icon", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 150));
        }

        #endregion

        #region Factory Methods

        public SysFunction()
        { }

        /// <summary>
        /// Goes through the data portal to DataPortal_Create, which runs locally and checks rules
        /// at once, so a new object starts with its required-string rules broken until those fields
        /// are filled.
        /// </summary>
        public static SysFunction New()
        {
            return DataPortal.Create<SysFunction>();
        }

        /// <summary>
        /// Wraps the key in a criteria object before handing it to the data portal.
        /// </summary>
        public static SysFunction Get(System.Guid FunctionId)
        {
            return DataPortal.Fetch<SysFunction>(new SingleLazyCriteria<SysFunction, System.Guid>(FunctionId, false));
        }

        /// <summary>
        /// Passes the bare Guid as criteria, unlike Get, which wraps it.
        /// </summary>
        public static void Delete(System.Guid FunctionId)
        {
            DataPortal.Delete<SysFunction>(FunctionId);
        }

        #endregion

        #region Data Access

        /// <summary>
        /// RunLocal keeps creation on the client side of the data portal; nothing is defaulted
        /// here, so FunctionId stays Guid.Empty until the caller sets it.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {

            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Uses LoadProperty instead of the property setters, so loaded values do not mark the
        /// object dirty or trigger rule checks while it is filled.
        /// </summary>
        private void DataPortal_Fetch(System.Guid FunctionId)
        {

            // The CSLA connection manager shares one open connection per name within the context,
            // and the using block releases this caller's hold on it when the copy is done.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {

                var db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery q = db.Query();
				q.Constrain("FunctionId").Equal(FunctionId);
                // The query is constrained to one FunctionId; the first row of the result is
                // taken, so the method expects at least one row for the key.
                var data = db.Select<SysFunction>(q)[0];


                // Only the registered properties are copied; Level keeps its default after a
                // fetch.
                LoadProperty<System.Guid>(FunctionIdProperty, data.FunctionId);
                LoadProperty<string>(NameProperty, data.Name);
                LoadProperty<Guid>(ParentIDProperty, data.ParentID);
                LoadProperty<string>(FunctionPathProperty, data.FunctionPath);
                LoadProperty<string>(URLProperty, data.URL);
                LoadProperty<int>(TypeProperty, data.Type);
                LoadProperty<string>(IconProperty, data.Icon);
                LoadProperty<int>(ShowOrderProperty, data.ShowOrder);
                LoadProperty<string>(RemarkProperty, data.Remark);
                LoadProperty<string>(IsMenuProperty, data.IsMenu);

            }
        }

        /// <summary>
        /// The Transactional attribute makes the data portal run this delete inside a
        /// TransactionScope.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(FunctionIdProperty);
        }

        #endregion

        /// <summary>
        /// Static registrations that back GetProperty, SetProperty and LoadProperty; each name
        /// string must match its property name, which is also how the validation rules find them.
        /// </summary>
        private static PropertyInfo<System.Guid> FunctionIdProperty = RegisterProperty<System.Guid>(typeof(SysFunction), new PropertyInfo<System.Guid>("FunctionId"));
        private static PropertyInfo<string> NameProperty = RegisterProperty<string>(typeof(SysFunction), new PropertyInfo<string>("Name"));
        private static PropertyInfo<System.Guid> ParentIDProperty = RegisterProperty<System.Guid>(typeof(SysFunction), new PropertyInfo<System.Guid>("ParentID"));
        private static PropertyInfo<string> FunctionPathProperty = RegisterProperty<string>(typeof(SysFunction), new PropertyInfo<string>("FunctionPath"));
        private static PropertyInfo<string> URLProperty = RegisterProperty<string>(typeof(SysFunction), new PropertyInfo<string>("URL"));
        private static PropertyInfo<int> TypeProperty = RegisterProperty<int>(typeof(SysFunction), new PropertyInfo<int>("Type"));
        private static PropertyInfo<string> IconProperty = RegisterProperty<string>(typeof(SysFunction), new PropertyInfo<string>("Icon"));
        private static PropertyInfo<int> ShowOrderProperty = RegisterProperty<int>(typeof(SysFunction), new PropertyInfo<int>("ShowOrder"));
        private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(SysFunction), new PropertyInfo<string>("Remark"));
        private static PropertyInfo<string> IsMenuProperty = RegisterProperty<string>(typeof(SysFunction), new PropertyInfo<string>("IsMenu"));
    }



    /// <summary>
    /// The DBModule attribute names V_FunctionRight, while the lite attribute names SysFunction,
    /// both keyed by FunctionId.
    /// </summary>
    [Serializable()]
    [BRARORIA.DBModule.TableAttribute("V_FunctionRight", "FunctionId")]
    [lite.TableAttribute(Name = "SysFunction")]
    public class V_FunctionRight : BaseEntity
    {
        #region Business Methods

        /// <summary>
        /// An auto-property outside the registered set, so it has no dirty tracking and no rules,
        /// and the fetch leaves it at 0.
        /// </summary>
        public int Level
        {
            get;
            set;
        }

        [lite.Column]
        [DataObjectField(true, true)]
        [lite.PK]
        public System.Guid FunctionId
        {
            get { return GetProperty<System.Guid>(FunctionIdProperty); }
            set { SetProperty<System.Guid>(FunctionIdProperty, value); }
        }


        [lite.Column]
        public String Name
        {
            get { return GetProperty<string>(NameProperty); }
            set { SetProperty<string>(NameProperty, value); }
        }


        [lite.Column]
        public Guid ParentID
        {
            get { return GetProperty<System.Guid>(ParentIDProperty); }
            set { SetProperty<System.Guid>(ParentIDProperty, value); }
        }


        [lite.Column]
        public String FunctionPath
        {
            get { return GetProperty<string>(FunctionPathProperty); }
            set { SetProperty<string>(FunctionPathProperty, value); }
        }


        [lite.Column]
        public String URL
        {
            get { return GetProperty<string>(URLProperty); }
            set { SetProperty<string>(URLProperty, value); }
        }



        /// <summary>
        /// From here, the added fields are plain auto-properties rather than registered ones, so
        /// setting them is not tracked and no rule checks them.
        /// </summary>
        [lite.Column]
        public String Opration { get; set; }
        /// <summary>
        /// Has no lite.Column attribute, unlike its neighbours, so lite does not map it.
        /// </summary>
        public int RoleID { get; set; }

        [lite.Column]
        public String BarItems { get; set; }

        [lite.Column]
        public String BarItem { get; set; }

        [lite.Column]
        public String FnItems { get; set; }

        [lite.Column]
        public System.Guid RoleFunctionID { get; set; }


        [lite.Column]
        public String OperateRangeType { get; set; }

        [lite.Column]
        public String Depts { get; set; }

        [lite.Column]
        public String Condition { get; set; }




        [lite.Column]
        public Int32 Type
        {
            get { return GetProperty<int>(TypeProperty); }
            set { SetProperty<int>(TypeProperty, value); }
        }


        [lite.Column]
        public String Icon
        {
            get { return GetProperty<string>(IconProperty); }
            set { SetProperty<string>(IconProperty, value); }
        }


        [lite.Column]
        public Int32 ShowOrder
        {
            get { return GetProperty<int>(ShowOrderProperty); }
            set { SetProperty<int>(ShowOrderProperty, value); }
        }


        [lite.Column]
        public String Remark
        {
            get { return GetProperty<string>(RemarkProperty); }
            set { SetProperty<string>(RemarkProperty, value); }
        }



        #endregion

        #region Validation Rules

        /// <summary>
        /// The same required fields and length limits as SysFunction, applied to this type's own
        /// registered properties.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "FunctionPath");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FunctionPath", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "URL");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("URL", 200));
            ValidationRules.AddRule(CommonRules.StringRequired, "Icon");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Icon", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 150));
        }

        #endregion

        #region Factory Methods

        public V_FunctionRight()
        { }

        /// <summary>
        /// Each of these factories passes SysFunction to the data portal as the business type, so
        /// the data portal runs SysFunction's create, fetch and delete paths.
        /// </summary>
        public static SysFunction New()
        {
            return DataPortal.Create<SysFunction>();
        }

        public static SysFunction Get(System.Guid FunctionId)
        {
            return DataPortal.Fetch<SysFunction>(new SingleLazyCriteria<SysFunction, System.Guid>(FunctionId, false));
        }

        public static void Delete(System.Guid FunctionId)
        {
            DataPortal.Delete<SysFunction>(FunctionId);
        }

        #endregion

        #region Data Access

        [RunLocal]
        protected override void DataPortal_Create()
        {

            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Selects SysFunction rows by FunctionId and copies the nine registered values; the
        /// auto-properties such as Opration, BarItems or Condition are not set by this fetch.
        /// </summary>
        private void DataPortal_Fetch(System.Guid FunctionId)
        {

            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {

                var db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery q = db.Query();
                q.Constrain("FunctionId").Equal(FunctionId);
                var data = db.Select<SysFunction>(q)[0];


                LoadProperty<System.Guid>(FunctionIdProperty, data.FunctionId);
                LoadProperty<string>(NameProperty, data.Name);
                LoadProperty<Guid>(ParentIDProperty, data.ParentID);
                LoadProperty<string>(FunctionPathProperty, data.FunctionPath);
                LoadProperty<string>(URLProperty, data.URL);
                LoadProperty<int>(TypeProperty, data.Type);
                LoadProperty<string>(IconProperty, data.Icon);
                LoadProperty<int>(ShowOrderProperty, data.ShowOrder);
                LoadProperty<string>(RemarkProperty, data.Remark);

            }
        }

        /// <summary>
        /// Runs inside a TransactionScope, as in SysFunction.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(FunctionIdProperty);
        }

        #endregion

        /// <summary>
        /// Registered against V_FunctionRight, so these PropertyInfo objects are separate from
        /// SysFunction's, even though the names match.
        /// </summary>
        private static PropertyInfo<System.Guid> FunctionIdProperty = RegisterProperty<System.Guid>(typeof(V_FunctionRight), new PropertyInfo<System.Guid>("FunctionId"));
        private static PropertyInfo<string> NameProperty = RegisterProperty<string>(typeof(V_FunctionRight), new PropertyInfo<string>("Name"));
        private static PropertyInfo<System.Guid> ParentIDProperty = RegisterProperty<System.Guid>(typeof(V_FunctionRight), new PropertyInfo<System.Guid>("ParentID"));
        private static PropertyInfo<string> FunctionPathProperty = RegisterProperty<string>(typeof(V_FunctionRight), new PropertyInfo<string>("FunctionPath"));
        private static PropertyInfo<string> URLProperty = RegisterProperty<string>(typeof(V_FunctionRight), new PropertyInfo<string>("URL"));
        private static PropertyInfo<int> TypeProperty = RegisterProperty<int>(typeof(V_FunctionRight), new PropertyInfo<int>("Type"));
        private static PropertyInfo<string> IconProperty = RegisterProperty<string>(typeof(V_FunctionRight), new PropertyInfo<string>("Icon"));
        private static PropertyInfo<int> ShowOrderProperty = RegisterProperty<int>(typeof(V_FunctionRight), new PropertyInfo<int>("ShowOrder"));
        private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(V_FunctionRight), new PropertyInfo<string>("Remark"));
    }
}
