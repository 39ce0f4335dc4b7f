/*
 * Maps one ExaminationSolutionItem row, keyed by a Guid ID, onto a CSLA business object whose ten
 * values live in registered property slots. New, Get and Delete go through the CSLA data portal,
 * which calls back into DataPortal_Create, DataPortal_Fetch and DataPortal_DeleteSelf. Fetch opens
 * the named connection, has the lite mapper select the matching row into a separate instance, then
 * copies each column into this object with LoadProperty. Each public property, its static
 * PropertyInfo field and its line in the fetch must change together.
 */
using System;
using BRARORIA.DBModule;
using BRARORIA.Common;
using System.Data;
using Csla;
using Csla.Data;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using OpenExpressApp.ORM;
using lite;

namespace BRARORIA.EHR.Library {
    /// <summary>
    /// Both table attributes name the same table, and the first also gives ID as the key column, so
    /// renaming the table means changing both.
    /// </summary>
    [BRARORIA.DBModule.TableAttribute("ExaminationSolutionItem", "ID")]
    [lite.TableAttribute(Name = "ExaminationSolutionItem")]
    [Serializable]
    public class ExaminationSolutionItem : BaseEntity {
        /// <summary>
        /// ID is the lite primary key and, through DataObjectField, is marked as key and identity
        /// for data-binding tools; the fetch constrains on this column.
        /// </summary>
        [lite.PK]
        [lite.Column]
        [System.ComponentModel.DataObjectField( true,true )]
        public Guid ID {
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }
        [lite.Column]
        public Guid SolutionID {
            get { return GetProperty<Guid>(SolutionIDProperty); }
            set { SetProperty<Guid>(SolutionIDProperty, value); }
        }
        [lite.Column]
        public Guid ItemCateoryID {
            get { return GetProperty<Guid>(ItemCateoryIDProperty); }
            set { SetProperty<Guid>(ItemCateoryIDProperty, value); }
        }
        [lite.Column]
        public Guid ItemID {
            get { return GetProperty<Guid>(ItemIDProperty); }
            set { SetProperty<Guid>(ItemIDProperty, value); }
        }
        /// <summary>
        /// Like every property here, Seq goes through its registered slot, so SetProperty marks the
        /// object changed and raises change notification, which LoadProperty in the fetch avoids.
        /// </summary>
        [lite.Column]
        public int Seq {
            get { return GetProperty<int>(SeqProperty); }
            set { SetProperty<int>(SeqProperty, value); }
        }
        [lite.Column]
        public DateTime EditDate {
            get { return GetProperty<DateTime>(EditDateProperty); }
            set { SetProperty<DateTime>(EditDateProperty, value); }
        }
        [lite.Column]
        public Guid EditWho {
            get { return GetProperty<Guid>(EditWhoProperty); }
            set { SetProperty<Guid>(EditWhoProperty, value); }
        }
        [lite.Column]
        public Guid AddUser {
            get { return GetProperty<Guid>(AddUserProperty); }
            set { SetProperty<Guid>(AddUserProperty, value); }
        }
        [lite.Column]
        public DateTime AddTime {
            get { return GetProperty<DateTime>(AddTimeProperty); }
            set { SetProperty<DateTime>(AddTimeProperty, value); }
        }
        [lite.Column]
        public int RecID {
            get { return GetProperty<int>(RecIDProperty); }
            set { SetProperty<int>(RecIDProperty, value); }
        }
        /// <summary>
        /// No rules are registered, so CheckRules in DataPortal_Create finds nothing broken and a
        /// new item counts as valid.
        /// </summary>
        protected override void AddBusinessRules() {
        }

        public static ExaminationSolutionItem New() {
            return Csla.DataPortal.Create<ExaminationSolutionItem>();
        }

        /// <summary>
        /// Wraps the ID in a criteria object and asks the data portal for a fetch; the row lookup
        /// itself happens in DataPortal_Fetch.
        /// </summary>
        public static ExaminationSolutionItem Get( Guid ID) {
            return Csla.DataPortal.Fetch<ExaminationSolutionItem>( new Csla.SingleLazyCriteria<ExaminationSolutionItem, Guid>(ID, false) );
        }
        public static void Delete(Guid ID) {
            Csla.DataPortal.Delete<ExaminationSolutionItem>(ID);
        }


        /// <summary>
        /// RunLocal keeps creation on the calling side with no database round trip, so a new object
        /// holds only its property defaults.
        /// </summary>
        [Csla.RunLocal]
        protected override void DataPortal_Create() {
            base.ValidationRules.CheckRules();
        }
        /// <summary>
        /// Selects rows whose ID column equals the given Guid and takes the first; with no match,
        /// the [0] index has no element, so the fetch fails instead of returning an empty object.
        /// </summary>
        private void DataPortal_Fetch( Guid ID) {
            using (var ctx = Csla.Data.ConnectionManager<SqlConnection>.GetManager("ConnString")) {
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery qo = db.Query();
                qo.Constrain("ID").Equal(ID);
                ExaminationSolutionItem item = db.Select<ExaminationSolutionItem>(qo)[0];

                // LoadProperty fills each slot without the setters' change tracking, so the
                // fetched object starts unchanged, exactly as read.
                LoadProperty<Guid>(IDProperty, item.ID);
                LoadProperty<Guid>(SolutionIDProperty, item.SolutionID);
                LoadProperty<Guid>(ItemCateoryIDProperty, item.ItemCateoryID);
                LoadProperty<Guid>(ItemIDProperty, item.ItemID);
                LoadProperty<int>(SeqProperty, item.Seq);
                LoadProperty<DateTime>(EditDateProperty, item.EditDate);
                LoadProperty<Guid>(EditWhoProperty, item.EditWho);
                LoadProperty<Guid>(AddUserProperty, item.AddUser);
                LoadProperty<DateTime>(AddTimeProperty, item.AddTime);
                LoadProperty<int>(RecIDProperty, item.RecID);
            }
        }

        /// <summary>
        /// The TransactionScope attribute runs the delete inside a System.Transactions scope, so
        /// its work commits or rolls back as one unit.
        /// </summary>
        [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf() {
            DataPortal_Delete(IDProperty);
        }
        public ExaminationSolutionItem() { 
            
        }

        #region 属性
        
        /// <summary>
        /// Each name string must equal the public property it backs, since CSLA matches rules and
        /// change notifications by that name.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(ExaminationSolutionItem), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<Guid> SolutionIDProperty = RegisterProperty<Guid>(typeof(ExaminationSolutionItem), new PropertyInfo<Guid>("SolutionID"));
        private static PropertyInfo<Guid> ItemCateoryIDProperty = RegisterProperty<Guid>(typeof(ExaminationSolutionItem), new PropertyInfo<Guid>("ItemCateoryID"));
        private static PropertyInfo<Guid> ItemIDProperty = RegisterProperty<Guid>(typeof(ExaminationSolutionItem), new PropertyInfo<Guid>("ItemID"));
        private static PropertyInfo<int> SeqProperty = RegisterProperty<int>(typeof(ExaminationSolutionItem), new PropertyInfo<int>("Seq"));
        private static PropertyInfo<DateTime> EditDateProperty = RegisterProperty<DateTime>(typeof(ExaminationSolutionItem), new PropertyInfo<DateTime>("EditDate"));
        private static PropertyInfo<Guid> EditWhoProperty = RegisterProperty<Guid>(typeof(ExaminationSolutionItem), new PropertyInfo<Guid>("EditWho"));
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(ExaminationSolutionItem), new PropertyInfo<Guid>("AddUser"));
        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(ExaminationSolutionItem), new PropertyInfo<DateTime>("AddTime"));
        private static PropertyInfo<int> RecIDProperty = RegisterProperty<int>(typeof(ExaminationSolutionItem), new PropertyInfo<int>("RecID"));

        #endregion
    }
}
